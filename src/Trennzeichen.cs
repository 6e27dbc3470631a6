using System.Collections.Generic;

namespace MyXMLEditor {
    //
    // Diese Klasse übernimmt alle Trennzeichen
    // Die Trennzeichen, den Beginn des Knotens und das Ende
    // des Knotens 

    public class Trennzeichen {
        
        char m_nodeStart;
        char m_nodeEnd;
        char m_endTag;
        // Die Liste die die Trennzeichen aufnimmt
        List<char> m_trennzeichen = new List<char>();

        //
        // Constructoren

        public Trennzeichen() {
            // Standard Trennzeichen
            m_nodeStart='<';
            m_nodeEnd='>';
            m_endTag='\\';   // unlösbares Problem => Eins statt Zwei Backslash

            addTrennzeichen('\n');
            addTrennzeichen('\t');
            addTrennzeichen(' ');
        }

        // Lade Trennzeichen hilft nicht gegen unlösbarem Problem
        public Trennzeichen (char[] p_file, ref int p_position, ref int p_length) {
            // Standard Trennzeichen
            m_nodeStart = '<';
            m_nodeEnd = '>';
            m_endTag = '\\';

            // Zeichen die den Knotenanfang und Ende bezeichnen
            m_nodeStart = p_file[0];
            m_nodeEnd = p_file[1];

            // Trennzeichen
            char a = p_file[2];
            p_position = 3;
            while (a != m_nodeStart && p_position < p_length) {
                m_trennzeichen.Add (a);
                a = p_file[p_position++];
            }
            // Das endtag wird erst nach den ersten Trennzeichen 
            // gesucht
        
            // Endtag
            a = p_file[p_position++];
            // Skips separators inside the header tag; the first other character becomes the end
            // tag marker, else the default backslash stays.
            while (isNodeEnd (a) == false) {
                if (isTrennzeichen (a) == false) {
                    m_endTag = a;
                    break;
                }
                a = p_file[p_position++];
            }
            // Bis zum Knotenende überlesen
            while (isNodeEnd (a) == false) {
                a = p_file[p_position++];
            }

            // Das folgende Zeichen wird übersprungen
            p_position++;
        }
        //
        //Das Trennzeichen p_trennzeichen hinzufügen
        public void addTrennzeichen (char p_trennzeichen) {
            // Duplicates are ignored so each separator appears once in the header.
            if (isTrennzeichen (p_trennzeichen)) return;
            m_trennzeichen.Add (p_trennzeichen);
        }
        //
        //Prüft ob p_zeichen ein Trennzeichen ist
        public bool isTrennzeichen (char p_zeichen) {
            foreach (char a in m_trennzeichen)
                if (a == p_zeichen)return true;

            return false;
        }

        //
        // Prüft ob es der Beginn von ein Knoten ist
        
        public bool isNodeStart (char p_char) {
            if (m_nodeStart == p_char) return true;
            return false;
        }

        //
        // Prüft ob es das Ende von einem Knoten ist

        public bool isNodeEnd (char p_char) {
            if (m_nodeEnd == p_char) return true;
            return false;
        }

        //
        // Existenzprüfung der EndTag
        
        public bool isEndTag (char p_char) {
            if (m_endTag == p_char) return true;
            return false;
        }

        //
        // Gib verschiedene Zeichen zurück
        
        public char getNodeStart () {
            return m_nodeStart;
        }

        public char getNodeEnd () {
            return m_nodeEnd;
        }

        public char getEndTag () {
            return m_endTag;
        }

        //
        // Prüft ob ein Leerzeichen vorhanden ist, sonst gibt es das 1. Zeichen
        //  der Trennzeichen zurück
        
        public char getLeerzeichen () {
            foreach (char a in m_trennzeichen)
                if (a == ' ') return a;

            // Throws when the list is empty, which happens for a header with no separators.
            return m_trennzeichen[0];
        }

        //
        // Prüft ob ein Enter vorhanden ist, sonst gibt es Leerzeichen zurück

        public char getEnter () {
            foreach (char a in m_trennzeichen)
                if (a == '\n') return a;

            return getLeerzeichen ();
        }
        //
        // Prüft ob ein Tabulator vorhanden ist, sonst gibt es Leerzeichen zurück
        
        public char getTab () {
            foreach (char a in m_trennzeichen)
                if (a == '\t') return a;

            return getLeerzeichen ();
        }
        //
        // Sichert die Trennzeichen in den Stream
        // In der Reihe <>Trennzeichen<\>
        public void save (ref System.IO.StreamWriter p_stream) {
            p_stream.Write (m_nodeStart.ToString ()+m_nodeEnd.ToString ());
            foreach (char a in m_trennzeichen)p_stream.Write (a);
            // Written as node start, end tag, node end, the form the loading constructor expects.
            p_stream.Write (m_nodeStart.ToString ()+m_endTag.ToString ()+ m_nodeEnd.ToString ());
        }
    }
}
