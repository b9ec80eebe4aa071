/*
 * Keeps one shared table of controller inputs tied to on-screen boxes and rows, and fills it from
 * an exported XML action-map file. The constructor builds the fixed table. ImportControls first
 * clears every record's value. It then deserializes the file into ActionMaps and, for each rebind,
 * finds the record whose Binding equals the rebind input. It stores the action name on that record
 * along with a display name from FriendlyNames. Records are changed in place inside the list that
 * Map returns, so callers reading Map after an import see the new values.
 */
using SharedCore.COTS.Singleton;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace HotusVisualize
{
    /// <summary>
    /// Derives from LazySingleton&lt;DataMapper&gt; and keeps its constructor private, so code
    /// outside the class cannot create it with new.
    /// </summary>
    internal class DataMapper : LazySingleton<DataMapper>
    {

        // The map of graphics
        public List<MapRecord> Map
        {
            // Returns the live list, not a copy, so changes a caller makes to it or to its records
            // are seen by later imports.
            get { return _ButtonMap; }
        }

        // to provide sharing between objects
        public FriendlyNames FriendlyNames
        {
            get { return _FriendlyNames; }
            // Assigning a different instance changes where later imports look up and add display
            // names; records already filled keep their old Name.
            set { _FriendlyNames = value; }
        }

        private FriendlyNames _FriendlyNames = new FriendlyNames();
        private List<MapRecord> _ButtonMap = new List<MapRecord>();

        // create the data
        private DataMapper()
        {
            BuildMap();
        }


        // setup the application map
        private void BuildMap()
        {

            // set the arduino column - column 1
            string jname = "js2_"; // arduino prefix

            // Binding is the prefix plus the control name, here "js2_button1". It must equal a
            // rebind input from the file exactly, case included, for the record to be filled.
            _ButtonMap.Add(new MapRecord("button1", "boxTHUMB", "B", jname ));
            _ButtonMap.Add(new MapRecord("button33", "boxTHUMB", "A", jname));
            _ButtonMap.Add(new MapRecord("button28", "boxK1", "A", jname));
            _ButtonMap.Add(new MapRecord("button29", "boxK1", "B", jname));
            _ButtonMap.Add(new MapRecord("button4", "boxB4", "A", jname));
            _ButtonMap.Add(new MapRecord("button5", "boxB5", "A", jname));
            _ButtonMap.Add(new MapRecord("button32", "boxMINISTICK", "C", jname));
            _ButtonMap.Add(new MapRecord("rotx", "boxMINISTICK", "A", jname));
            _ButtonMap.Add(new MapRecord("roty", "boxMINISTICK", "B", jname));
           
            _ButtonMap.Add(new MapRecord("button30", "boxSCROLL", "A", jname));
            _ButtonMap.Add(new MapRecord("button31", "boxSCROLL", "B", jname));
            _ButtonMap.Add(new MapRecord("x+", "boxLeftTHROTTLE", "A", jname));
            _ButtonMap.Add(new MapRecord("x-", "boxLeftTHROTTLE", "B", jname));
            _ButtonMap.Add(new MapRecord("x", "boxLeftTHROTTLE", "C", jname));
            _ButtonMap.Add(new MapRecord("y+", "boxRightTHROTTLE", "A", jname));
            _ButtonMap.Add(new MapRecord("y-", "boxRightTHROTTLE", "B", jname));
            _ButtonMap.Add(new MapRecord("y", "boxRightTHROTTLE", "C", jname));
            _ButtonMap.Add(new MapRecord("button18", "boxTGL4", "A", jname));
            _ButtonMap.Add(new MapRecord("button19", "boxTGL4", "B", jname));
            
            _ButtonMap.Add(new MapRecord("button16", "boxTGL3", "A", jname));
            _ButtonMap.Add(new MapRecord("button17", "boxTGL3", "B", jname));
            _ButtonMap.Add(new MapRecord("button14", "boxTGL2", "A", jname));
            _ButtonMap.Add(new MapRecord("button15", "boxTGL2", "B", jname));
            _ButtonMap.Add(new MapRecord("button12", "boxTGL1", "A", jname));
            _ButtonMap.Add(new MapRecord("button13", "boxTGL1", "B", jname));
            // js2_roty is also listed earlier for boxMINISTICK row B. Lookups take the first match
            // in list order, so imports set that earlier record and leave this one, with its empty
            // Row, unset.
            _ButtonMap.Add(new MapRecord("roty", "boxRTY3", "", jname));
            _ButtonMap.Add(new MapRecord("slider1", "boxRTY3", "A", jname));
            _ButtonMap.Add(new MapRecord("slider1+", "boxRTY3", "A", jname));
           
            _ButtonMap.Add(new MapRecord("slider1-", "boxRTY3", "B", jname));
            _ButtonMap.Add(new MapRecord("slider2", "boxRTY4", "A", jname));
            _ButtonMap.Add(new MapRecord("slider2+", "boxRTY4", "A", jname));
            _ButtonMap.Add(new MapRecord("slider2-", "boxRTY4", "B", jname));
            _ButtonMap.Add(new MapRecord("button10", "boxSW3", "A", jname));
            _ButtonMap.Add(new MapRecord("button11", "boxSW3", "B", jname));
            _ButtonMap.Add(new MapRecord("button8", "boxSW2", "A", jname));
            _ButtonMap.Add(new MapRecord("button9", "boxSW2", "B", jname));
            _ButtonMap.Add(new MapRecord("button6", "boxSW1", "A", jname));
            _ButtonMap.Add(new MapRecord("button7", "boxSW1", "B", jname));
            
            _ButtonMap.Add(new MapRecord("z", "boxRTY1", "A", jname));
            _ButtonMap.Add(new MapRecord("z+", "boxRTY1", "A", jname));
            _ButtonMap.Add(new MapRecord("z-", "boxRTY1", "B", jname));
            _ButtonMap.Add(new MapRecord("button2", "boxRTY1", "C", jname));
            _ButtonMap.Add(new MapRecord("rotz", "boxRTY2", "A", jname));
            
            _ButtonMap.Add(new MapRecord("rotz+", "boxRTY2", "A", jname));
            _ButtonMap.Add(new MapRecord("rotz-", "boxRTY2", "B", jname));
            // js2_button2 already appears for boxRTY1 row C, so an import fills only that earlier
            // record and this one stays unmapped.
            _ButtonMap.Add(new MapRecord("button2", "boxRTY2", "C", jname));
            _ButtonMap.Add(new MapRecord("button21", "boxH3", "A", jname));
            _ButtonMap.Add(new MapRecord("button23", "boxH3", "B", jname));
            
            _ButtonMap.Add(new MapRecord("button20", "boxH3", "C", jname));
            _ButtonMap.Add(new MapRecord("button22", "boxH3", "D", jname));
            _ButtonMap.Add(new MapRecord("button25", "boxH4", "A", jname));
            _ButtonMap.Add(new MapRecord("button27", "boxH4", "B", jname));
            _ButtonMap.Add(new MapRecord("button24", "boxH4", "C", jname));
            _ButtonMap.Add(new MapRecord("button26", "boxH4", "D", jname));
            _ButtonMap.Add(new MapRecord("mode1", "boxModes", "A", jname));
            _ButtonMap.Add(new MapRecord("mode2", "boxModes", "B", jname));
            _ButtonMap.Add(new MapRecord("mode3", "boxModes", "C", jname));
           

            //  set the joystick column - column 2

            jname = "js1_"; // Joystick prefix

            // From here the prefix is "js1_", so a control name can appear in both blocks as
            // separate bindings, e.g. "js2_roty" and "js1_roty".
            _ButtonMap.Add(new MapRecord("roty", "boxCSTICK", "A", jname ));
            _ButtonMap.Add(new MapRecord("rotx", "boxCSTICK", "B", jname));
            _ButtonMap.Add(new MapRecord("button4", "boxCSTICK", "C", jname));
            _ButtonMap.Add(new MapRecord("button1", "boxINDEX", "A", jname));
            _ButtonMap.Add(new MapRecord("button2", "boxTOPTHUMB", "A", jname));
            
            _ButtonMap.Add(new MapRecord("button7", "boxH1", "A", jname));
            _ButtonMap.Add(new MapRecord("button9", "boxH1", "B", jname));
            _ButtonMap.Add(new MapRecord("button10", "boxH1", "C", jname));
            _ButtonMap.Add(new MapRecord("button8", "boxH1", "D", jname));
            _ButtonMap.Add(new MapRecord("button11", "boxH2", "A", jname));
            
            _ButtonMap.Add(new MapRecord("button13", "boxH2", "B", jname));
            _ButtonMap.Add(new MapRecord("button14", "boxH2", "C", jname));
            _ButtonMap.Add(new MapRecord("button12", "boxH2", "D", jname));
            _ButtonMap.Add(new MapRecord("hat1_up", "boxPOV", "A", jname));
            _ButtonMap.Add(new MapRecord("hat1_down", "boxPOV", "B", jname));

            _ButtonMap.Add(new MapRecord("hat1_left", "boxPOV", "C", jname));
            _ButtonMap.Add(new MapRecord("hat1_right", "boxPOV", "D", jname));
           
            _ButtonMap.Add(new MapRecord("x", "boxSTICK", "A", jname));
            _ButtonMap.Add(new MapRecord("y", "boxSTICK", "B", jname));
            _ButtonMap.Add(new MapRecord("rotz", "boxSTICK", "C", jname));
            _ButtonMap.Add(new MapRecord("button6", "boxPINKY", "A", jname));
            _ButtonMap.Add(new MapRecord("button5", "boxPINKY", "B", jname));
            _ButtonMap.Add(new MapRecord("button3", "boxSIDE", "A", jname));


        }
        private MapRecord Lookup(string sBinding)
        {
            // When nothing matches, falls back to an empty record with null strings and Mapped
            // false, so callers never get null.
            MapRecord item = new MapRecord();

            // The query is lazy, so Any and First each scan the list from the start; with
            // duplicate bindings, First returns the earliest record.
            var opts = from m in _ButtonMap where m.Binding == sBinding select m;

            if (opts.Any())
            {
                item = opts.First(); ;
            }


            return item;
        }

        private MapRecord SetMapValue(string sBinding,string sValue)
        {
            // Inputs with no match return this throwaway record, which the table never holds, so
            // such bindings are only logged.
            MapRecord item = new MapRecord();

            var opts = from m in _ButtonMap where m.Binding == sBinding select m;

            if (opts.Any())
            {
                item = opts.First(); ;
                // item is the same object held in _ButtonMap, so these assignments update the
                // table directly. If the file binds one input to several actions, the last one
                // processed wins: rebinds of "js1_button1" to actions a and then b leave Value
                // "b".
                item.Value = sValue;
                item.Mapped = true;
                // GetName also adds an unknown action name to the dictionary, mapped to itself, so
                // each import can grow FriendlyNames.
                item.Name = _FriendlyNames.GetName(sValue);
            }


            return item;
        }

        public void ImportControls(string sfile)
        {
            // Clears before checking the file, so a missing file still leaves every record
            // unmapped.
            ClearValues();
            if (File.Exists(sfile))
            {
                System.Xml.Serialization.XmlSerializer xmlSerial = new System.Xml.Serialization.XmlSerializer(typeof(ActionMaps));

                using (StringReader sr = new StringReader(File.ReadAllText(sfile)))
                {
                    // Malformed XML, or a root element other than ActionMaps, makes Deserialize
                    // throw InvalidOperationException, which is not caught here; the records stay
                    // cleared.
                    var actionMaps = (ActionMaps)xmlSerial.Deserialize(sr);

                    foreach(var actionmap in actionMaps.actionmap)
                    {
                        Console.WriteLine(actionmap.name);
                        foreach (var action in actionmap.action)
                        {
                            foreach (var rebind in action.rebind)
                            {
                                // Prints every result, including the empty fallback record for
                                // inputs that match nothing.
                                Console.WriteLine(SetMapValue(rebind.input, action.name).ToString());
                            }
                        }                        
                    }


                }
            }


        }

        private void ClearValues()
        {
            // Resets only Value and Mapped; Name keeps the previous import's display name until a
            // new match overwrites it.
            foreach (var item in _ButtonMap)
            {
                item.Value = "";
                item.Mapped = false;
            }
        }
    }
}
