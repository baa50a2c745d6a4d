using System;
using System.Windows.Forms;
namespace DalvoVan
{
    public class StatusZeile
    {
        /// <summary>
        /// Function um ein Label als Statusanzeige zu verwenden
        /// Das instatiierte Label wird sichtbar
        /// Anchselisend wird um die gewünscht Anzahl an Sekunden ein Delay ausgelöst
        /// Anschließend wird das Label wieder unsichtbar
        /// </summary>
        /// <param name="lbl1">Label das für die AUsgabe verwwendet wird</param>
        /// <param name="Farbe">Farbe des Labels bevor etwas angezeigt wird</param>
        /// <param name="strText">Text der angezeigt werden soll</param>
        /// <param name="AnzeigeDauer">Anzeigedauer in Sekunden, -1: Anzeigedauer unendlich</param>
        /// <param name="oben">Wenn ungleich 0 wird die Positio auf den angegebenen Wert eingestellt</param>
        /// <param name="links">Wenn ungleich 0 wird die Positio auf den angegebenen Wert eingestellt</param>
        /// <param name="breit">Wenn ungleich 0 wird die Positio auf den angegebenen Wert eingestellt</param>
        /// <param name="Ausrichtung">Ausrichtung des angezeigten Textes</param>
        /// <param name="TextUnterstrichenFuerLink">Text des Labels bekommt einen Unterstrich</param>
        public void StatusAusgeben(System.Windows.Forms.Label lbl1, System.Drawing.Color Farbe, string strText, Int16 AnzeigeDauer, Int32 oben = 0, Int32 links = 0, Int32 breit = 0, System.Drawing.ContentAlignment Ausrichtung = System.Drawing.ContentAlignment.MiddleCenter, bool TextUnterstrichenFuerLink = false)
        {
            Farben MeineFarbe = new Farben();

            lbl1.BackColor = Farbe;
            // The text colour is chosen for contrast with the background.
            lbl1.ForeColor = MeineFarbe.GegenFarbe_sw(Farbe);
            lbl1.TextAlign = Ausrichtung;
            lbl1.Text = strText;
                       
            if (TextUnterstrichenFuerLink == true)
            {
                // A new Font is built from the current one on every call, switching between
                // underline and regular.
                lbl1.Font = new System.Drawing.Font(lbl1.Font, System.Drawing.FontStyle.Underline);
                lbl1.Cursor = Cursors.Hand;
            }
            else
            {
                lbl1.Font = new System.Drawing.Font(lbl1.Font, System.Drawing.FontStyle.Regular);
                lbl1.Cursor = Cursors.Default;
            }

            // Wenn die Position auf -1 gesetzt wird, soll die Position des aktuellen Labels nicht verändert werden.
            if (oben == -1) { }
            else
            {
                lbl1.BackColor = Farbe;
                if (oben != 0) { lbl1.Top = oben; }
                if (links != 0) { lbl1.Left = links; }
                if (breit != 0) { lbl1.Width = breit; }
            }

            lbl1.Visible = true;
            // Update repaints at once, because the following Sleep blocks the UI thread.
            lbl1.Update();

            // -1 keeps the label visible and returns without waiting.
            if (AnzeigeDauer == -1) { }
            else
            {
                // A positive duration blocks the UI thread for that many seconds and then hides
                // the label.
                if (AnzeigeDauer>0)
                {
                    System.Threading.Thread.Sleep(AnzeigeDauer * 1000);
                    lbl1.Visible = false;
                }
                else System.Threading.Thread.Sleep(AnzeigeDauer);
            }
                      
        } // void StatusAusgeben

        /// <summary>
        /// Zeigt einen Text im Label an, wahlweise fett; bei stopseconds &gt; 0 wird das Label danach wieder ausgeblendet,
        /// sonst bleibt es sichtbar
        /// </summary>
        public void StatusAusgeben(System.Windows.Forms.Label lbl1, System.Drawing.Color Farbe, string strText, bool boldschrift = false, int stopseconds = 0)
        {
            StatusAusgeben(lbl1, Farbe, strText, -1);
            if (boldschrift) { lbl1.Font = new System.Drawing.Font(lbl1.Font, System.Drawing.FontStyle.Bold); lbl1.Update(); }
            if (stopseconds > 0)
            {
                System.Threading.Thread.Sleep(stopseconds * 1000);
                lbl1.Visible = false;
            }
        }

    } // class
} // namespace
