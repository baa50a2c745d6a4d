using System;

namespace ElteVio
{
    class ZahlenRunden
    {


        /// <summary>
        /// Truncates toward zero to two decimals; 2.349 becomes 2.34. Amounts over about 21 million
        /// overflow ToInt32.
        /// </summary>
        public decimal BetragRunden(decimal curBetrag)
        {
            decimal decGerundet;
            decimal hilfsoperation;
            hilfsoperation = curBetrag * 100;
            int intZwischenrechnung = decimal.ToInt32(hilfsoperation);
            decGerundet = (decimal)intZwischenrechnung / 100;
            return decGerundet;
        }

        /// <summary>
        /// Truncates to two decimals, then adds 0.01 when the third decimal is 5 to 9; 2.345
        /// becomes 2.35. The digit is found by the "." in the invariant ToString, whatever the
        /// culture.
        /// </summary>
        public decimal BetragRunden2Dec(decimal curBetrag)
        {

            decimal _hilfsoperation = curBetrag * 100;
            int _intZwischenrechnung = decimal.ToInt32(_hilfsoperation);
            decimal _longuZwischenRechnung = (decimal)_intZwischenrechnung;

            decimal decGerundet = _longuZwischenRechnung / 100;

            //' Betrag formatsicher machen für die Textsuche
            string _strBetrag = curBetrag.ToString(System.Globalization.CultureInfo.InvariantCulture);

            //' den eer die 2 Stelle hinter dem Komma finden
            int _intPosende = _strBetrag.IndexOf(".") + 1;

            //' chdet ob hinter dem neuen Betrag überhaupt noch was kommt
            int _intLaenge = _strBetrag.Length;

            if (_intPosende > 0 && _intLaenge > _intPosende + 2)
            {
                string trnz = _strBetrag.Substring(_intPosende + 2, 1);
                switch (trnz)
                {
                    case "5":
                        decGerundet = decGerundet + (curBetrag < 0 ? -0.01M : 0.01M);
                        break;

                    case "6":
                        decGerundet = decGerundet + (curBetrag < 0 ? -0.01M : 0.01M);
                        break;

                    case "7":
                        decGerundet = decGerundet + (curBetrag < 0 ? -0.01M : 0.01M);
                        break;

                    case "8":
                        decGerundet = decGerundet + (curBetrag < 0 ? -0.01M : 0.01M);
                        break;

                    case "9":
                        decGerundet = decGerundet + (curBetrag < 0 ? -0.01M : 0.01M);
                        break;
                }
            }

            return decGerundet;
        }

    }


}
