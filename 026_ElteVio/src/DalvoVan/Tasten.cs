/*
 * Tells whether a typed key should have its beep suppressed: true only for Escape (27) and Enter
 * (13).
 */
using System.Windows.Forms;

namespace DalvoVan
{
  class Tasten
  {
    public bool PingVerhindern(KeyPressEventArgs e)
    {
      bool SoundverbietenFuerDieseTaste = false;

      string strTaste = e.KeyChar.ToString();

      if (strTaste == ((char)27).ToString())
      {
        SoundverbietenFuerDieseTaste = true;
      }

      if (strTaste == ((char)13).ToString())
      {
        SoundverbietenFuerDieseTaste = true;
      }
      return SoundverbietenFuerDieseTaste;
    }
  }
}
