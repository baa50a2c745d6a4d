/*
 * Replaces a combo box's items with four fixed percentage choices.
 */
using System.Windows.Forms;
namespace DalvoVan
{
    public class ComboBoxFunktionen
    {
        public void SteuersatzAuswahlLaden(ComboBox cmb1)
        {
            // Clearing first stops repeat calls duplicating entries.
            cmb1.Items.Clear();
            cmb1.Items.Add("20%");
            cmb1.Items.Add("13%");
            cmb1.Items.Add("10%");
            cmb1.Items.Add("0%");
        }
    }
}
