/*
 * Replaces the items of the given combo box with the entries 20%, 13%, 10% and 0%, in this order.
 */
using System.Windows.Forms;

namespace DalvoVan
{
    public class ComboBoxFunktionen
    {
        public void SteuersatzAuswahlLaden(ComboBox cmb1)
        {
            cmb1.Items.Clear();
            cmb1.Items.Add("20%");
            cmb1.Items.Add("13%");
            cmb1.Items.Add("10%");
            cmb1.Items.Add("0%");
        }
    }
}
