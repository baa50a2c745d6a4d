using DalvoVan;
using System.Windows.Forms;

namespace DalvoVan
{
    public class Sprechblase
    {

        /// <summary>
        /// A new ToolTip is created on every call, so calling repeatedly for the same control adds
        /// another component each time.
        /// </summary>
        public void Zeigen(System.Windows.Forms.Control Objekt, string TextInDerBlase) {

            //Set up the ToolTip text for the control.
            System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();

            toolTip1.AutoPopDelay = 5000;//The time the information stays displayed
            toolTip1.InitialDelay = 1000;//The time before the information is displayed
            toolTip1.ReshowDelay = 500;//The time before the information is displayed again
            toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // ShowAlways lets the hint appear while the parent form is inactive.
            toolTip1.ShowAlways = true;//Displayed even if the parent form is not active

            //ToolTip text to display when the mouse pointer is over the control.
            toolTip1.SetToolTip(Objekt, TextInDerBlase);

        }
    }
}
