/*
 * Logs a line into a ListBox with an HH:mm:ss timestamp, selects that line and forces a repaint.
 */
using DalvoVan;
using System;
using System.Windows.Forms;

namespace DaltaLix
{
    class ListenFunktionen
    {
        public void ListeEintragen(ListBox Liste, string Zeile, int WartezeitMillisekunden = 150, string Kennung = "")
        {
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("de-DE");


                DateTime dtJetzt = DateTime.Now;
                Liste.Items.Add(dtJetzt.ToString("HH:mm:ss") + "  " + Zeile);

                Liste.SelectedIndex = Liste.Items.Count - 1;

                Liste.Update();


                // Processes pending UI messages, then blocks the calling thread for the given
                // wait, 150 ms by default.
                Application.DoEvents();
                System.Threading.Thread.Sleep(WartezeitMillisekunden);
        }
    }
}
