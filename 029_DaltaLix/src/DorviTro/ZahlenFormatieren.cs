using System;

namespace DorviTro
{
    class ZahlenFormatieren
    {

        /// <summary>
        /// Formats an amount with exactly two decimals and a point, for use in SQL text. Under
        /// de-DE 3.5 gives "3,50", which becomes "3.50".
        /// </summary>
        public string SQLBetrag(decimal Betrag)
        {
            //nötig, damit der Punkt sicher kommt, ansonsten
            //wird ggf. auch ein Komma verwendet
            string strBetrag = Betrag.ToString("0.00");
            strBetrag = strBetrag.Replace(" €", "");
            strBetrag = strBetrag.Replace(",", ".");

            //einen Punkt am Ende entfernen
            if (strBetrag.Substring(strBetrag.Length - 1, 1) == ".")
            {
                strBetrag = strBetrag.Substring(0, strBetrag.Length - 1);
            }

            return strBetrag;

        }


    }
}
