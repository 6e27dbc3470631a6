/*
 * Defines a property value shown as a clickable, draggable Label whose Text holds the value. The
 * parsing constructor reads one value from the shared character buffer and moves the caller's
 * position past it, and m_valid records whether it was quoted. The Node parser keeps only valid
 * ones. Typed getters and setters convert Text, save writes it back quoted, and the event handlers
 * report selection to the shared XMLEditor instance.
 */
using System;
using System.Windows.Forms;

namespace MyXMLEditor {
    public class Property : Label {
        //
        // Zeigt ob eine Eigenschaft gültig ist

        private bool m_valid;

        //
        // Constructoren

        public Property() {
            Text = "neu";
            AutoSize = true;
            MinimumSize = new System.Drawing.Size (30, 16);
            MaximumSize = new System.Drawing.Size (200, 29);
            Click += new EventHandler (Property_Click);
            BorderStyle = BorderStyle.Fixed3D;
            // Wichtig für das "Markieren"
            // Neues Property wird ausgewählt 
            Enter += new EventHandler (Property_OnEnter);
            MouseMove += new MouseEventHandler (Property_MouseMove);
        }

        /// <summary>
        /// Leaves m_valid false, so the copy in makecopy must set validity itself.
        /// </summary>
        public Property (string p_wert) {
            AutoSize = true;
            MinimumSize = new System.Drawing.Size (30, 16);
            MaximumSize = new System.Drawing.Size (200, 29);
            Click += new EventHandler (Property_Click);
            BorderStyle = BorderStyle.Fixed3D;
            setStringWert (p_wert);
            // Wichtig für das "Markieren"
            // Neues Property wird ausgewählt 
            Enter += new EventHandler (Property_OnEnter);
            MouseMove += new MouseEventHandler (Property_MouseMove);
        }

        public Property (char[] p_file, ref int p_position, ref int p_length, Trennzeichen p_trennzeichen) {
            AutoSize = true;
            MinimumSize = new System.Drawing.Size (30, 16);
            MaximumSize = new System.Drawing.Size (200, 29);
            Click += new EventHandler (Property_Click);
            // Wichtig für das "Markieren"
            // Neues Property wird ausgewählt 
            Enter += new EventHandler (Property_OnEnter);
            BorderStyle = BorderStyle.Fixed3D;
            MouseMove += new MouseEventHandler (Property_MouseMove);

            // Lese A
            char a = '0';
            // The position already points past the character held in a when the loop starts.
            a = p_file[p_position++];

            bool ende = false;
            m_valid = false;
            while (p_position < p_length)
            {
                // Knotenanfang oder -ende außerhalb eines Textes beendet die Eigenschaft
                if ((ende == false) && ((p_trennzeichen.isNodeEnd (a) == true) || (p_trennzeichen.isNodeStart (a) == true))) {
                    // A node delimiter outside quotes is put back so the Node parser reads it next
                    // and can switch state.
                    p_position--;
                    return;
                }
                // Ist A ein "?
                if (a == '"') {
                    // A quote toggles whether characters are inside text, and any quote marks the
                    // value valid. For input "x y" followed by a space, Text becomes x y and the
                    // space then ends it.
                    ende = !ende;
                    m_valid = true;
                    a = p_file[p_position++];
                } else {
                    // Ist "Ende false"?
                    if (ende == false) {
                        // Außerhalb eines Textes beendet ein Trennzeichen die Eigenschaft
                        bool hilf = p_trennzeichen.isTrennzeichen (a);
                        // A separator outside quotes ends the value and stays consumed, unlike a
                        // node delimiter.
                        if (hilf == false) Text += a; else return;
                    } else
                        Text += a;
                    a = p_file[p_position];
                    p_position++;
                }
            }
        }
        //
        //
        public bool isValid ()
        {
            return m_valid;
        }
        //
        // Werte lesen / schreiben

        public void setDoubleWert (double p_wert) {
            Text = p_wert.ToString ();
        }

        public double getDoubleWert () {
            // Convert uses the current culture and throws if Text is not a number.
            return Convert.ToDouble (Text);
        }

        public void setIntWert (int p_wert) {
            Text = p_wert.ToString ();
        }

        public int getIntWert () {
            return Convert.ToInt32 (Text);
        }

        public void setBoolWert (bool p_wert) {
            if (p_wert == true) {
                Text = "1";
            } else {
                Text = "0";
            }
        }

        public bool getBoolWert () {
            // Only "0" is false; any other text, including empty, counts as true.
            if (Text == "0") {
                return false;
            } else {
                return true;
            }
        }

        public void setStringWert (string p_wert) {
            Text = p_wert;
        }

        public string getStringWert () {
            return Text;
        }
        //
        // Sichern

        public void save (ref System.IO.StreamWriter p_stream) {
            // The quotes make the parser mark this property valid when the file is loaded again.
            p_stream.Write ("\"" + Text + "\"");
        }
        //
        // Erzeugt eine Kopie
        public Property makecopy ()
        {
            Property hilf = new Property (Text);
            // Validity is copied because the string constructor never sets it.
            hilf.m_valid = m_valid;
            return hilf;
        }
        //
        // Event Handling

        private void Property_Click (object sender, EventArgs e) {
            // Clicking makes this label the editor's selected property.
            XMLEditor.instanz.SelectedProperty = this;
        }

        private void Property_OnEnter (object sender, EventArgs e) {
            XMLEditor.instanz.SelectedProperty = this;
            XMLEditor.instanz.treefocus(false);
        }

        private void Property_MouseMove (object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                // Holding the left button while moving starts a drag that carries this label as
                // its data.
                DoDragDrop (this, DragDropEffects.All);
            }
        }
    }
}
