/*
 * Starts the Windows Forms application with Form1, which prints the cost estimate and then ends
 * the process.
 */
using System;

namespace KostenvoranschlagDrucken
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new KostenvoranschlagDrucken.Form1());
        }
    }
}
