/*
 * xUnit tests that drive the editor window only through its controls, much as a user would. Each
 * test gets its own shown editor from the constructor; Dispose closes it and deletes every temp
 * file handed out by Datei. The helpers look up controls by name, click buttons and context-menu
 * items, and raise protected On... handlers by reflection for keys, focus, clicks and drops.
 * Dialog answers a modal file dialog from a timer while the button click blocks inside it. The
 * Start test instead runs Program.Main in its own message loop and ends it from an
 * Application.Idle handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Alle Tests teilen XMLEditor.instanz und die Nachrichtenschleife: nacheinander laufen lassen.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace MyXMLEditor {
    /// <summary>
    /// Ein Test je Aufgabe aus jobs.md, durch das Fenster XMLEditor, wie Program es startet.
    /// </summary>
    public class XMLEditorTests : IDisposable {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test starts from a freshly
        /// built editor.
        /// </summary>
        XMLEditor m_editor = new XMLEditor ();
        /// <summary>
        /// Paths handed out by Datei, collected so Dispose can delete them even when an assertion
        /// fails.
        /// </summary>
        List<string> m_dateien = new List<string> ();

        public XMLEditorTests () {
            // Showing the form makes it visible, which Focus and the Focused check in the rename
            // test depend on.
            m_editor.Show ();
        }

        public void Dispose () {
            m_editor.Dispose ();
            // File.Delete does not throw for a path that no longer exists, so files already
            // removed by a test are harmless here.
            foreach (string datei in m_dateien) File.Delete (datei);
        }

        //
        // Hilfen

        T Ctl<T> (string p_name) where T : Control {
            // Searches all nested controls. Indexing [0] throws when no control has that name, and
            // the cast throws when it has another type.
            return (T)m_editor.Controls.Find (p_name, true)[0];
        }

        TreeView Baum { get { return Ctl<TreeView> ("m_nodeTreeView"); } }
        /// <summary>
        /// Assumes the tree's first top-level node is the document root and is a Node.
        /// </summary>
        Node Root { get { return (Node)Baum.Nodes[0]; } }
        FlowLayoutPanel Werte { get { return Ctl<FlowLayoutPanel> ("m_nodeView"); } }

        void Knopf (string p_name) {
            Ctl<Button> (p_name).PerformClick ();
        }

        void Menue (string p_ctl, string p_eintrag) {
            // Items[...] looks the entry up by its Name. PerformClick runs its handler without the
            // menu ever being opened.
            Ctl<Control> (p_ctl).ContextMenuStrip.Items[p_eintrag].PerformClick ();
        }

        void Waehle (Node p_node) {
            Baum.SelectedNode = p_node;
        }

        // Ruft die geschützte On...-Methode auf, die das Ereignis wie von innen auslöst.
        static void Ereignis (Control p_ctl, string p_methode, EventArgs p_e) {
            // The method is looked up on Control but invoked on the real control, so virtual
            // dispatch reaches any override as well as the attached event handlers.
            typeof (Control).GetMethod (p_methode, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (p_ctl, new object[] { p_e });
        }

        static Point Mitte (Rectangle p_r) {
            // Centre point, using integer division. For example, a rectangle at (10,20) with size
            // 40×16 gives (30,28).
            return new Point (p_r.X + p_r.Width / 2, p_r.Y + p_r.Height / 2);
        }

        static void Ablegen (Control p_ziel, object p_daten, Point p_punkt, bool p_shift) {
            // DragEventArgs carries screen coordinates, so the client point is converted first.
            Point s = p_ziel.PointToScreen (p_punkt);
            // Key state bit 4 is Shift in DragEventArgs.KeyState, so true simulates a Shift-drop.
            // All effects are allowed and none is preset.
            Ereignis (p_ziel, "OnDragDrop", new DragEventArgs (new DataObject (p_daten), p_shift ? 4 : 0, s.X, s.Y, DragDropEffects.All, DragDropEffects.None));
        }

        static string[] Namen (TreeNode p_node) {
            // Texts of the direct children, in tree order.
            return p_node.Nodes.Cast<TreeNode> ().Select (n => n.Text).ToArray ();
        }

        static string[] Texte (IEnumerable<Property> p_werte) {
            return p_werte.Select (p => p.Text).ToArray ();
        }

        string Datei (string p_inhalt) {
            // GetTempFileName already creates an empty file. A caller that needs a path that does
            // not exist must delete it itself.
            string datei = Path.GetTempFileName ();
            m_dateien.Add (datei);
            // With null the file stays empty. Any other content, "" included, is written over it.
            if (p_inhalt != null) File.WriteAllText (datei, p_inhalt);
            return datei;
        }

        // Beantwortet den Dateidialog, den p_knopf öffnet: Dateiname eintippen und OK, bei null Abbrechen.
        void Dialog (string p_knopf, string p_datei) {
            // A Windows Forms timer ticks on the UI thread. The modal dialog's own message loop
            // keeps it ticking while Knopf is still blocked inside the click.
            using (Timer t = new Timer ()) {
                t.Interval = 50;
                t.Tick += (s, e) => {
                    // Polls until a modal form exists. Ticks before the dialog opens just return
                    // and wait for the next one.
                    Form d = Application.OpenForms.Cast<Form> ().FirstOrDefault (f => f.Modal);
                    if (d == null) return;
                    // Stopped first so the answer is given only once, even though the click below
                    // still pumps messages.
                    t.Stop ();
                    if (p_datei == null) {
                        // Throws if the dialog has no CancelButton.
                        d.CancelButton.PerformClick ();
                        return;
                    }
                    // Only the dialog's direct children are searched. The exact-type and
                    // DropDown-style test picks the editable combo box as the file name field.
                    // First throws if there is none.
                    d.Controls.OfType<ComboBox> ().First (c => c.GetType () == typeof (ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = p_datei;
                    d.AcceptButton.PerformClick ();
                };
                t.Start ();
                // The timer must be running before this call, because the click does not return
                // until the dialog closes.
                Knopf (p_knopf);
            }
        }

        //
        // 1 Start

        [Fact]
        public void Start_ZeigtRootAusgewaehlt () {
            // Sentinel values that stay in place when the Idle handler never ran, so the
            // assertions fail instead of passing by accident.
            string name = null, gewaehlt = null;
            int knoten = -1;
            EventHandler leerlauf = null;
            leerlauf = (s, e) => {
                // Unsubscribes first so the handler runs once, on the first idle after Main's
                // window is up.
                Application.Idle -= leerlauf;
                // Skips the editor the constructor showed and picks the window Main created.
                XMLEditor f = Application.OpenForms.OfType<XMLEditor> ().First (x => x != m_editor);
                TreeView baum = (TreeView)f.Controls.Find ("m_nodeTreeView", true)[0];
                knoten = baum.Nodes.Count;
                gewaehlt = baum.SelectedNode.Text;
                name = f.Controls.Find ("m_nodename", true)[0].Text;
                // Closing that window ends Main's message loop, so the Invoke below returns.
                f.Close ();
            };
            Application.Idle += leerlauf;
            // Main is found as a static non-public method and invoked with no arguments. The call
            // blocks until the handler above closes the window.
            typeof (XMLEditor).Assembly.GetType ("MyXMLEditor.Program").GetMethod ("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke (null, null);
            Assert.Equal (1, knoten);
            Assert.Equal ("root", gewaehlt);
            Assert.Equal ("root", name);
        }

        //
        // 2 Neues Dokument

        [Fact]
        public void Neu_SetztBaumZurueck () {
            // Adds a child, then a value, so the reset below has something to clear.
            Menue ("m_nodeTreeView", "neuToolStripMenuItem");
            Menue ("m_nodeView", "neuToolStripMenuItem1");
            Knopf ("buttonneu");
            Assert.Single (Baum.Nodes);
            Assert.Equal ("root", Root.Text);
            Assert.Empty (Root.Nodes);
            Assert.Equal (0, Root.getPropertyCount ());
            Assert.Same (Root, Baum.SelectedNode);
        }

        //
        // 3 und 4 Laden und Speichern über die Dialoge

        [Fact]
        public void SpeichernUndLaden_UeberDialoge () {
            // Reserves a unique temp path and deletes the file, so saving has to create it.
            string datei = Datei (null);
            File.Delete (datei);
            Menue ("m_nodeView", "neuToolStripMenuItem1");
            // The value editor writes into the selected value, here the one just added. Its inner
            // space must survive the round trip.
            Ctl<RichTextBox> ("m_PropertyView").Text = "zwei worte";
            Menue ("m_nodeTreeView", "neuToolStripMenuItem");
            Dialog ("buttonsave", datei);
            Knopf ("buttonneu");
            Dialog ("buttonload", datei);
            // Kept so that Assert.Same can later prove that cancelling, or loading an empty file,
            // did not replace the root.
            Node geladen = Root;
            Assert.Equal (new[] { "zwei worte" }, Texte (geladen.m_properties));
            Assert.Equal (new[] { "New Node" }, Namen (geladen));
            Assert.Equal ("root", Ctl<TextBox> ("m_nodename").Text);
            // Abbrechen lässt den Baum, wie er war
            Dialog ("buttonload", null);
            Assert.Same (geladen, Root);
            // Eine leere Datei lädt nicht und lässt den Baum ebenso
            Dialog ("buttonload", Datei (""));
            Assert.Same (geladen, Root);
        }

        //
        // 13 und 3/4 Baum im Code bauen, sichern und laden

        [Fact]
        public void Datei_LaedtGespeichertenBaumZurueck () {
            // Index -1 appends and another index inserts there. The values become zahl appended
            // after text, then komma inserted at 0, giving [0.5, "zwei worte", 42]. The children
            // become kind, kind, then leer inserted at 1, giving [kind, leer, kind].
            Node root = new Node ("root");
            Property text = new Property ();
            text.setStringWert ("zwei worte");
            root.addProperty (text, -1);
            Property zahl = new Property ();
            zahl.setIntWert (42);
            root.addProperty (zahl, -1);
            Property komma = new Property ();
            komma.setDoubleWert (0.5);
            root.addProperty (komma, 0);
            Node kind = new Node ("kind");
            kind.addProperty (new Property ("a"), -1);
            Node enkel = new Node ("enkel");
            Property bool_ = new Property ();
            bool_.setBoolWert (false);
            enkel.addProperty (bool_, -1);
            kind.addSubNode (enkel, -1);
            root.addSubNode (kind, -1);
            root.addSubNode (new Node ("kind"), -1);
            root.addSubNode (new Node ("leer"), 1);
            string datei = Datei (null), nochmal = Datei (null);
            Node.saveFile (datei, root);

            Node geladen = Node.loadFile (datei);
            Assert.Equal ("root", geladen.getName ());
            Assert.Equal (new[] { "kind", "leer", "kind" }, Namen (geladen));
            Assert.Equal (0.5, geladen.getProperty (0).getDoubleWert ());
            Assert.Equal ("zwei worte", geladen.getProperty (1).getStringWert ());
            Assert.Equal (42, geladen.getProperty (2).getIntWert ());
            // An empty name matches every child: 2 named kind, 3 in all.
            Assert.Equal (2, geladen.getSubNodeCount ("kind"));
            Assert.Equal (3, geladen.getSubNodeCount (""));
            // The second child named kind is the third child overall, after leer. A third kind
            // does not exist, so that lookup gives null.
            Assert.Same (geladen.Nodes[2], geladen.getSubNode (1, "kind"));
            Assert.Equal ("leer", geladen.getSubNode (1, "").getName ());
            Assert.Null (geladen.getSubNode (2, "kind"));
            Node k = geladen.getSubNode (0, "kind");
            Assert.Equal (new[] { "a" }, Texte (k.m_properties));
            Assert.False (k.getSubNode (0, "enkel").getProperty (0).getBoolWert ());
            Node.saveFile (nochmal, geladen);
            // Saving the loaded tree must give the same text as the first save.
            Assert.Equal (File.ReadAllText (datei), File.ReadAllText (nochmal));
        }

        [Fact]
        public void Datei_LiestKopfUndWerteFremderDateien () {
            // The first line of the file is a header. Quoted values keep their inner spaces, as "a
            // b" shows.
            Node n = Node.loadFile (Datei ("<>\n\t <\\>\n<root>\n\"rv\" \"zwei worte\"\n\t<kind1> \"a b\" \"x\" <\\kind1>\n<\\root>"));
            Assert.Equal (new[] { "rv", "zwei worte" }, Texte (n.m_properties));
            Assert.Equal (new[] { "kind1" }, Namen (n));
            Assert.Equal (new[] { "a b", "x" }, Texte (n.getSubNode (0, "").m_properties));
            // Eigene Zeichen aus dem Kopf: [ ] als Knotengrenzen, Komma trennt, / beendet
            n = Node.loadFile (Datei ("[],[/]\n[root]\"a\",\"b\"[kind]\"c\"[/kind][/root]"));
            Assert.Equal (new[] { "a", "b" }, Texte (n.m_properties));
            Assert.Equal (new[] { "c" }, Texte (n.getSubNode (0, "kind").m_properties));
            // An empty file gives null rather than an empty tree.
            Assert.Null (Node.loadFile (Datei ("")));
        }

        //
        // 5 Knoten anlegen und löschen

        [Fact]
        public void Knoten_NeuUndLoeschen () {
            Menue ("m_nodeTreeView", "neuToolStripMenuItem");
            Assert.Equal (new[] { "New Node" }, Namen (Root));
            Waehle ((Node)Root.Nodes[0]);
            Menue ("m_nodeTreeView", "löschenToolStripMenuItem");
            Assert.Empty (Root.Nodes);
            Waehle (Root);
            // Deleting the root still leaves exactly one top-level node.
            Menue ("m_nodeTreeView", "löschenToolStripMenuItem");
            Assert.Single (Baum.Nodes);

            // Insert adds a child under the selected root and selects it. Delete then removes it
            // and selects the parent again.
            Ereignis (Baum, "OnKeyDown", new KeyEventArgs (Keys.Insert));
            Assert.Equal ("New Node", Baum.SelectedNode.Text);
            Assert.Same (Root, Baum.SelectedNode.Parent);
            Ereignis (Baum, "OnKeyDown", new KeyEventArgs (Keys.Delete));
            Assert.Empty (Root.Nodes);
            Assert.Same (Root, Baum.SelectedNode);
            Ereignis (Baum, "OnKeyDown", new KeyEventArgs (Keys.Delete));
            Assert.Single (Baum.Nodes);
        }

        //
        // 6 Kopieren, Ausschneiden, Einfügen

        [Fact]
        public void Knoten_KopierenAusschneidenEinfuegen () {
            Node a = new Node ("A"), b = new Node ("B"), c = new Node ("C");
            a.addProperty (new Property ("w"), -1);
            b.addSubNode (c, -1);
            Root.addSubNode (a, -1);
            Root.addSubNode (b, -1);

            Waehle (a);
            Menue ("m_nodeTreeView", "kopierenToolStripMenuItem");
            Waehle (Root);
            // Pasting a copy appends a new node, not the copied one, and that node carries its own
            // copies of the values.
            Menue ("m_nodeTreeView", "einfügenToolStripMenuItem");
            Assert.Equal (new[] { "A", "B", "A" }, Namen (Root));
            Node kopie = (Node)Root.Nodes[2];
            Assert.NotSame (a, kopie);
            Assert.Equal (new[] { "w" }, Texte (kopie.m_properties));
            // nie in den eigenen Unterbaum
            Waehle (a);
            // a is both the clipboard node and the target, so the paste must change nothing.
            Menue ("m_nodeTreeView", "einfügenToolStripMenuItem");
            Assert.Empty (a.Nodes);

            Waehle (b);
            Menue ("m_nodeTreeView", "ausschneidenToolStripMenuItem");
            Waehle (c);
            // c lies inside the cut node b, so this paste is refused and b stays under Root.
            Menue ("m_nodeTreeView", "einfügenToolStripMenuItem");
            Assert.Same (Root, b.Parent);
            Assert.Same (b, c.Parent);
            Waehle (a);
            // Pasting into a moves b out of Root, leaving the original a and its copy, both named
            // A.
            Menue ("m_nodeTreeView", "einfügenToolStripMenuItem");
            Assert.Same (a, b.Parent);
            Assert.Equal (new[] { "A", "A" }, Namen (Root));
        }

        //
        // 7 Umbenennen

        [Fact]
        public void Knoten_Umbenennen () {
            TextBox name = Ctl<TextBox> ("m_nodename");
            // The name box renames the selected node as soon as its text changes.
            name.Text = "Wurzel";
            Assert.Equal ("Wurzel", Root.Text);
            Baum.Focus ();
            // Return on the tree moves focus into the name box. The tree is focused first so the
            // key has somewhere to come from.
            Ereignis (Baum, "OnKeyDown", new KeyEventArgs (Keys.Return));
            Assert.True (name.Focused);
        }

        //
        // 8 Werte anlegen und löschen

        [Fact]
        public void Werte_NeuUndLoeschen () {
            Menue ("m_nodeView", "neuToolStripMenuItem1");
            // Each new value is appended and selected, so only the second one is red. Delete then
            // removes that selected value from the node and from the panel.
            Menue ("m_nodeView", "neuToolStripMenuItem1");
            Property zweiter = Root.getProperty (1);
            Assert.Equal (new[] { "Neu", "Neu" }, Texte (Root.m_properties));
            Assert.Equal (Color.Red, zweiter.BackColor);
            Assert.Equal (2, Werte.Controls.Count);
            Menue ("m_nodeView", "löschenToolStripMenuItem1");
            Assert.Equal (1, Root.getPropertyCount ());
            Assert.False (Werte.Controls.Contains (zweiter));
        }

        //
        // 9 Wert auswählen und bearbeiten

        [Fact]
        public void Wert_AuswaehlenUndBearbeiten () {
            Menue ("m_nodeView", "neuToolStripMenuItem1");
            Menue ("m_nodeView", "neuToolStripMenuItem1");
            Property erster = Root.getProperty (0), zweiter = Root.getProperty (1);
            // A click moves the selection: the clicked value turns red and the previously selected
            // one loses the colour.
            Ereignis (erster, "OnClick", EventArgs.Empty);
            Assert.Equal (Color.Red, erster.BackColor);
            Assert.NotEqual (Color.Red, zweiter.BackColor);
            Ctl<RichTextBox> ("m_PropertyView").Text = "Hallo";
            Assert.Equal (new[] { "Hallo", "Neu" }, Texte (Root.m_properties));
        }

        //
        // 10 Hoch und Runter, je nach Fokus

        [Fact]
        public void HochRunter_FolgtDemFokus () {
            Node x = new Node ("X"), y = new Node ("Y");
            Root.addSubNode (x, -1);
            Root.addSubNode (y, -1);
            Waehle (y);
            // Entering the tree makes hoch and runter act on nodes. Y starts at index 1: the first
            // hoch gives [Y, X], the second finds Y already first and does nothing, and runter
            // restores [X, Y].
            Ereignis (Baum, "OnEnter", EventArgs.Empty);
            Knopf ("buttonhoch");
            Knopf ("buttonhoch");
            Assert.Equal (new[] { "Y", "X" }, Namen (Root));
            Knopf ("buttonrunter");
            Assert.Equal (new[] { "X", "Y" }, Namen (Root));

            Waehle (Root);
            Menue ("m_nodeView", "neuToolStripMenuItem1");
            Menue ("m_nodeView", "neuToolStripMenuItem1");
            // Goes into the second value, which was added last and is therefore selected.
            Ctl<RichTextBox> ("m_PropertyView").Text = "2";
            // After focus enters the value panel the same buttons move values, and the panel order
            // must follow the node's list. A second runter finds "2" already last and does
            // nothing. The children stay [X, Y].
            Ereignis (Werte, "OnEnter", EventArgs.Empty);
            Knopf ("buttonhoch");
            Assert.Equal (new[] { "2", "Neu" }, Texte (Root.m_properties));
            Assert.Equal (new[] { "2", "Neu" }, Texte (Werte.Controls.Cast<Property> ()));
            Knopf ("buttonrunter");
            Knopf ("buttonrunter");
            Assert.Equal (new[] { "Neu", "2" }, Texte (Root.m_properties));
            Assert.Equal (new[] { "X", "Y" }, Namen (Root));
        }

        //
        // 11 Ziehen und Ablegen

        [Fact]
        public void ZiehenUndAblegen () {
            Node a = new Node ("A"), b = new Node ("B");
            a.addProperty (new Property ("w"), -1);
            Root.addSubNode (a, -1);
            Root.addSubNode (b, -1);
            // Expanded so that every node has on-screen Bounds to drop onto.
            Root.ExpandAll ();
            // Knoten auf Knoten verschiebt, mit Shift kopiert, nie in den eigenen Unterbaum
            Ablegen (Baum, a, Mitte (b.Bounds), false);
            Assert.Same (b, a.Parent);
            Root.ExpandAll ();
            Ablegen (Baum, b, Mitte (a.Bounds), false);
            Assert.Same (Root, b.Parent);
            Ablegen (Baum, b, Mitte (Root.Bounds), true);
            Assert.Equal (new[] { "B", "B" }, Namen (Root));
            Assert.Equal (new[] { "A" }, Namen (Root.Nodes[1]));
            Assert.Same (b, a.Parent);

            // Wert auf Knoten verschiebt, das ganze Wertefeld mit Shift kopiert
            Waehle (a);
            // A single dropped value is moved: it leaves a and is appended to b.
            Ablegen (Baum, a.getProperty (0), Mitte (b.Bounds), false);
            Assert.Equal (0, a.getPropertyCount ());
            Assert.Equal (new[] { "w" }, Texte (b.m_properties));
            Waehle (b);
            // The data object holds the whole value list. With Shift, a gets new copies, not the
            // same objects.
            Ablegen (Baum, b.m_properties, Mitte (a.Bounds), true);
            Assert.Equal (new[] { "w" }, Texte (a.m_properties));
            Assert.Equal (new[] { "w" }, Texte (b.m_properties));
            Assert.NotSame (b.getProperty (0), a.getProperty (0));

            // Wert auf Wert im Wertefeld ordnet um
            b.addProperty (new Property ("1"), -1);
            b.addProperty (new Property ("2"), -1);
            Waehle (b);
            // The third value is dropped on the first, so it moves to the front: [w, 1, 2] becomes
            // [2, w, 1], in the list and in the panel alike.
            Ablegen (Werte, b.getProperty (2), Mitte (b.getProperty (0).Bounds), false);
            Assert.Equal (new[] { "2", "w", "1" }, Texte (b.m_properties));
            Assert.Equal (new[] { "2", "w", "1" }, Texte (Werte.Controls.Cast<Property> ()));

            // Das Wertefeld auf den eigenen Knoten: mit Shift verdoppelt, ohne bleibt es
            Ablegen (Baum, b.m_properties, Mitte (b.Bounds), true);
            Assert.Equal (new[] { "2", "w", "1", "2", "w", "1" }, Texte (b.m_properties));
            Ablegen (Baum, b.m_properties, Mitte (b.Bounds), false);
            Assert.Equal (6, b.getPropertyCount ());
        }

        //
        // 12 Fokusrahmen

        [Fact]
        public void Fokusrahmen_ZeigtDieSeiteMitFokus () {
            Panel baumseite = Ctl<Panel> ("panelTree"), eingabe = Ctl<Panel> ("panelEingabe");
            // The side holding the focused control turns red and the other side loses the colour.
            Ereignis (Baum, "OnEnter", EventArgs.Empty);
            Assert.Equal (Color.Red, baumseite.BackColor);
            Assert.NotEqual (Color.Red, eingabe.BackColor);
            Ereignis (Ctl<TextBox> ("m_nodename"), "OnEnter", EventArgs.Empty);
            Assert.Equal (Color.Red, eingabe.BackColor);
            Assert.NotEqual (Color.Red, baumseite.BackColor);
            Ereignis (Baum, "OnEnter", EventArgs.Empty);
            // The value editor counts as part of the input side, so entering it gives the input
            // panel the red frame as well.
            Ereignis (Ctl<RichTextBox> ("m_PropertyView"), "OnEnter", EventArgs.Empty);
            Assert.Equal (Color.Red, eingabe.BackColor);
        }
    }
}
