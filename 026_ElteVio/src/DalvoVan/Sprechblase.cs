/*
 * Attaches an info tooltip with fixed timings to a control; each call creates a new ToolTip
 * object.
 */
using System.Windows.Forms;
using ValroroDatum;

namespace DalvoVan
{
   public class Sprechblase
   {
    public void Zeigen(Control Objekt, string TextInDerBlase)
    {
      ToolTip toolTip = new ToolTip();
      toolTip.AutoPopDelay = 5000;
      toolTip.InitialDelay = 1000;
      toolTip.ReshowDelay = 500;
      toolTip.ToolTipIcon = ToolTipIcon.Info;
      toolTip.ShowAlways = true;

      toolTip.SetToolTip(Objekt, TextInDerBlase);
    }
  }
}
