/*
 * Shows a message in a label, optionally styled as a link and moved, then optionally waits and
 * hides it. The background is the given colour and the text colour comes from Farben.GegenFarbe_sw
 * for that background. The wait runs on the calling thread, so Update paints the label before the
 * sleep starts.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DalvoVan;

namespace DalvoVan
{
    public class StatusZeile
    {
        public void StatusAusgeben(Label lbl1, Color Farbe, string strText, short AnzeigeDauer,
            int oben = 0, int links = 0, int breit = 0, ContentAlignment Ausrichtung = ContentAlignment.MiddleCenter, bool TextUnterstrichenFuerLink = false)
        {
            var FF = new Farben();

            lbl1.BackColor = Farbe;
            lbl1.ForeColor = FF.GegenFarbe_sw(Farbe);
            lbl1.TextAlign = Ausrichtung;
            lbl1.Text = strText;

            if (TextUnterstrichenFuerLink == true)
            {
                lbl1.Font = new Font(lbl1.Font, FontStyle.Underline);
                lbl1.Cursor = Cursors.Hand;
            }
            else
            {
                lbl1.Font = new Font(lbl1.Font, FontStyle.Regular);
                lbl1.Cursor = Cursors.Default;
            }

            // An oben of -1 skips all placement; otherwise a 0 in oben, links or breit keeps the
            // label's current value.
            if (oben == -1) { }
            else
            {
                lbl1.BackColor = Farbe;
                if (oben != 0) { lbl1.Top = oben; }
                if (links != 0) { lbl1.Left = links; }
                if (breit != 0) { lbl1.Width = breit; }
            }

            lbl1.Visible = true;
            lbl1.Update();

            if (AnzeigeDauer == -1) { }
            else
            {
                // A positive AnzeigeDauer counts seconds: 3 waits 3000 ms and then hides the
                // label, while -1 leaves it shown without waiting.
                if (AnzeigeDauer > 0)
                {
                    System.Threading.Thread.Sleep(AnzeigeDauer * 1000);
                    lbl1.Visible = false;
                }
                else
                {
                    Thread.Sleep(AnzeigeDauer);
                }
            }
        }
    }
}
