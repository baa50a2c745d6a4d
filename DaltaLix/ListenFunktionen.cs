/*
 * Appends time-stamped lines to a ListBox as a visible progress log.
 */
using System.Globalization;
using System.Windows.Forms;

namespace DaltaLix
{
    class ListenFunktionen
    {

        #region Listbox standard Eintrag

        /// <summary>
        /// Eine ListBox wird mit Zeile und Zeit gefüllt
        /// </summary>
        public void ListeEintragen(ListBox Liste, string Zeile, int WartezeitMillisekunden = 150, string Kennung = "")
        {
            try
            {
                CultureInfo ci = new CultureInfo("de-DE");
                System.DateTime localdate = System.DateTime.Now;
                // Each entry is "HH:mm:ss  " plus the line. Selecting the last item scrolls it
                // into view, DoEvents lets it repaint, and Sleep then blocks the calling thread
                // for WartezeitMillisekunden (150 ms by default). Any exception is swallowed.
                Liste.Items.Add((localdate.ToString("HH:mm:ss")) + "  " + Zeile);
                Liste.SelectedIndex = Liste.Items.Count - 1;
                Liste.Update();
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(WartezeitMillisekunden);
            }
            catch { }
        }

        #endregion


    }

  

}
