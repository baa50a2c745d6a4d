using System;
using System.Globalization;

namespace DorviTro
{
    /// <summary>
    /// Rounds decimal amounts to two places. Both methods go through int, so an amount times 100
    /// must fit in Int32, or decimal.ToInt32 throws OverflowException.
    /// </summary>
    class ZahlenRunden
    {

        public decimal BetragRunden(decimal curBetrag)
        {

            //nicht! int, sondern decimal!
            //double, float und decimal rechnen nach anderen Regeln!
            decimal curBetragNeu;

            decimal decTemp = curBetrag * 100;

            // decimal.ToInt32 truncates toward zero, so 12.349 becomes 1234 and then 12.34.
            int intTemp = decimal.ToInt32(decTemp);

            curBetragNeu = Convert.ToDecimal(intTemp) / 100;
            return curBetragNeu;

        }


        public decimal BetragRunden2Dec(decimal curBetrag)
        {

            //nicht! int, sondern decimal!
            //double, float und decimal rechnen nach anderen Regeln!

            decimal decTemp = curBetrag * 100;

            int intTemp = decimal.ToInt32(decTemp);

            decimal decTemp2 = Convert.ToDecimal(intTemp);

            decimal curBetragNeu = decTemp2 / 100;

            string strBetrag = curBetrag.ToString(CultureInfo.InvariantCulture);
            // Looks for the decimal point in the invariant-culture text, so the third decimal place
            // is found whatever separator the current culture writes. Without one, intBisKomma is 0
            // and no rounding up happens.
            int intBisKomma = strBetrag.IndexOf(".") + 1;

            int intGesamtlaenge = strBetrag.Length;

            if(intBisKomma > 0 && intGesamtlaenge > intBisKomma + 2)
            {
                // Third digit after the decimal point. For 12.345 that is "5", so the truncated 12.34
                // becomes 12.35. Only this digit is checked, never the ones after it.
                string strDritteSteller = strBetrag.Substring(intBisKomma + 2, 1);

                switch (strDritteSteller)
                {
                    // Digits 5 to 9 round by one cent away from zero. For negative amounts the
                    // cent is subtracted.
                    case "5":
                        curBetragNeu = curBetragNeu + (curBetrag < 0 ? -0.01m : 0.01m);
                        break;
                    case "6":
                        curBetragNeu = curBetragNeu + (curBetrag < 0 ? -0.01m : 0.01m);
                        break;
                    case "7":
                        curBetragNeu = curBetragNeu + (curBetrag < 0 ? -0.01m : 0.01m);
                        break;
                    case "8":
                        curBetragNeu = curBetragNeu + (curBetrag < 0 ? -0.01m : 0.01m);
                        break;
                    case "9":
                        curBetragNeu = curBetragNeu + (curBetrag < 0 ? -0.01m : 0.01m);
                        break;
                }
            }

            return curBetragNeu;

        }
    }
}
