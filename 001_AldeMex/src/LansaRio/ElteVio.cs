/*
 * Converts numbers between two forms. The first is 15 digits long, and its first three digits are
 * a numeric country code. The second starts with a two-letter country code followed by digits.
 * Both methods use the same country table in opposite directions. LebensnummerAlsIso also writes
 * an entry through AldaDor.Protokolle when the country or the length does not fit. StierTyp is a
 * plain set of public fields.
 */
using System;

namespace LansaRio
{
    class Ohrmarken
    {
        /// <summary>
        /// Expects exactly 15 characters after trimming. The first three select the country
        /// letters, and the other twelve are kept as they are. Example: "276012345678901" becomes
        /// "DE012345678901". Any other length gives an empty string, and null throws at Trim.
        /// </summary>
        public string LebensnummerISOInNormal(string LOM15)
        {
            if (LOM15 == "") { return ""; }
            LOM15 = LOM15.Trim();
            if (LOM15.Length != 15) { return ""; }

            string strNummer = LOM15.Substring(3, 12);

            string strLand = "";
            string strCode = "";

            strCode = LOM15.Substring(0, 3);
            switch (strCode)
            {
                case "040":
                    strLand = "AT";
                    break;
                case "036":
                    strLand = "AU";
                    break;
                case "056":
                    strLand = "BE";
                    break;
                case "124":
                    strLand = "CA";
                    break;
                case "756":
                    strLand = "CH";
                    break;
                case "203":
                    strLand = "CZ";
                    break;
                case "276":
                    strLand = "DE";
                    break;
                case "208":
                    strLand = "DK";
                    break;
                case "724":
                    strLand = "ES";
                    break;
                case "246":
                    strLand = "FI";
                    break;
                case "250":
                    strLand = "FR";
                    break;
                case "300":
                    strLand = "GR";
                    break;
                case "826":
                    strLand = "GB";
                    break;
                case "348":
                    strLand = "HU";
                    break;
                case "372":
                    strLand = "IE";
                    break;
                case "364":
                    strLand = "IR";
                    break;
                case "380":
                    strLand = "IT";
                    break;
                case "442":
                    strLand = "LU";
                    break;
                case "528":
                    strLand = "NL";
                    break;
                case "554":
                    strLand = "NZ";
                    break;
                case "616":
                    strLand = "PL";
                    break;
                case "752":
                    strLand = "SE";
                    break;
                case "705":
                    strLand = "SI";
                    break;
                case "703":
                    strLand = "SK";
                    break;
                case "840":
                    strLand = "US";
                    break;
                case "192":
                    strLand = "CU";
                    break;
                case "191":
                    strLand = "HR";
                    break;
                case "578":
                    strLand = "NO";
                    break;
                case "804":
                    strLand = "UA";
                    break;
                case "178":
                    strLand = "CG";
                    break;

            }  //ENd Select
            // An unknown three-digit code still returns the twelve digits, led by "__" in place of
            // the country.
            if (strLand == "") { strLand = "__"; }

            return strLand + strNummer;

        }

        /// <summary>
        /// Reads the country from the first two characters, case-insensitively. It then collects
        /// every digit in the whole string, so spaces, dashes and letters are dropped. More than 12
        /// digits are cut to the first 12 with a log entry; fewer are left-padded with zeros.
        /// Example: "de 01 234 56789" yields "0123456789", padded to "000123456789", giving
        /// "276000123456789". Null throws at Trim.
        /// </summary>
        public string LebensnummerAlsIso(string strOriginal, bool bolMeldungBeiFehler = false)
        {
            //strOriginal: Leere Nr:
            if (strOriginal.Trim().Length < 2)
            {
                return "";
            }

            AldaDor.Protokolle ProtokollMgr = new AldaDor.Protokolle();
            string strNummerOhneLand = "";
            string strCode = "";
            strOriginal = strOriginal.Trim();
            string strLand = strOriginal.Substring(0, 2);
            strLand = strLand.ToUpper();

            switch (strLand)
            {
                case "AT":
                    strCode = "040";
                    break;
                case "AU":
                    strCode = "036";
                    break;
                case "BE":
                    strCode = "056";
                    break;
                case "CA":
                    strCode = "124";
                    break;
                case "CH":
                    strCode = "756";
                    break;
                case "CZ":
                    strCode = "203";
                    break;
                case "DE":
                    strCode = "276";
                    break;
                case "DK":
                    strCode = "208";
                    break;
                case "ES":
                    strCode = "724";
                    break;
                case "FI":
                    strCode = "246";
                    break;
                case "FR":
                    strCode = "250";
                    break;
                case "GR":
                    strCode = "300";
                    break;
                case "GB":
                    strCode = "826";
                    break;
                case "HU":
                    strCode = "348";
                    break;
                case "IE":
                    strCode = "372";
                    break;
                case "IR":
                    strCode = "364";
                    break;
                case "IT":
                    strCode = "380";
                    break;
                case "LU":
                    strCode = "442";
                    break;
                case "NL":
                    strCode = "528";
                    break;
                case "NZ":
                    strCode = "554";
                    break;
                case "PL":
                    strCode = "616";
                    break;
                case "SE":
                    strCode = "752";
                    break;
                case "SI":
                    strCode = "705";
                    break;
                case "SK":
                    strCode = "703";
                    break;
                // Both "UK" and "GB" map to 826, so converting back with LebensnummerISOInNormal
                // gives "GB".
                case "UK":
                    strCode = "826";
                    break;
                case "US":
                    strCode = "840";
                    break;
                case "CU":
                    strCode = "192";
                    break;
                case "HR":
                    strCode = "191";
                    break;
                case "NO":
                    strCode = "578";
                    break;
                case "UA":
                    strCode = "804";
                    break;
                case "CG":
                    strCode = "178";
                    break;
                // An unrecognised prefix still produces a 15-character result starting with "000",
                // after the log entry has been written.
                default:
                    strCode = "000";
                    {
                        ProtokollMgr.ProtokollEintragSchreiben(BesamungSteiermark.Form1.Global.ProgrammKuerzel, "LebensnummerAlsIso: Länderkennung nicht erkannt bei Lebensnummer '" + strOriginal + "'", 0, 10);
                    }
                    break;

            } //Ende Select



            int i, Lang;
            Lang = strOriginal.Length;
            for (i = 0; i < Lang; i++)
            {
                string c = strOriginal.Substring(i, 1);
                // Codes 48 to 57 are the ASCII digits '0' to '9'.
                int a = Convert.ToChar(c);
                if (a >= 48 && a <= 57)
                {
                    strNummerOhneLand = strNummerOhneLand + c;
                }
            }
            // The cut keeps the leading digits, so in "AT 1234 5678 9012 34" the final "34" is
            // lost.
            if (strNummerOhneLand.Length > 12)
            {
                ProtokollMgr.ProtokollEintragSchreiben(BesamungSteiermark.Form1.Global.ProgrammKuerzel, "LebensnummerAlsIso: Lebensnummer ist zu lang: '" + strOriginal + "'", 0, 10);
                strNummerOhneLand = strNummerOhneLand.Substring(0, 12);
            }
            if (strNummerOhneLand.Length < 12)
            {
                do
                {
                    strNummerOhneLand = "0" + strNummerOhneLand;
                } while (strNummerOhneLand.Length < 12);
            }
            return strCode + strNummerOhneLand;
        }



    }

    /// <summary>
    /// Public fields only, with no checks of its own. Nothing in this class ties LOM14 or LOM15 to
    /// the conversions above.
    /// </summary>
    public class StierTyp
    {
        public bool SpermVital;
        public decimal Preis;
        public int Gesext;
        public string LOM14;
        public string LOM15;   //iso
        public string Rasse;
        public string StierName;


    }


}
