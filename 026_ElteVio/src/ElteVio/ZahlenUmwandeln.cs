/*
 * Converts text to bool, int and decimal values. FunktionenFuerIni.INIZahlHolen uses TextInLong.
 */
using System;

namespace ElteVio
{



    class ZahlenUmwandeln
    {

        public bool TextInBoolean(string strText)
        {
            bool bol = false;

            if (string.IsNullOrEmpty(strText))
            {
                bol = false;
            }
            else
            {
                strText = strText.Trim();

                // Only exact trimmed matches count: "True", "true", "1" and "-1" give true, while
                // "TRUE", "yes" or null give false.
                if (strText == "True") { bol = true; }
                if (strText == "true") { bol = true; }
                if (strText == "1") { bol = true; }
                if (strText == "-1") { bol = true; }

            }

            return bol;

        }


        public int TextInLong(string strText)
        {
            if (string.IsNullOrEmpty(strText)) return 0;

            int intKomma = strText.IndexOf(",");
            // A comma after the first character cuts off the rest, so "12,9" gives 12 without
            // rounding. Text that int.Parse can't read throws.
            if (intKomma > 0) strText = strText.Substring(0, intKomma);

            int intBetrag = 0;
            intBetrag = int.Parse(strText);

            return intBetrag;
        }


        public decimal BetragtextInCurrency(string Betragtext)
        {

            if (Betragtext.Contains("€")) { Betragtext = Betragtext.Replace("€", ""); Betragtext = Betragtext.Trim(); }
            if (Betragtext.Contains("%")) { Betragtext = Betragtext.Replace("%", ""); Betragtext = Betragtext.Trim(); }
            decimal curB = new decimal();

            try
            {
                // Parses in the current culture after "€" and "%" are removed. Overflowing or
                // unreadable text leaves the result at 0.
                curB = Convert.ToDecimal(Betragtext);
            }
            catch (OverflowException)
            { }
            catch (FormatException)
            { }
            catch (ArgumentNullException)
            { }

            return curB;
        }



    }
}
