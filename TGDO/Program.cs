/*
 * Starts the Windows Forms application with visual styles and runs Form1; closing that form ends
 * the message loop.
 */
using System;
using System.Windows.Forms;

namespace TGDO
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
