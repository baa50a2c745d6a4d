/*
 * Returns true only for Escape (27) or carriage return (13), so a KeyPress handler can mark those
 * keys as handled.
 */
using System.Windows.Forms;

namespace DalvoVan
{
//#####################################################
    class Tasten
    { 

        public  bool PingVerhindern(KeyPressEventArgs e)
        {
            bool bVerhindert = false;

            string s = e.KeyChar.ToString();

            if (s == ((char)27).ToString())
            {
                bVerhindert = true;
            }

            if (s == ((char)13).ToString())
            {
                bVerhindert = true;
            }

            return bVerhindert;
        }
    }
}
