/*
 * Shows a message in a label, with a readable text colour from Farben and optional link styling
 * and position. It can also block for a while and then hide the label.
 */
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace DalvoVan
{
  public class StatusZeile
  {
    public void StatusAusgeben(Label lbl1, Color Farbe, string strText, short AnzeigeDauer,
      int oben = 0, int links = 0, int breit = 0, ContentAlignment Ausrichtung = ContentAlignment.MiddleCenter,
      bool TextUnterstrichenFuerLink = false
    )
    {
      DalvoVan.Farben f = new DalvoVan.Farben();
      lbl1.BackColor = Farbe;
      lbl1.ForeColor = f.GegenFarbe_sw(Farbe);
      lbl1.TextAlign = Ausrichtung;

      lbl1.Text = strText;

      if (TextUnterstrichenFuerLink == true )
      {
        lbl1.Font = new Font(lbl1.Font, FontStyle.Underline);
        lbl1.Cursor = System.Windows.Forms.Cursors.Hand;
      }
      else
      {
        lbl1.Font = new Font(lbl1.Font, FontStyle.Regular);
        lbl1.Cursor = System.Windows.Forms.Cursors.Default;
      }
      
      // oben = -1 leaves the position untouched; otherwise each of oben, links and breit changes
      // the label only when it is non-zero.
      if(oben == -1)
      {
        // Rein-Text - keine Positionierung verändern
      }
      else
      {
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

      // Update repaints the label now, because the sleep below blocks the UI thread. A positive
      // AnzeigeDauer is in seconds and hides the label afterwards; -1 returns at once; 0 leaves
      // the label shown.
      lbl1.Update();
      
      if (AnzeigeDauer == -1)
      {
        return;
      }

      if (AnzeigeDauer > 0)
      {
        Thread.Sleep(AnzeigeDauer * 1000);
        lbl1.Visible = false;
      }
      else
      {
        Thread.Sleep(AnzeigeDauer);
      }
    }
  }
  }
