/*
 * Attaches an info-icon tooltip to a control, shown after one second for five seconds, even on an
 * inactive form; each call creates a new ToolTip.
 */
using System.Windows.Forms;

using DalvoVan;

namespace DalvoVan
{
    public class Sprechblase
    {
        public void Zeigen(Control Objekt, string TextInDerBlase)
        {
            ToolTip ttip1 = new ToolTip();
            ttip1.AutoPopDelay = 5000;
            ttip1.InitialDelay = 1000;
            ttip1.ReshowDelay = 500;
            ttip1.ToolTipIcon = ToolTipIcon.Info;
            ttip1.ShowAlways = true;

            ttip1.SetToolTip(Objekt, TextInDerBlase);
        }
    }
}
