using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace MyXMLEditor {
    /// <summary>
    /// A tree node that also owns an ordered list of values, read from and written to the delimiter
    /// format.
    /// </summary>
    public class Node : TreeNode {
        //
        // Die einzelnen Knoteneigenschaften

        public List<Property> m_properties = new List<Property>();

        //
        // Constructoren

        public Node () {
            Text = "Node";
        }

        public Node (string p_name) {
            setName (p_name);
        }

        /// <summary>
        /// Parses one node and its subtree. The state schritt moves 0 (name) to 1 (values) when the
        /// node end delimiter is seen, 1 to 2 on a node start delimiter, and back to 1 after each
        /// child, since values may follow a child.
        /// </summary>
        public Node (char[] p_file, ref int p_position, ref int p_length, Trennzeichen p_trennzeichen) {
            // Knoten aus Text erzeugen

            // Lese A
            char a = '0';
            a = p_file[p_position++];

            /*! Es werden alle Zeichen hintereinander gelesen.
              Eine Zahlenvariable gibt an, was gerade gelesen wird:
              0 den Knotennamen, 1 die Eigenschaften, 2 die Subknoten.
              Für jede Eigenschaft und jeden Subknoten wird ein eigenes
              Objekt erstellt, welches die Informationen liest.
              Findet sie den Endtag '\\', kann sie bestimmen welcher
              Knoten zuende ist.
            */ 

            int schritt = 0;
            // -1 means no end tag is being matched; otherwise it is the index of the next name
            // character to compare against Text.
            int endknoten = -1;

            while (p_position < p_length)
            {
                if (schritt == 0) {
                    //Knotenname

                    // Konnte nicht direkt auf != geprüft werden.
                    if (p_trennzeichen.isNodeStart (a) == true) {
                    } else
                        if (p_trennzeichen.isNodeEnd (a) == true)
                        schritt++;
                    else
                        Text += a;
                } else
                    if (schritt == 1) {
                    //Informationen 

                    // Dazu im if, da für das if noch das else gesucht wird
                    if (p_trennzeichen.isNodeStart (a) == true) {
                        schritt++;
                        endknoten = -1;
                    } else {
                        // Neue EIgenschaft anlegen
                        // Put the character back so the Property constructor reads it first: an
                        // opening quote starts the value, a separator ends it at once invalid.
                        p_position--;
                        Property hilfsproperty = new Property (p_file, ref p_position, ref p_length, p_trennzeichen);
                        if (hilfsproperty.isValid ()) m_properties.Add (hilfsproperty);
                    }
                } else
                        if (schritt == 2) {
                    //Subknoten

                    if (endknoten == -1) {
                        // Dazu im if, da für das if noch das else gesucht wird
                        if (p_trennzeichen.isEndTag (a) == false) {
                            // Neuen Knoten anlegen
                            p_position--;
                            // The position was stepped back, so the child reads this first name
                            // character again.
                            Node hilfsknoten = new Node (p_file, ref p_position, ref p_length, p_trennzeichen);
                            Nodes.Add (hilfsknoten);
                            schritt = 1;
                        } else
                            endknoten++;
                    } else {
                        if (p_trennzeichen.isNodeEnd (a) == true)
                            return;
                        else
                            if (endknoten >= Text.Length) return;
                        else
                            if (Text[endknoten] != a) return;
                        else
                            endknoten++;
                    }
                }
                // Reading runs to the end of the char array; a node still open there ends with the
                // input.
                a = p_file[p_position++];
            }
        }
        //
        // Eigenschaften lesen /schreiben

        public Property getProperty (int p_nummer) {
            return m_properties[p_nummer];
        }
        //p_stelle: -1 den letzten Eintrag-> anhängen 0 den ersten Eintrag einfügen m_properties.Count die Stelle davor einfügen, ansonsten den ersten Eintrag einfügen
        public void addProperty (Property p_property, int p_stelle) {
            if (p_stelle == -1) {
                m_properties.Add (p_property);
            } else if (p_stelle == 0) {
                    m_properties.Insert (0, p_property);
                } else if (p_stelle < m_properties.Count) {
                        m_properties.Insert (p_stelle, p_property);
                    } else {
                        m_properties.Insert (0, p_property);
                    }
        }

        public int getPropertyCount () {
            return m_properties.Count;
        }

        //
        // Subknoten
        // p_nummer: Welcher Subknoten ??
        // p_name: welchen Namen soll/en der/die Subknoten (am einfachsten ist "" )
        public Node getSubNode (int p_nummer, string p_name) {
            // Name gleich "" bedeutet der Name soll ignoriert werden
            bool ignorename = (p_name == "");
            // Die wie vielte Übereinstimmung ist es denn??
            int nummerupdate = 0;

            for (int i = 0; i < Nodes.Count; i++) {
                // The cast throws if a TreeNode that is not a Node was added to Nodes.
                Node hilfsnode = (Node)Nodes[i];

                if (hilfsnode != null) {
                    // Trivial
                    if ((ignorename == true) || (hilfsnode.Text == p_name)) {
                        if (p_nummer == nummerupdate) return hilfsnode;
                        nummerupdate++;
                    }

                } //if
            } //for
            return null;
        }

        public int getSubNodeCount (string p_name) {
            // Name gleich "" bedeutet der Name soll ignoriert werden
            bool ignorename = (p_name == "");
            // Die wie vielte Übereinstimmung ist es denn??
            int nummerupdate = 0;

            for (int i = 0; i < Nodes.Count; i++) {
                Node hilfsnode = (Node)Nodes[i];

                if (hilfsnode != null) {
                    // Trivial
                    if ((ignorename == true) || (hilfsnode.Text == p_name)) {
                        nummerupdate++;
                    }

                }//if
            }//for
            return nummerupdate;
        }
        // p_stelle: -1 den letzten Eintrag anhängen, 0 an erster Stelle einfügen, 
        //           Nodes.Count>p_stelle an p_stelle einfügen, sonst an den ersten Eintrag setzen
        public void addSubNode (Node p_node, int p_stelle) {
            if (p_stelle == -1) {
                Nodes.Add (p_node);
            } else if (p_stelle == 0) {
                    Nodes.Insert (0, p_node);
                } else if (p_stelle < Nodes.Count) {
                        Nodes.Insert (p_stelle, p_node);
                    } else {
                        Nodes.Insert (0, p_node);
                    }

        }

        public void delSubNode (Node p_node) {
            Nodes.Remove (p_node);
        }
        //
        // Namen lesen / schreiben 

        public void setName (string p_name) {
            Text = p_name;
        }

        public string getName () {
            return Text;
        }

        //
        // Inhalte löschen

        public void clear () {
            m_properties.Clear ();
            Nodes.Clear ();
        }
        //
        // Static Methoden zum Sichern und Laden

        public static Node loadFile (string p_file) {
            // Hier wird die Datei geladen und alle Subknoten und Eigenschaften erzeugt
            try {
                // The file is read in the system default ANSI code page, matching saveFile.
                System.IO.StreamReader stream = new System.IO.StreamReader (p_file, Encoding.Default);
                // Gesamte Datei einlesen
                string hilfsarray = stream.ReadToEnd ();
                // Datei schließen
                stream.Close ();
                int length = hilfsarray.Length;
                char[] file = new char[length];
                for (int i = 0; i < length; ++i) file[i] = hilfsarray[i];
                int position = 0;
                // Trennzeichen einlesen
                Trennzeichen hilfstrennzeichen = new Trennzeichen (file, ref position, ref length);
                // Alles ab Knoten einlesen
                Node hilfsprung = new Node (file, ref position, ref length, hilfstrennzeichen);
                return hilfsprung;
            } catch (Exception) {
                // Any read or parse error, including running past the array end, yields null
                // rather than an exception.
                return null;
            }
        }

        public static void saveFile (string p_file, Node p_node) {
            // Hier wird die Datei gespeichert
            System.IO.StreamWriter stream = new System.IO.StreamWriter (p_file, false, Encoding.Default);
            // Standard Trennzeichen
            Trennzeichen hilfstrennzeichen = new Trennzeichen ();
            // Diese stehen auch im Anfang der Datei
            hilfstrennzeichen.save (ref stream);
            // Der erste Knoten wird mit 0 Tabstops begonnen
            stream.Write (hilfstrennzeichen.getEnter ());
            p_node.save (0, ref stream, hilfstrennzeichen);
            stream.Close ();
        }
        //
        // Sichert den Knoten mit allen Eigenschaften und Subknoten
        public void save (int tiefe, ref System.IO.StreamWriter p_stream, Trennzeichen p_trennzeichen) {
            // Hier werden alle Trennzeichen abgefragt
            char leerzeichen = p_trennzeichen.getLeerzeichen ();
            char enter = p_trennzeichen.getEnter ();
            char tab = p_trennzeichen.getTab();

            // Einleitende Tabs
            for (int i = 0; i < tiefe; i++) p_stream.Write (tab.ToString ());

            // Name des Knotens
            p_stream.Write (p_trennzeichen.getNodeStart () + Text + p_trennzeichen.getNodeEnd ());
            // Enter einfügen, falls dieser Knoten Subknoten besitzt
            if (Nodes.Count > 0) p_stream.Write (enter.ToString ()); else p_stream.Write (leerzeichen.ToString ());

            // Values go on their own indented line only when children follow.
            if ((m_properties.Count > 0) && (Nodes.Count > 0)) {
                for (int i = 0; i < tiefe; i++) p_stream.Write (tab.ToString ());
            }
            // Alle Eigenschaften sichern
            for (int i = 0; i < m_properties.Count; i++) {
                m_properties[i].save (ref p_stream);
                if (i == m_properties.Count - 1) {
                    if (Nodes.Count > 0) p_stream.Write (enter.ToString ()); else p_stream.Write (leerzeichen.ToString ());
                } else p_stream.Write (leerzeichen.ToString ());
            }

            // Alle Subknoten sichern
            for (int i = 0; i < Nodes.Count; i++) {
                ((Node)Nodes[i]).save (tiefe + 1, ref p_stream, p_trennzeichen);
                // Abschließendes Enter wird bei jedem Knoten gemacht
                p_stream.Write (enter.ToString ());
            }

            // Einleitende Tabs
            if (Nodes.Count > 0) {
                for (int i = 0; i < tiefe; i++) p_stream.Write (tab.ToString ());
            }
            // Endtag des Knotens
            p_stream.Write (p_trennzeichen.getNodeStart ().ToString () + p_trennzeichen.getEndTag ().ToString () + Text + p_trennzeichen.getNodeEnd ());
        }
        //
        // Kopien anlegen
        public Node makecopy () {
            Node hilf = new Node (Text);
            // Children are copied before values; the copy is detached from any tree.
            foreach (Node a in Nodes) hilf.Nodes.Add (a.makecopy ());
            foreach (Property a in m_properties) hilf.m_properties.Add (a.makecopy ());
            return hilf;
        }
    }
}
