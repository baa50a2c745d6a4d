using System;
using System.Windows.Forms;

using System.Diagnostics;               // Für Process

using DalvoVan;

namespace TiereInWartezeit
{
    internal static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        /// 



        // Programm Anfang

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
			// Form1 starts the evaluation itself through its timer, so Main only opens the window.
			Application.Run(new Form1());

		}




    }
}
