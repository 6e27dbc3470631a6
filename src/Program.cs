/*
 * Starts the Windows Forms application on an STA thread, turning on visual styles before running
 * an XMLEditor window as main form.
 */
using System;
using System.Windows.Forms;

namespace MyXMLEditor {
    static class Program {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new XMLEditor());
        }
    }
}
