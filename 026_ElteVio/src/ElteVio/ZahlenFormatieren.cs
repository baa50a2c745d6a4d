/*
 * Formats a decimal as text with two decimals and a point. For example, 12.5 in a comma culture
 * gives "12,50" and then "12.50".
 */
using System;

namespace ElteVio
{


    class ZahlenFormatieren
    {

        public string SQLBetrag(decimal Betrag)
        {
            string Betragkommazahl = Betrag.ToString("0.00");
            Betragkommazahl = Betragkommazahl.Replace(" €", "");      //unter sql keine €
            Betragkommazahl = Betragkommazahl.Replace(",", ".");
            if (Betragkommazahl.Substring(Betragkommazahl.Length - 1, 1) == ".") { Betragkommazahl = Betragkommazahl.Substring(0, Betragkommazahl.Length - 1); }
            return Betragkommazahl;
        }


    }
}
