/*
 * Converts text to numbers. TextInLong throws on text that is not an integer, while
 * BetragtextInCurrency removes a trailing euro or percent sign and gives 0 when parsing fails.
 */
using System;

namespace DorviTro
{
    class ZahlenUmwandeln
    {
        public int TextInLong(string strText)
        {
            int Ergebnis = 0;
            Ergebnis = Int32.Parse(strText);

            return Ergebnis;
        }

        public decimal BetragtextInCurrency(string Betragtext)
        {
            if (Betragtext.Contains(" €"))
                Betragtext = Betragtext.Replace(" €", "");
            if (Betragtext.Contains(" %"))
                Betragtext = Betragtext.Replace(" %", "");

            decimal Betrag = 0;
            try
            {
                // Convert.ToDecimal uses the current culture. For example, 19 % loses its suffix
                // and becomes 19, while text that is not a number falls into a catch and stays 0.
                Betrag = System.Convert.ToDecimal(Betragtext);
            }
            catch (System.OverflowException)
            {
            }
            catch (System.FormatException)
            {
            }
            catch (System.ArgumentNullException)
            {
            }
            return Betrag;
        }
    }
}
