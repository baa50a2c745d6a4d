/*
 * Copies text to the clipboard and reports success; any exception from Clipboard.SetText, such as
 * for null or empty text, yields false.
 */
using System.Windows.Forms;

namespace DalvoVan
{
    public class UmgebungFensterNotwendig
    {
        public bool TextInZwischenablageSchreiben(string GanzerText)
        {
            try
            {
                System.Windows.Forms.Clipboard.SetText(GanzerText);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
