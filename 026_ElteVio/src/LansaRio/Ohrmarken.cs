/*
 * Converts identification numbers that carry a country prefix between several text forms.
 * KurzATNummerFormatieren spaces a 14-character number into groups for display.
 * LebensnummerAusnullen reduces free input to letters and digits and rebuilds it as a two-letter
 * prefix plus a padded number. LebensnummerISOInNormal turns a 15-character form, whose first
 * three digits are a numeric country code, into the letter-prefix form, and LebensnummerAlsIso
 * goes the other way using its own copy of the code table. The methods keep no state between
 * calls; only LebensnummerAlsIso writes log entries, through AldaDor.Protokolle.
 */
using System;

namespace LansaRio
{
    class Ohrmarken
    {
        /// <summary>
        /// Only input whose trimmed length is 14 is reformatted; any other length comes back
        /// exactly as given, untrimmed, and null throws at Trim.
        /// </summary>
        public string KurzATNummerFormatieren (string Nummer)
        {
            string strFormatierteNummer = "";
            if (Nummer.Trim().Length == 14)
            {
                if (Nummer.Substring(0, 2) == "DE")
                {

                }
                else
                {
                    // The group at positions 2 to 4 is dropped when it reads 000, so
                    // AT000123456789 becomes AT 123 456 789, while AT123456789012 becomes AT 123
                    // 456 789 012.
                    if (Nummer.Substring(2, 3) == "000")
                    {
                        strFormatierteNummer = Nummer.Substring(0, 2) + " " + Nummer.Substring(5, 3) + " " + Nummer.Substring(8, 3) + " " + Nummer.Substring(11, 3);
                    }
                    else
                    {
                        strFormatierteNummer = Nummer.Substring(0, 2) + " " + Nummer.Substring(2, 3) + " " + Nummer.Substring(5, 3) + " " + Nummer.Substring(8, 3) + " " + Nummer.Substring(11, 3);
                    }
                }
            }
            else
            {
                strFormatierteNummer = Nummer;

            }
            return strFormatierteNummer;
        }

        /// <summary>
        /// Input shorter than 9 characters after trimming comes back trimmed and otherwise
        /// unchanged. Longer input is filtered and then classified by how many of its first two
        /// characters are letters: two letters become the prefix, none gives AT, and exactly one
        /// returns an empty string. For a non-IT result, the rest is padded to 12 with
        /// Zeichen.LeerZ. For example, 123.456.789 has no letters, is reduced to 123456789, and
        /// comes out as AT followed by LeerZ(3) and 123456789.
        /// </summary>
        public string LebensnummerAusnullen (string Nummer, bool bolNur9ZahlenWennMoeglich = false)
        {
            ElteVio.Zeichen Leerzeichen = new ElteVio.Zeichen();

            string str11ZifferATNummer = "";
            Nummer = Nummer.Trim();
            string strValide = "";

            if (Nummer.Length < 9)
            {
                return Nummer;
            }

            // Keeps digits and letters (upper-cased) and drops everything else.
            for (int x = 0; x < Nummer.Length; x++)
            {
                switch (Nummer.Substring(x, 1))
                {
                    case ".":
                        break;
                    case " ":
                        break;
                    case "0":
                        strValide = strValide + Nummer.Substring(x, 1);
                        break;
                    case "1":
                        strValide = strValide + Nummer.Substring(x, 1);
                        break;
                    case "2":
                        strValide = strValide + Nummer.Substring(x, 1);
                        break;
                    case "3":
                        strValide = strValide + Nummer.Substring(x, 1);
                        break;
                    case "4":
                        strValide = strValide + Nummer.Substring(x, 1);
                        break;
                    case "5":
                        strValide = strValide + Nummer.Substring(x, 1);
                        break;
                    case "6":
                        strValide = strValide + Nummer.Substring(x, 1);
                        break;
                    case "7":
                        strValide = strValide + Nummer.Substring(x, 1);
                        break;
                    case "8":
                        strValide = strValide + Nummer.Substring(x, 1);
                        break;
                    case "9":
                        strValide = strValide + Nummer.Substring(x, 1);
                        break;
                    default:
                        if (System.Text.RegularExpressions.Regex.IsMatch(Nummer.Substring(x, 1), "[A-Za-z]"))
                        {
                            strValide = strValide + Nummer.Substring(x, 1).ToUpper();
                        }
                        break;
                }
            }

            Nummer = strValide;
            strValide = "";

            short Buchstabenanzahl = 0;
            string strLaenderkennung = "";
            // Nummer must still have at least 2 characters.
            for (int x = 0; x < 2; x++)
            {
                string Zeichen = Nummer.Substring(x, 1);
                Zeichen = Zeichen.ToUpper();
                string istBuchstabe = (System.Text.RegularExpressions.Regex.IsMatch(Zeichen, "[A-Z]")) ? "Ja" : "Nein";
                if (istBuchstabe == "Ja")
                {
                    Buchstabenanzahl++;
                }
            }

            string strWeitereZahlen = "";
            // For IT, any letters among the third and fourth characters are gathered in
            // strWeitereZahlen and lower the length threshold used below, while also staying in
            // Nummer. Every two-letter prefix is removed from Nummer here and put back in front at
            // the end.
            if (Buchstabenanzahl == 2)
            {
                strLaenderkennung = Nummer.Substring(0, 2);
                if (strLaenderkennung == "IT")
                {
                    for (int x = 2; x < 4; x++)
                    {
                        string Zeichen = Nummer.Substring(x, 1);
                        Zeichen = Zeichen.ToUpper();
                        string istBuchstabe = (System.Text.RegularExpressions.Regex.IsMatch(Zeichen, "[A-Z]")) ? "Ja" : "Nein";
                        if (istBuchstabe == "Ja")
                        {
                            strWeitereZahlen = strWeitereZahlen + Zeichen;
                        }
                    }

                    Nummer = Nummer.Substring(2);
                }
                else
                {
                    strWeitereZahlen = "";
                    Nummer = Nummer.Substring(2);
                }
            }

            // A single letter in the first two places, as in A1234567890 or 1A234567890, yields an
            // empty string.
            if (Buchstabenanzahl == 1)
            {
                return "";
            }

            // Numbers without a letter prefix are accepted up to 12 characters and are then
            // treated as AT; 13 or more characters return an empty string.
            if (Buchstabenanzahl == 0)
            {
                if (Nummer.Length > 12)
                {
                    return "";
                }

                strLaenderkennung = "AT";
            }

            if (strLaenderkennung == "IT")
            {
                if (Nummer.Length < (14 - strWeitereZahlen.Length))
                {
                    int anzl = 14 - strWeitereZahlen.Length;
                    string Zeichen = Leerzeichen.LeerZ((Int16)anzl);
                    Nummer = Zeichen + Nummer;
                }
            }
            else
            {
                // Non-IT numbers shorter than 12 get LeerZ of the missing count in front. For
                // example, DE 12 345 678 keeps 12345678 after its prefix and receives LeerZ(4),
                // while a number already 12 characters or longer is left as is.
                if (Nummer.Length < 12)
                {
                    int anzl = 12 - Nummer.Length;
                    string Zeichen = Leerzeichen.LeerZ((Int16)anzl);
                    Nummer = Zeichen + Nummer;
                }

                if (bolNur9ZahlenWennMoeglich)
                {
                    // With the flag, a number starting "000" is cut to its last 9 characters.
                    if (Nummer.Substring(0, 3) == "000")
                    {
                        Nummer = Nummer.Substring(Nummer.Length - 9, 9);
                    }
                }
            }

            str11ZifferATNummer = strLaenderkennung + Nummer;
            return str11ZifferATNummer;
        }

        /// <summary>
        /// Only a trimmed length of exactly 15 is converted: the first three characters select a
        /// two-letter prefix and the last twelve are kept, so 040000012345678 gives AT000012345678.
        /// Empty input and any other length give an empty string, and null passes the empty check
        /// but then throws at Trim.
        /// </summary>
        public string LebensnummerISOInNormal (string LOM15)
        {
            if (LOM15 == "")
            {
                return "";
            }

            LOM15 = LOM15.Trim();
            if (LOM15.Length != 15)
            {
                return "";
            }

            string strNummer = LOM15.Substring(3, 12);
            string strAltesFormat = "";
            string strCountrycode = "";

            strCountrycode = LOM15.Substring(0, 3);
            switch (strCountrycode)
            {
                case "040":
                    strAltesFormat = "AT";
                    break;
                case "036":
                    strAltesFormat = "AU";
                    break;
                case "056":
                    strAltesFormat = "BE";
                    break;
                case "124":
                    strAltesFormat = "CA";
                    break;
                case "756":
                    strAltesFormat = "CH";
                    break;
                case "203":
                    strAltesFormat = "CZ";
                    break;
                case "276":
                    strAltesFormat = "DE";
                    break;
                case "208":
                    strAltesFormat = "DK";
                    break;
                case "724":
                    strAltesFormat = "ES";
                    break;
                case "246":
                    strAltesFormat = "FI";
                    break;
                case "250":
                    strAltesFormat = "FR";
                    break;
                case "300":
                    strAltesFormat = "GR";
                    break;
                case "826":
                    strAltesFormat = "GB";
                    break;
                case "348":
                    strAltesFormat = "HU";
                    break;
                case "372":
                    strAltesFormat = "IE";
                    break;
                case "364":
                    strAltesFormat = "IR";
                    break;
                case "380":
                    strAltesFormat = "IT";
                    break;
                case "442":
                    strAltesFormat = "LU";
                    break;
                case "528":
                    strAltesFormat = "NL";
                    break;
                case "554":
                    strAltesFormat = "NZ";
                    break;
                case "616":
                    strAltesFormat = "PL";
                    break;
                case "620":
                    strAltesFormat = "PT";
                    break;
                case "752":
                    strAltesFormat = "SE";
                    break;
                case "705":
                    strAltesFormat = "SI";
                    break;
                case "703":
                    strAltesFormat = "SK";
                    break;
                case "840":
                    strAltesFormat = "US";
                    break;
                case "192":
                    strAltesFormat = "CU";
                    break;
                case "191":
                    strAltesFormat = "HR";
                    break;
                case "578":
                    strAltesFormat = "NO";
                    break;
                case "804":
                    strAltesFormat = "UA";
                    break;
                case "178":
                    strAltesFormat = "CB";
                    break;
            }

            // A code missing from the table still yields a result with __ as the prefix, e.g.
            // 999000012345678 gives __000012345678.
            if (strAltesFormat == "")
            {
                strAltesFormat = "__";
            }

            return strAltesFormat + strNummer;
        }

        /// <summary>
        /// Reverse of LebensnummerISOInNormal: a two-letter prefix becomes a 3-digit code and the
        /// digits are padded or cut to 12, e.g. "AT 1234 5678" gives "040000012345678". Unknown
        /// prefixes log an entry and use "000". Inputs with fewer than 2 characters after trimming
        /// return an empty string.
        /// </summary>
        public string LebensnummerAlsIso (string ProgKuerzel, string strOriginal, bool bolMeldungBeiFehler = false)
        {
            if (strOriginal.Trim().Length < 2)
            {
                return "";
            }

            // Log entries go through this instance when the prefix is unknown or there are too
            // many digits.
            AldaDor.Protokolle Protokolle = new AldaDor.Protokolle();

            string strNummer = "";
            string strLand = "";

            strOriginal = strOriginal.Trim();
            // The first two characters are compared upper-cased, so at and AT are treated alike;
            // UK is accepted as a second spelling for 826.
            string strKurzform = strOriginal.Substring(0, 2);
            strKurzform = strKurzform.ToUpper();
            switch (strKurzform)
            {
                case "AT":
                    strLand = "040";
                    break;
                case "AU":
                    strLand = "036";
                    break;
                case "BE":
                    strLand = "056";
                    break;
                case "CA":
                    strLand = "124";
                    break;
                case "CH":
                    strLand = "756";
                    break;
                case "CZ":
                    strLand = "203";
                    break;
                case "DE":
                    strLand = "276";
                    break;
                case "DK":
                    strLand = "208";
                    break;
                case "ES":
                    strLand = "724";
                    break;
                case "FI":
                    strLand = "246";
                    break;
                case "FR":
                    strLand = "250";
                    break;
                case "GR":
                    strLand = "300";
                    break;
                case "GB":
                    strLand = "826";
                    break;
                case "HU":
                    strLand = "348";
                    break;
                case "IE":
                    strLand = "372";
                    break;
                case "IR":
                    strLand = "364";
                    break;
                case "IT":
                    strLand = "380";
                    break;
                case "LU":
                    strLand = "442";
                    break;
                case "NL":
                    strLand = "528";
                    break;
                case "NZ":
                    strLand = "554";
                    break;
                case "PL":
                    strLand = "616";
                    break;
                case "PT":
                    strLand = "620";
                    break;
                case "SE":
                    strLand = "752";
                    break;
                case "SI":
                    strLand = "705";
                    break;
                case "SK":
                    strLand = "703";
                    break;
                case "UK":
                    strLand = "826";
                    break;
                case "US":
                    strLand = "840";
                    break;
                case "CU":
                    strLand = "192";
                    break;
                case "HR":
                    strLand = "191";
                    break;
                case "NO":
                    strLand = "578";
                    break;
                case "UA":
                    strLand = "804";
                    break;
                case "CG":
                    strLand = "178";
                    break;
                default:
                    strLand = "000";
                    Protokolle.ProtokollEintragSchreiben(ProgKuerzel, "LebensnummerAlsIso: Länderkennung nicht erkannt bei Lebensnummer '" + strOriginal + "'", 0, 10);
                    break;
            }

            // Only characters with UTF-16 codes 48 to 57, the ASCII digits, are kept; separators
            // and prefix letters are dropped. Digits inside an unknown prefix count too, so 12 345
            // gives 000 followed by 000000012345.
            int Laenge = strOriginal.Length;
            for (int x = 0; x < Laenge; x++)
            {
                string Aktuelles = strOriginal.Substring(x, 1);
                int Wert = Convert.ToChar(Aktuelles);
                if ((Wert >= 48) && (Wert <= 57))
                {
                    strNummer = strNummer + Aktuelles;
                }
            }

            // With more than 12 digits, the first 12 are kept and a log entry is written.
            if (strNummer.Length > 12)
            {
                Protokolle.ProtokollEintragSchreiben(ProgKuerzel, "LebensnummerAlsIso: Lebensnummer ist zu lang: '" + strOriginal + "'", 0, 10);
                strNummer = strNummer.Substring(0, 12);
            }

            // Left-pads with zeros to 12; input with no digits at all, such as AT, becomes
            // 040000000000000.
            if (strNummer.Length < 12)
            {
                do
                {
                    strNummer = "0" + strNummer;
                } while (strNummer.Length < 12);
            }

            return strLand + strNummer;
        }
    }
}
