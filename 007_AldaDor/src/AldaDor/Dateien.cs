using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace AldaDor
{
    /// <summary>
    /// File helpers. Most of them report errors as false instead of throwing.
    /// </summary>
    class Dateien
    {
        /// <summary>
        /// Removes the final four characters, so "x.pdf" becomes "x.lock". A name shorter than 4
        /// characters throws before the try block.
        /// </summary>
        public bool SperrdateiLoeschen(string Dateiname)
        {
            // Hier wird die Sperrdatei im gleichen Ordner wie Pdfdateiname gelöscht
            // Ein übergebener Dateiname muss mit Endung an die Prozedur gegeben werden
            // Rückgabewert = TRUE, wenn es einwandfrei geklappt hat
            string strSperrdateiname = Dateiname.Substring(0, Dateiname.Length - 4) + ".lock";
            try
            {
                FileInfo t = new FileInfo(strSperrdateiname);
                // Wenn der Dateiname 0 Bytes ist, kann er gelöscht werden, bevor er angelegt wurde, deshalb diese Kontrolle
                // Hier wird geprüft, ob diese Datei vorhanden ist
                if (t.Exists)
                {
                    // Diese Datei gibt es noch, also muss hier gelöscht werden
                    t.Delete();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates an empty .lock file and overwrites any that exists. The name is derived the same
        /// way as in SperrdateiLoeschen.
        /// </summary>
        public bool SperrdateiErstellen(string Dateiname)
        {
            // Hier wird die Sperrdatei im gleichen Ordner wie Kundendateiname angelegt
            // Ein übergebener Dateiname muss mit Endung an die Prozedur gegeben werden
            // Rückgabewert = TRUE, wenn es einwandfrei geklappt hat
            string strSperrdateiname = Dateiname.Substring(0, Dateiname.Length - 4) + ".lock";
            try
            {
                FileInfo t = new FileInfo(strSperrdateiname);
                // Hier wird der Sperrdateiname erzeugt
                FileStream s = t.Create();
                s.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies when the target is missing or has an older last write time. An equal or newer
        /// target counts as success.
        /// </summary>
        public bool DateikopierenWennNeu(string strQuelle, string strZiel)
        {   // Prüft, ob eine Datei vorhanden ist und kopiert sie, sollten die Daten noch nicht in der aktuellen Version sein
            bool RC = false;
            DateiTyp DateiQuelle = DateiExistiert(strQuelle);
            if (DateiQuelle.Existiert == false) { return RC; }
            DateiTyp DateiZiel = DateiExistiert(strZiel);
            if (DateiZiel.Existiert == false)
            {
                RC = DateiKopieren(strQuelle, strZiel, true, true);
                return RC;
            }
            if (DateiZiel.Erzeugt < DateiQuelle.Erzeugt)
            {
                RC = DateiKopieren(strQuelle, strZiel, true, true);
                return RC;
            }
            RC = true;
            return RC;
        }

        /// <summary>
        /// Wievielte is 1-based, and 0 is treated as 1. If fewer files match, the result has
        /// Existiert unset. Vorgabe is a search pattern for GetFiles.
        /// </summary>
        public DateiTyp ErsteDateiHolen(string Ordner = "", string Vorgabe = "", bool MitUnterOrdner = false, short Wievielte = 1)
        {   // Liefert die erste Datei des babgefragten Ordner als Dateiname mit Pfad
            DateiTyp Datei = new DateiTyp();
            if (Ordner == "")
            {   // Wenn nix vorgegeben, dann im Anwendungsordner suchen
                Ordner OrdnerAnwendung = new Ordner();
                Ordner = OrdnerAnwendung.OrdnerDerAnwendung();
            }

            // 1. Eintrag ist 1 und nicht 0
            if (Wievielte == 0) { Wievielte = 1; }
            // Ohne Vorgabe alle Dateien berücksichtigen
            if (Vorgabe == "") { Vorgabe = "*"; }
            // Gibt es den Ordner überhaupt?
            DirectoryInfo d = new DirectoryInfo(Ordner);
            // Gibt es darin Dateien, die der Vorgabe entsprechen?
            int intAnzahl = d.GetFiles(Vorgabe).Length;
            // Wenn es welche gibt, hier den Namen ermitteln
            for (int i = 0; i <= intAnzahl - 1; i++)
            {
                string strTemp = d.GetFiles(Vorgabe)[i].ToString();

                if (i == Wievielte - 1)
                {
                    Datei.Existiert = true;
                    Datei.DateinameOhnePfad = strTemp;
                    Datei.DateinameMitPfad = Ordner + "\\" + strTemp;
                    break;
                }
            }
            return Datei;
        }
        public bool DateiKopieren(string strQuelle, string strZiel, bool bolFehlerMelden = false, bool bolWennVorhandenUeberschreiben = false,
            string strReferenzdateiFuerFortschrittbalken = "", bool bolVerstecken = false, int intFehlerNummer = 0, bool bolLockDateiVerwenden = false,
            short AnzahlDerVersuche = 3)
        {   // Kopiert eine Datei von Quelle nach Ziel
            // Letzter Parameter gibt an, wie oft der Vorgang maximal wiederholt wird
            bool RC = false;
            // Dreimal versuchen zu kopieren
            AldaDor.Protokolle ProtReset = new AldaDor.Protokolle();
            // Pauses grow by 1 s per retry: with the default of 3 tries, that is 0, 1 s and 2 s.
            for (int version = 0; version < AnzahlDerVersuche; version++)
            {
                if (version > 0) { int Zeitverzoegerung = 1000 * version;
                    
                    ProtReset.ProtokollEintragSchreiben("", "Pause vor nächstem Versuch von " + Zeitverzoegerung.ToString() + " Millisekunden.");
                    System.Threading.Thread.Sleep(Zeitverzoegerung); }
                ProtReset.ProtokollEintragSchreiben("", "DateiKopieren von " + strQuelle + " zu " + strZiel + " beginnt.");
                try
                {
                    if (bolWennVorhandenUeberschreiben == true)
                    {   // Prüfen, ob die Datei existiert
                        bool Dateivorhanden = File.Exists(strZiel);
                        if (Dateivorhanden == true)
                        {   // Löschen
                            bool DateiGeloescht = DateiLoeschen(strZiel);
                        }
                    }
                    // Kopieren der Datei
                    // File.Copy does not overwrite. An existing target only goes away through the
                    // delete above.
                    File.Copy(strQuelle, strZiel);
                    RC = true;
                }
                catch
                {   // Hier kommen Kopiererrors
                    RC = false;
                    continue;
                }
                break;
            }
            return RC;
        }
        public bool DateiAusfuehren(string Dateiname, string Parameter1 = "", string Parameter2 = "")
        {   // Ruft die Datei mit den Parametern auf
            try
            {
                var si = new System.Diagnostics.ProcessStartInfo();
                si.FileName = Dateiname;
                si.Arguments = Parameter1 + " " + Parameter2;
                System.Diagnostics.Process.Start(si);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the part after the last backslash. "C:\a\b.txt" gives "b.txt", and a name with
        /// no backslash comes back whole.
        /// </summary>
        public string DateinamenExtrahieren(string DateinameMitPfad)
        {   // Gibt Texte von hinten beginnend zurück, bis zum ersten "\" gefundenen Zeichen, damit wird der Dateiname mit Endung zurückgegeben
            if (DateinameMitPfad.Length == 0) { return ""; }
            string Dateiname = "";
            for (int i = 0; i < DateinameMitPfad.Length; i++)
            {
                string strTeil = DateinameMitPfad.Substring(i, 1);
                if (strTeil == "\\")
                {   // Wir sind am Ende des Verzeichnistexts angekommen
                    Dateiname = "";
                }
                else
                {   // Text hintenanhängen
                    Dateiname = Dateiname + strTeil;
                }
            }
            return Dateiname;
        }
        /// <summary>
        /// Counts the files in the folder that match Filter.
        /// </summary>
        public int DateienImOrdner(string Ordner, string Filter = "*.PDF")
        {   // Zählt die im gewählten Ordner vorhandene Anzahl an Dateien
            if (System.IO.Directory.Exists(Ordner) == false) { return 0; }
            DirectoryInfo theFolder = new DirectoryInfo(Ordner);
            int Anzahl = theFolder.GetFiles(Filter).Length;
            IEnumerable<string> Vom = System.IO.Directory.EnumerateFiles(Ordner, Filter);
            return Anzahl;
        }
        /// <summary>
        /// True only if the file existed and is gone afterwards. Only IOException is caught; other
        /// exceptions propagate.
        /// </summary>
        public bool DateiLoeschen(string Dateiname, bool Protokollieren = false, string Kennung = "")
        {   // Löscht die Datei nach Namen und optional mit Prtokollieren
            if (System.IO.File.Exists(Dateiname) == true)
            {
                try
                {
                    System.IO.File.Delete(Dateiname);
                    bool Dateivorhanden = System.IO.File.Exists(Dateiname);
                    if (Dateivorhanden == false)
                    {
                        if (Protokollieren == true)
                        {
                            AldaDor.Protokolle Prot = new AldaDor.Protokolle();
                            Prot.ProtokollEintragSchreiben(Kennung, "Datei " + Dateiname + " gelöscht.");
                        }
                        return true;
                    }
                    else { return false; }
                }
                catch (System.IO.IOException E)
                {
                    string Fehler = E.Message;
                    if (Protokollieren == true)
                    {
                        AldaDor.Protokolle Prot = new AldaDor.Protokolle();
                        Prot.ProtokollEintragSchreiben(Kennung, "Datei " + Dateiname + " konnte nicht gelöscht werden:");
                        Prot.ProtokollEintragSchreiben(Kennung, Fehler, 4);
                    }
                    return false;
                }
            }
            else
            {
                if (Protokollieren == true)
                {
                    AldaDor.Protokolle Prot = new AldaDor.Protokolle();
                    Prot.ProtokollEintragSchreiben(Kennung, "Datei " + Dateiname + " konnte nicht gelöscht werden, weil sie nicht existiert!");
                }
                return false;
            }
        }
        /// <summary>
        /// Erzeugt is filled from the last write time, not the creation time. Groesse is truncated
        /// to int.
        /// </summary>
        public DateiTyp DateiExistiert(string PfadUndName)
        {   // Prüft, ob die Datei existiert
            DateiTyp DT = new DateiTyp();

            bool Existiert = System.IO.File.Exists(PfadUndName);
            if (Existiert == false) DT.Existiert = false;
            else
            {
                DT.Existiert = true;
                FileInfo Info = new FileInfo(PfadUndName);
                DT.Groesse = (int)Info.Length;
                DT.LetztesSchreiben = Info.LastWriteTime;
                DT.Erzeugt = Info.LastWriteTime;
                // Format ist auch Datum und Uhrzeit
                DT.DateinameMitPfad = Info.FullName;
            }
            return DT;
        }
        /// <summary>
        /// If the target already exists, nothing is moved and true is returned. Otherwise it makes
        /// up to 10 attempts, 1 s apart; AnzahlFehlversuche is not used.
        /// </summary>
        public bool DateiVerschieben(string Kennung, string Quelle, string Ziel, short AnzahlFehlversuche = 10)
        {   // Verschiebt eine Datei von Datei <Quelle> nach <Ziel>
            // Funktioniert nur bei gleichem Laufwerksbuchstaben
            Protokolle Prot = new Protokolle();
            bool Fehlerfrei = false;

            DateiTyp DT = new DateiTyp();
            DT = DateiExistiert(Ziel);
            if (DT.Existiert == true)
            {   // Muss gelöscht werden vorher
                Prot.ProtokollEintragSchreiben(Kennung, Ziel + " existiert bereits!");
                Fehlerfrei = true;
            }
            else
            {
                for (int Versuche = 0; Versuche < 10; ++Versuche)
                {
                    try
                    {
                        System.IO.File.Move(Quelle, Ziel);
                        Fehlerfrei = true;
                    }
                    catch (System.Exception E)
                    {
                        string Fehlertext = E.ToString();
                        Prot.ProtokollEintragSchreiben(Kennung, Fehlertext);
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    break;
                }
            }
            return Fehlerfrei;
        }
        public bool TextDateiAnlegen(string PfadUndName)
        {   // Hier wird eine leere Datei angelegt
            try
            {
                FileInfo f = new FileInfo(PfadUndName);
                FileStream s = f.Create();
                s.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes UTF-8 without a lock. Without Anhaengen, an existing file is replaced.
        /// </summary>
        public bool TextDateiSchreiben(string Dateiname, string Inhalt, bool Anhaengen = false, bool Protokollieren = false, string Kennung = "")
        {   // Erzeugt eine Datei mit Textinhalt
            // Ist Anhaengen false, wird die Datei überschrieben, wenn vorhanden
            // Bei true wird neuer Text am Ende hinzugefügt
            // Diese Alternative verwendet für das Schreiben ohne Dateisperren
            try
            {   // Vorhandene Datei abarbeiten
                if (Anhaengen == true)
                {
                    System.IO.File.AppendAllText(Dateiname, Inhalt, System.Text.Encoding.UTF8);
                    if (Protokollieren == true)
                    {
                        AldaDor.Protokolle Prot = new AldaDor.Protokolle();
                        Prot.ProtokollEintragSchreiben(Kennung, "TextDateiSchreiben: Text an " + Dateiname + " angehängt.");
                    }
                }
                else
                {
                    System.IO.File.WriteAllText(Dateiname, Inhalt, System.Text.Encoding.UTF8);
                    if (Protokollieren == true)
                    {
                        AldaDor.Protokolle Prot = new AldaDor.Protokolle();
                        Prot.ProtokollEintragSchreiben(Kennung, "TextDateiSchreiben: " + Dateiname + " geschrieben.");
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool TextZeileHinzuSchreiben(string Dateiname, string Zeile)
        {   // Schreibt die im Inhalt übergebenen Daten zeilenweise in die Textdatei, wenn sie noch nicht vorhanden sind
            try
            {
                System.IO.File.AppendAllText(Dateiname, Zeile);
            }
            catch
            {
                return false;
            }
            return true;
        }
        public string[] TextDateiZeilenEinlesen(string Dateiname)
        {
            string[] C_Array;
            try
            {
                // Read as ISO-8859-15. A read error gives an empty array.
                C_Array = System.IO.File.ReadAllLines(Dateiname, System.Text.Encoding.GetEncoding("iso-8859-15"));
                return C_Array;
            }
            catch
            {
                C_Array = new string[0];
                return C_Array;
            }
        }

        /// <summary>
        /// Returns "" if the file is missing. The default path decodes as ISO-8859-15. Read errors
        /// propagate, since there is no catch.
        /// </summary>
        public string TextDateiEinlesen(string Dateiname, bool UTF8wegenUmlauten = false)
        {   // Verwendung für kleinere Dateien, liest beim Aufruf die komplette Datei ein
            if (System.IO.File.Exists(Dateiname) == false) { return ""; };
            string ReadText = "";

            try
            {
                if (UTF8wegenUmlauten == true)
                {
                    System.IO.StreamReader file = new System.IO.StreamReader(Dateiname, System.Text.Encoding.UTF8);
                    ReadText = file.ReadToEnd();
                    file.Close();
                }
                else
                {   // Hier Umlaute erkennen!
                    System.IO.StreamReader file = new System.IO.StreamReader(Dateiname, System.Text.Encoding.GetEncoding("iso-8859-15"));
                    ReadText = file.ReadToEnd();
                    file.Close();
                }
            }
            finally
            {
            }
            return ReadText;
        }

        /// <summary>
        /// The DateTime parameters are passed by reference, so the caller receives the times read
        /// here.
        /// </summary>
        public bool ReadFileTime(string Dateiname, ref DateTime Erstellt, ref DateTime LetzterZugriff, ref DateTime LetztesSchreiben)
        {
            bool Existiert = System.IO.File.Exists(Dateiname);
            if (Existiert == false) { return false; }
            Erstellt = System.IO.File.GetCreationTime(Dateiname);
            LetzterZugriff = System.IO.File.GetLastAccessTime(Dateiname);
            LetztesSchreiben = System.IO.File.GetLastWriteTime(Dateiname);
            return true;
        }

    }
}
