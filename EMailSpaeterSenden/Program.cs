/*
 * Starts the Windows Forms application with visual styles and runs Form1 until the form's message
 * loop ends.
 */
using System;
using System.Windows.Forms;

namespace EMailSpaeterSenden
{
    internal static class Program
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
