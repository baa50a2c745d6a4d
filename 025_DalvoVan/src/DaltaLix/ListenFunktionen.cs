/*
 * Appends a line prefixed with the current time as HH:mm:ss to a ListBox, selects it, repaints,
 * and then blocks the calling thread for WartezeitMillisekunden (150 ms by default). Any exception
 * is swallowed.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DaltaLix
{
    class ListenFunktionen
    {
        public void ListeEintragen(ListBox Liste, string Zeile, int WartezeitMillisekunden = 150, string Kennung = "")
        {
            try
            {
                CultureInfo ci = new CultureInfo("de-DE");
                DateTime dtpHupfDorf = DateTime.Now;
                Liste.Items.Add(dtpHupfDorf.ToString("HH:mm:ss") + "  " + Zeile);
                Liste.SelectedIndex = Liste.Items.Count - 1;
                Liste.Update();
                // DoEvents lets the update be painted before Sleep blocks the thread.
                Application.DoEvents();
                System.Threading.Thread.Sleep(WartezeitMillisekunden);
            }
            catch
            {
            }
        }
    }
}
