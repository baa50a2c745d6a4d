/*
 * Reads and writes INI-style key=value entries grouped under [section] headers, either in text
 * held in memory (IniDateiBearbeiten) or directly in a file (FunktionenFuerIni). Lookups scan line
 * by line from the first matching header until the next line starting with "[", and return a
 * default when the key is absent. Saving splits the text into three parts: the text before the
 * section, the section itself and the rest. It then changes or appends the key inside the section
 * and joins the parts again; a missing section is appended at the end. MehrereWerteAusINI uses the
 * file reader to check SMTP settings, and the file writer relies on AldaDor.Dateien for reading
 * and writing.
 */
using AldaDor;
using LansaRio;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace WelriVel
{
    public class MehrereWerteAusINI
    {
        /// <summary>
        /// Reads ServerName, UserName and Password from section SMTP. Each must be at least six
        /// characters long. A missing file or key yields an empty string and so false.
        /// </summary>
        public bool SMTPvollstaendigInIni(string Dateiname)
        {
            WelriVel.FunktionenFuerIni IniMgr = new WelriVel.FunktionenFuerIni();
            string strA = IniMgr.INIStringHolen(Dateiname, "SMTP", "ServerName");
            if (strA.Length < 6) { return false; }
            string strB = IniMgr.INIStringHolen(Dateiname, "SMTP", "UserName");
            if (strB.Length < 6) { return false; }
            string strC = IniMgr.INIStringHolen(Dateiname, "SMTP", "Password");
            if (strC.Length < 6) { return false; }
            return true;
        }
    } //Klasse

    public class IniDateiBearbeiten
    {
        /// <summary>
        /// Works on text, not on a file name. Keys are compared case-sensitively at the very start
        /// of a line, so "Port =" or an indented key is not found. The first header equal to
        /// "[Kapitel]" wins, and a later line of two or more characters starting with "[" ends the
        /// section. Example: "[SMTP]\nPort=25" with key Port returns "25", while a line "Port="
        /// returns an empty string rather than Vorlage.
        /// </summary>
        public string INIStringHolen(string DateiInhalt, string Kapitel, string Schluessel, string Vorlage = "")
        {

            string strZeile;
            bool bolKapitelGefunden = false;
            StringReader SR = new StringReader(DateiInhalt);
            do
            {
                strZeile = SR.ReadLine();
                if (strZeile != null)
                {
                    if (bolKapitelGefunden == true)
                    {
                        if (strZeile.Length > 1)
                        {
                            var bolNaechstesKapitel2 = (bool)(strZeile.Substring(0, 1) == "[");
                            if (bolNaechstesKapitel2 == true)
                            {
                                return Vorlage;
                            }
                        }
                    }
                    // The header test comes after the end-of-section test, so the matching header
                    // line itself never ends the search.
                    if (strZeile == "[" + Kapitel + "]")
                    {
                        bolKapitelGefunden = true;
                    }

                    if (bolKapitelGefunden == true)
                    {
                        if (strZeile.Length > 0 && strZeile.Substring(0, 1) != "[")
                        {
                            // A line must be longer than the key so that the Substring covering
                            // the key plus "=" stays inside it.
                            if (strZeile.Length > Schluessel.Length)
                            {
                                if (strZeile.Substring(0, Schluessel.Length + 1) == Schluessel + "=")
                                {
                                    var res31 = strZeile.Split('=');
                                    // Everything after the first "=" is returned, so a value
                                    // may itself contain "=".
                                    var strParameter2 = strZeile.Substring(Schluessel.Length + 1);
                                    return strParameter2;
                                }
                            }
                        }
                    }
                }
            } while (strZeile != null);
            return Vorlage;
        }


        /// <summary>
        /// Returns the whole text with the change and writes nothing. An empty section name or key
        /// after trimming returns the text unchanged.
        /// </summary>
        public string INISpeichern(string DateiInhalt,
            string Kapitel, string Schluessel, string Wert,
            bool bolKeinProtokollEintrag = false,
            int intLeerzeichenVorher = 0, bool bolInsFehlerprotokoll = false)
        {
            Kapitel = Kapitel.Trim();
            Schluessel = Schluessel.Trim();
            if (Kapitel == "" || Schluessel == "") { return DateiInhalt; }
            string strAnfang = "";
            string strBeginnab = "";
            string strAlt = "";
            string strKapitel = "[" + Kapitel + "]";
            string strZusatz = Schluessel + "=" + Wert;


            // Contains and IndexOf find the first occurrence of the header text anywhere, not only
            // at a line start.
            bool bolGefunden = DateiInhalt.Contains(strKapitel);

            //Kapitel existiert nicht: am Ende anhängen
            if (bolGefunden == false)
            {
                // A new section is separated from the existing text by one line break and ends
                // with one after its key line.
                DateiInhalt += Environment.NewLine;
                DateiInhalt = DateiInhalt + strKapitel + Environment.NewLine;
                DateiInhalt = DateiInhalt + strZusatz + Environment.NewLine;
                return DateiInhalt;
            }

            //Bereich nach neuem Parameter scannen
            int intPos1 = DateiInhalt.IndexOf(strKapitel, 0);
            //Anfang isolieren
            strAnfang = DateiInhalt.Substring(0, intPos1);

            // Searching from intPos1 + 3 skips the header's own "[". A result above 0 means
            // another section follows, and its text is kept unchanged in strBeginnab.
            int intPos2 = DateiInhalt.IndexOf("[", intPos1 + 3);
            if (intPos2 > 0)
            {
                strBeginnab = DateiInhalt.Substring(intPos2);
                // The section keeps its line break before the next "[".
                strAlt = DateiInhalt.Substring(intPos1, intPos2 - intPos1);
            }
            else
            {
                strAlt = DateiInhalt.Substring(intPos1, DateiInhalt.Length - intPos1);
            }


            string[] arrLines = strAlt.Split('\n');
            string strLookup = Schluessel + "=";
            string strOrigin = "";
            // Every piece is checked, also a last line without a line break.
            int intAnzahl = arrLines.Length;

            for (int i = 0; i < intAnzahl; i++)
            {

                // Each piece is trimmed before the test, so indented key lines are found here.
                string strGefunden = arrLines[i].Trim();
                // Only a line starting with the key counts.
                if (strGefunden.StartsWith(strLookup, StringComparison.Ordinal))
                {
                    //Parameter auf Aktualität prüfen
                    strOrigin = arrLines[i];

                    ElteVio.Texte TextMgr = new ElteVio.Texte();
                    string strZahl = TextMgr.Nummerisolieren(strOrigin, "rechts", "=", false);
                    strZahl = strZahl.Replace("\r", "");
                    // When the helper's result for the found line, with carriage returns removed,
                    // equals Wert, the input text comes back unchanged.
                    if (strZahl == Wert)
                    {
                        return DateiInhalt;
                    }

                    string strRepl = Schluessel + "=" + Wert + Environment.NewLine;
                    strOrigin = strOrigin.Replace("\r", "");
                    strAlt = strAlt.Replace("\n" + strOrigin, "\n" + strRepl);
                    // Example: "\nPort=25\r\n" becomes "\nPort=80\r\n\r\n" after the replace, and
                    // this line folds the doubled break back to one. It also removes any empty
                    // line elsewhere in the section.
                    strAlt = strAlt.Replace("\r\n\r\n", "\r\n");
                    string strRueckgabe = strAnfang + strAlt + strBeginnab;

                    return strRueckgabe;
                }
            }
            string strL = Schluessel + "=" + Wert + Environment.NewLine;

            //Bei der letzten Zeile ankommen
            //wennn hier das CrLf fehlt, wird die Datei falsch neu formatiert
            strAlt = strAlt + Environment.NewLine + strL;

            // Example: the section "[A]\r\nX=1\r\n" becomes "[A]\r\nX=1\r\n\r\nY=2\r\n", and the
            // collapse below turns it into "[A]\r\nX=1\r\nY=2\r\n".
            strAlt = strAlt.Replace("\r\r", "\r");
            strAlt = strAlt.Replace("\r\n\r\n", "\r\n");

            string strRueckgabe2 = strAnfang + strAlt + strBeginnab;

            return strRueckgabe2;
        }





    } //Klasse

    public class FunktionenFuerIni
    {
        /// <summary>
        /// A missing key or file returns Vorlage, which round-trips through ToString. A value that
        /// is not a whole number makes Int32.Parse throw FormatException.
        /// </summary>
        public int INIZahlHolen(string Dateiname, string Kapitel, string Zeile, int Vorlage = 0)
        {


            string strZahl = INIStringHolen(Dateiname, Kapitel, Zeile, Vorlage.ToString());
            int intZahl2 = (int)Int32.Parse(strZahl);

            return intZahl2;
        }

        /// <summary>
        /// Reads the file lazily with UTF-7 decoding and stops at the first match, which also
        /// closes the file. Unlike the in-memory reader, a line must be longer than the key plus
        /// "=". So an empty value such as "Port=" returns Vorlage, and one-character lines are
        /// skipped.
        /// </summary>
        public string INIStringHolen(string Dateiname, string Kapitel, string Zeile, string Vorlage = "")
        {
            bool llVorhanden = System.IO.File.Exists(Dateiname);
            if (llVorhanden == false) { return Vorlage; }

            bool bolKapitelGefunden = false;
            foreach (var strZeile in File.ReadLines(Dateiname, System.Text.Encoding.UTF7))
            {
                if (bolKapitelGefunden)
                {
                    if (strZeile.Length > 1)
                    {
                        bool bolNaechstesKapitel = (strZeile.Substring(0, 1) == "[");
                        if (bolNaechstesKapitel) { return Vorlage; }
                    }
                }

                if (strZeile == "[" + Kapitel + "]") { bolKapitelGefunden = true; }
                if (bolKapitelGefunden)
                {
                    if (strZeile.Length > 1)
                    {
                        if (strZeile.Substring(0, 1) != "[")
                        {
                            if (strZeile.Length > Zeile.Length + 1)
                            {
                                if (strZeile.Substring(0, Zeile.Length + 1) == Zeile + "=")
                                {
                                    var res31 = strZeile.Split('=');
                                    var strParameter2 = strZeile.Substring(Zeile.Length + 1);


                                    return strParameter2;

                                }
                            }


                        } //Nächstes Kapitel
                    }
                }

            } //Readline


            return Vorlage;
        }

        /// <summary>
        /// Changes the file on disk. A missing file is first created with a comment line that
        /// carries the creation time. If the section is found, the key is updated in place, left
        /// alone when already equal, or appended at the end of the section.
        /// </summary>
        public void INISpeichern(string Dateiname, string Kapitel, string Zeile, string Wert,
            bool bolKeinProtokollEintrag = false,
            int intLeerzeichenVorher = 0, bool bolInsFehlerprotokoll = false)
        {

            string strAnfang = "";
            string strBeginnab = "";
            string strAlt = "";

            bool llVorhanden = System.IO.File.Exists(Dateiname);
            if (llVorhanden == false)
            {
                DateTime DatumZeit = DateTime.Now;
                string strDummy = ";Diese Datei wurde am " + DatumZeit.ToString("D") + " um " + DatumZeit.ToString("HH:mm:ss") + " Uhr automatisch erstellt." + Environment.NewLine;
                AldaDor.Dateien DateienMgr = new AldaDor.Dateien();
                DateienMgr.TextDateiSchreiben(Dateiname, strDummy);
            }

            AldaDor.Dateien DateienMgr2 = new AldaDor.Dateien();
            string strKomplett = DateienMgr2.TextDateiEinlesen(Dateiname, false);

            string strKapitel = "[" + Kapitel + "]";
            string strZusatz = Zeile + "=" + Wert;

            bool bolGefunden = strKomplett.Contains(strKapitel);

            //Kapitel existiert nicht: am Ende anhängen
            if (bolGefunden == false)
            {
                // A missing section is added as two appended lines, without the blank line the
                // in-memory version puts in front.
                AldaDor.Dateien DateienMgr3 = new AldaDor.Dateien();
                DateienMgr3.TextZeileHinzuSchreiben(Dateiname, strKapitel + Environment.NewLine);
                DateienMgr3.TextZeileHinzuSchreiben(Dateiname, strZusatz + Environment.NewLine);
                return;
            }

            //Bereich nach neuem Parameter scannen
            int intPos1 = strKomplett.IndexOf(strKapitel, 0);
            //Anfang isolieren
            strAnfang = strKomplett.Substring(0, intPos1);

            int intPos2 = strKomplett.IndexOf("[", intPos1 + 3);
            if (intPos2 > 0)
            {
                strBeginnab = strKomplett.Substring(intPos2);
                strAlt = strKomplett.Substring(intPos1, intPos2 - intPos1);
            }
            else
            {
                strAlt = strKomplett.Substring(intPos1, strKomplett.Length - intPos1 - 1);
            }

            // The key must start a line, right after a "\n". A result above 0 is enough because
            // the header takes index 0 of strAlt.
            int intPos3 = strAlt.IndexOf("\n" + Zeile + "=", 0);
            if (intPos3 > 0)
            {
                bool bolOrdnung = false;
                string strZusatz2 = Zeile + "=" + Wert;

                int intPos = 0;
                int i = 0;
                string strZeile4 = "";
                // Lines fill indices 1 upward, so a section of more than 99 lines runs past the
                // array and throws.
                string[] arrLines = new string[100];

                // Each pass peels one line off the front of strAlt. A line ending in
                // Environment.NewLine takes the first branch, and a final piece without one takes
                // the else branch. The loop ends when nothing is left.
                do
                {
                    i++;
                    intPos = strAlt.IndexOf(Environment.NewLine);
                    int intNewLineLaenge = Environment.NewLine.Length;

                    //Normalfall
                    if (intPos >= 0)
                    {
                        strZeile4 = strAlt.Substring(0, intPos + intNewLineLaenge);
                        // Only the current line is cut off the front of the rest of the
                        // section.
                        strAlt = strAlt.Substring(strZeile4.Length);
                        strZeile4 = strZeile4.Replace(Environment.NewLine, "");
                        arrLines[i] = strZeile4;
                        // A line already equal to Zeile=Wert ends the method without writing, even
                        // if another line for the same key differs.
                        if (strZeile4 == strZusatz2)
                        {
                            //Alles Ok
                            return;
                        }
                        else //Array-Daten stimmen nicht
                        {
                            int intPos5 = strZeile4.IndexOf("=");
                            if (intPos5 > 0)
                            {
                                string strV3 = strZeile4.Substring(0, intPos5 + 1);
                                // The match covers the text up to the first "=", so "Port="
                                // matches but "Port =" and "Portal=" do not. Every matching line
                                // is replaced, so duplicates all get the new value.
                                if (strV3 == Zeile + "=")
                                {
                                    arrLines[i] = Zeile + "=" + Wert;
                                    bolOrdnung = true;
                                }
                            } //if (intPos5 > 0)
                        } // Zeile stimmt nicht
                    }
                    else //LetzteZeile
                    {
                        strZeile4 = strAlt;
                        strAlt = "";
                        strZeile4 = strZeile4.Replace(Environment.NewLine, "");
                        strZeile4 = strZeile4.Replace("\r", "");
                        arrLines[i] = strZeile4;
                        if (strZeile4 == strZusatz2)
                        {
                            //Alles Ok
                            return;
                        }
                        else //Array-Daten stimmen nicht
                        {
                            int intPos6 = strZeile4.IndexOf("=");
                            if (intPos6 > 0)
                            {
                                string strV3 = strZeile4.Substring(0, intPos6 + 1);
                                if (strV3 == Zeile + "=")
                                {
                                    arrLines[i] = Zeile + "=" + Wert;
                                    bolOrdnung = true;
                                }
                            } //if (intPos6 > 0)

                            if (intPos6 > 0)
                            {
                                string strV1 = strZeile4.Substring(0, intPos6);
                                if (strV1 == Zeile + "=")
                                {
                                    arrLines[i] = Zeile + "=" + Wert;
                                    bolOrdnung = true;
                                }
                            }
                        } // Zeile stimmt nicht
                    }
                } while (strAlt != "");

                // Example: the section "[A]\r\nX=1\r\nY=2\r\n" with Y=5 fills arrLines[1..3] with
                // "[A]", "X=1" and "Y=5". These are written back, each followed by a line break,
                // between the unchanged text before and after.
                if (bolOrdnung)
                {
                    string strSpeichern = "";
                    for (int x = 1; x <= i; x++)
                    {
                        strSpeichern = strSpeichern + arrLines[x] + Environment.NewLine;
                    }

                    string strGesamt2 = strAnfang + strSpeichern + strBeginnab;
                    AldaDor.Dateien DateienMgr5 = new AldaDor.Dateien();
                    DateienMgr5.TextDateiSchreiben(Dateiname, strGesamt2);
                }
            }
            else //Hat noch nie existiert
            {
                // The new line goes at the end of the section text, just before the next header if
                // there is one.
                string strRepl1 = Zeile + "=" + Wert + Environment.NewLine;
                strAlt = strAlt + strRepl1;
                string strGesamt = strAnfang + strAlt + strBeginnab;

                AldaDor.Dateien DateienMgr5 = new AldaDor.Dateien();
                DateienMgr5.TextDateiSchreiben(Dateiname, strGesamt);
            }
        }
    } //Klasse
}
