using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace WelriVel
{
    public class FunktionenFuerIni
    {

        public string INIKapitelHolen(string INIDateiInhalt, string KapitelName)
        {
            string KapitelInhalt = "";
            // This is a plain text search, so the header is matched anywhere in the content, not
            // only at a line start.
            int PosKapitelAnfang = INIDateiInhalt.IndexOf("[" + KapitelName + "]");
            if (PosKapitelAnfang != -1)
            {
                // The section ends at the next "[" found after the header, wherever it stands.
                int PosKapitelEnde = INIDateiInhalt.IndexOf("[", PosKapitelAnfang + 1);
                if (PosKapitelEnde == -1)
                {
                    KapitelInhalt = INIDateiInhalt.Substring(PosKapitelAnfang);
                }
                else
                {
                    KapitelInhalt = INIDateiInhalt.Substring(PosKapitelAnfang, PosKapitelEnde - PosKapitelAnfang);
                }
            }
            return KapitelInhalt;
        }

        public int INIZahlHolen(string Dateiname, string Kapitel, string Zeile, int Vorlage = 0)
        {
            //holt eine Zeile vom INI_File 
            string vorZahl = INIStringHolen(Dateiname, Kapitel, Zeile, Vorlage.ToString());
            int erg = MacheTextInLong.TextInLong(vorZahl);
            return erg;
        }

        public string INIStringHolenAusKapitel(string KapitelInhalt, string Schluessel)
        {
            string print = "";
            // A missing key gives an empty string; a key on the last line is read up to the end
            // of the section.
            int PosStart = KapitelInhalt.IndexOf(Schluessel + "=");
            if (PosStart == -1)
                return print;
            int PosEnde = KapitelInhalt.IndexOf(Environment.NewLine, PosStart + 1);
            if (PosEnde == -1)
                PosEnde = KapitelInhalt.Length;
            string Ergebnis = KapitelInhalt.Substring(PosStart, PosEnde - PosStart);
            // Everything after the first "=" is returned, so a value may itself contain "=".
            print = Ergebnis.Substring(Schluessel.Length + 1);
            return print;
        }

        public string INIStringHolen(string Dateiname, string Kapitel, string Zeile, string Vorlage = "")
        {
            // Zeilenweise einlesen:
            bool Existiert = File.Exists(Dateiname);
            if (Existiert == false)
                return Vorlage;
            bool Gefunden = false;
            // The file is read as UTF-7, so it must have been written in a compatible encoding.
            foreach (var line in File.ReadLines(Dateiname, Encoding.UTF7))
            {
                if (Gefunden == true)
                {
                    // Lines of one character or less are not checked for a section start.
                    if (line.Length > 1)
                    {
                        bool NaechstesKapitelgefunden = (line.Substring(0, 1) == "[");
                        if (NaechstesKapitelgefunden)
                            return Vorlage;
                    }
                }
                //   '' find the data...
                if (line == "[" + Kapitel + "]")
                {
                    Gefunden = true;
                }
                if (Gefunden == true)
                {
                    // The line must be longer than "key=", so a key with an empty value is skipped
                    // and the default is returned.
                    if (line.Length > 1 && line.Length > Zeile.Length + 1)
                    {
                        if ((line.Substring(0, 1) != "["))
                        {
                            if ((line.Substring(0, Zeile.Length + 1) == Zeile + "="))
                            {
                                // As with the section variant, everything after the first "=" is returned.
                                string stat = line.Substring(Zeile.Length + 1);
                                return stat;
                            }

                        }   //usw                       
                    }   //if (line.Length > 1)
                }
            }    //Dateizeilenweise einlesen              

            return Vorlage;    //hier wird Vorlage zurückgegeben, wenn Eintrag nicht gefunden wurde
        }

        /// <summary>
        /// speichert einen Wert in einer INI-Datei und wenn in der INI-Datei die Variable und das Kapitel fehlen so werden diese da auch gleich automatisch hinzugefügt
        /// </summary>
        public void INISpeichern(string Dateiname, string Kapitel, string Zeile, string Wert, bool bolKeinProtokollEintrag = false, int intLeerzeichenVorher = 0, bool bolInsFehlerprotokoll = false)
        {
            string vonbis = "";
            string echtedaten = "";
            string ab = "";
            if (!File.Exists(Dateiname))
            {
                DateTime dtmDatum = DateTime.Now;
                // A new file gets a single comment line holding the creation time, so the later
                // read finds content to work on.
                string strDateiTreiber = ";Diese Datei wurde am " + dtmDatum.ToString("D") + " um " + dtmDatum.ToString("HH:mm:ss") + " Uhr automatisch erstellt." + Environment.NewLine;
                AldaDor.Dateien Df = new AldaDor.Dateien();
                Df.TextDateiSchreiben(Dateiname, strDateiTreiber);
            }

            AldaDor.Dateien Df2 = new AldaDor.Dateien();
            string dateiinhalt = Df2.TextDateiEinlesen(Dateiname);
            string suchenach = "[" + Kapitel + "]";
            string ersatz = Zeile + "=" + Wert;
            bool bolKapitelVorhanden = dateiinhalt.Contains(suchenach);
            if (!bolKapitelVorhanden)
            {
                AldaDor.Dateien Df3 = new AldaDor.Dateien();
                // A missing section is appended at the end of the file together with the new key
                // line.
                Df3.TextZeileHinzuSchreiben(Dateiname, suchenach + Environment.NewLine);
                Df3.TextZeileHinzuSchreiben(Dateiname, ersatz + Environment.NewLine);
            }
            else
            {
                int start = dateiinhalt.IndexOf(suchenach, 0);
                vonbis = dateiinhalt.Substring(0, start);       //so wird alles was an Daten vor dem Gefundenen ist markiert
                //so jetzt noch bis zum naechsten Kapitel ausschneiden
                int middle = dateiinhalt.IndexOf("[", start + 3);
                if (middle > 0)
                {
                    ab = dateiinhalt.Substring(middle);
                    // echtedaten runs up to the next section's "[", line break included, and
                    // "ab" then starts exactly at the "[".
                    echtedaten = dateiinhalt.Substring(start, middle - start);

                }
                else
                {
                    // Without a following section the range runs to the end of the file.
                    echtedaten = dateiinhalt.Substring(start, dateiinhalt.Length - start);
                }

                //in "Echtedaten" ist jetzt alles umschlossen und "vonbis" und "ab"sind anschl. noch zu integrieren
                int pos2 = echtedaten.IndexOf(Environment.NewLine + Zeile + "=", 0);
                // echtedaten always starts with "[Kapitel]", so a key line always follows a line
                // break and "> 0" means the key starts a line in the section.
                if (pos2 > 0)      //wenn der Eintrag "herholen" schon gefunden wurde
                {
                    //Schreibweise, wie sie im File steht, dann die zu ersetzende inkl.
                    bool bolGefunden = false;
                    string bearbeiten = Zeile + "=" + Wert;
                    int rest = 0;
                    int gefundenePos = 0;
                    string dummy = "";
                    // Lines are stored from index 1 upward, matching the loop at the rebuild;
                    // index 0 stays unused.
                    string[] strLine = new string[echtedaten.Length + 2];
                    //möglichst viel im Speicher bearbeiten:
                    do
                    {
                        gefundenePos++;
                        rest = echtedaten.IndexOf(Environment.NewLine);
                        int intCRLFLaenge = Environment.NewLine.Length;      //in VB.Net=2  in Äxel=1
                        if (rest >= 0)
                        {
                            dummy = echtedaten.Substring(0, rest + intCRLFLaenge);       //werden jetzt so rausgeschnitten
                            // Cutting the line out of echtedaten shortens it step by step; the
                            // loop ends once echtedaten is empty.
                            echtedaten = echtedaten.Substring(dummy.Length);
                            dummy = dummy.Replace(Environment.NewLine, "");     //dann die Newlines wieder weg da nicht gebraucht, dann werden sie ersetzt

                            strLine[gefundenePos] = dummy;
                            if (dummy == bearbeiten)     //'wenn der Eintrag schon da ist, ist eh net notwendig zu suchen
                            {
                                // An identical "key=value" line means the file already holds the
                                // wanted value, so the method leaves without writing anything.
                                return;        //'dann ist eh alles ok
                            }
                            else
                            {
                                int pos3 = dummy.IndexOf("=");
                                if (pos3 > 0)
                                {
                                    string dummy2 = dummy.Substring(0, pos3 + 1);
                                    if (dummy2 == Zeile + "=")        //if erspart das suchen
                                    {
                                        strLine[gefundenePos] = Zeile + "=" + Wert;       //'der Text der Zeile wird durch den neuen Wert ersetzt
                                        bolGefunden = true;     //'dann ist die Zeile ersetzt und wird ins File auch wieder gleich zurückgeschrieben
                                    }
                                }   //if (pos3 > 0)
                            }   //if (dummy == bearbeiten)     'wenn der Eintrag schon da ist, ist eh net notwendig zu suchen
                        }   //if (rest > 0)
                        else
                        {
                            //'one more
                            dummy = echtedaten;
                            echtedaten = "";
                            dummy = dummy.Replace(Environment.NewLine, "");
                            // The last line may end in a lone carriage return, which is removed
                            // here as well.
                            dummy = dummy.Replace("\r", "");
                            strLine[gefundenePos] = dummy;
                            if (dummy == bearbeiten)      //'wenn der Eintrag schon da ist, ist eh net notwendig zu suchen
                            {
                                return;        //'dann ist eh alles ok
                            }
                            else
                            {
                                // pos3 > 0 requires a non-empty key in front of the "=".
                                int pos3 = dummy.IndexOf("=");       //'schaut wo das erste "=" ist, = muss kommen, sonst wäre es ja kein Init_Eintrag
                                if (pos3 > 0)
                                {
                                    string dummy2 = dummy.Substring(0, pos3 + 1);
                                    if (dummy2 == Zeile + "=")       //if erspart das suchen
                                    {
                                        strLine[gefundenePos] = Zeile + "=" + Wert;       //'der Text der Zeile wird durch den neuen Wert ersetzt
                                        bolGefunden = true;     //'dann ist die Zeile ersetzt und wird ins File auch wieder gleich zurückgeschrieben
                                    }
                                }
                            }
                        }
                    } while (echtedaten != "");      //zeilenweise


                    // The file is rewritten only when a line with the key was actually replaced;
                    // the text before and after the section is put back unchanged.
                    if (bolGefunden)       //jetzt das File wiederaufbauen
                    {
                        string gesamtintern = "";
                        for (int zl = 1; zl <= gefundenePos; zl++)
                        {
                            gesamtintern = gesamtintern + strLine[zl] + Environment.NewLine;
                        }
                        string gesamt = vonbis + gesamtintern + ab;
                        AldaDor.Dateien Df5 = new AldaDor.Dateien();
                        Df5.TextDateiSchreiben(Dateiname, gesamt);
                    }   //if (bolgefunden)      'jetzt das File wiederaufbauen
                }   //if (pos2)      'wenn der Eintrag "herholen" schon gefunden wurde
                else
                {
                    string ersatz2 = Zeile + "=" + Wert + Environment.NewLine;
                    // A key not yet in the section is appended at the end of that section, ahead
                    // of the next header, on a line of its own.
                    echtedaten = echtedaten.TrimEnd('\r', '\n') + Environment.NewLine + ersatz2;
                    string gesamt = vonbis + echtedaten + ab;
                    AldaDor.Dateien Df6 = new AldaDor.Dateien();
                    Df6.TextDateiSchreiben(Dateiname, gesamt);


                }   //if (pos2 > 0)      'wenn der Eintrag "herholen" schon gefunden wurde  usw
            }     //if (bolkapitelvorhanden)


        }   //INIspeichern

        private ElteVio.ZahlenUmwandeln MacheTextInLong = new ElteVio.ZahlenUmwandeln();


    }

}
