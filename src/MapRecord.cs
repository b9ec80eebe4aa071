/*
 * Holds one controller input tied to a display box and row, plus the action name and display name
 * an import stores on it.
 */
using System.Text;

namespace HotusVisualize
{
    public class MapRecord
    {
        public string Button { get; set; }
        public string Box { get; set; }
        public string Row { get; set; }
        public string Joystick { get; set; }

        public string Value { get; set; }   

        public string Name { get; set; }

        public bool Mapped { get; set;}

        public string lableName
        {
            get 
            {
                // Row "A" gives "labelA", while a record with an empty Row gives just "label".
                return "label" + Row;
            }
        }

        public string Binding 

        {
            get {
                // Joins prefix and control, e.g. "js1_" and "button1" give "js1_button1", the form
                // compared with a rebind input.
                return Joystick + Button;
            }
        
        }
        public MapRecord()
        {
            Mapped = false;
        }

        public MapRecord(string btn, string box, string row, string j)
        {
            Mapped = false;
            this.Button = btn;
            this.Box = box;
            this.Row = row;
            this.Joystick = j;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Produces e.g. "js1_button1 = boxINDEX - A (v_attack2) Attack"; null fields append
            // nothing.
            sb.Append(this.Joystick).Append(this.Button).Append(" = ");
            sb.Append(this.Box).Append(" - ").Append(this.Row);
            sb.Append(" (").Append(this.Value).Append(") ");
            sb.Append(this.Name);
            return sb.ToString();
        }

    }
}
