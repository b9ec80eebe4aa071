/*
 * Keeps a dictionary from game action names to short display names and stores it as an XML list of
 * key/value pairs in the user's Personal folder. The constructor loads that file if it exists;
 * otherwise it fills built-in defaults and writes them out. FullNames converts between the
 * dictionary and a list of FriendNameStorage, the shape XmlSerializer reads and writes, and its
 * setter merges rather than replaces. GetName is the read path used during import; it inserts any
 * unknown key mapped to itself, so a later SaveFile persists those keys too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;

namespace HotusVisualize
{
    /// <summary>
    /// Holds one dictionary entry for serialization. XmlSerializer needs a public type with a
    /// public parameterless constructor, and that constructor starts both strings empty rather than
    /// null.
    /// </summary>
    public class FriendNameStorage
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public FriendNameStorage()
        {
            this.Key = "";
            this.Value = "";
        }
    }

    internal class FriendlyNames
    {

        public string FileName
        {
            get { return _sFriendlyNameFile; }
        }

        public List<FriendNameStorage> FullNames
        {
            get
            {
                // Builds a fresh list on each get, so editing the returned list or its items does
                // not touch the dictionary until it is assigned back.
                List<FriendNameStorage> ans = new List<FriendNameStorage>();
                foreach (KeyValuePair<string, string> kvp in _FriendlyName)
                {
                    ans.Add(new FriendNameStorage() { Key = kvp.Key,Value = kvp.Value });

                }
                return ans;
            }

            set
            {
                // Merges: keys absent from value stay in the dictionary and existing keys are
                // overwritten. If value repeats a key, the later item wins; a null Key makes
                // ContainsKey throw ArgumentNullException.
                foreach (FriendNameStorage item in value)
                {
                    if (_FriendlyName.ContainsKey(item.Key))
                    {
                        _FriendlyName[item.Key] = item.Value;
                    }
                    else
                    {
                        _FriendlyName.Add(item.Key, item.Value);
                    }
                    
                }

            }
        }


        /// <summary>
        /// Key is the action name as it appears in the imported file, e.g. "v_roll", and the value
        /// is its label, e.g. "Roll". Keys compare with the default case-sensitive comparer.
        /// </summary>
        private Dictionary<string, string> _FriendlyName = new Dictionary<string, string>();
        private string _sFriendlyNameFile = "";

        public FriendlyNames()
        {
            // get the data file from user's documents
            _sFriendlyNameFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "HVFriendlyNames.json");

            // The file is written with XmlSerializer, so it holds XML despite its .json extension.
            // SpecialFolder.Personal is the user's Documents folder on Windows. When the file
            // exists, only its entries are loaded and the defaults are not applied underneath.
            if (File.Exists(_sFriendlyNameFile))
            {
                // read in the file
                this.OpenFile();
            }
            else
            {
                // not there so setup defaults and save 
                SetDefaults();
                // Writes the defaults right away, so the next start takes the file branch and
                // reads them back from disk.
                this.SaveFile();
            }

        }

        public void OpenFile()
        {
            if (File.Exists(_sFriendlyNameFile))
            {
                // A List<FriendNameStorage> uses root element ArrayOfFriendNameStorage with one
                // FriendNameStorage element per entry, the same shape SaveFile writes.
                XmlSerializer deserializer = new XmlSerializer(typeof(List<FriendNameStorage>));

                // Unrecognised elements and attributes do not stop loading; the handlers only
                // print them, and the rest of the file is still read.
                deserializer.UnknownNode += new XmlNodeEventHandler(serializer_UnknownNode);
                deserializer.UnknownAttribute += new XmlAttributeEventHandler(serializer_UnknownAttribute);

                List<FriendNameStorage> fnames;
                // Malformed XML makes Deserialize throw InvalidOperationException, which is not
                // caught here, so the constructor throws as well.
                using (FileStream fs = new FileStream(_sFriendlyNameFile, FileMode.Open))
                {
                    fnames = (List<FriendNameStorage>)deserializer.Deserialize(fs);
                }
                // Merges into the current dictionary through the FullNames setter, so entries
                // already present but absent from the file are kept.
                FullNames = fnames;
            }

        }

        public void SaveFile()
        {

            // Takes a snapshot through FullNames, including any keys GetName has added as
            // fallbacks since the last save.
            List<FriendNameStorage> fnames = FullNames;
            XmlSerializer serializer = new XmlSerializer(typeof(List<FriendNameStorage>));
            // StreamWriter given only a path creates the file or overwrites any existing content.
            TextWriter txtWriter = new StreamWriter(_sFriendlyNameFile);
            serializer.Serialize(txtWriter, fnames);
            txtWriter.Close();
        }

        public void SetDefaults() {

            // Starts from a new empty dictionary, so entries loaded or added earlier are dropped,
            // not merged.
            _FriendlyName = new Dictionary<string, string>();

            this.Update("v_toggle_missile_mode", "Missile Mode");
            this.Update("v_toggle_quantum_mode", "Quantum");
            this.Update("v_toggle_scan_mode", "Scan Mode"); 
            this.Update("v_close_all_doors", "Close Doors");
            this.Update("v_flightready", "Flight Ready"); 
            this.Update("v_lock_all_doors", "Lock Doors");
            this.Update("v_open_all_doors", "Open Doors");
            this.Update("v_toggle_all_doors", "Toggle Doors"); 
            this.Update("v_unlock_all_doors", "Unlock Doors");
            this.Update("v_view_cycle_fwd", "Cycle Fwd");
            this.Update("v_view_freelook_mode", "Freelook");
            this.Update("v_view_pitch", "View Pitch");
            this.Update("v_view_yaw", "View yaw");
            this.Update("v_view_zoom_in", "Zoom In"); 
            this.Update("v_view_zoom_out", "Zoom Out"); 
            this.Update("v_accel_range_abs", "Accel");
            this.Update("v_afterburner", "Afterburner"); 
            this.Update("v_autoland", "Auto Land");
            this.Update("v_ifcs_toggle_cruise_control", "Cruise Ctl");
            this.Update("v_ifcs_toggle_esp", "ESP");
            this.Update("v_ifcs_toggle_gforce_safety", "GForce"); 
            this.Update("v_ifcs_toggle_speed_limiter", "Speed Limiter"); 
            this.Update("v_pitch_mouse", "Pitch Mouse");
            this.Update("v_roll", "Roll");
            this.Update("v_speed_range_abs", "Speed Range"); 
            this.Update("v_speed_range_down", "Speed Range Down");
            this.Update("v_speed_range_up", "Speed Range Up"); 
            this.Update("v_strafe_back", "Strafe Back");
            this.Update("v_strafe_down", "Strafe Down");
            this.Update("v_strafe_forward", "Strafe Forward");
            this.Update("v_strafe_lateral", "Strafe Lateral");
            this.Update("v_strafe_left", "Strafe Left");
            this.Update("v_strafe_longitudinal", "Strafe Long"); 
            this.Update("v_strafe_longitudinal_invert", "Strafe Long Inv"); 
            this.Update("v_strafe_right", "Strafe Right"); 
            this.Update("v_strafe_up", "Strafe Up"); 
            this.Update("v_strafe_vertical", "Strafe Vert"); 
            this.Update("v_target_match_vel", "Match Velocity");
            this.Update("v_toggle_landing_system", "Landing Gear");
            this.Update("v_toggle_vtol", "VTOL");
            this.Update("toggle_contact", "Toggle Contact");
            this.Update("v_yaw", "Yaw");
            this.Update("v_yaw_mouse", "Yaw Mouse");
            this.Update("v_target_pin_selected", "Target Pin");
            this.Update("v_target_remove_all_pins", "Remove All Pins");
            this.Update("v_target_toggle_lock_index_1", "Lock 1"); 
            this.Update("v_target_toggle_lock_index_2", "Lock 2");
            this.Update("v_target_toggle_lock_index_3", "Lock 3"); 
            this.Update("v_target_toggle_pin_index_1", "Tog Pin 1"); 
            this.Update("v_target_toggle_pin_index_2", "Tog Pin 2");
            this.Update("v_target_toggle_pin_index_3", "Tog Pin 3"); 
            this.Update("v_target_unlock_selected", "Unlock Sel"); 
            this.Update("v_target_cycle_friendly_back", "Friend Back");
            this.Update("v_target_cycle_friendly_fwd", "Friend Fwd");
            this.Update("v_target_cycle_friendly_reset", "Friend Reset"); 
            this.Update("v_target_cycle_hostile_back", "Hostile Back");
            this.Update("v_target_cycle_hostile_fwd", "Hostile Fwd");
            this.Update("v_target_cycle_hostile_reset", "Hostile Reset");
            this.Update("v_target_cycle_pinned_back", "Pinned Back");
            this.Update("v_target_cycle_pinned_fwd", "Pinned Fwd"); 
            this.Update("v_target_cycle_pinned_reset", "Pinned Reset");
            this.Update("v_target_cycle_subitem_back", "Sub Back");
            this.Update("v_target_cycle_subitem_fwd", "Sub Fwd"); 
            this.Update("v_target_cycle_subitem_reset", "Sub Reset"); 
            this.Update("v_target_cycle_attacker_back", "Attacker Back");
            this.Update("v_target_cycle_attacker_fwd", "Attacker Fwd");
            this.Update("v_target_cycle_attacker_reset", "Attacker Reset");
            this.Update("v_invoke_ping", "Ping");
            this.Update("v_dec_scan_focus_level", "Scan Focus -"); 
            this.Update("v_inc_scan_focus_level", "Scan Focus +"); 
            this.Update("v_scanning_trigger_scan", "Trigger Scan");
            this.Update("v_decrease_mining_throttle", "Mining -");
            this.Update("v_increase_mining_throttle", "Mining +"); 
            this.Update("v_mining_throttle", "Mining Throttle"); 
            this.Update("v_attack1_group2", "Attack Group 2");
            this.Update("v_weapon_cycle_aimmode", "Cycle Aim Mode");
            this.Update("v_weapon_manual_gimbal_lock_vector", "Gimbal Lock");
            this.Update("v_weapon_launch_missile", "Launch Missile");
            this.Update("v_shield_raise_level_down", "Shield Level Down"); 
            this.Update("v_shield_raise_level_up", "Shield Level Up");
            this.Update("v_weapon_countermeasure_noise_launch", "Noise"); 
            this.Update("v_lights", "Lights"); 
            // Repeats an earlier key with the same label; Update overwrites, so the dictionary
            // still holds a single entry for it.
            this.Update("v_attack1_group2", "Attack Group 2"); 
            this.Update("v_horn", "Horn"); 
            this.Update("v_attack2", "Attack");
            this.Update("v_brake", "Brake"); 
            this.Update("v_move", "Move"); 
            this.Update("v_pitch", "Pitch");
            this.Update("v_toggle_mining_mode", "Mining Mode");
            this.Update("v_toggle_all_doorlocks", "Door Lock");
            this.Update("v_space_brake", "Space Break");
            this.Update("v_toggle_qdrive_engagement", "Engage Quantum"); 
            this.Update("v_target_cycle_reticle_mode", "Cycle Reticle");
            this.Update("v_target_tracking_auto_zoom", "Track Auto Zoom"); 
            this.Update("v_target_cycle_selection_back", "Cycle Back"); 
            this.Update("v_target_cycle_selection_fwd", "Cycle Fwd");
            // v_target_cycle_subitem_fwd and _back were set above as "Sub Fwd" and "Sub Back".
            // These later calls overwrite them, so the final labels are "Cycle Sub Fwd" and "Cycle
            // Sub Back".
            this.Update("v_target_cycle_subitem_fwd", "Cycle Sub Fwd");
            this.Update("v_target_cycle_subitem_back", "Cycle Sub Back");
            this.Update("v_power_toggle_thrusters", "Thrusters");
        }

        void serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            // Prints the element name and text; the deserializer then skips that element.
            Console.WriteLine("Unknown Node:" + e.Name + "\t" + e.Text);
        }

        void serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            System.Xml.XmlAttribute attr = e.Attr;
            Console.WriteLine("Unknown attribute " + attr.Name + "='" + attr.Value + "'");
        }

        public string GetName(string sKey)
        {
            string ans = "";

            if (_FriendlyName.ContainsKey(sKey))
            {
                ans = _FriendlyName[sKey];
            }
            else
            {
                // An unknown key is stored mapped to itself and returned: GetName("v_foo") returns
                // "v_foo" and adds that pair, which the next SaveFile writes out.
                _FriendlyName.Add(sKey, sKey);
                ans = sKey;
            }


            return ans;

        }

        public void Update(string sKey, string Value)
        {
            // Inserts or overwrites, so two calls with one key keep only the second value.
            if (_FriendlyName.ContainsKey(sKey))
            {
                _FriendlyName[sKey] = Value;
            }
            else
            {
                _FriendlyName.Add(sKey, Value);
            }


        }


    }
}
