/*
 * Downloads a file of dollar-per-euro rates from the KursAdresse setting into usd.xml in the
 * application folder. It then appends to the DollarFuer1Euro table every observation that follows
 * the newest date already stored there. Abarbeiten drives the whole run, and the field
 * NichtBeendenWeilFehler collects errors from each stage. At the end that flag chooses between a
 * five-second pause and writing the KursHolenFertig.txt marker. Console lines also go to the daily
 * log through ZeileAusgeben.
 */
using System;
using System.Net.Mail;
using System.Data.OleDb;
using AldaDor;
using TorreMex;
using System.Net;

namespace DollarFuer1Euro
{
    class Program
    {
        /// <summary>
        /// Main only constructs an instance, so the instance fields below are initialised before
        /// Abarbeiten runs.
        /// </summary>
        static void Main(string[] args)
        {
            Program Programm = new Program();
            Programm.Abarbeiten();
        }

        AldaDor.Protokolle Prot = new AldaDor.Protokolle();

        public static class Global
        {   // Hier steht zentral, wie das Programm genannt wird und welches Programmkürzel es hat
            /// <summary>
            /// Every log call here passes ProgrammKuerzel as Kennung, so it begins each log line
            /// this program writes.
            /// </summary>
            public static string ProgrammKuerzel = "X";
            public static string ProgrammBezeichnung = "DollarFuer1Euro";
            public static string BuchhaltungDBName = "Buchhalt.mdb";
        }

        TorreMex.Datenbanken HoleFeldInhalt = new TorreMex.Datenbanken();

        /// <summary>
        /// Once set, this flag stays true, and the end of Abarbeiten then skips the marker file.
        /// </summary>
        private bool NichtBeendenWeilFehler = false;
        private void Abarbeiten()
        {
            // Bei jedem Aufruf von Programmstart wird die Versionsinformation geschrieben
            string sExeFile = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            AldaDor.Dateien Dateien = new AldaDor.Dateien();
            // DateiExistiert fills Erzeugt from LastWriteTime, so the logged version is the
            // executable's last write time.
            DateTime dtLastModified = Dateien.DateiExistiert(sExeFile).Erzeugt;
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, Global.ProgrammBezeichnung + " gestartet.       Version " + dtLastModified.ToString("dd.MM.yyyy HH:mm"));

            // Zuerst den Ordner der Anwendung holen
            AldaDor.Ordner Ordner = new AldaDor.Ordner();
            AldaDor.Dateien DateiFinden = new AldaDor.Dateien();
            AldaDor.Dateien DateiLoeschen = new AldaDor.Dateien();

            string Ordnername = Ordner.OrdnerDerAnwendung();
            string Dateiname = System.IO.Path.Combine(Ordnername, "usd.xml");
            AldaDor.DateiTyp DT = DateiFinden.DateiExistiert(Dateiname);
            if (DT.Existiert == true)
            {   // Datei ist schon da, löschen, damit eine neue heruntergeladen werden kann
                bool bolDateiLoeschen = DateiLoeschen.DateiLoeschen(Dateiname, false, "");
                // If the old file cannot be deleted, the run returns before downloading, which
                // also skips the pause and marker at the end.
                if (bolDateiLoeschen == false)
                {
                    ZeileAusgeben("Fehler! Die bestehende Datei kann nicht gelöscht werden.");
                    NichtBeendenWeilFehler = true;
                    return;
                }
            }
            // Download der neuen XML-Datei
            string url = Properties.Settings.Default.KursAdresse;
            WebClient client = new WebClient();
            // DownloadFile is outside any try, so a network or write error throws out of
            // Abarbeiten and ends the program.
            client.DownloadFile(url, Dateiname);
            // Kurse in die Datenbank speichern

            // Einen Kurs aus der Datenbank holen
            bool Datensatzvorhanden = false;
            DateTime datKurs = new DateTime();
            decimal curKurs = 0;
            // Data Source is the bare name Buchhalt.mdb with no folder, unlike usd.xml, which is
            // combined with Ordnername.
            string strDBName = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.BuchhaltungDBName;
            try
            {
                using (OleDbConnection conDB = new OleDbConnection(strDBName))
                {
                    conDB.Open();
                    // Rows come newest first and the loop breaks after the first, so datKurs and
                    // curKurs hold the latest stored rate. With an empty table, Datensatzvorhanden
                    // stays false.
                    string SQL = "SELECT Datum, Wert FROM DollarFuer1Euro ORDER BY Datum DESC";
                    try
                    {
                        using (OleDbCommand CommandDB = new OleDbCommand(SQL, conDB))
                        {
                            using (OleDbDataReader reader = CommandDB.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    datKurs = HoleFeldInhalt.FeldLesenDateTime(reader, 0);
                                    curKurs = LeseDecimal.FeldLesenDecimal(reader, 1);
                                    Datensatzvorhanden = true;
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // A read failure is only recorded in the flag; the import below still
                        // runs.
                        ZeileAusgeben("Fehler beim Abruf der schon gespeicherten Daten.");
                        NichtBeendenWeilFehler = true;
                    }
                    // Eventuellen neuen einlesen
                    string DollarText = LeseTextdatei.TextDateiEinlesen(Dateiname, false);
                    // Hier muss auf den gerade gespeicherten Datensatz positioniert sein
                    // Prüfen, ob der nächste Tag vorhanden ist
                    // <Obs TIME_PERIOD="2024-12-20" OBS_VALUE="1.0446" OBS_STATUS="A" OBS_CONF="F" />
                    bool EndeErreicht = false;
                    int PosAnfang = 0, PosEnde = 0;
                    string strZeile = "", USDollar = "", USD = "", Jahrtext = "", Monattext = "", Tagtext = "";
                    short Jahr = 0, Monat = 0, Tag = 0;
                    decimal VorKommateil = 0, NachKommateil = 0;
                    // Without a stored row, PosEnde stays 0 and every observation in the file is
                    // imported.
                    if (Datensatzvorhanden == true)
                    {
                        // Zuerst die Position des letzten Datensatzes finden
                        string Isodatum = (datKurs.ToString("yyyy-MM-dd"));
                        // PosEnde lands ten characters past the stored date's element, so the
                        // search at the top of the loop finds the following observation. If that
                        // date is absent, PosAnfang is -1, PosEnde becomes 9, and scanning starts
                        // near the beginning of the text.
                        PosAnfang = DollarText.IndexOf("<Obs TIME_PERIOD=\"" + Isodatum);
                        PosEnde = PosAnfang + 10;
                    }
                    do
                    {
                        // Each pass searches from the end of the previous element.
                        PosAnfang = DollarText.IndexOf("<Obs ", PosEnde);
                        if (PosAnfang == -1)
                        {
                            EndeErreicht = true;
                            ZeileAusgeben("Kein neuerer Tag in der Datei vorhanden.");
                        }
                        else
                        {   // Position des Endes ermitteln
                            PosEnde = DollarText.IndexOf(" />", PosAnfang);
                            if (PosEnde > PosAnfang)
                            {
                                // strZeile runs from "<Obs " up to " />". The fixed offsets assume
                                // the layout in the sample above: the year at 18, month at 23, day
                                // at 26, the integer digit at 41 and four decimals from 43.
                                strZeile = DollarText.Substring(PosAnfang, PosEnde - PosAnfang);
                                Jahrtext = strZeile.Substring(18, 4);
                                Monattext = strZeile.Substring(23, 2);
                                Tagtext = strZeile.Substring(26, 2);
                                USDollar = strZeile.Substring(41, 1);
                                USD = strZeile.Substring(43, 4);
                                Jahr = short.Parse(Jahrtext);
                                Monat = short.Parse(Monattext);
                                Tag = short.Parse(Tagtext);
                                VorKommateil = decimal.Parse(USDollar);
                                NachKommateil = decimal.Parse(USD);
                                DateTime datDatum = new DateTime(Jahr, Monat, Tag);
                                // The rate is rebuilt from one integer digit and four decimal
                                // digits. For OBS_VALUE 1.0446, "0446" parses to 446, giving 1 +
                                // 446/10000 = 1.0446.
                                decimal Kurs = VorKommateil + NachKommateil / 10000;
                                ZeileAusgeben("Hinzugefügt: " + datDatum.ToString("dd.MM.yyyy") + " " + Kurs.ToString());
                                try
                                {
                                    // SQLDatum yields a Jet literal #MM/dd/yyyy#. The invariant
                                    // culture writes the rate with a point whatever the system
                                    // locale.
                                    string SQLDatum = HoleSQLDatum.SQLDatum(datDatum);
                                    string SQLKurs = Kurs.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                    OleDbCommand CommandDB = new OleDbCommand();
                                    string SQLInsert = "INSERT INTO DollarFuer1Euro (Datum, Wert) VALUES (" + SQLDatum + ", " + SQLKurs + ")";
                                    // Protokollieren, was hinzugefügt wird
                                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, SQLInsert);
                                    CommandDB = new OleDbCommand(SQLInsert, conDB);
                                    CommandDB.ExecuteNonQuery();
                                }
                                catch { EndeErreicht = true; NichtBeendenWeilFehler = true; }
                            }
                            else { EndeErreicht = true; } // Ist nicht da
                        }
                    }
                    while (EndeErreicht == false);
                    conDB.Close();
                }
            }
            catch { ZeileAusgeben("Fehler! Die Datenbank kann nicht geöffnet werden."); NichtBeendenWeilFehler = true; return; }

            // A flag set while reading or inserting leads here. This prints the database message
            // and waits five seconds before Abarbeiten returns.
            if (NichtBeendenWeilFehler) { ZeileAusgeben("Die Datenbank konnte nicht geöffnet werden!"); 
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, Global.ProgrammBezeichnung + " wird nach 5 Sekunden beendet.");
                System.Threading.Thread.Sleep(5000); }
            else
            {   // Noch eine Textdatei schreiben, aus der man erkennen kann, dass alles gut war
                string Dateiname_KursGeholt = System.IO.Path.Combine(Ordnername, "KursHolenFertig.txt");
                // Anhaengen is false, so each successful run overwrites the marker.
                bool bolTextDateiGeschrieben = SchreibeTextdatei.TextDateiSchreiben(Dateiname_KursGeholt, "Kurse wurden geholt", false);
                if (bolTextDateiGeschrieben == true)
                {
                    ZeileAusgeben(Dateiname_KursGeholt + " geschrieben.");
                }
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, Global.ProgrammBezeichnung + " wird automatisch beendet.");
            }
        }

        /// <summary>
        /// The methods called on these helpers use only their arguments, so separate instances
        /// behave the same.
        /// </summary>
        AldaDor.Dateien LeseTextdatei = new AldaDor.Dateien();
        TorreMex.Datenbanken HoleSQLDatum = new TorreMex.Datenbanken();
        TorreMex.Datenbanken HoleSQLWert = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseDecimal = new TorreMex.Datenbanken();
        AldaDor.Dateien SchreibeTextdatei = new AldaDor.Dateien();

        public void ZeileAusgeben(string Textzeile)
        {
            // Each console line is logged first, with a fixed prefix.
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Zeile ausgegeben: " + Textzeile);
            System.Console.WriteLine(Textzeile);
        }
    }
}
