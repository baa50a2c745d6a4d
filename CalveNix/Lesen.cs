/*
 * Pulls one value out of JSON text by plain string search, without parsing the structure.
 */
using System;

namespace CalveNix
{
    internal class Lesen
    {
        public string JSONWertHolen(string Zeile, string Schluessel)
        {
            string strInhalt = "";
            int intPos = Zeile.IndexOf("\"" + Schluessel + "\"", 0);
            if (intPos == -1)
            {
                return strInhalt;
            }

            // The value is the text between the colon after the quoted key and the next comma,
            // with quotes removed and spaces kept. Example: {"a": "x", "b":1} with key a gives "
            // x"; a last value without a following comma gives "".
            int intDoppelpunkt = Zeile.IndexOf(":", intPos);
            int intKomma = Zeile.IndexOf(",", intDoppelpunkt);

            if (intKomma == -1)
            {
                strInhalt = "";
            }
            else
            {
                strInhalt = Zeile.Substring((intDoppelpunkt + 1), (intKomma - intDoppelpunkt - 1));
                strInhalt = strInhalt.Replace("\"", "");
            }

            return strInhalt;
        }
    }
}
// .END
