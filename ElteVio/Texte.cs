/*
 * String helpers for imported text. They capitalise names word by word, strip unwanted characters
 * from lines, cut a line at its first separator, and encrypt and decrypt text with AES. The
 * methods share no state. Entschluesseln reads exactly the layout Verschluesseln writes, which is
 * Base64 of the 16-byte IV followed by the ciphertext, and it needs the same key text.
 */
using System;

namespace ElteVio
{
    class Texte
    {

        /// <summary>
        /// Trims str1, and fewer than two characters come back unchanged. With BeiAllenWoertern,
        /// the first up to three words are each given an uppercase first letter and lowercase rest,
        /// then rejoined with single spaces, and later words are not returned. Example: "hans
        /// PETER von müller" gives "Hans Peter Von".
        /// </summary>
        public string GrossAnfangenKleinWeiter(string str1, bool BeiAllenWoertern, bool ZweiZeichenImmerGross)

#region 'String kommt großgeschrieben' 
        // Text am Anfang wird großgeschrieben, z.B. Name
#endregion
                      {
            string GrossAnfangenKleinWeiter = "";

            str1 = str1.Trim();
            int lngSchnittstelle1 = str1.Length;
            if (lngSchnittstelle1 < 2)
            {
                GrossAnfangenKleinWeiter = str1;
                return GrossAnfangenKleinWeiter;
            }
            else if (BeiAllenWoertern)
            {
                string str2 = "";
                string str3 = "";
                // Runs of spaces are made single ones first, so no word between them is empty.
                while (str1.Contains("  ")) str1 = str1.Replace("  ", " ");
                string str4 = str1.Split(' ')[0];
                int strlen4 = str4.Length;
                string strc1 = str4.Substring(0, 1);
                strc1 = strc1.ToUpper();

                string strc2 = str4.Substring(1, strlen4 - 1);
                strc2 = strc2.ToLower();

                str4 = strc1 + strc2;

                // A two-letter word becomes fully uppercase, so "eu" gives "EU". The same rule
                // runs for the second and third word.
                if (ZweiZeichenImmerGross)
                {
                    if (str4.Length == 2)
                    {
                        str4 = str4.ToUpper();
                    }
                }

                // Behandlung von Bindestrich-Namen
                int intStr = str4.IndexOf("-", 1);
                if (intStr > 0)
                {
                    string strStr = str4.Substring(0, intStr);
                    string strStrEnde = str4.Substring(intStr + 1, str4.Length - intStr - 1);
                    str4 = strStr + "-" + (strStrEnde.Length > 0 ? strStrEnde.Substring(0, 1).ToUpper() + strStrEnde.Substring(1) : strStrEnde);
                }

                // Adelstitel Von, Zu, Zur
                try
                {

                    // With only one word, indexing the split throws IndexOutOfRangeException, and
                    // the catch returns the first word alone.
                    str2 = str1.Split(' ')[1];
                    int strlen2 = str2.Length;
                    string strc12 = str2.Substring(0, 1);
                    strc12 = strc12.ToUpper();

                    string strc22 = str2.Substring(1, strlen2 - 1);
                    strc22 = strc22.ToLower();

                    str2 = strc12 + strc22;


                    if (ZweiZeichenImmerGross)
                    {
                        if (str2.Length == 2)
                        {
                            // Only the second word has this exception: "Pp" keeps its lowercase
                            // second letter.
                            if (str2 == "Pp")
                            {

                            }
                            else
                            {
                                str2 = str2.ToUpper();
                            }

                        }
                    }
                }
                catch
                {
                    return str4;
                }


                try
                {
                    // With only two words the index throws, and the catch returns the first two
                    // words.
                    str3 = str1.Split(' ')[2];
                    int strlen3 = str3.Length;
                    string strc13 = str3.Substring(0, 1);
                    strc13 = strc13.ToUpper();

                    string strc23 = str3.Substring(1, strlen3 - 1);
                    strc23 = strc23.ToLower();

                    str3 = strc13 + strc23;

                    if (ZweiZeichenImmerGross)
                    {
                        if (str3.Length == 2)
                        {
                            str3 = str3.ToUpper();
                        }
                    }

                }
                catch
                {

                    return str4 + " " + str2;

                }
                return str4 + " " + str2 + " " + str3;
            }
            else
            {
                // Lowercases everything after the first character, later words included, so
                // "mÜLLER HANS" gives "Müller hans".
                string strc1 = str1.Substring(0, 1);
                strc1 = strc1.ToUpper();

                string strc2 = str1.Substring(1, lngSchnittstelle1 - 1);
                strc2 = strc2.ToLower();

                GrossAnfangenKleinWeiter = strc1 + strc2;
                return GrossAnfangenKleinWeiter;
            }



        }

        /// <summary>
        /// Trims the line, then drops characters in up to three passes. The four characters listed
        /// in the first pass are removed wherever they occur, not only at the start. Double and
        /// single quotes are removed on request, and *, ` and ´ are always removed. An &amp; in
        /// strAusnahmen removes every &amp; from the line.
        /// </summary>
        public string SonderzeichenEntfernen(string TextZeile, bool bolLeerzeichenStattNull = false, string strAusnahmen = "", bool bolKeineZeilenwechselEntfernen = false, bool bolAnfuehrungsZeichenEntfernen = false, bool bolDateiAnfangSonderzeichenEntfernen = false)
        {

            // Anzuwenden bei von Bank bzw. von Computerdatei eingelesenen Daten

            TextZeile = TextZeile.Trim();

            string strErg;                                      // lange Zeichenkette, die gerade aufgebaut wird, angehängt
            var arrChars = new char[0];

            // Diese Zeichen sollen am Anfang der Datei entfernt werden, wenn Sonderzeichen entfernen = true.
            if (TextZeile.Length > 0)
            {

                if (bolDateiAnfangSonderzeichenEntfernen)
                {
                    strErg = "";

                    arrChars = TextZeile.ToCharArray();

                    // Walking from the end and prepending each kept character preserves the order.
                    // The later passes use the same pattern.
                    for (int z = TextZeile.Length - 1; z > -1; z += -1)
                    {

                        char c = arrChars[z];
                        int intChar = (int) c;

                        switch (intChar)
                        {

                            case 187:
                                // » als Anfang von UTF8, wird entfernt
                                break;
                            case 191:
                                // ¿ als Anfang von UTF8, wird entfernt
                                break;
                            case 234:
                                // ê
                                break;
                            case 239:
                                // ï
                                break;
                            default:
                                strErg = TextZeile.Substring(z, 1) + strErg;
                                break;
                        }
                    
                    }

                    TextZeile = strErg;
                }
            }

            if (TextZeile.Length > 0)
            {

                if (bolAnfuehrungsZeichenEntfernen)
                {
                    strErg = "";

                    arrChars = TextZeile.ToCharArray();

                    for (int z = TextZeile.Length - 1; z > -1; z  += -1)
                    {

                        char c = arrChars[z];
                        int intChar = (int)c;

                        switch (intChar)
                        {

                            case 34:                                // "
                                break;
                            case 39:                                // '
                                break;
                            default:
                                strErg = TextZeile.Substring(z, 1) + strErg;
                                break;
                        
                        }
                    }
                    TextZeile = strErg;
                }

            }

            strErg = "";

            arrChars = TextZeile.ToCharArray();                // Wandelt Zeichenkette String str in Zeichenarray ch um
            for (int z = TextZeile.Length - 1; z > -1; z  += -1)
            {

                char c = arrChars[z];
                int intChar = (int)c;

                switch (intChar)
                {

                    case 42:                                // *
                        break;
                    case 96:                                // `
                        break;
                    case 180:                               // ´
                        break;

                    default:
                        strErg = TextZeile.Substring(z, 1) + strErg;
                        break;
                
                }
            }

            TextZeile = strErg;

            if (TextZeile.Length > 0)
            {
                if (strAusnahmen.Contains("&"))
                {
                    TextZeile = TextZeile.Replace("&", "");
                }
            }

            if (!bolLeerzeichenStattNull)
            {
                if (TextZeile.Length == (TextZeile.Trim().Length))
                {
                    TextZeile = TextZeile.Trim();
                }
            }

            // A single pass replaces each pair only once, so "a    b" becomes "a  b".
            TextZeile = TextZeile.Replace("  ", " ");

            return TextZeile;

        }

        /// <summary>
        /// Splits at the first separator, in any letter case of Seite. "links" returns the part
        /// before it and "rechts" the part after. The separator is Trennzeichen, a tab by default,
        /// and also a space unless bolLeerzeichenIgnorieren is set. An empty line or Seite, or a
        /// line without a separator, gives "". Example: "12 Hauptstr" gives "12" for links and
        /// "Hauptstr" for rechts.
        /// </summary>
        public string Nummerisolieren(string TextZeile, string Seite, string Trennzeichen = "\t", bool bolLeerzeichenIgnorieren = false)

        {
            short i;
            int sSchnittstelle = 0;
            bool bolGefundenesLeerzeichen = false;

            TextZeile = TextZeile.Trim();
            if (TextZeile == "")
            {
                return "";
            }

            Seite = Seite.Trim();
            if (Seite == "")
            {
                return "";
            }

            int lngLetzte = TextZeile.Length - 1;
            Seite = Seite.ToLower();

            switch (Seite)
            {

                case "links":
                    for (i = 0; i < TextZeile.Length; i++)
                    {

                        if (bolLeerzeichenIgnorieren)
                        {

                            // Each position is compared as a one-character string, so a longer
                            // Trennzeichen never matches and the result is "".
                            if (TextZeile.Substring(i, 1) == Trennzeichen)
                            {

                                sSchnittstelle = i;
                                bolGefundenesLeerzeichen = true;
                                break;
                            }
                        }
                        else
                        {

                            if (TextZeile.Substring(i, 1) == " " || TextZeile.Substring(i, 1) == Trennzeichen)
                            {

                                sSchnittstelle = i;
                                bolGefundenesLeerzeichen = true;
                                break;
                            }
                        }
                    }

                    if (bolGefundenesLeerzeichen)
                    {

                        switch (Seite)
                        {

                            case "links":
                                TextZeile = TextZeile.Substring(0, sSchnittstelle);
                                break;
                            case "rechts":
                                // This length takes everything after the separator. For "ab cd",
                                // position 2 and last index 4 give Substring(3, 2) = "cd".
                                TextZeile = TextZeile.Substring(sSchnittstelle + 1, lngLetzte - sSchnittstelle);
                                break;
                        }


                        return TextZeile;
                    }

                    return "";

                case "rechts":
                    for (i = 0; i < TextZeile.Length; i++)
                    {

                        if (bolLeerzeichenIgnorieren)
                        {

                            if (TextZeile.Substring(i, 1) == Trennzeichen)
                            {

                                sSchnittstelle = i;
                                bolGefundenesLeerzeichen = true;
                                break;
                            }
                        }
                        else
                        {

                            if (TextZeile.Substring(i, 1) == " " || TextZeile.Substring(i, 1) == Trennzeichen)
                            {

                                sSchnittstelle = i;
                                bolGefundenesLeerzeichen = true;
                                break;
                            }
                        }
                    }

                    if (bolGefundenesLeerzeichen)
                    {

                        switch (Seite)
                        {

                            case "links":
                                TextZeile = TextZeile.Substring(0, sSchnittstelle);
                                break;
                            case "rechts":
                                TextZeile = TextZeile.Substring(sSchnittstelle + 1, lngLetzte - sSchnittstelle);
                                break;
                        }


                        return TextZeile;
                    }
                    return "";

                default:
                    // Any other Seite is parsed as a short. A number still gives "", while text
                    // that is not a number throws FormatException.
                    short intZeichenStelle = short.Parse(Seite);

                    return "";
            }
        }

        /// <summary>
        /// Verschlüsselt den Text mit AES; der Schlüssel wird aus dem Schlüsseltext (SHA-256) gebildet.
        /// Ergebnis ist Base64 (IV + Daten), passt also in XML.
        /// </summary>
        public string Verschluesseln(string Text, string Schluessel)
        {
            using (var aes = System.Security.Cryptography.Aes.Create())
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                // SHA-256 turns any key text into 32 bytes, giving a 256-bit AES key, and the same
                // text always gives the same key.
                aes.Key = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Schluessel));
                byte[] Daten = System.Text.Encoding.UTF8.GetBytes(Text);
                byte[] Verschluesselt = aes.CreateEncryptor().TransformFinalBlock(Daten, 0, Daten.Length);
                // Aes.Create supplies a random IV, so equal inputs encrypt differently, and the IV
                // is stored in front for Entschluesseln. With the default padding, a 5-byte text
                // gives 16 + 16 = 32 bytes, which is 44 Base64 characters.
                byte[] Ergebnis = new byte[aes.IV.Length + Verschluesselt.Length];
                aes.IV.CopyTo(Ergebnis, 0);
                Verschluesselt.CopyTo(Ergebnis, aes.IV.Length);
                return Convert.ToBase64String(Ergebnis);
            }
        }

        /// <summary>
        /// Umkehrung von Verschluesseln; "" wenn der Text nicht zu entschlüsseln ist.
        /// </summary>
        public string Entschluesseln(string Text, string Schluessel)
        {
            try
            {
                using (var aes = System.Security.Cryptography.Aes.Create())
                using (var sha = System.Security.Cryptography.SHA256.Create())
                {
                    byte[] Daten = Convert.FromBase64String(Text);
                    aes.Key = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Schluessel));
                    // The first 16 bytes are the IV that Verschluesseln wrote, matching the AES
                    // block size, and the rest is decrypted.
                    byte[] IV = new byte[16];
                    Array.Copy(Daten, IV, 16);
                    aes.IV = IV;
                    byte[] Entschluesselt = aes.CreateDecryptor().TransformFinalBlock(Daten, 16, Daten.Length - 16);
                    return System.Text.Encoding.UTF8.GetString(Entschluesselt);
                }
            }
            catch
            {
                // Bad Base64, data shorter than 16 bytes and decryption failures all end here. The
                // result cannot be told apart from decrypting an encrypted empty text.
                return "";
            }
        }
    }
}
