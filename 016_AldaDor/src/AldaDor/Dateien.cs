/*
 * Wraps common file operations in methods that report success as a bool or a DateiTyp result
 * instead of throwing for most failures. DateiTyp carries the outcome of a lookup: whether the
 * file was found plus its name and, where filled in, its times and size. DateiKopieren logs each
 * attempt through Protokolle and calls DateiLoeschen to clear the target before copying.
 * DateiVerschieben calls DateiExistiert to test the target before trying to move. ErsteDateiHolen
 * falls back to the current working directory, taken from Ordner.OrdnerDerAnwendung, when no
 * folder is given.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Threading;

namespace AldaDor
{
    public class DateiTyp
    {
        public bool Existiert;
        public DateTime LetztesSchreiben;
        public DateTime LetzterZugriff;
        public DateTime Erzeugt;
        public int Groesse;
        public string DateinameOhnePfad;
        public string DateinameMitPfad;
    }

    class Dateien
    {
        /// <summary>
        /// Returns the file at 1-based position Wievielte among the files in Ordner that match
        /// Vorgabe. If there are fewer matches, the result keeps Existiert false and both name
        /// fields stay null.
        /// </summary>
        public DateiTyp ErsteDateiHolen(string Ordner = "", string Vorgabe = "", bool MitUnterOrdner = false, short Wievielte = 1)
        {
            //-Vorgabe ist der Filter, Wildcard mit * ist möglich
            //Mit DateinameMitPfad der kompletter Dateiname
            //-DateinameOhnePfad der Dateiname ohne Ordner

            DateiTyp t = new DateiTyp();

            if (Ordner == "")
            {
                Ordner o = new Ordner();
                Ordner = o.OrdnerDerAnwendung();
            }

            // Positions are counted from 1, so 0 is read as the first file. With five matches and
            // Wievielte 3, the loop stops at index 2.
            if (Wievielte == 0)
                Wievielte = 1;
            if (Vorgabe == "")
                Vorgabe = "*";

            DirectoryInfo d = new DirectoryInfo(Ordner);
            int AnzahlDateien = d.GetFiles(Vorgabe).Length;

            for (short i = 0; i < AnzahlDateien; i++)
            {
                string Name1 = d.GetFiles(Vorgabe)[i].ToString();
                if (i == Wievielte - 1)
                {
                    t.Existiert = true;
                    t.DateinameOhnePfad = Name1;
                    // The full name is built by joining the folder and the name with a backslash,
                    // so a folder that already ends in a backslash gives a doubled separator.
                    t.DateinameMitPfad = Ordner + @"\" + Name1;
                    break;
                }
            }

            return t;
        }

        /// <summary>
        /// Tries the copy up to AnzahlDerVersuche times and returns true as soon as one attempt
        /// succeeds. If AnzahlDerVersuche is 0 or less, no attempt is made and the result is false.
        /// </summary>
        public bool DateiKopieren(string strQuelle, string strZiel, bool bolFehlerMelden = false, bool bolWennVorhandenUeberschreiben = false, string strReferenzdateiFuerFortschrittbalken = "", bool bolVerstecken = false, int intFehlerNummer = 0, bool bolLockDateiVerwenden = false, short AnzahlDerVersuche = 3)
        {
            //Kopiert die Datei, es können auch mehrere Versuche gestartet werden.
            //strQuelle und strZiel müssen immer mit Pfad angegeben werden.
            //bolLockDateiVerwenden hat zur Zeit (12.11.13) noch keine Funktion.
            //Protokoll schreiben

            Protokolle p = new Protokolle();
            bool bolKopiert = false;
            for (int i = 0; i < AnzahlDerVersuche; i++)
            {
                // The pause grows with each retry. With the default of 3 attempts, the second
                // waits 1000 ms and the third waits 2000 ms.
                if (i > 0)
                {
                    int Dazu = 1000 * i;
                    p.ProtokollEintragSchreiben("", "Pause vor nächstem Versuch von " + Dazu.ToString() + " Millisekunden.", 0);
                    Thread.Sleep(Dazu);
                }

                p.ProtokollEintragSchreiben("", "DateiKopieren von " + strQuelle + " zu " + strZiel + " beginnt.", 0);
                // File.Copy is called without its overwrite flag, so an existing target makes
                // every attempt throw unless it is deleted here first. The result of the delete is
                // not checked; if the delete fails, the following copy throws and counts as a
                // failed attempt.
                if (bolWennVorhandenUeberschreiben == true)
                {
                    bool Zielda;
                    Zielda = File.Exists(strZiel);
                    if (Zielda == true)
                    {
                        bool geloescht;
                        geloescht = DateiLoeschen(strZiel);
                    }
                }

                try
                {
                    File.Copy(strQuelle, strZiel);
                    bolKopiert = true;
                    break;
                }
                catch
                {
                    // Any exception counts as a failed attempt, and the loop moves on to the next
                    // try. If the last attempt fails, the method returns false.
                    bolKopiert = false;
                    continue;
                }
            }

            return bolKopiert;
        }

        /// <summary>
        /// Hands the name to Process.Start and returns false if that call throws for any reason.
        /// </summary>
        public bool DateiAusfuehren(string Dateiname)
        {
            try
            {
                System.Diagnostics.Process.Start(Dateiname);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps only the text after the last backslash. For example, C:\a\b.txt resets Ergebnis at
        /// each backslash and ends as b.txt. Forward slashes are not treated as separators.
        /// </summary>
        public string DateinamenExtrahieren(string DateinameMitPfad)
        {
            //Bei mehreren Pfadtrennzeichen werden die vorherigen Zeichen fortlaufend entfernt.

            if (DateinameMitPfad.Length == 0)
                return "";
            string Ergebnis = "";

            for (int Zeichen = 0; Zeichen < DateinameMitPfad.Length; Zeichen++)
            {
                string Zeichenext = DateinameMitPfad.Substring(Zeichen, 1);
                if (Zeichenext == "\\")
                {
                    Ergebnis = "";
                }
                else
                {
                    Ergebnis += Zeichenext;
                }
            }
            return Ergebnis;
        }

        public int DateienImOrdner(string Ordner, string Filter = "*.PDF")
        {
            // A folder that does not exist gives 0 instead of an exception.
            if (!Directory.Exists(Ordner))
                return (0);

            DirectoryInfo d = new DirectoryInfo(Ordner);
            // Counts the files in the folder that match Filter.
            int Ergebnis = d.GetFiles(Filter).Length;

            IEnumerable<string> Dateiliste = System.IO.Directory.EnumerateFiles(Ordner, Filter);

            return Ergebnis;
        }

        /// <summary>
        /// Returns true only if the file existed and is gone after the delete. A missing file gives
        /// false. Exceptions other than the two caught below reach the caller.
        /// </summary>
        public bool DateiLoeschen(string Dateiname)
        {
            //  Dieser Befehl öffnet das Datei-Objekt, 
            //  löscht die angegebene Datei und 
            //  schließt das Datei-Objekt
            //  ohne eine Ausnahmen zu melden, wenn die Datei nicht gefunden wird.

            if (File.Exists(Dateiname))
            {
                try
                {
                    File.Delete(Dateiname);
                    // The file is checked again after the delete, so a file that is still present
                    // is reported as false.
                    bool daNochda1 = File.Exists(Dateiname);
                    if (daNochda1)
                        return false;
                    else
                        return true;
                }
                catch (IOException Exc)
                {
                    string Fehler = Exc.Message;
                    return false;
                }
                catch (UnauthorizedAccessException Exc)
                {
                    string Fehler = Exc.Message;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Only Existiert, LetztesSchreiben and Groesse are filled in. The other fields keep their
        /// default values even when the file exists.
        /// </summary>
        public DateiTyp DateiExistiert(string PfadUndName)
        {
            DateiTyp ErgDateityp = new DateiTyp();
            bool bolExistiert = File.Exists(PfadUndName);

            if (bolExistiert == false)
                ErgDateityp.Existiert = false;
            else
            {
                ErgDateityp.Existiert = true;
                ErgDateityp.LetztesSchreiben = File.GetLastWriteTime(PfadUndName);
                ErgDateityp.Groesse = (int)new FileInfo(PfadUndName).Length;
            }
            return ErgDateityp;
        }

        /// <summary>
        /// If Ziel already exists, nothing is moved: the case is logged and true is returned.
        /// Otherwise the move is retried after failures and the result says whether it finally
        /// worked.
        /// </summary>
        public bool DateiVerschieben(string Kennung, string Quelle, string Ziel, short AnzahlFehlversuche = 10)
        {
            Protokolle p = new Protokolle();
            DateiTyp DangesprochenesZiel = new DateiTyp();
            DangesprochenesZiel = DateiExistiert(Ziel);
            bool DateiVerschieben;

            if (DangesprochenesZiel.Existiert)
            //Z1: Sicherheitsüberprüfung und protokollieren. Am Anfang Dateiname doppelt ansprechbar!!
            {
                p.ProtokollEintragSchreiben(Kennung, Ziel + " existiert bereits!", 0);
                DateiVerschieben = true; //Es wird davon ausgegangen das man True als Ergebnis haben möchte.
            }
            else
            {
                DateiVerschieben = false; // False ist das Ergebnis, wenn die Datei nicht verschoben werden konnte. Am Anfang wird Fehler angenommen.

                int Z = 0;

                // The loop bound is fixed at 10, so there are at most ten move attempts, one
                // second apart. Each failure logs the full exception text under Kennung.
                while (Z < 10)
                {
                    try
                    {
                        File.Move(Quelle, Ziel);
                        DateiVerschieben = true; // True ist das Ergebnis, wenn die Datei verschoben werden konnte.
                    }
                    catch (Exception Exc)
                    {
                        string Fehler = Exc.ToString();
                        p.ProtokollEintragSchreiben(Kennung, Fehler, 0);

                        if (Z == 10)
                        {
                            DateiVerschieben = false; // False ist das Ergebnis, wenn die Datei nicht verschoben werden konnte.
                            break;
                        }

                        Thread.Sleep(1000);
                        Z += 1;
                        continue;
                    }
                    // Reached only after a successful move, and it ends the retry loop.
                    break;
                }
            }
            return DateiVerschieben;
        }

        /// <summary>
        /// FileInfo.Create makes an empty file, or cuts an existing one to zero length. The stream
        /// is closed at once, so the file is not left open.
        /// </summary>
        public bool TextDateiAnlegen(string PfadUndName)
        {
            try
            {
                FileInfo f = new FileInfo(PfadUndName);
                FileStream fs = f.Create();
                fs.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole content of the file, creating it if needed. Any exception gives
        /// false.
        /// </summary>
        public bool TextDateiSchreiben(string Dateiname, string Inhalt)
        {
            try
            {
                File.WriteAllText(Dateiname, Inhalt);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// AppendAllText adds no line break, so the caller must end Zeile with one if lines are to
        /// stay separate.
        /// </summary>
        public bool TextZeileHinzuSchreiben(string Dateiname, string Zeile)
        {
            try
            {
                File.AppendAllText(Dateiname, Zeile);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Without UTF8wegenUmlauten the file is decoded as ISO-8859-15.
        /// Returns "" for a missing file; read errors propagate to the caller.
        /// </summary>
        public string TextDateiEinlesen(string Dateiname, bool UTF8wegenUmlauten = false)
        {
            if (!File.Exists(Dateiname))
                return "";

            string Inhalt = "";
            try
            {
                if (UTF8wegenUmlauten == true)
                {
                    System.IO.StreamReader myFile = new System.IO.StreamReader(Dateiname, System.Text.Encoding.UTF8);
                    Inhalt = myFile.ReadToEnd();
                    myFile.Close();
                }
                else
                {
                    System.IO.StreamReader myFile = new System.IO.StreamReader(Dateiname, System.Text.Encoding.GetEncoding("iso-8859-15"));
                    Inhalt = myFile.ReadToEnd();
                    myFile.Close();
                }
            }
            finally { }

            return Inhalt;
        }

        /// <summary>
        /// The DateTime parameters are passed by reference, so the times read here reach the
        /// caller.
        /// </summary>
        public bool ReadFileTime(string Dateiname, ref DateTime Erstellt, ref DateTime LetzterZugriff, ref DateTime LetztesSchreiben)
        {
            // A missing file gives false and leaves the three ref arguments unchanged.
            if (!File.Exists(Dateiname))
                return false;

            Erstellt = System.IO.File.GetCreationTime(Dateiname);
            LetzterZugriff = System.IO.File.GetLastAccessTime(Dateiname);
            LetztesSchreiben = System.IO.File.GetLastWriteTime(Dateiname);

            return true;
        }

    }
}
