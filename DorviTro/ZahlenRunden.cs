using System;

namespace DorviTro

{
    class ZahlenRunden
    {
        // Methoden zum Runden von Zahlen

        public decimal BetragRunden(decimal curBetrag)
        {
            // Method muss innerhalb des Wertebereichs des gewählten Datentyps liegen, 
            // sonst gibt's eine Exception
            decimal result;
            // decimal.ToInt32 cuts off toward zero and throws for amounts above about 21 million,
            // since amount × 100 must fit in an int.
            decimal curHilf = curBetrag * 100;
            int intHilfZwei = decimal.ToInt32(curHilf);
            result = intHilfZwei / 100m;
            return result;
        }

        /// <summary>
        /// Rounds half up to cents. Example: 12.345 → 1234 → 12.34, and the third decimal "5" adds
        /// 0.01, giving 12.35.
        /// </summary>
        public decimal BetragRunden2Dec(decimal curBetrag)
        {
            decimal curHilf = curBetrag * 100;
            int intHilfZwei = decimal.ToInt32(curHilf);
            decimal curHilfNeu = intHilfZwei;
            decimal curErgebnis = curHilfNeu / 100;

            // The third decimal is read from the invariant text, whose separator is a point in
            // every culture. Without one, the truncated value is returned as it is.
            string strBetrag = curBetrag.ToString(System.Globalization.CultureInfo.InvariantCulture);
            int intPositionKomma = strBetrag.IndexOf(".") + 1;
            int intLaenge = strBetrag.Length;

            if (intPositionKomma > 0 && intLaenge > ((intPositionKomma + 2)))
            {
                string strStelle3 = strBetrag.Substring((intPositionKomma + 2), 1);

                switch (strStelle3)
                {
                    case "5":
                        curErgebnis = curErgebnis + Math.Sign(curBetrag) * 0.01m;
                        break;
                    case "6":
                        curErgebnis = curErgebnis + Math.Sign(curBetrag) * 0.01m;
                        break;
                    case "7":
                        curErgebnis = curErgebnis + Math.Sign(curBetrag) * 0.01m;
                        break;
                    case "8":
                        curErgebnis = curErgebnis + Math.Sign(curBetrag) * 0.01m;
                        break;
                    case "9":
                        curErgebnis = curErgebnis + Math.Sign(curBetrag) * 0.01m;
                        break;
                }
            }


            return curErgebnis;
        }
    }
}
