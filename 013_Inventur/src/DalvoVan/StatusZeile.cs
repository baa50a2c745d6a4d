/*
 * Shows a status message in a label. It sets the background color, takes the text color from
 * Farben.GegenFarbe_sw, and sets text, alignment, underline and cursor. It can also move and
 * resize the label, then paints it at once. Depending on AnzeigeDauer it may block the calling
 * thread and then hide the label.
 */
using DalvoVan;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalvoVan
{
        public class StatusZeile
    {
        public void StatusAusgeben(
        System.Windows.Forms.Label lbl1,
        System.Drawing.Color Farbe, 
        string strText, 
        Int16 AnzeigeDauer,
        int oben = 0,
        int links = 0,
        int breit = 0,
              System.Drawing.ContentAlignment Ausrichtung = System.Drawing.ContentAlignment.MiddleCenter,
              bool TextUnterstrichenFuerLink = false)
        {
            Farben MeineFarben = new Farben();

           var HintergrundFarbe = Farbe;
            lbl1.BackColor = HintergrundFarbe;
            
            Color pigForegroundColor = MeineFarben.GegenFarbe_sw(HintergrundFarbe);

            lbl1.ForeColor = pigForegroundColor;
            lbl1.TextAlign = Ausrichtung;


            lbl1.Text=(strText);

            if (TextUnterstrichenFuerLink)
            {
                // The new Font replaces the whole style, so bold or italic from the label's
                // current font is lost.
                lbl1.Font = new Font(lbl1.Font, FontStyle.Underline);
                lbl1.Cursor = Cursors.Hand;
            }
            else
            {
                lbl1.Font = new Font(lbl1.Font, FontStyle.Regular);
                lbl1.Cursor = Cursors.Default;
            }


            // oben = -1 skips all placement. Otherwise a 0 for oben, links or breit leaves that
            // property unchanged.
            if (oben == -1)
            {
                //Wird nicht angepasst
            }
            else
            {
                //Neue Hintergrundfarbe setzen  am Schluss zurücksetzen manuell
                lbl1.BackColor = Farbe;

                if (oben != 0)
                {
                    lbl1.Top = oben;
                }

                if (links != 0)
                {
                    lbl1.Left = links;
                }

                if (breit != 0)
                {
                    lbl1.Width = breit;
                }

            }

            lbl1.Visible = true;

            // Update paints the label at once, so the text appears before the Sleep below blocks
            // the thread.
            lbl1.Update();

            // -1 leaves the label shown. A positive value blocks the thread for that many seconds
            // and then hides the label. 0 only yields. A value below -1 makes Thread.Sleep throw.
            if (AnzeigeDauer == -1)
            {
                //Normales Schließen der Statuszeile braucht Aktion vom Anwender
            }
            else
            {

                if (AnzeigeDauer > 0)
                {
                    //Zeit in sec
                    System.Threading.Thread.Sleep(AnzeigeDauer * 1000);
                    lbl1.Visible = false;
                }
                else
                {
                    System.Threading.Thread.Sleep(AnzeigeDauer);
                }
            }

        }
    }
}
