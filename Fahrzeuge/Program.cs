/*
 * Starts the application with visual styles and default text rendering, running the vehicle grid
 * form as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Fahrzeuge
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
