/*
 * File helpers built on System.IO. They create and remove empty .lock marker files beside a data
 * file, copy with retries and optional overwrite, copy only when the source is newer, and move
 * with retries. They also delete with a check afterwards, pick the n-th file matching a pattern,
 * count files, and read or write text in set encodings. DateiExistiert turns a path into a
 * DateiTyp snapshot that DateikopierenWennNeu and DateiVerschieben decide on, and DateiKopieren
 * removes an existing target through DateiLoeschen before File.Copy. Copy, move and optional
 * delete steps write log lines through Protokolle, and many methods report failure as false
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using DalvoVan;

namespace AldaDor
{
    /// <summary>
    /// Plain result record. Each method that fills it sets only some fields, and the rest keep
    /// their defaults (false, DateTime.MinValue, 0, null). DateiExistiert sets the size, both write
    /// times and the full path, ErsteDateiHolen sets only Existiert and the two names, and neither
    /// sets LetzterZugriff.
    /// </summary>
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
        /// The lock path drops the last four characters and adds ".lock", so "daten.pdf" becomes
        /// "daten.lock". A name shorter than four characters makes Substring throw before the try,
        /// so it throws instead of returning false. A lock file that is not there counts as
        /// success.
        /// </summary>
        public bool SperrdateiLoeschen(string Dateiname)
        {
            // gibt bei nicht Vorhandensein auch true zurück

            string strDatei = Dateiname.Substring(0, Dateiname.Length - 4) + ".lock";

            try
            {
                System.IO.FileInfo aDatei = new FileInfo(strDatei);
                if (aDatei.Exists)
                {
                    aDatei.Delete();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same path rule as SperrdateiLoeschen, so both address the same .lock file. The
        /// file is created empty, or an existing one is cut to zero length, and its stream is
        /// closed at once, so only its presence carries meaning.
        /// </summary>
        public bool SperrdateiErstellen(string Dateiname)
        {
            string strDatei = Dateiname.Substring(0, Dateiname.Length - 4) + ".lock";

            try
            {
                FileInfo aDatei = new FileInfo(strDatei);
                FileStream ausgabedatei =  aDatei.Create();
                ausgabedatei.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A source that is not there gives false and nothing is copied. A target that is not
        /// there, or one with an earlier Erzeugt, leads to an overwriting DateiKopieren, whose
        /// result is returned. Otherwise the method returns true without copying. DateiExistiert
        /// fills Erzeugt from the last write time, so this compares write times, and equal times
        /// skip the copy.
        /// </summary>
        public bool DateikopierenWennNeu(string strQuelle, string strZiel)
        {
            bool DateikopierenWennNeu = false;
            // Kopiert Datei, wenn Ziel nicht existiert oder Quelle neuer ist


            DateiTyp dt1 = DateiExistiert(strQuelle);
            if (!dt1.Existiert)
            {
                return DateikopierenWennNeu;
            }
            DateiTyp dt2 = DateiExistiert(strZiel);
            if (!dt2.Existiert)
            {
                // Datei nicht im Ziel vorhanden

                DateikopierenWennNeu = DateiKopieren(strQuelle, strZiel, true, true, "");
                return DateikopierenWennNeu;
            }

            else if (dt2.Erzeugt < dt1.Erzeugt)
            {
                // Datei von früher im Ziel vorhanden

                DateikopierenWennNeu = DateiKopieren(strQuelle, strZiel, true, true, "");

                return DateikopierenWennNeu;
            }
            else
            {
                // Datei im Ziel ist neuer als Quelle

                DateikopierenWennNeu = true;

                return DateikopierenWennNeu;
            }
        }

        /// <summary>
        /// Returns the file at 1-based position Wievielte among the matches, in the order GetFiles
        /// lists them. An empty Ordner means the working directory, 0 is read as 1, and an empty
        /// pattern matches everything. With fewer matches than asked for, or a negative Wievielte,
        /// Existiert stays false and the names stay null. Example: three matches and Wievielte 2
        /// stop at i = 1 and return the second entry.
        /// </summary>
        public DateiTyp ErsteDateiHolen(string Ordner = "", string Vorgabe = "", bool MitUnterOrdner = false, short Wievielte = 1)
        {
            // Vorgabe: z.B. *.PDF

            DateiTyp ErsteDateiHolen = new DateiTyp();
            DirectoryInfo d;
            int intAnzahlGefunden;

            if (Ordner == "")
            {
                Ordner ord = new Ordner();
                Ordner = ord.OrdnerDerAnwendung();
            }

            if (Wievielte == 0)
            {
                Wievielte = 1;
            }

            // Ohne Vorgabe alle Dateien berücksichtigen
            if (Vorgabe == "")
            {
                Vorgabe = "*";
            }

            d = new DirectoryInfo(Ordner);
            intAnzahlGefunden = d.GetFiles(Vorgabe).Length;

            for (short i = 0; i < intAnzahlGefunden; i++)
            {
                string strDatei;

                // GetFiles is called again on every pass; if the folder changes during the loop,
                // the indexes can shift.
                // Name: under .NET Framework ToString() gives the name, under Mono the full path.
                strDatei = d.GetFiles(Vorgabe)[i].Name;
                if (i == (Wievielte - 1))
                {
                    ErsteDateiHolen.Existiert = true;
                    ErsteDateiHolen.DateinameOhnePfad = strDatei;
                    ErsteDateiHolen.DateinameMitPfad = (Ordner + "\\") + strDatei;
                    break;
                }
            }

            return ErsteDateiHolen;
        }

        /// <summary>
        /// Makes up to AnzahlDerVersuche attempts, and 0 or less means none and false. Each attempt
        /// logs its start with an empty Kennung, may remove the target, then calls File.Copy. The
        /// first success ends with true, and a throw moves on to the next attempt.
        /// </summary>
        public bool DateiKopieren(string strQuelle, string strZiel, bool bolFehlerMelden = false, bool bolWennVorhandenUeberschreiben = false, string strReferenzdateiFuerFortschrittbalken = "", bool bolVerstecken = false, int intFehlerNummer = 0, bool bolLockDateiVerwenden = false, short AnzahlDerVersuche = 3)
        {
            Protokolle prot = new Protokolle();
            bool DateiKopieren = false;

            for (int anzVersuche = 0; anzVersuche < AnzahlDerVersuche; anzVersuche++) 
            { 
                if (anzVersuche > 0)
                {
                    // The pause grows by one second per attempt. With the default of three
                    // attempts the waits are 1000 and 2000 ms.
                    int wartezeit = 1000 * anzVersuche;
                    prot.ProtokollEintragSchreiben("", "Pause vor nächstem Versuch von " + wartezeit.ToString() + " Millisekunden.");
                    Thread.Sleep(wartezeit);
                }
            

                prot.ProtokollEintragSchreiben("", "DateiKopieren von " + strQuelle + " zu " + strZiel + " beginnt.");

                // Needed because the two-argument File.Copy throws when the target exists. Without
                // the flag, an existing target makes every attempt fail and the whole retry
                // sequence run.
                if (bolWennVorhandenUeberschreiben)
                {
                    // bestehende Datei löschen

                    bool DateiZielVorhanden=System.IO.File.Exists(strZiel);
                    if (DateiZielVorhanden == true)
                    {
                        // DateiLoeschen catches only IOException, so this catch takes
                        // UnauthorizedAccessException. The copy is then still tried, and its
                        // failure drives the retry.
                        try
                        {
                            bool res = DateiLoeschen(strZiel);
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                    }
                }

                try
                {
                    File.Copy(strQuelle, strZiel);
                    DateiKopieren = true;
                }
                catch
                {
                    DateiKopieren = false;
                    continue;
                }
                break;
            }
            return DateiKopieren;
        }

        /// <summary>
        /// Joins both parameters with one space, so two empty ones give " ". The method returns at
        /// once without waiting, and true means only that Process.Start did not throw.
        /// </summary>
        public bool DateiAusfuehren(string Dateiname, string Parameter1 = "", string Parameter2 = "")

                   // startet andere EXE-Datei, die auch gleich in den Vordergrund gerufen wird
        {

            try
            {
                ProcessStartInfo p = new ProcessStartInfo();
                p.FileName = Dateiname;
                p.Arguments = Parameter1 + " " + Parameter2;
                Process.Start(p);

                return true;
            }

            catch
            {

                return false;
            }
        }

        /// <summary>
        /// Keeps only what follows the last backslash or slash (Mono lists folders with "/"). "C:\a\b.txt"
        /// gives "b.txt"; a path ending in "\" gives "".
        /// </summary>
        public string DateinamenExtrahieren(string DateinameMitPfad)

                   // holt aus Dateiname mit Pfad den Dateinamen heraus

        {
            
            if (DateinameMitPfad.Length == 0)
            {
                return "";
            }

            else

            {
                string DateinamenExtrahieren = "";

                for (int z = 0; z < DateinameMitPfad.Length; z++)
                {
                    string q;
                    q = DateinameMitPfad.Substring(z, 1);
                    if (q == "\\" || q == "/")
                    {
                        // Dropping the gathered text at each separator leaves only the last
                        // segment. Without any separator the whole input comes back.
                        DateinamenExtrahieren = "";
                    }
                    else
                    {
                        DateinamenExtrahieren = DateinamenExtrahieren + q;
                    }
                }

                return DateinamenExtrahieren;
            }
        }

        /// <summary>
        /// Counts matches directly in Ordner, without subfolders. A folder that is not there gives
        /// 0 instead of an exception.
        /// </summary>
        public int DateienImOrdner(string Ordner, string Filter = "*.PDF")

            // Ermittelt Anzahl der Dateien in Ordner, Vorgabe: Nach PDFs 

        {

            if (!(Directory.Exists(Ordner)))
            {
                return 0;
            }

            else

            {

                System.IO.DirectoryInfo ParentDirectory;

                int DateienImOrdner = 0;

                ParentDirectory = new System.IO.DirectoryInfo(Ordner);
                DateienImOrdner = ParentDirectory.GetFiles(Filter).Length;
                IEnumerable<string> files = Directory.EnumerateFiles(Ordner, Filter);

                return DateienImOrdner;
            }
        }

        /// <summary>
        /// Returns true only when the file existed and is no longer seen after File.Delete. A file
        /// that is not there gives false, whereas SperrdateiLoeschen counts that as success. Only
        /// IOException is caught, so other exceptions reach the caller. Log lines are written only
        /// with Protokollieren, and the exception message is indented by four spaces.
        /// </summary>
        public bool DateiLoeschen(string Dateiname, bool Protokollieren = false, string Kennung = "")

        {

            if (File.Exists(Dateiname))
            {

                try
                {

                    File.Delete(Dateiname);

                    // prüfen, ob Löschung gelungen
                    bool DateiExistiert = File.Exists(Dateiname);

                    if (!(DateiExistiert))
                    {

                        // erfolgreich
                        if (Protokollieren)
                        {

                            Protokolle pr = new Protokolle();
                            pr.ProtokollEintragSchreiben(Kennung, "Datei " + Dateiname + " gelöscht.");
                        }

                        return true;
                    }

                    return false;
                }

                catch (IOException ex)
                {

                    string strFehler = ex.Message;

                    if (Protokollieren)
                    {

                        Protokolle pr = new Protokolle();
                        pr.ProtokollEintragSchreiben(Kennung, "Datei " + Dateiname + " konnte nicht gelöscht werden:");
                        pr.ProtokollEintragSchreiben(Kennung, strFehler, 4);
                    }

                    return false;
                }

            }
            else
            {
                if (Protokollieren)
                {

                    Protokolle pr = new Protokolle();
                    pr.ProtokollEintragSchreiben(Kennung, "Datei " + Dateiname + " konnte nicht gelöscht werden, weil sie nicht existiert!");
                }

                return false;
            }
        }

        public DateiTyp DateiExistiert(string PfadUndName)

        {
            DateiTyp DateiExistiert = new DateiTyp();
            bool DateiExists = File.Exists(PfadUndName);
            if (!DateiExists)

                DateiExistiert.Existiert = false;

            else
            {
                DateiExistiert.Existiert = true;

                FileInfo fi = new FileInfo(PfadUndName);
                // The long length is cast to int unchecked, so lengths above int.MaxValue (about 2
                // GB) do not fit and come out wrapped.
                DateiExistiert.Groesse = (int)fi.Length;
                DateiExistiert.LetztesSchreiben = fi.LastWriteTime;
                // Erzeugt is filled from the last write time, not the creation time, and
                // DateikopierenWennNeu compares this value.
                DateiExistiert.Erzeugt = fi.LastWriteTime;
                DateiExistiert.DateinameMitPfad = fi.FullName;
            }
            return DateiExistiert;
        }

        /// <summary>
        /// If Ziel exists, the move is skipped, a log line is written and true is returned, with
        /// Quelle left in place. Otherwise File.Move is tried up to ten times. Each failure logs
        /// the full exception text and waits one second, so ten failures take about ten seconds
        /// before false.
        /// </summary>
        public bool DateiVerschieben(string Kennung, string Quelle, string Ziel, short AnzahlFehlversuche = 10)

        {
            Protokolle prot = new Protokolle();

            DateiTyp typZiel = new DateiTyp();
            typZiel = DateiExistiert(Ziel);
            if (typZiel.Existiert == true)
            {
                prot.ProtokollEintragSchreiben(Kennung, Ziel + " existiert bereits!");
                return true;
            }

            int i = 0;
            while (i < 10)
            {
                try
                {
                    File.Move(Quelle, Ziel);
                    return true;
                }

                catch (Exception ex)
                {
                    string msg = ex.ToString();
                    prot.ProtokollEintragSchreiben(Kennung, msg);

                    if (i == 10)
                    {
                        return false;
                    }

                    Thread.Sleep(1000);
                    i = i + 1;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates an empty file, or cuts an existing one to zero length, and closes the stream at
        /// once. Any exception, such as a folder that is not there, gives false.
        /// </summary>
        public bool TextDateiAnlegen(string PfadUndName)
        {
            try
            {
                System.IO.FileInfo aDatei = new FileInfo(PfadUndName);
                FileStream ausgabedatei = aDatei.Create();
                ausgabedatei.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Anhaengen appends, otherwise the file is replaced, and both use UTF-8. The log line
        /// follows only a successful write, and any exception gives false.
        /// </summary>
        public bool TextDateiSchreiben(string Dateiname, string Inhalt, bool Anhaengen = false, bool Protokollieren = false, string Kennung = "")
        {
            try
            {
                if (Anhaengen)
                {
                    File.AppendAllText(Dateiname, Inhalt, System.Text.Encoding.UTF8);
                    if (Protokollieren)
                    {
                        // protokollieren
                        Protokolle pr = new Protokolle();
                        pr.ProtokollEintragSchreiben(Kennung, "TextDateiSchreiben: Text an " + Dateiname + " angehängt.");
                    }
                }
                else
                {
                    File.WriteAllText(Dateiname, Inhalt, System.Text.Encoding.UTF8);
                    if (Protokollieren)
                    {
                        // protokollieren
                        Protokolle pr = new Protokolle();
                        pr.ProtokollEintragSchreiben(Kennung, "TextDateiSchreiben: " + Dateiname + " geschrieben.");
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends Zeile exactly as given, with no line break added. This AppendAllText overload
        /// writes UTF-8 without a byte order mark.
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
        /// Any exception yields an empty array. A file that is not there, locked or unreadable
        /// therefore looks the same to the caller as an empty one.
        /// </summary>
        public string[] TextDateiZeilenEinlesen(string Dateiname)

        {

            // wenn beim lesen der datei Problem es blockiert die ini datei und der startvorgang wird unterbrochen
            var strDatenzeilen = new string[0];
            try
            {
                strDatenzeilen = File.ReadAllLines(Dateiname, Encoding.GetEncoding("iso-8859-15"));
            }

            catch
            {
                strDatenzeilen = new string[0];
            }
          

            return strDatenzeilen;
        }

        /// <summary>
        /// A missing file gives "". Without the flag the file is decoded as ISO-8859-15. Read errors
        /// still throw, because the finally block is empty.
        /// </summary>
        public string TextDateiEinlesen(string Dateiname, bool UTF8wegenUmlauten = false)

        {
            if (!(File.Exists(Dateiname)))
            {
                return "";
            }
            else
            {

                string TextdateiEinlesen = "";

                try
                {

                    if (UTF8wegenUmlauten)
                    {

                        StreamReader ini = new StreamReader(Dateiname, Encoding.UTF8);     // einzige Möglichkeit die 'Umlaute zu konvertieren AUTF8 AU8
                        TextdateiEinlesen = ini.ReadToEnd();
                        ini.Close();
                    }
                    else
                    {
                        // This StreamReader constructor still checks for a byte order mark, so a
                        // file starting with a UTF-8 mark is read as UTF-8 even in this branch.
                        StreamReader ini = new StreamReader(Dateiname, Encoding.GetEncoding("iso-8859-15"));     // einzige Möglichkeit die 'Umlaute zu konvertieren AUTF8 AU8
                        TextdateiEinlesen = ini.ReadToEnd();
                        ini.Close();
                    }
                }
                finally
                {
                }

                return TextdateiEinlesen;
            }
        }

        /// <summary>
        /// Returns whether the file exists and hands its times back to the caller.
        /// </summary>
        public bool ReadFileTime(string Dateiname, ref DateTime Erstellt, ref DateTime LetzterZugriff, ref DateTime LetztesSchreiben)
        {

            // Prüfen, ob PDF oder TIF-Datei vorhanden, IMMER mit Dateiname MIT PFAD!
            bool ReadFileTime;

            bool fileExists = File.Exists(Dateiname);
            // When the file is not there, the three ref arguments keep the values the caller
            // passed.
            if (!fileExists)
            {
                ReadFileTime = false;
            }
            else
            {
                Erstellt = File.GetCreationTime(Dateiname);
                LetzterZugriff = File.GetLastAccessTime(Dateiname);
                LetztesSchreiben = File.GetLastWriteTime(Dateiname);
                ReadFileTime = true;
            }
            return ReadFileTime;
        }

    }
}
