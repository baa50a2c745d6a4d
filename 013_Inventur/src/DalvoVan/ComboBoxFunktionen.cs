/*
 * Fills a combo box with four tax-rate choices. Clearing first keeps repeated calls from adding
 * duplicates.
 */
using System.Windows.Forms;

namespace DalvoVan
{
    public class ComboBoxFunktionen
    {

        public void SteuersatzAuswahlLaden(System.Windows.Forms.ComboBox cmb1)
        {
            cmb1.Items.Clear();
            cmb1.Items.Add("20%");
            cmb1.Items.Add("13%");
            cmb1.Items.Add("10%");
            cmb1.Items.Add("0%");

        }
    }
}
