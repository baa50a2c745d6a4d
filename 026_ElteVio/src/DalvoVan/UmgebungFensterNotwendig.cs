/*
 * Puts text on the clipboard; empty text, a non-STA thread or a busy clipboard makes SetText
 * throw, which gives false.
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
