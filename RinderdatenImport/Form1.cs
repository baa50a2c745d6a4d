/*
 * Imports cattle records into the Jet databases named by Global.KontaktDBName and
 * Global.TierarztDBName, and the single command-line argument "AMARinder" or "TiereFuerBesamung"
 * chooses which of two jobs runs. At startup the timer tick checks for a second instance and for
 * the INI file and both database files, previews the job through VorabAnzeigen, and only then
 * shows and enables the start button. The button handler stores the Rind Tierart ID in
 * gTierartRindID and then dispatches. The AMARinder path reads a saved AMA-Export.json or
 * downloads JSON over HTTP and hands the text to AmaRinderEinlesen, while the TiereFuerBesamung
 * path reads the semicolon file tiere.txt from MeinOrdner. Both paths match each Betrieb number
 * against Namensliste to get a PersonenID, add missing animals to Patienten and set Abgang for
 * stored animals the source no longer lists, with counters in fields feeding the coloured labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteVio;
using AldaDor;
using TorreMex;
using CalveNix;
using DalvoVan;
using BradaVan;
using LansaRio;
using EvriRa;

namespace RinderdatenImport
{
    public partial class Form1 : Form
    {
        // Prozedur-übergreifende Dateien und Felder 
        private Dateien HoleDatei = new Dateien();
        /// <summary>
        /// Several Datenbanken, Ohrmarken, Patienten and Dateien fields are separate instances of
        /// the same class, each named after the one method called on it here; for example
        /// LeseDatum, LeseInt32 and LeseString are all Datenbanken objects.
        /// </summary>
        private Datenbanken HoleSQLDatum = new Datenbanken();
        private Datenbanken HoleSQLZeitpunkt = new Datenbanken();
        private Datenbanken LeseDatum = new Datenbanken();
        private Datenbanken LeseInt32 = new Datenbanken();
        private Datenbanken LeseString = new Datenbanken();
        private Fenster ZentriereFenster = new Fenster();
        private Geschlecht HoleGeschlecht = new Geschlecht();
        private Lesen HoleJsonWert = new Lesen();
        private Ohrmarken HoleGenullteNummer = new Ohrmarken();
        private Ohrmarken HoleFormatierteNummer = new Ohrmarken();
        private Ohrmarken WandleLOMinNormal = new Ohrmarken();
        private Ohrmarken WandleLOMinISO = new Ohrmarken();
        private Patienten HoleRasse = new Patienten();
        private Patienten HoleTierart = new Patienten();
        private Programme IstDasProgrammSchonOffen = new Programme();
        private Protokolle SchreibeProtokollEintrag = new Protokolle();
        private StatusZeile MeldeZeile = new StatusZeile();
        private Tierart HoleTierartID = new Tierart();
        private Umwandeln HoleDatum = new Umwandeln();
        private Ordner HoleEigenenOrdner = new Ordner();
        private Dateien LeseTextdatei = new Dateien();
        private Dateien SchreibeTextdatei = new Dateien();

        // Prozedur-übergreifende normale Felder 
        private bool StartVorgang = true;
        /// <summary>
        /// Cut-off for the Abgang column in the TiereFuerBesamung path: an Abgang later than
        /// Nulldatum counts as a departure, and one at or before it counts as still present. The
        /// reactivation of duplicate records writes this same value back.
        /// </summary>
        private DateTime Nulldatum = new DateTime(1983, 02, 01);
        /// <summary>
        /// Filled by cmdAuswertenStarten_Click before either job runs, and used as the Tierart
        /// value of rows inserted by TiereFuerBesamungImportieren; it stays 0 until then.
        /// </summary>
        private int gTierartRindID = 0;
        /// <summary>
        /// Counters shown in the labels. TiereFuerBesamungImportieren resets the three animal
        /// counters but not Betriebe, and AmaRinderEinlesen raises only TiereNeuEingetragen.
        /// </summary>
        private short Betriebe = 0;
        private short TiereAufAbgangGestellt = 0;
        private short TiereNeuEingetragen = 0;
        private short ReaktivierteTiere = 0;

        // Prozedur-übergreifende Konstanten 
        private int MinBreite = 873;    // Minimale Breite, bis zu der das Fenster sinnvoll verkleinert werden kann
        private int MinHoehe = 400;     // Minimale Höhe, bis zu der das Fenster sinnvoll verkleinert werden kann

        /// <summary>
        /// Application folder, filled in Form1_Load. The tiere.txt path used in the import, the
        /// preview and the closing handler is built from it, so those rely on Load having run.
        /// </summary>
        private string MeinOrdner = "";


        public Form1()
        {
            InitializeComponent();
            // The timer's Tick is handled on the UI thread, so the startup checks in timer1_Tick
            // run only once the message loop is going, after the form has loaded.
            timer1.Enabled = true;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Must be set before the first timer tick, because VorabAnzeigen builds the tiere.txt
            // path from MeinOrdner.
            MeinOrdner = HoleEigenenOrdner.OrdnerDerAnwendung();

            // Den Verwaltungs-Kopf
            Fenster f = new Fenster();
            f.FensterPositionieren(this, MinBreite, MinHoehe);

            Fenster f2 = new Fenster();
            this.Text = f2.KopfzeileErstellen(Global.ProgrammBezeichnung);

            // Showing and repainting here makes the form visible before the first timer tick runs
            // its file checks and preview.
            this.Show();
            this.Refresh();
            StartVorgang = false;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the startup checks and the preview run exactly once, even if they
            // take longer than the timer interval.
            timer1.Enabled = false;

            bool bolProgrammSchonOffen = IstDasProgrammSchonOffen.ProgrammIstSchonOffen("RinderDatenImport");
            if (bolProgrammSchonOffen)
            {
                AnwendungBeenden();
            }

            // The job is previewed and the start button made visible and enabled only when the INI
            // file and both database files exist. Otherwise the button keeps the hidden, disabled
            // state set in the designer.
            if (!AlleDateienVorhanden())
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.Red, "Es fehlen Dateien! Hier klicken um den Programmierer zu informieren.", boldschrift: true);
            }
            else
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.LightGoldenrodYellow, "Importprogramm gestartet...", boldschrift: false);
                // Anzeigen, was als nächstes getan wird:
                VorabAnzeigen();
                cmdAuswertenStarten.Visible = true;
                cmdAuswertenStarten.Enabled = true;
            }
        }

        // --- AMA Rinderdaten
        private bool AMAZugangVorhanden()
        {
            // Checks in order that the INI file exists and that ZugangsdatenAmaRinder reports
            // complete access data. Each failure shows a dark red status and returns false, so
            // AMARinderImportieren stops before building the request.
            DateiTyp dt;
            dt = HoleDatei.DateiExistiert(Global.KontaktINIDateiname);
            if (!dt.Existiert)
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Datei mit den Einstellungen nicht gefunden", boldschrift: false);
                return false;
            }

            ZugangsdatenAmaRinderTyp Zugangsdaten = ZugangsdatenAmaRinder(Global.KontaktINIDateiname);
            if (!Zugangsdaten.GefundenUndVollstaendig)
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Zugangsdaten zur AMA sind unvollständig!", boldschrift: false);
                return false;
            }

            // On success the status line shows a confirmation and then the configured e-mail
            // address.
            MeldeZeile.StatusAusgeben(lblStatus, Color.YellowGreen, "AMA Zugangsdaten vorhanden.", stopseconds: 2);
            MeldeZeile.StatusAusgeben(lblStatus, Color.YellowGreen, Zugangsdaten.EMail, stopseconds: 2);

            return true;
        }

        /// <summary>
        /// Downloads the text from the given address. EnsureSuccessStatusCode throws for a
        /// non-success status, and the finally block does not catch it, so that exception, like one
        /// from GetAsync, travels through AMARinderImportieren to the catch in
        /// cmdAuswertenStarten_Click.
        /// </summary>
        public async Task AMADatenHolen(string Adresse)
        {
            HttpClient client = new HttpClient();
            var response = await client.GetAsync(Adresse);
            try
            {
                response.EnsureSuccessStatusCode();
                string Antwort = await response.Content.ReadAsStringAsync();

                // An answer shorter than 1000 characters is dropped without a status message, so
                // an empty list or a short error text from the server leaves both databases
                // untouched. Only longer text goes to AmaRinderEinlesen.
                if (Antwort.Length < 1000)
                {
                    return;
                }
                else
                {
                    MeldeZeile.StatusAusgeben(lblStatus, Color.DarkGreen, "Daten erhalten. Werden ausgewertet....", stopseconds: 1);
                    if (AmaRinderEinlesen(Antwort))
                    {
                        MeldeZeile.StatusAusgeben(lblStatus, Color.DarkGreen, "Daten erfolgreich ausgewertet.", stopseconds: 1);
                    }
                }
            }
            finally
            {
                // The response is disposed whether the parsing succeeded or threw.
                if (response != null)
                {
                    response.Dispose();
                }
            }
        }

        /// <summary>
        /// Parses flat JSON records by hand. Then, for each distinct BETR_NR, it sets Abgang for
        /// current patients of that Betrieb that the JSON no longer lists and inserts patients for
        /// listed animals not yet stored. It returns false only when one of the two database files
        /// is missing, and true otherwise, even when some inserts failed.
        /// </summary>
        public bool AmaRinderEinlesen(string strJSON)
        {
            int p1;
            bool bolSchleifeVerlassen = false;
            int intDatensatzZaehler = 0;
            int intNeuZaehler = 0;
            int intAbgangEingetragenZaehler = 0;
            int intSchonVorhandenerPatientZaehler = 0;
            List<AMARinderTyp> Tiere = new List<AMARinderTyp>();
            List<string> AlleLFBIS = new List<string>();

            // Each pass cuts the first {…} block out of strJSON by taking the first '{' and the
            // next '}'. Records therefore must not hold nested objects or a '}' inside a value.
            // The loop ends when IndexOf finds no '{' beyond the first character.
            do
            {   // Da json-Aufbau analysieren
                AMARinderTyp Tier = new AMARinderTyp();
                int Pos1Geschwungen = 0;
                p1 = 0;
                Pos1Geschwungen = strJSON.IndexOf('{');
                if (Pos1Geschwungen > 0)
                {
                    p1 = strJSON.IndexOf('}', Pos1Geschwungen + 1);
                }
                else
                {
                    bolSchleifeVerlassen = true;
                    break;
                }
                if (Pos1Geschwungen > 0 && p1 > 0)
                {
                    //---- ein Datensatz vorhanden vom Pos1- bis Pos2-Klammerzeichen -----
                    string strDatensatz = strJSON.Substring(Pos1Geschwungen + 1, p1 - Pos1Geschwungen - 1);
                    // Replace removes every copy of this exact block text, braces included, so the
                    // next pass finds the following record. Two identical records are therefore
                    // read only once.
                    strJSON = strJSON.Replace('{' + strDatensatz + '}', "");
                    intDatensatzZaehler++;

                    //---- Tier.Betriebsnummer
                    Tier.OM = HoleJsonWert.JSONWertHolen(strDatensatz, "OM");
                    Tier.BETR_NR = HoleJsonWert.JSONWertHolen(strDatensatz, "BETR_NR");
                    Tier.NAME = HoleJsonWert.JSONWertHolen(strDatensatz, "NAME");
                    Tier.OM_LANDTEXT = HoleJsonWert.JSONWertHolen(strDatensatz, "OM_LANDTEXT");
                    Tier.OM_LANDTEXT_V = HoleJsonWert.JSONWertHolen(strDatensatz, "OM_LANDTEXT_V");
                    Tier.BEW_ID = HoleJsonWert.JSONWertHolen(strDatensatz, "BEW_ID");
                    Tier.GEB_DAT = HoleJsonWert.JSONWertHolen(strDatensatz, "GEB_DAT");
                    Tier.GESCHLECHT = HoleJsonWert.JSONWertHolen(strDatensatz, "GESCHLECHT");
                    Tier.LETZT_ABKDAT = HoleJsonWert.JSONWertHolen(strDatensatz, "LETZT_ABKDAT");
                    Tier.OM_LANDTEXT_M = HoleJsonWert.JSONWertHolen(strDatensatz, "OM_LANDTEXT_M");
                    Tier.OM_M = HoleJsonWert.JSONWertHolen(strDatensatz, "OM_M");
                    Tier.OM_V = HoleJsonWert.JSONWertHolen(strDatensatz, "OM_V");
                    Tier.RASSE1 = HoleJsonWert.JSONWertHolen(strDatensatz, "RASSE1");
                    Tier.RASSE2 = HoleJsonWert.JSONWertHolen(strDatensatz, "RASSE2");
                    // Rasse joins the two breed fields and treats the literal text "null" as
                    // absent. For example, RASSE1 "FV" with RASSE2 "HF" gives "FV x HF", RASSE1
                    // "null" with RASSE2 "HF" gives "HF", and both "null" give an empty string.
                    if (Tier.RASSE1 == "null")
                    {
                        if (Tier.RASSE2 == "null")
                        {
                            Tier.Rasse = "";
                        }
                        else
                        {
                            Tier.Rasse = Tier.RASSE2;
                        }
                    }
                    else
                    {
                        if (Tier.RASSE2 == "null")
                        {
                            Tier.Rasse = Tier.RASSE1;
                        }
                        else
                        {
                            Tier.Rasse = Tier.RASSE1 + " x " + Tier.RASSE2;
                        }
                    }
                    if (Tier.NAME == "null")
                    {
                        Tier.NAME = "";
                    }
                    // LOM is the country text plus the tag number with spaces turned into zeros.
                    // For example, "AT" and " 1234567" give "AT01234567", which is shorter than 14
                    // characters and so goes through LebensnummerAusnullen, after which spaces are
                    // replaced once more.
                    Tier.LOM = Tier.OM_LANDTEXT + Tier.OM;
                    Tier.LOM = Tier.LOM.Replace(" ", "0");
                    if (Tier.LOM.Length < 14)
                    {
                        Tier.LOM = HoleGenullteNummer.LebensnummerAusnullen(Tier.LOM);
                    }
                    Tier.LOM = Tier.LOM.Replace(" ", "0");
                    Tier.LOM_V = Tier.OM_LANDTEXT_V + Tier.OM_V;
                    Tier.LOM_M = Tier.OM_LANDTEXT_M + Tier.OM_M;
                    Tiere.Add(Tier);
                    // AlleLFBIS keeps each BETR_NR once, in first-seen order. The first record is
                    // added directly and later ones only when IndexOf finds no match, so records
                    // from Betriebe A, B, A yield the list A, B.
                    if (intDatensatzZaehler == 1)
                    {
                        AlleLFBIS.Add(Tier.BETR_NR);
                    }
                    else
                    {
                        int intIndex = AlleLFBIS.IndexOf(Tier.BETR_NR);
                        if (intIndex == -1)
                        {
                            AlleLFBIS.Add(Tier.BETR_NR);
                        }
                    }
                }
                else
                {
                    bolSchleifeVerlassen = true;
                    break;
                }
                // Shows the running record count and, in brackets, the number of distinct Betriebe
                // so far.
                MeldeZeile.StatusAusgeben(lblStatus, Color.YellowGreen, intDatensatzZaehler + "(" + AlleLFBIS.Count + "):   " + Tier.BETR_NR, stopseconds: 0);
            }
            while (!bolSchleifeVerlassen);

            // Prüfe, ob diese Datei und die andere vorhanden ist
            DateiTyp dt;
            // The database files are checked only after the whole JSON has been parsed, so a
            // missing file leaves both databases unchanged.
            dt = HoleDatei.DateiExistiert(Global.KontaktDBName);
            if (!dt.Existiert)
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Die Datei mit den Kundendaten existiert nicht!", boldschrift: false);
                return false;
            }
            dt = HoleDatei.DateiExistiert(Global.TierarztDBName);
            if (!dt.Existiert)
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Die Datei mit den Patienten existiert nicht!", boldschrift: false);
                return false;
            }

            MeldeZeile.StatusAusgeben(lblStatus, Color.YellowGreen, "Neue Tiere werden ergänzt ....", stopseconds: 2);
            DateTime HeuteZeitpunkt = DateTime.Now;
            // Eintrag in NamensListe in Kontakte.mdb suchen 
            string strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
            // Both connections stay open for the whole Betrieb loop. Namensliste is read from the
            // contact database, and every Patienten query and change goes to the second
            // connection.
            using (var ConnectionKontaktDB = new OleDbConnection(strConnectionString))
            {
                ConnectionKontaktDB.Open();

                strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
                using (var ConnectionTierarztDB = new OleDbConnection(strConnectionString))
                {
                    ConnectionTierarztDB.Open();

                    // The Rind Tierart ID is looked up or created once and used for every insert
                    // below.
                    int intTierartRindeID = HoleTierart.TierartHolenOderAnlegen(ConnectionTierarztDB, "Rind");
                    foreach (string strBetrieb in AlleLFBIS)
                    {
                        MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Betrieb " + strBetrieb + " wird ausgewertet!", stopseconds: 2);
                        // Every Namensliste row with this Betriebsnummer is handled as its own
                        // PersonenID, so a Betrieb listed twice gets the departure scan and the
                        // inserts once for each row.
                        string qs = "SELECT ID FROM Namensliste WHERE Betriebsnummer = ?";
                        using (OleDbCommand command = new OleDbCommand(qs, ConnectionKontaktDB))
                        {
                            command.Parameters.AddWithValue("@Betriebsnummer", strBetrieb ?? "");
                            using (OleDbDataReader reader = command.ExecuteReader())
                            {
                                bool bolGefunden = false;
                                while (reader.Read())
                                {
                                    int intPersonenID = Convert.ToInt32(reader["ID"]);
                                    bolGefunden = true;

                                    //---  Tiere abgehen lassen, die älter als 5 Wochen alt sind und nicht in LFBIS gemeldet sind 
                                    qs = "SELECT Patientennummer, ID, Abgang FROM Patienten WHERE PersonenID = " + intPersonenID.ToString();
                                    // Scans all patients of this person. Only 14-character
                                    // Patientennummern whose Abgang, formatted as day.month.year,
                                    // equals the fixed literal are candidates. A candidate gets
                                    // today's date as Abgang when no parsed record has the same
                                    // LOM and BETR_NR.
                                    using (OleDbCommand commandDaten1 = new OleDbCommand(qs, ConnectionTierarztDB))
                                    {
                                        using (OleDbDataReader readerDaten1 = commandDaten1.ExecuteReader())
                                        {
                                            while (readerDaten1.Read())
                                            {
                                                string strPatientennummer = LeseString.FeldLesenString(readerDaten1, 0);
                                                int intID = LeseInt32.FeldLesenInt32(readerDaten1, 1);
                                                DateTime dtAbgang = LeseDatum.FeldLesenDateTime(readerDaten1, 2);
                                                if (strPatientennummer.Length == 14)
                                                { // Nur von Kälbern ab 5 Wochen
                                                    if (dtAbgang.ToString("dd.MM.yyyy") == "30.12.1899")
                                                    {
                                                        bool bolGleich = false;
                                                        foreach (AMARinderTyp Tier1 in Tiere)
                                                        {
                                                            if (Tier1.LOM == strPatientennummer && Tier1.BETR_NR == strBetrieb)
                                                            {
                                                                bolGleich = true;
                                                            }
                                                        }
                                                        if (bolGleich == false)
                                                        {
                                                            // The date enters the SQL as the text produced by
                                                            // SQLDatum. Each departure is also written to the
                                                            // protocol with the formatted number and the
                                                            // Betrieb.
                                                            string strprobiere = "UPDATE Patienten SET Abgang = " + HoleSQLDatum.SQLDatum(HeuteZeitpunkt) + " WHERE ID = " + intID.ToString();
                                                            OleDbCommand insertProbiere = new OleDbCommand();
                                                            insertProbiere = new OleDbCommand(strprobiere, ConnectionTierarztDB);
                                                            insertProbiere.ExecuteNonQuery();
                                                            string strLOMatF = HoleFormatierteNummer.KurzATNummerFormatieren(strPatientennummer);
                                                            SchreibeProtokollEintrag.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Abgang eingetragen durch AMA-Import: " + strLOMatF + " bei " + strBetrieb, 0, 10, "");
                                                            intAbgangEingetragenZaehler++;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Die Tiere dem Betrieb zuordnen
                                    foreach (AMARinderTyp Tier in Tiere)
                                    {
                                        // Second pass for this person: each parsed animal of this
                                        // Betrieb is looked up by PersonenID and LOM. Rows that
                                        // are already stored are only counted, and a new patient
                                        // is inserted when no row comes back.
                                        if (Tier.BETR_NR == strBetrieb)
                                        {
                                            bool bolGefunden2 = false;
                                            qs = "SELECT ID, Abgang FROM Patienten WHERE PersonenID = " + intPersonenID.ToString() + " AND Patientennummer = ?";
                                            using (OleDbCommand commandDaten = new OleDbCommand(qs, ConnectionTierarztDB))
                                            {
                                                commandDaten.Parameters.AddWithValue("@Patientennummer", Tier.LOM);
                                                using (OleDbDataReader readerDaten = commandDaten.ExecuteReader())
                                                {
                                                    while (readerDaten.Read())
                                                    {
                                                        bolGefunden2 = true;
                                                        intSchonVorhandenerPatientZaehler++;
                                                    }
                                                }
                                            }
                                            // nächstes Tier in Liste
                                            if (!bolGefunden2)
                                            { // Tier im Betrieb nicht gefunden
                                                try
                                                {
                                                    // Breed, birth date and sex come from the parsed
                                                    // record. RasseHolenOderAnlegen returns an ID for
                                                    // the joined Rasse text, while GEB_DAT and
                                                    // GESCHLECHT are converted by DatumInDateTime and
                                                    // GeschlechtTextInGeschlechtZahl before going into
                                                    // the SQL.
                                                    int intRasseID = HoleRasse.RasseHolenOderAnlegen(ConnectionTierarztDB, Tier.Rasse);
                                                    DateTime dtGeburtsdatum = HoleDatum.DatumInDateTime(Tier.GEB_DAT);
                                                    short intGeschlecht = HoleGeschlecht.GeschlechtTextInGeschlechtZahl(Tier.GESCHLECHT);
                                                    DateTime NullVor = DateTime.Now;
                                                    OleDbCommand insertCommand = new OleDbCommand();
                                                    // OleDb binds the ? markers by position, so the Name
                                                    // parameter must be added before Patientennummer to
                                                    // match their order in the VALUES list. The IDs,
                                                    // dates and Geschlecht are put into the text
                                                    // directly.
                                                    string strlneu = "INSERT INTO Patienten (PersonenID, Name, Patientennummer, Tierart, Rasse, Geburtsdatum, Geschlecht, LetzteAenderung) VALUES (" + intPersonenID + ", ?, ?, " + intTierartRindeID + ", " + intRasseID + ", " + HoleSQLDatum.SQLDatum(dtGeburtsdatum) + ", " + intGeschlecht + ", " + HoleSQLZeitpunkt.SQLDatumUhrzeit(NullVor) + ")";
                                                    insertCommand = new OleDbCommand(strlneu, ConnectionTierarztDB);
                                                    insertCommand.Parameters.AddWithValue("@Name", Tier.NAME ?? "");
                                                    insertCommand.Parameters.AddWithValue("@Patientennummer", Tier.LOM);
                                                    insertCommand.ExecuteNonQuery();
                                                    TiereNeuEingetragen++;
                                                    lblNeuesTier.Text = "Neue Tiere: " + TiereNeuEingetragen;
                                                    lblNeuesTier.Refresh();
                                                }
                                                catch (Exception ex)
                                                {
                                                    // A failed insert shows a message box and the loop
                                                    // goes on with the next animal, so one bad record
                                                    // does not stop the Betrieb.
                                                    MessageBox.Show(ex.Message, "Fehler beim Anlegen eines neuen Patienten:");
                                                }
                                                intNeuZaehler++;
                                            }
                                        }
                                    }
                                }
                                // Reached when no Namensliste row matched, in which case the
                                // parsed animals of that Betrieb are skipped.
                                if (!bolGefunden)
                                {
                                    MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Betrieb " + strBetrieb + " nicht gefunden!", stopseconds: 3);
                                }
                            }
                        }
                    }
                    ConnectionTierarztDB.Close();
                }

                ConnectionKontaktDB.Close();
            }
            return true;
        }

        /// <summary>
        /// Reads the Rinderdaten section of the INI file and fills EMail, Token and LetzteAbholung.
        /// GefundenUndVollstaendig is true only when the section text has at least 10 characters,
        /// the address passes MailAdresseOK and the token has at least 10 characters. For example,
        /// a valid address with an 8-character token returns false.
        /// </summary>
        public ZugangsdatenAmaRinderTyp ZugangsdatenAmaRinder(string INIDateiname)
        {
            ZugangsdatenAmaRinderTyp NeueDaten = new ZugangsdatenAmaRinderTyp();
            Dateien FI1 = new Dateien();
            string Text1 = FI1.TextDateiEinlesen(INIDateiname, false);
            FunktionenFuerIni FI = new FunktionenFuerIni();
            string strInhaltKapitel1 = FI.INIKapitelHolen(Text1, "Rinderdaten");
            if (strInhaltKapitel1.Length < 10)
            {
                NeueDaten.GefundenUndVollstaendig = false;
                return NeueDaten;
            }
            else
            {
                FunktionenFuerIni FI2 = new FunktionenFuerIni();
                NeueDaten.EMail = FI2.INIStringHolenAusKapitel(strInhaltKapitel1, "TieraerztekammerEMail");
                NeueDaten.Token = FI2.INIStringHolenAusKapitel(strInhaltKapitel1, "TieraerztekammerToken");
                NeueDaten.LetzteAbholung = FI2.INIStringHolenAusKapitel(strInhaltKapitel1, "TieraerztekammerGeholt");
                AdressenInternet AI = new AdressenInternet();
                if (!AI.MailAdresseOK(NeueDaten.EMail))
                {
                    NeueDaten.GefundenUndVollstaendig = false;
                    return NeueDaten;
                }
                else if (NeueDaten.Token.Length < 10)
                {
                    NeueDaten.GefundenUndVollstaendig = false;
                    return NeueDaten;
                }
                else
                {
                    NeueDaten.GefundenUndVollstaendig = true;
                    return NeueDaten;
                }
            }
        }

        //---  TiereFuerBesamung
        public async Task TiereFuerBesamungImportieren()
        {
            // Imports the semicolon file tiere.txt, where each line holds LFBIS, Lebensnummer,
            // Geburtsdatum, Name, Mutter, Vater, LetzteAbkalbung, RassenCode and Geschlecht in
            // that order. Existing patients are reactivated, missing ones inserted, and for each
            // Betrieb patients no longer listed get an Abgang. The list, the labels and the animal
            // counters are cleared first, so the display shows this run only.
            ImportTypAnzeige.Text = "Rinder für Besamung Import";
            ImportTypAnzeige.Refresh();
            lstListe.Items.Clear();
            lblAnzahlTiere.Text = "";
            lblBetriebe.Text = "";
            lblNeuesTier.Text = "";
            lblReaktiviertesTier.Text = "";
            lblTiereAufAbgang.Text = "";

            TiereNeuEingetragen = 0;
            ReaktivierteTiere = 0;
            TiereAufAbgangGestellt = 0;

            // The file is looked for in the application folder; without it the method returns
            // before opening any database.
            string Dateiname = MeinOrdner + "\\tiere.txt";
            DateiTyp TiereExistiert = HoleDatei.DateiExistiert( Dateiname );
            if (!TiereExistiert.Existiert)
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Die Datei " + Dateiname + " wurde nicht gefunden!", boldschrift: false);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            MeldeZeile.StatusAusgeben(lblStatus, Color.LightGoldenrodYellow, "Daten werden eingelesen ...", boldschrift: false);

            Dateien LeseAlleTextZeilen = new Dateien();
            // The lines are sorted after reading because the loop below closes a Betrieb whenever
            // the first column differs from the previous line, so the lines of one LFBIS must
            // follow each other.
            string[] AlleZeilen = LeseAlleTextZeilen.TextDateiZeilenEinlesen(Dateiname);
            // die Daten sortieren
            AlleZeilen = AlleZeilen.OrderBy(s => s).ToArray();

            MeldeZeile.StatusAusgeben(lblStatus, Color.YellowGreen, "Es wurden " + AlleZeilen.Length + " Zeilen gefunden.");
            lblAnzahlTiere.Text = "Tiere in der Datei: " + AlleZeilen.Length;
            lstListe.Items.Add("Es wurden " + AlleZeilen.Length + " Tiere gefunden.");

            // Eintrag in NamensListe in Kontakte.mdb suchen
            string strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
            using (var KontaktDB = new OleDbConnection(strConnectionString))
            {
                KontaktDB.Open();

                strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
                using (var TierarztDB = new OleDbConnection(strConnectionString))
                {
                    // PersonenID and AlleTiereImBetrieb carry over from line to line and describe
                    // the Betrieb currently being read. LFBISVorher starts empty, so the first
                    // valid line always opens a new Betrieb.
                    int PersonenID = 0;
                    int PersonenIDVorher = 0;
                    string LFBISVorher = "";
                    List<string> AlleTiereImBetrieb = new List<string>();

                    TierarztDB.Open();
                    MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Die Auswertung läuft.....", boldschrift: false);

                    foreach (string EineZeile in AlleZeilen)
                    {
                        string[] Spalten = EineZeile.Split(';');
                        // Lines with fewer than nine fields, such as a blank last line that splits
                        // into one field, are skipped before any column is read.
                        if (Spalten.Length < 9)
                        {
                            continue;
                        }
                        string LFBIS = Spalten[0];

                        //  prüfen, ob die Betriebsnummer sich gegenüber der letzten Zeile geändert hat  
                        if (LFBIS != LFBISVorher)
                        { // neuer Betrieb gefunden: vorher die nicht-mehr-vorhandenen Tiere auf Abgang stellen
                            // On a change of LFBIS the previous Betrieb is finished first: its
                            // patients missing from AlleTiereImBetrieb get an Abgang, and an error
                            // there is listed instead of stopping the run.
                            if (AlleTiereImBetrieb.Count > 0 && PersonenID > 0) 
                            {
                                try
                                {
                                    NichtMehrVorhandeneTiereAbgang(TierarztDB, PersonenID, AlleTiereImBetrieb);
                                }
                                catch (Exception ex)
                                {
                                    lstListe.Items.Add("Fehler beim Prüfen vorhandener Tiere: " + ex.Message);
                                }
                            }
                            // NichtMehrVorhandeneTiereAbgang clears the list itself, but that call
                            // is skipped for an empty list or PersonenID 0 and may throw, so the
                            // list is cleared here as well.
                            AlleTiereImBetrieb.Clear();
                            Betriebe++;
                            lblBetriebe.Text = "Betriebe: " + Betriebe.ToString();
                            lblBetriebe.Refresh();
                            // Betrieb in Kontaktdatei suchen und ID bilden
                            string qsPersonen = "SELECT ID, Namen, Adresse FROM Namensliste WHERE Betriebsnummer = ?";
                            // PersonenID takes the ID of the last matching Namensliste row. With
                            // no match the line is listed as not found and skipped with continue,
                            // and because LFBISVorher is not updated, the next line with the same
                            // LFBIS repeats this lookup.
                            using (OleDbCommand commandPersonen = new OleDbCommand(qsPersonen, KontaktDB))
                            {
                                commandPersonen.Parameters.AddWithValue("@Betriebsnummer", LFBIS);
                                using (OleDbDataReader readerPersonen = commandPersonen.ExecuteReader())
                                {
                                    bool BetriebGefunden = false;
                                    while (readerPersonen.Read())
                                    {
                                        PersonenID = Convert.ToInt32(readerPersonen["ID"]);
                                        BetriebGefunden = true;
                                        string BetriebName = LeseString.FeldLesenString(readerPersonen, 1);
                                        string BetriebAdresse = LeseString.FeldLesenString(readerPersonen, 2);
                                        lstListe.Items.Add("Betrieb gefunden: " + LFBIS + " - " + BetriebName + ", " + BetriebAdresse );
                                        lstListe.Refresh();
                                    }
                                    if (!BetriebGefunden)
                                    {
                                        lstListe.Items.Add("Betrieb nicht gefunden: " + LFBIS );
                                        continue;
                                    }
                                }
                            }
                            LFBISVorher = LFBIS;
                            PersonenIDVorher = PersonenID;
                        }
                        // jetzt kommt ein neues Tier:
                        string Lebensnummer = Spalten[1];
                        // The Lebensnummer is stored as it appears in the file, because
                        // NichtMehrVorhandeneTiereAbgang converts the database numbers with
                        // LebensnummerAlsIso before comparing them against this list.
                        AlleTiereImBetrieb.Add(Lebensnummer);

                        // die Lebensnumer in normaler Schreibweise (kein ISO) erstellen:
                        string LOM14 = WandleLOMinNormal.LebensnummerISOInNormal(Lebensnummer);
                        string LOM14Formatiert = HoleFormatierteNummer.KurzATNummerFormatieren(LOM14);
                        string Geburtsdatum = Spalten[2];
                        string Name = Spalten[3];
                        string Mutter = Spalten[4];
                        // die Lebensnumer in normaler Schreibweise (kein ISO) erstellen:
                        string LOM14Mutter = WandleLOMinNormal.LebensnummerISOInNormal(Mutter);
                        string Vater = Spalten[5];
                        // die Lebensnumer in normaler Schreibweise (kein ISO) erstellen:
                        string LOM14Vater = WandleLOMinNormal.LebensnummerISOInNormal(Vater);

                        string LetzteAbkalbung = Spalten[6];

                        string RassenCode = Spalten[7];

                        string Geschlecht = Spalten[8];
                        short intGeschlecht = 0;
                        // "M" gives 1 and "W" gives 2. Any other value stays 0.
                        if (Geschlecht == "M")
                        {
                            intGeschlecht = 1;
                        }
                        else if (Geschlecht == "W")
                        {
                            intGeschlecht = 2;
                        }

                        // in der Patientendatei suchen
                        string qs = "SELECT ID, Abgang, Name FROM Patienten WHERE Patientennummer = ? AND PersonenID = " + PersonenID.ToString();
                        // Patients are matched by the converted number LOM14 and the current
                        // PersonenID. The loop counts all matches and keeps the ID, Abgang and
                        // name of the last row read.
                        using (OleDbCommand command = new OleDbCommand(qs, TierarztDB))
                        {
                            command.Parameters.AddWithValue("@Patientennummer", LOM14 ?? "");
                            using (OleDbDataReader reader = command.ExecuteReader())
                            {
                                short Gefunden = 0;
                                DateTime Abgang = DateTime.MinValue;
                                int ID = 0;
                                string TierName = "";
                                while (reader.Read())
                                {
                                    Gefunden++;
                                    Abgang = LeseDatum.FeldLesenDateTime(reader, 1);
                                    ID = LeseInt32.FeldLesenInt32(reader, 0);
                                    TierName = LeseString.FeldLesenString(reader, 2);
                                }
                                // Exactly one match: a row whose Abgang is later than Nulldatum is
                                // reactivated by setting Abgang to 0, and a row already at or
                                // before Nulldatum stays as it is.
                                if (Gefunden == 1)
                                {
                                    if (Abgang > Nulldatum)
                                    {
                                        // auf Abgang = 0 setzen
                                        string UpdateSQL = "UPDATE Patienten SET Abgang = 0 WHERE ID = " + ID.ToString();
                                        OleDbCommand UpdateCommand = new OleDbCommand(UpdateSQL, TierarztDB);
                                        try
                                        {
                                            UpdateCommand.ExecuteNonQuery();
                                            lstListe.Items.Add("Tier reaktiviert: " + LOM14Formatiert + " " + Name + " " + Geburtsdatum );
                                            ReaktivierteTiere++;
                                            lblReaktiviertesTier.Text = "Reaktiviert: " + ReaktivierteTiere.ToString();
                                            lblReaktiviertesTier.Refresh();
                                        }
                                        catch (Exception ex)
                                        {
                                            lstListe.Items.Add("Fehler beim Reaktivieren von Tier: " + LOM14Formatiert + "   " + ex.Message);
                                        }
                                    } else
                                    {
                                        // schon vorhanden
                                    }
                                }
                                // Several matches: a second query counts the rows with Abgang at
                                // or before Nulldatum as active. One active row is reported as
                                // fine and several as needing merging, while none leads to
                                // reactivating the row with the highest ID.
                                if (Gefunden > 1)
                                {
                                    lstListe.Items.Add("!!! Tier mehrfach vorhanden: " + LOM14Formatiert + " " + Name );
                                    // überprüfen, ob es nur ein aktiver Eintrag ist
                                    short AktivZaehler = 0;
                                    string qsAktiv = "SELECT ID, Abgang FROM Patienten WHERE Patientennummer = ? AND PersonenID = " + PersonenID.ToString();
                                    using (OleDbCommand commandAktiv = new OleDbCommand(qsAktiv, TierarztDB))
                                    {
                                        commandAktiv.Parameters.AddWithValue("@Patientennummer", LOM14 ?? "");
                                        using (OleDbDataReader readerAktiv = commandAktiv.ExecuteReader())
                                        {
                                            while (readerAktiv.Read())
                                            {
                                                DateTime AbgangAktiv = LeseDatum.FeldLesenDateTime(readerAktiv, 1);
                                                if (AbgangAktiv > Nulldatum)
                                                {

                                                }
                                                else
                                                {
                                                    AktivZaehler++;
                                                }
                                            }
                                        }
                                    }
                                    if (AktivZaehler == 1)
                                    {
                                        lstListe.Items.Add("   Es ist genau ein Datensatz aktiv. OK");
                                    }
                                    else if (AktivZaehler > 1)
                                    {
                                        lstListe.Items.Add("   Es sind mehrere Datensätze aktiv! --> sollten zusammengelegt werden.");
                                    } else
                                    {
                                        lstListe.Items.Add("   Es sind keine Tiere aktiv!");
                                        // --- > den jüngsten auf aktiv setzen
                                        string qsAktivOrdnen = "SELECT ID, Abgang FROM Patienten WHERE Patientennummer = ? AND PersonenID = " + PersonenID.ToString() + " ORDER BY ID DESC";
                                        // ORDER BY ID DESC puts the highest ID first, and both the
                                        // success branch and the error branch break after it, so
                                        // at most one row is changed. This path sets Abgang to
                                        // Nulldatum through SQLDatum rather than to 0.
                                        using (OleDbCommand commandAktivOrdnen = new OleDbCommand(qsAktivOrdnen, TierarztDB))
                                        {
                                            commandAktivOrdnen.Parameters.AddWithValue("@Patientennummer", LOM14 ?? "");
                                            using (OleDbDataReader readerAktivOrdnen = commandAktivOrdnen.ExecuteReader())
                                            {
                                                while (readerAktivOrdnen.Read())
                                                {
                                                    int JuengsteID = LeseInt32.FeldLesenInt32(readerAktivOrdnen, 0);
                                                    // der oberste wird gewählt:
                                                    // auf Abgang = 0 setzen
                                                    string UpdateSQL = "UPDATE Patienten SET Abgang = " + HoleSQLDatum.SQLDatum(Nulldatum) + " WHERE ID = " + JuengsteID.ToString();
                                                    OleDbCommand UpdateCommand = new OleDbCommand(UpdateSQL, TierarztDB);
                                                    try
                                                    {
                                                        UpdateCommand.ExecuteNonQuery();
                                                        lstListe.Items.Add("Tier reaktiviert (der jüngste Datensatz): " + LOM14Formatiert + " " + Name + " " + Geburtsdatum );
                                                        break;
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        lstListe.Items.Add("Fehler beim Reaktivieren von Tier: " + LOM14Formatiert + "   " + ex.Message);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // ergänzen ungefunden
                                else if (Gefunden == 0)
                                {
                                    // No match: a new patient is inserted with gTierartRindID and
                                    // the birth date converted by DatumInDateTime. Patientennummer
                                    // and Name are added in the order of their ? markers, because
                                    // OleDb binds by position.
                                    lstListe.Items.Add("Tier noch nicht vorhanden: " + LOM14Formatiert + " " + Name );
                                    string InsertSQL = "INSERT INTO Patienten ( Patientennummer, Tierart, Name, Geburtsdatum, Geschlecht, PersonenID) VALUES (?, " + gTierartRindID + ", ?, " + HoleSQLDatum.SQLDatum( HoleDatum.DatumInDateTime(Geburtsdatum) ) + ", " + intGeschlecht + ", " + PersonenID.ToString() + ")";
                                    OleDbCommand InsertCommand = new OleDbCommand(InsertSQL, TierarztDB);
                                    InsertCommand.Parameters.AddWithValue("@Patientennummer", LOM14 ?? "");
                                    InsertCommand.Parameters.AddWithValue("@Name", Name);
                                    try
                                    {
                                        InsertCommand.ExecuteNonQuery();
                                        lstListe.Items.Add("Neues Tier angelegt: " + LOM14Formatiert + " " + Name + " " + Geburtsdatum );
                                        TiereNeuEingetragen++;
                                        lblNeuesTier.Text = "Neue Tiere: " + TiereNeuEingetragen.ToString();
                                        lblNeuesTier.Refresh();

                                    } catch (Exception ex)
                                    {
                                        lstListe.Items.Add("Fehler beim Anlegen von Tier: " + LOM14Formatiert + "   " + ex.Message);
                                    }
                                }
                            }
                        }
                    }

                    //---  Tiere abgehen lassen, die älter als 5 Wochen alt sind und nicht in LFBIS mehr gemeldet sind 
                    //     die letzten Tiere fehlen noch
                    NichtMehrVorhandeneTiereAbgang(TierarztDB, PersonenID, AlleTiereImBetrieb);

                    TierarztDB.Close();
                }
                KontaktDB.Close();
                MeldeZeile.StatusAusgeben(lblStatus, Color.Green, "Die Funktion ist abgeschlossen.", boldschrift: false);
            }
            // The cursor is reset here only on the normal path. When an exception leaves the
            // method, the catch in cmdAuswertenStarten_Click resets it.
            this.Cursor = Cursors.Default;
        }
        // ----- AMARinderImportieren -------------
        public async Task AMARinderImportieren()
        {
            ImportTypAnzeige.Text = "AMA Rinderdaten Import";

            MeldeZeile.StatusAusgeben(lblStatus, Color.LightGoldenrodYellow, "Daten werden gesucht ...", stopseconds: 1);
            // prüfen, ob schon eine Datei vorhanden ist
            string GespeicherterDateiname = "AMA-Export.json";
            // A saved AMA-Export.json, looked up by a relative name and so in the current
            // directory, takes precedence over a download. Its text goes straight to
            // AmaRinderEinlesen, and the method returns without checking access data.
            DateiTyp ExistierendeDatei = HoleDatei.DateiExistiert(GespeicherterDateiname);
            if (ExistierendeDatei.Existiert)
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.YellowGreen, "Schon existierende Datei gefunden!");
                MeldeZeile.StatusAusgeben(lblStatus, Color.YellowGreen, ExistierendeDatei.Erzeugt.ToString("dd.MM.yyyy HH:mm:ss"));
                string DateiInhalt = LeseTextdatei.TextDateiEinlesen(GespeicherterDateiname, true);
                if (AmaRinderEinlesen(DateiInhalt))
                {
                    MeldeZeile.StatusAusgeben(lblStatus, Color.YellowGreen, "Daten erfolgreich ausgewertet.", stopseconds: 1);
                }
                return;
            }

            // The access data are checked only when there is no saved file. ZugangsdatenAmaRinder
            // is then read a second time to build the query string from Token and EMail.
            if (!AMAZugangVorhanden())
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Keine Daten erhalten!", boldschrift: false);
                return;
            }

            // die Adresse mit dem Auftrag erstellen
            ZugangsdatenAmaRinderTyp Zugangsdaten = ZugangsdatenAmaRinder(Global.KontaktINIDateiname);
            string strRestparameter = "&amatoken=" + Zugangsdaten.Token + "&email=" + Zugangsdaten.EMail;
            // Der Server kann in Kontakt.ini [Rinderdaten] AMAServer= anders gesetzt werden.
            FunktionenFuerIni INI = new FunktionenFuerIni();
            // The server base comes from the AMAServer key of the Rinderdaten section, with a
            // built-in address passed as the last argument. The fixed type parameter and the query
            // string are appended to it.
            string AMAServer = INI.INIStringHolen(Global.KontaktINIDateiname, "Rinderdaten", "AMAServer", "https://www.tieraerztekammer.at");
            string Adresse = AMAServer + "/?type=1561104604" + strRestparameter;

            // Adresse Aufrufen
            await AMADatenHolen(Adresse);

        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing removes tiere.txt from the application folder, so the next TiereFuerBesamung
            // start reports the file as missing until a new one is written. A failing Delete is
            // ignored, so the form still closes and saves its position.
            string Dateiname = MeinOrdner + "\\tiere.txt";
            DateiTyp TiereExistiert = HoleDatei.DateiExistiert(Dateiname);
            if (TiereExistiert.Existiert)
            {
                try
                {
                    File.Delete(Dateiname);
                }
                catch { };
            }

            Fenster f = new Fenster();
            f.FensterpositionSpeichern( this );

        }
        /// <summary>
        /// Sets today's date as Abgang for each patient of PersonenID whose number has 14
        /// characters after trimming and whose Abgang is at or before Nulldatum, when its number
        /// converted by LebensnummerAlsIso is not in AlleTiereImBetrieb. Nothing is checked for
        /// PersonenID 0 or an empty list. For a positive PersonenID the list is cleared at the end,
        /// so the caller starts the next Betrieb empty.
        /// </summary>
        private void NichtMehrVorhandeneTiereAbgang(OleDbConnection TierarztDB, int PersonenID, List<String> AlleTiereImBetrieb)
        {
            //---  Tiere abgehen lassen, die älter als 5 Wochen alt sind und nicht in LFBIS gemeldet sind 
            if (PersonenID > 0)
            {
                if (AlleTiereImBetrieb.Count > 0)
                {
                    string qs1 = "SELECT Patientennummer, ID, Abgang, Name FROM Patienten WHERE PersonenID = " + PersonenID.ToString();
                    using (OleDbCommand commandDaten1 = new OleDbCommand(qs1, TierarztDB))
                    {
                        using (OleDbDataReader readerDaten1 = commandDaten1.ExecuteReader())
                        {
                            while (readerDaten1.Read())
                            {
                                string strPatientennummer = LeseString.FeldLesenString(readerDaten1, 0);
                                if (strPatientennummer.Trim().Length == 14)
                                {
                                    int intID = LeseInt32.FeldLesenInt32(readerDaten1, 1);
                                    DateTime dtAbgang = LeseDatum.FeldLesenDateTime(readerDaten1, 2);
                                    string strTierName = LeseString.FeldLesenString(readerDaten1, 3);
                                    
                                    //  nur prüfen, wenn abgangsdatum leer
                                    if (dtAbgang <= Nulldatum)
                                    {
                                        // The database holds the converted form, while the list
                                        // holds numbers exactly as read from tiere.txt, so the
                                        // stored number is converted before Contains, which needs
                                        // an exact string match.
                                        string strLebensnummerErgaenzt = WandleLOMinISO.LebensnummerAlsIso(Global.ProgrammKuerzel, strPatientennummer);
                                        // prüfe, ob dieser Eintrag im Betrieb noch vorhanden ist
                                        bool bolSchonGefunden = AlleTiereImBetrieb.Contains(strLebensnummerErgaenzt);
                                        if (!bolSchonGefunden)
                                        { // --- Tier zum Abtragen vorbereiten
                                            DateTime Heute = DateTime.Now;
                                            // Each departure is written on its own; a failing
                                            // update is listed, and the scan goes on with the next
                                            // row.
                                            string strUPDATE_SQL = "UPDATE Patienten SET Abgang = " + HoleSQLDatum.SQLDatum(Heute) + " WHERE ID = " + intID.ToString();
                                            OleDbCommand commandAbgang = new OleDbCommand(strUPDATE_SQL, TierarztDB);
                                            try
                                            {
                                                commandAbgang.ExecuteNonQuery();
                                                string strLOMatF = HoleFormatierteNummer.KurzATNummerFormatieren(strPatientennummer);
                                                lstListe.Items.Add("Abgang eingetragen: " + strLOMatF + " " + strTierName);
                                                TiereAufAbgangGestellt++;
                                                lblTiereAufAbgang.Text = "Auf Abgang gestellt: " + TiereAufAbgangGestellt.ToString();
                                                lblTiereAufAbgang.Refresh();
                                            }
                                            catch (Exception ex)
                                            {
                                                lstListe.Items.Add("Fehler beim Eintragen des Abgangs von Tier: " + strPatientennummer + "   " + ex.Message);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                AlleTiereImBetrieb.Clear();
            }
        }

        private async void cmdAuswertenStarten_Click(object sender, EventArgs e)
        {
            // The button stays disabled while a job runs. gTierartRindID is fetched first because
            // TiereFuerBesamungImportieren inserts with it and does not look it up itself.
            cmdAuswertenStarten.Enabled = false;
            // die ID von Rind holen
            string strConnectionStringTierarztDB = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
            using (var TierarztDB = new OleDbConnection(strConnectionStringTierarztDB))
            {
                TierarztDB.Open();
                gTierartRindID = HoleTierartID.TierartHolenOderAnlegen(TierarztDB, "Rind");
                TierarztDB.Close();
            }

            // GetCommandLineArgs puts the program path at index 0, so a length of 2 means exactly
            // one job argument, for example the path followed by TiereFuerBesamung.
            string[] arrEingabe = Environment.GetCommandLineArgs();
            Int32 Argumentzahl = arrEingabe.Length;
            if (Argumentzahl != 2)
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Es wurde kein Auftrag übergeben!", boldschrift: false);
            }
            else
            {
                string Auftrag = arrEingabe[1];
                lstListe.Items.Add("Auftrag gefunden: " + Auftrag);
                try
                {
                    // Exceptions from either job, including HTTP and database errors, reach the
                    // catch below, which resets the cursor and shows the message. The button is
                    // then enabled again for another try.
                    switch (Auftrag)
                    {
                        case "AMARinder":
                            await AMARinderImportieren();
                            break;
                        case "TiereFuerBesamung":
                            await TiereFuerBesamungImportieren();
                            break;
                        default:
                            MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Es wurde kein bekannter Auftrag übergeben!", boldschrift: false);
                            return;
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(ex.Message, "Fehler beim Import:");
                }
                cmdAuswertenStarten.Enabled = true;
            }
        }

        /// <summary>
        /// With a running message loop Application.Exit closes the forms; otherwise the process
        /// exits with code 1.
        /// </summary>
        public void AnwendungBeenden()
        {
            string appFile = System.Windows.Forms.Application.ExecutablePath;
            if (System.Windows.Forms.Application.MessageLoop)
            {
                // WinForms app
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                // Console app
                System.Environment.Exit(1);
            }
        }

        /// <summary>
        /// Checks the INI file, the contact database and the patient database in that order, and
        /// returns false at the first one that is missing.
        /// </summary>
        private bool AlleDateienVorhanden()
        {
            DateiTyp dt;

            dt = HoleDatei.DateiExistiert(Global.KontaktINIDateiname);
            if (!dt.Existiert)
            {
                return false;
            };

            dt = HoleDatei.DateiExistiert(Global.KontaktDBName);
            if (!dt.Existiert)
            {
                return false;
            };

            dt = HoleDatei.DateiExistiert(Global.TierarztDBName);
            if (!dt.Existiert)
            {
                return false;
            };

            return true;
        }

        /// <summary>
        /// Preview for the timer tick that reads the same single argument as
        /// cmdAuswertenStarten_Click. AMARinder needs nothing beforehand, and TiereFuerBesamung
        /// reads tiere.txt only to show its line count. Any other argument, or none, produces a
        /// dark red status.
        /// </summary>
        private void VorabAnzeigen()
        {
            string[] arrEingabe = Environment.GetCommandLineArgs();
            Int32 Argumentzahl = arrEingabe.Length;
            if (Argumentzahl != 2)
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Es wurde kein Auftrag übergeben!", boldschrift: false);
            }
            else
            {
                string Auftrag = arrEingabe[1];
                lstListe.Items.Add("Auftrag gefunden: " + Auftrag);
                switch (Auftrag)
                {
                    case "AMARinder":
                        break;
                    case "TiereFuerBesamung":
                        string strDateiname = MeinOrdner + "\\tiere.txt";
                        DateiTyp TiereExistiert = HoleDatei.DateiExistiert(strDateiname);
                        if (!TiereExistiert.Existiert)
                        {
                            MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Die Datei " + strDateiname + " wurde nicht gefunden!", boldschrift: false);
                            return;
                        }

                        this.Cursor = Cursors.WaitCursor;
                        MeldeZeile.StatusAusgeben(lblStatus, Color.LightGoldenrodYellow, "Daten werden eingelesen ...", boldschrift: false);
                        Dateien LeseAlleTextZeilen = new Dateien();
                        string[] AlleZeilen = LeseAlleTextZeilen.TextDateiZeilenEinlesen(strDateiname);
                        // This count also includes lines that the import later skips for having
                        // fewer than nine fields.
                        MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Bitte den Import starten, wenn gerade Zeit ist.", boldschrift: false);
                        lblAnzahlTiere.Text = "Tiere in der Datei: " + AlleZeilen.Length;
                        this.Cursor = Cursors.Default;
                        break;
                    default:
                        MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, "Es wurde kein bekannter Auftrag übergeben!", boldschrift: false);
                        break;
                }
            }
        }
    }
}
