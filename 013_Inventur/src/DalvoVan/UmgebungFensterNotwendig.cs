/*
 * Copies text to the clipboard and returns false instead of throwing when SetText fails, as it
 * does for null or empty text.
 */
using ElteVio;
using System.Windows.Forms;

namespace DalvoVan
{
    public class UmgebungFensterNotwendig
    {

        public bool TextInZwischenablageSchreiben(string GanzerText)
        {


            try
            {
                Clipboard.SetText(GanzerText);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
