/*
 * Attaches an info-icon tooltip with the given text to a control.
 */
using System.Windows.Forms;
namespace DalvoVan
{
    public class Sprechblase
    {
        public void Zeigen(System.Windows.Forms.Control Objekt, string TextInDerBlase)
        {
            System.Windows.Forms.ToolTip myToolTip = new System.Windows.Forms.ToolTip();
            // Delays are in milliseconds: shown after one second, hidden after five, half a second
            // between reshows.
            myToolTip.AutoPopDelay = 5000;
            myToolTip.InitialDelay = 1000;
            myToolTip.ReshowDelay = 500;
            myToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            myToolTip.ShowAlways = true;
            myToolTip.SetToolTip(Objekt, TextInDerBlase);
        }
    }
}
