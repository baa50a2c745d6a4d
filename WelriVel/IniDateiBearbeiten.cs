using System;
using System.Windows.Forms;
using ElteVio;


namespace WelriVel
{
    public class IniDateiBearbeiten
    {
        /// <summary>
        /// DateiInhalt is the INI text itself, not a file name. Returns Vorlage when the section or
        /// key is missing.
        /// </summary>
        public string INIStringHolen(string DateiInhalt, string Kapitel, string Schluessel, string Vorlage = "")
        {

            string LeseStr;
            bool Lese = false;

            System.IO.StringReader myReader = new System.IO.StringReader(DateiInhalt);

            do
            {
                LeseStr = myReader.ReadLine();

                if (LeseStr != null)
                {
                    //Wenn ein nachfolgendes Kapitel gefunden wird, ist der Schlüssel nicht vorhanden
                    if (Lese == true)
                    {
                        // A line starting with '[' after the section has begun ends the search.
                        // Lines of a single character are not treated as section starts.
                        if (LeseStr.Length > 1)
                        {
                            if (LeseStr.Substring(0, 1) == "[")
                            {
                                return Vorlage;
                            }
                        }
                    }


                    // The section line must match exactly, with no spaces and the same case.
                    if (LeseStr == "[" + Kapitel + "]")
                    {
                        Lese = true;
                    }

                    if (Lese == true)
                    {
                        if (LeseStr.Length > 0 && LeseStr.Substring(0, 1) != "[")
                        {
                            if (LeseStr.Length > Schluessel.Length)
                            {
                                // The key must start the line and is case-sensitive. Everything
                                // after the first '=' is returned, e.g. "a=b=c" gives "b=c".
                                if (LeseStr.Substring(0, Schluessel.Length + 1) == Schluessel + "=")
                                {
                                    string INIString = LeseStr.Substring(Schluessel.Length + 1);
                                    return INIString;
                                }
                            }
                        }
                    }
                }
            } while (LeseStr != null);

            return Vorlage;
        }


        /// <summary>
        /// Returns the changed INI text. An empty section or key returns the input unchanged. A
        /// missing section is appended at the end with the key.
        /// </summary>
        public string INISpeichern(string DateiInhalt, string Kapitel, string Schluessel, string Wert, bool bolKeinProtokollEintrag = false, int intLeerzeichenVorher = 0, bool bolInsFehlerprotokoll = false)
        {

            Kapitel = Kapitel.Trim();
            Schluessel = Schluessel.Trim();

            if ((Kapitel == "") || (Schluessel == ""))
            {
                return DateiInhalt;
            }

            string strVorher;
            string strKapitelUndCo;
            string strNachher = "";

            string strKapitelSuchbegriff = "[" + Kapitel + "]";
            string strNeuerINITeil = Schluessel + "=" + Wert;

            //Kommt die inetschnittstelle + INI-Wert bereits im string vor
            bool bolBereitsEnthalten;
            bolBereitsEnthalten = DateiInhalt.Contains(strKapitelSuchbegriff);

            //wenn das Kapitel noch nicht existiert, anhängen und raus
            if (!bolBereitsEnthalten)
            {
                DateiInhalt += Environment.NewLine;
                DateiInhalt = DateiInhalt + strKapitelSuchbegriff + Environment.NewLine;
                DateiInhalt = DateiInhalt + strNeuerINITeil + Environment.NewLine;
                return DateiInhalt;
            }


            int intInetSchnittstellePos = DateiInhalt.IndexOf(strKapitelSuchbegriff, 0);
            strVorher = DateiInhalt.Substring(0, intInetSchnittstellePos);

            // The next '[' after the section header marks the section end, so a '[' inside a value
            // also ends the section.
            int intInetSchnittstellePos2 = DateiInhalt.IndexOf("[", intInetSchnittstellePos + 3);

            if (intInetSchnittstellePos2 > 0)
            {
                strNachher = DateiInhalt.Substring(intInetSchnittstellePos2);
                // The section part runs up to the next '[', including the preceding line break.
                strKapitelUndCo = DateiInhalt.Substring(intInetSchnittstellePos, intInetSchnittstellePos2 - intInetSchnittstellePos);
            }
            else
            {
                strKapitelUndCo = DateiInhalt.Substring(intInetSchnittstellePos, DateiInhalt.Length - intInetSchnittstellePos);
            }

            //"untersuche nur den Inhalt von strKapitelUndCo

            //wenn das Kapitel bereits existiert, gucken ob der Eintrag auch bereits existiert
            //und ggf nur den Wert ändern

            string[] strKapitelTEile = strKapitelUndCo.Split('\n');

            string strUSuchbegriff = Schluessel + "=";
            string strGefundeneZeile = "";

            // Every line of the section is searched for the key.
            int intAnzahl = strKapitelTEile.Length;

            for (int i = 0; i < intAnzahl; i++)
            {
                string strZeileJetztUntersucht = strKapitelTEile[i].Trim();

                // The key must start the line, leading spaces aside.
                if (strZeileJetztUntersucht.StartsWith(strUSuchbegriff, StringComparison.Ordinal))
                {

                    //hier wurde die Schlüsselzeile gefunden
                    strGefundeneZeile = strKapitelTEile[i];

                    var T = new Texte();
                    string strIrgendwasRechts = T.Nummerisolieren(strGefundeneZeile, "rechts", "=", false);


                    strIrgendwasRechts = strIrgendwasRechts.Replace("\r", "");

                    //Wenn der Wert gleich ist, bleibt der Inhalt unverändert
                    if (strIrgendwasRechts == Wert)
                    {
                        // An unchanged value returns the input as it is, so the text is not
                        // rewritten.
                        return DateiInhalt;
                    }

                    string strNeu = Schluessel + "=" + Wert + Environment.NewLine;

                    strGefundeneZeile = strGefundeneZeile.Replace("\r", "");
                    // Only this line of the section is replaced.
                    strKapitelTEile[i] = strKapitelTEile[i].Replace(strGefundeneZeile, strNeu);
                    strKapitelUndCo = string.Join("\n", strKapitelTEile);

                    //Solange selbstheilende Löcher suchen
                    //wichtig ist hinterher ein Extraloch

                    strKapitelUndCo = strKapitelUndCo.Replace("\r\n\r\n", "\r\n");

                    string strFertigerString = strVorher + strKapitelUndCo + strNachher;

                    return strFertigerString;
                }
            }

            //Wenn der Schlüssel noch nicht vorhanden war, anhängen
            string strzNeu = Schluessel + "=" + Wert + Environment.NewLine;

            // The new key goes at the end of the section, before the next section.
            strKapitelUndCo = strKapitelUndCo + Environment.NewLine + strzNeu;

            //Solange selbstheilende Löcher suchen
            //wichtig ist hinterher ein Extraloch

            strKapitelUndCo = strKapitelUndCo.Replace("\r\r", "\r");
            strKapitelUndCo = strKapitelUndCo.Replace("\r\n\r\n", "\r\n");

            string strFertigerString2 = strVorher + strKapitelUndCo + strNachher;


            return strFertigerString2;

        }



    } //Public Class IniDatei
}
