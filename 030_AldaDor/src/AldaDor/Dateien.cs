/*
 * Wraps System.IO calls for copying, moving, deleting, reading and writing files, mostly returning
 * bool or a DateiTyp instead of throwing. DateiExistiert is the shared probe: DateikopierenWennNeu
 * and DateiVerschieben call it before acting. DateikopierenWennNeu then hands off to
 * DateiKopieren, which uses DateiLoeschen to clear the target. Several methods log through
 * Protokolle, so each such call appends to the day's log file. Relative paths resolve against the
 * current directory, which ErsteDateiHolen also uses as its default folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections.Generic;

namespace AldaDor

{
    class Dateien
    {

        /// <summary>
        /// Returns false only when the source is missing. A missing target is copied with
        /// overwrite. An existing target is replaced only when its Erzeugt is earlier, and since
        /// DateiExistiert fills Erzeugt from the last write time, this compares write times. If the
        /// target is as new or newer, nothing is copied and true is returned.
        /// </summary>
        public bool DateikopierenWennNeu(string strQuelle, string strZiel)
        {
            bool result = false;

            DateiTyp DateiQuelle = new DateiTyp();
            DateiQuelle = DateiExistiert(strQuelle);
            if (!DateiQuelle.Existiert)
            {
                return result;
            }

            DateiTyp DateiZiel = new DateiTyp();
            DateiZiel = DateiExistiert(strZiel);
            if (!DateiZiel.Existiert)
            {
                result = DateiKopieren(strQuelle, strZiel, true, true);
                return result;
            }

            // Hier prüfen, ob die Quelle neuer ist, als das Ziel. Wenn ja, dann kopieren.
            if (DateiZiel.Erzeugt < DateiQuelle.Erzeugt)
            {
                result = DateiKopieren(strQuelle, strZiel, true, true);
                return result;
            }
            result = true;
            return result;

        }

        /// <summary>
        /// Returns the Wievielte-th matching file, counting from 1, in the order GetFiles yields. A
        /// negative Wievielte, or one beyond the match count, leaves Existiert false and the names
        /// null.
        /// </summary>
        public DateiTyp ErsteDateiHolen(string Ordner = "", string Vorgabe = "", bool MitUnterOrdner = false, short Wievielte = 1)
        {
            DateiTyp DateiGeholt = new DateiTyp();

            if (Ordner == "")
            {
                Ordner Ordner2 = new Ordner();
                Ordner = Ordner2.OrdnerDerAnwendung();
            }

            // 0 is treated as the first file.
            if (Wievielte == 0)
            {
                Wievielte = 1;
            }

            if (Vorgabe == "")
            {
                Vorgabe = "*";
            }

            DirectoryInfo D = new DirectoryInfo(Ordner);
            int intAnzahl = D.GetFiles(Vorgabe).Length;

            for (short intI = 0; intI < intAnzahl; intI++)
            {
                string curHilf = D.GetFiles(Vorgabe)[intI].ToString();

                if (intI == Wievielte - 1)
                {
                    DateiGeholt.Existiert = true;
                    DateiGeholt.DateinameOhnePfad = curHilf;
                    // Joins with a backslash, so an Ordner that already ends in one yields a
                    // doubled separator.
                    DateiGeholt.DateinameMitPfad = Ordner + @"\" + curHilf;
                    break;
                }
            }

            return DateiGeholt;
        }

        /// <summary>
        /// Tries the copy up to AnzahlDerVersuche times and returns whether one attempt succeeded;
        /// zero or a negative count returns false without trying.
        /// </summary>
        public bool DateiKopieren(string strQuelle, string strZiel, bool bolFehlerMelden = false, bool bolWennVorhandenUeberschreiben = false, string strReferenzdateiFuerFortschrittbalken = "", bool bolVerstecken = false, int intFehlerNummer = 0, bool bolLockDateiVerwenden = false, short AnzahlDerVersuche = 3)
    {
        Protokolle PL = new Protokolle();

        bool result = false;

        for (int counter = 0; counter < AnzahlDerVersuche; counter++)
        {

            // Pause, falls erneuter Versuch, vor 1 Sekunde, zwei Sekunden usw.
            if (counter > 0)
            {
                // The pause grows linearly: with the default 3 attempts, it waits 1000 ms before
                // the second and 2000 ms before the third, 3 seconds at most.
                int Millisekunden = 1000 * counter;
                PL.ProtokollEintragSchreiben("", "Pause vor nächstem Versuch von " + Millisekunden.ToString() + " Millisekunden.");
                Thread.Sleep(Millisekunden);
            }

            PL.ProtokollEintragSchreiben("", "DateiKopieren von " + strQuelle + " zu " + strZiel + " beginnt.");

            // File.Copy below never overwrites, so an existing target must be deleted first;
            // without this flag an existing target makes every attempt fail.
            if (bolWennVorhandenUeberschreiben)
            {
                bool bolHilf = File.Exists(strZiel);
                if (bolHilf)
                {
                    try
                    {
                        // DateiLoeschen catches only IOException itself, so an access-denied error
                        // surfaces here and is ignored; the copy then fails and the loop retries.
                        bool bolEnDe = DateiLoeschen(strZiel);
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }

            try
            {
                File.Copy(strQuelle, strZiel);
                result = true;
            }
            catch
            {
                result = false;
                continue;
            }

            break;
        }

        return result;
    }

    /// <summary>
    /// Returns true once the process has been started, without waiting for it to end; any start
    /// error gives false.
    /// </summary>
    public bool DateiAusfuehren(string Dateiname, string Parameter1 = "")
    {
        try
        {
            ProcessStartInfo Starter = new ProcessStartInfo();
            Starter.FileName = Dateiname;
            Starter.Arguments = Parameter1;
            Process.Start(Starter);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Restarts the result at each backslash, so C:\a\b.txt gives b.txt, a path ending in a
    /// backslash gives an empty string, and forward slashes stay as ordinary characters.
    /// </summary>
    public string DateinamenExtrahieren(string DateinameMitPfad)
    {
        // extrahiert aus ..\einzel\datei.hex das datei.hex ohne Pfad
        // kommt z.B. bei datei.txt zurück

        if (DateinameMitPfad.Length == 0)
        {
            return "";
        }

        else
        {
            string result = "";
            for (int intI = 0; intI < DateinameMitPfad.Length; intI++)
            {
                string strS2 = DateinameMitPfad.Substring(intI, 1);
                if (strS2 == @"\")
                {
                    result = "";
                }
                else
                {
                    result = result + strS2;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Counts only the files directly in Ordner that match Filter; a missing folder gives 0 instead
    /// of an exception.
    /// </summary>
    public int DateienImOrdner(string Ordner, string Filter = "*.PDF")
    {
        if (Directory.Exists(Ordner) == false)
        {
            return 0;
        }

        DirectoryInfo d = new DirectoryInfo(Ordner);

        int result1 = d.GetFiles(Filter).Length;

        IEnumerable<string> fileList = Directory.EnumerateFiles(Ordner, Filter);

        int result = result1;

       
        return result;
    }

    /// <summary>
    /// Returns true only when the file existed and is gone after File.Delete. An IOException yields
    /// false and, with Protokollieren, is logged with the message indented by 4. Other exceptions,
    /// such as UnauthorizedAccessException, are not caught and reach the caller.
    /// </summary>
    public bool DateiLoeschen(string Dateiname, bool Protokollieren = false, string Kennung = "")
    {
        // "Dateiname mit Pfad"

        if (File.Exists(Dateiname))
        {
            try
            {
                File.Delete(Dateiname);

                // Test, ob die Datei wirklich gelöscht worden ist.

                bool result = File.Exists(Dateiname);
                if (!result)
                {
                    if (Protokollieren)
                    {
                        Protokolle PU = new Protokolle();
                        PU.ProtokollEintragSchreiben(Kennung, "Datei " + Dateiname + " gelöscht.");
                    }

                    return true;
                }

                return false;
            }

            catch (IOException e)
            {
                string e1 = e.Message;
                if (Protokollieren)
                {
                    Protokolle PU = new Protokolle();
                    PU.ProtokollEintragSchreiben(Kennung, "Datei " + Dateiname + " konnte nicht gelöscht werden:");
                    PU.ProtokollEintragSchreiben(Kennung, e1, 4);
                }

                return false;

            }
        }
        else
        {
            if (Protokollieren)
            {
                Protokolle PU = new Protokolle();
                PU.ProtokollEintragSchreiben(Kennung, "Datei " + Dateiname + " konnte nicht gelöscht werden, weil sie nicht existiert!");
            }
            return false;
        }
    }

    /// <summary>
    /// Existiert tells whether the file exists. Only then are Groesse, LetztesSchreiben, Erzeugt
    /// and DateinameMitPfad filled; LetzterZugriff and DateinameOhnePfad stay at their defaults
    /// either way.
    /// </summary>
    public DateiTyp DateiExistiert(string PfadUndName)
    {
        DateiTyp result = new DateiTyp();

        bool bolHilf = File.Exists(PfadUndName);
        if (!bolHilf)
            result.Existiert = false;

        else
        {
            result.Existiert = true;

            FileInfo F = new FileInfo(PfadUndName);

            // Narrowed from long to int, so the value is exact only below 2 GiB.
            result.Groesse = (int)F.Length;

            result.LetztesSchreiben = F.LastWriteTime;

            // Erzeugt gets the last write time, not the creation time; DateikopierenWennNeu
            // compares this value.
            result.Erzeugt = F.LastWriteTime;

            result.DateinameMitPfad = F.FullName;
        }
        return result;
    }

    /// <summary>
    /// Tries the move up to ten times with a one-second pause, logging each exception text under
    /// Kennung, and returns false after the tenth failure. An existing target is logged and counts
    /// as success without moving, so Quelle stays in place.
    /// </summary>
    public bool DateiVerschieben(string Kennung, string Quelle, string Ziel, short AnzahlFehlversuche = 10)
    {
        Protokolle PU = new Protokolle();

        DateiTyp Hilf = new DateiTyp();
        Hilf = DateiExistiert(Ziel);
        if (Hilf.Existiert)
        {
            PU.ProtokollEintragSchreiben(Kennung, Ziel + " existiert bereits!");
            return true;
        }

        // bis zu 10 Anläufe
        int Counter = 0;
        while (Counter < 10)
        {
            try
            {
                File.Move(Quelle, Ziel);
                return true;
            }
            catch (Exception ex)
            {
                string Hilf1 = ex.ToString();
                PU.ProtokollEintragSchreiben(Kennung, Hilf1);
                if (Counter == 10)
                {
                    return false;
                }
                Thread.Sleep(1000);
                Counter++;
            }
        }
        return false;
    }

    /// <summary>
    /// Creates an empty file, or truncates an existing one, and closes the stream at once so no
    /// handle stays open; missing folders or access errors give false.
    /// </summary>
    public bool TextDateiAnlegen(string PfadUndName)
    {
        try
        {
            FileInfo F = new FileInfo(PfadUndName);
            FileStream FS = F.Create();
            FS.Close();

            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Writes or appends Inhalt as UTF-8. Every error gives false, and a log entry follows only on
    /// success with Protokollieren set.
    /// </summary>
    public bool TextDateiSchreiben(string Dateiname, string Inhalt, bool Anhaengen = false, bool Protokollieren = false, string Kennung = "")
    {
        try
        {
            if (Anhaengen)
            {
                File.AppendAllText(Dateiname, Inhalt, Encoding.UTF8);
                if (Protokollieren)
                {
                    Protokolle PU = new Protokolle();
                    PU.ProtokollEintragSchreiben(Kennung, "TextDateiSchreiben: Text an " + Dateiname + " angehängt.");
                }
            }
            else
            {
                File.WriteAllText(Dateiname, Inhalt, Encoding.UTF8);
                if (Protokollieren)
                {
                    Protokolle PU = new Protokolle();
                    PU.ProtokollEintragSchreiben(Kennung, "TextDateiSchreiben: " + Dateiname + " geschrieben.");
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
    /// Appends Zeile exactly as given; no line break is added, so the caller must supply one.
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
    /// Returns the whole file as one string, or an empty string when it is missing; read errors are
    /// not caught, since the finally block is empty.
    /// </summary>
    public string TextDateiEinlesen(string Dateiname, bool UTF8wegenUmlauten = false)

    {
        if (File.Exists(Dateiname) == false)
        {
            return "";
        }

        string result = "";
        try
        {
            if (UTF8wegenUmlauten)
            {
                StreamReader Hilf = new StreamReader(Dateiname, Encoding.UTF8);
                result = Hilf.ReadToEnd();
                Hilf.Close();
            }
            else
            {
                // Without the flag, the file is read as ISO-8859-15.
                StreamReader Hilf = new StreamReader(Dateiname, Encoding.GetEncoding("iso-8859-15"));
                result = Hilf.ReadToEnd();
                Hilf.Close();
            }
        }
        finally
        {
        }


        return result;
    }

    /// <summary>
    /// Fills the three ref values only when the file exists; otherwise they keep the caller's
    /// values and false is returned.
    /// </summary>
    public bool ReadFileTime(string Dateiname, ref DateTime Erstellt, ref DateTime LetzterZugriff, ref DateTime LetztesSchreiben)
    {
        bool Hilf = File.Exists(Dateiname);
        if (!Hilf)
        {
            return false;
        }

        Erstellt = File.GetCreationTime(Dateiname);

        LetzterZugriff = File.GetLastAccessTime(Dateiname);

        LetztesSchreiben = File.GetLastWriteTime(Dateiname);

        return true;
    }
}
}
