/*
 * Shows one animal owner and one patient, read from local Access database files, and hands the
 * chosen document off to a separate program or to a printed form. The constructor takes up to
 * three IDs from the command line, vet, owner and patient. If only a patient ID is given, it looks
 * up the owner in the patient record. It then fills the document list and starts a one-shot timer,
 * whose tick fills the labels once the window is running. Picking a document shows the print
 * button. The button or F3 then either starts a matching executable with the IDs and closes this
 * program, or draws a form page through printDocument1. The three ID fields are the state shared
 * across these steps.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using AldaDor;
using LanteVex;
using DalvoVan;
using ElteVio;

namespace DokPatient
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Program-wide constants. The database names are bare file names with no folder, so they
        /// go straight into the OLE DB connection strings below.
        /// </summary>
        public static class Global
        {
            /// <summary>
            /// Passed as the source tag in every ProtokollEintragSchreiben call in this form, so
            /// all log entries of this tool carry the same marker.
            /// </summary>
            public static string ProgrammKuerzel = "D";
            /// <summary>
            /// Used both for the window caption and as the printed heading of the form page.
            /// </summary>
            public static string ProgrammBezeichnung = "Patientenbezogene Dokumente";

            /// <summary>
            /// Database holding the Namensliste table that KundendatenZeigen reads owners from.
            /// </summary>
            public static string KontaktDBName = "Kontakt.mdb";
            /// <summary>
            /// Database holding the Patienten table, used by the owner lookup in the constructor
            /// and by PatientendatenZeigen.
            /// </summary>
            public static string TierarztDBName = "Tierarzt.mdb";
            public static string UmsatzDBName = "Umsatz.mdb";
            public static string K_Homepage = "https://www.vendor.example/F1/DokPatient.htm";
        }
        
        /// <summary>
        /// Two separate Dateien helpers: this one only checks whether a launcher target exists, and
        /// the next one only starts it.
        /// </summary>
        private Dateien ExistiertDieDatei = new Dateien();
        private Dateien FuehreDateiAus = new Dateien();
        /// <summary>
        /// Each Drucken instance is used for one kind of drawing in printDocument1_PrintPage: grey
        /// bands, the base form, vertical lines, text and horizontal lines.
        /// </summary>
        private Drucken DruckeGrauesFeld = new Drucken();
        private Drucken DruckeGrundFormular = new Drucken();
        private Drucken DruckeSenkrechteLinie = new Drucken();
        private Drucken DruckeText = new Drucken();
        private Drucken DruckeWaagrechteLinie = new Drucken();
        /// <summary>
        /// Log writer; every entry is tagged with Global.ProgrammKuerzel.
        /// </summary>
        private Protokolle Prot = new Protokolle();
        /// <summary>
        /// Converts command-line and label text to IDs; downstream a result of 0 is treated as "no
        /// ID".
        /// </summary>
        private ZahlenUmwandeln WandleTextInZahl = new ZahlenUmwandeln();

        /// <summary>
        /// Set by AnwendungBeenden so that the exit sequence and its log entry run at most once,
        /// even if several paths ask to quit.
        /// </summary>
        bool BeendenAusgefuehrt = false;
        /// <summary>
        /// Cleared when the deferred data load in timer1_Tick runs.
        /// </summary>
        bool StartVorgang = true;
        /// <summary>
        /// Owner ID: 0 makes KundendatenZeigen skip the owner, and -1 makes the constructor look
        /// the owner up from the patient record.
        /// </summary>
        int lngPersonenID = 0;
        /// <summary>
        /// Patient ID: 0 makes PatientendatenZeigen skip the patient display.
        /// </summary>
        int lngPatientenID = 0;
        /// <summary>
        /// Set only when four arguments arrive; otherwise it stays 0, and that 0 is handed on to
        /// Rezept.exe as the first argument.
        /// </summary>
        int lngTierarztID = 0;

        /// <summary>
        /// Reads the IDs from the command line and resolves a missing owner. It then prepares the
        /// document list and arms the timer that shows the data. No database display happens here
        /// directly.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            Fenster MeinFenster = new Fenster();
            MeinFenster.FensterPositionieren( this, 676, -1);
            
            Fenster KopfZeile = new Fenster();
            // The caption returned here is also reused as the text of the start log entry just
            // below.
            Text = KopfZeile.KopfzeileErstellen(Global.ProgrammBezeichnung);

            Prot.ProtokollEintragSchreiben( Global.ProgrammKuerzel, Text + " gestartet.");

            // GetCommandLineArgs puts the executable path at index 0, so each count below is one
            // more than the number of IDs actually passed.
            string[] args = Environment.GetCommandLineArgs();
            int AnzahlParams = args.Length;

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,"Anzahl übergebenen Parameter: " + AnzahlParams.ToString());

            // Überprüfen, ob genug Argumente übergeben wurden
            if (AnzahlParams == 4)
            {
                // args[0] ist der Pfad zum Programm, tatsächliche Argumente beginnen bei args[1]
                { 
                    // Four elements mean the order vet, owner, patient; all three fields are set.
                    string TierarztID = args[1];
                    string PersonenID = args[2];
                    string PatientenID = args[3];

                    lngTierarztID = WandleTextInZahl.TextInLong( TierarztID );
                    lngPersonenID = WandleTextInZahl.TextInLong( PersonenID );
                    lngPatientenID = WandleTextInZahl.TextInLong( PatientenID );

                } 
            }

            // Three elements mean owner and patient; lngTierarztID keeps its initial 0.
            if( AnzahlParams == 3)
            {
                string PersonenID = args[1];
                string PatientenID = args[2];

                lngPersonenID = WandleTextInZahl.TextInLong(PersonenID);
                lngPatientenID = WandleTextInZahl.TextInLong(PatientenID);
            }

            // Two elements mean only a patient ID. Any other count leaves all IDs at 0, so
            // timer1_Tick shows nothing and the document launchers reject the empty patient label.
            if (AnzahlParams == 2)
            {
                string PatientenID = args[1];

                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Übergebener Parameter PatientenID: " + PatientenID);

                lngPatientenID = WandleTextInZahl.TextInLong(PatientenID);
                // The -1 marker is consumed by the lookup block directly below.
                lngPersonenID = -1; // damit eigene Suche ausgeführt wird.
            }

            // Resolves the owner from the PersonenID column of the patient's row. Example: started
            // with "345" and the row with ID 345 has PersonenID 12, so lngPersonenID becomes 12.
            // If no row exists, the message appears and lngPersonenID stays -1. KundendatenZeigen
            // then queries ID -1 and reports that no owner was found.
            if( lngPersonenID == -1 )
            {
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;

                using (OleDbConnection conn = new OleDbConnection(connectionString))
                {
                    // Nothing here catches a failing Open or query, so such an exception leaves
                    // the constructor.
                    conn.Open();

                    // SQL-Abfrage mit Parameter
                    string query = "SELECT PersonenID FROM Patienten WHERE ID = @PatientenID";

                    using (OleDbCommand cmd = new OleDbCommand(query, conn))
                    {
                        // Parameter hinzufügen
                        cmd.Parameters.AddWithValue("@PatientenID",lngPatientenID);

                        // Abfrage ausführen
                        using (OleDbDataReader reader = cmd.ExecuteReader())
                        {
                            // Only the first matching row is read; IDs are expected to be unique.
                            if (reader.Read())
                            {
                                // Daten aus der Datenbank abrufen (Spaltennamen der Tabelle `Patienten` entsprechend anpassen
                                // An empty owner column gives 0: no owner, only the patient is shown.
                                lngPersonenID = reader["PersonenID"] == DBNull.Value ? 0 : Convert.ToInt32(reader["PersonenID"]);

                                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Ermittelte PersonenID: " + lngPersonenID.ToString());
                            }
                            else
                            {
                                // The constructor carries on after this message, so the form still
                                // opens with empty labels.
                                MessageBox.Show("Keine Daten zur PatientenID " + lngPatientenID.ToString() + " gefunden.", "Fehler");
                            }
                        }
                    }
                    
                    conn.Close();
                }
            }

            // The list is filled before the timer starts, so the drop-down is usable as soon as
            // the form appears.
            DokumentAuswahlLaden();

            // WinForms timer ticks are delivered only by the running message loop. The database
            // display therefore happens after the window is shown, about half a second after the
            // loop starts.
            timer1.Interval = 500;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Fills the drop-down. Each entry's text must match a case label in DruckenStarten
        /// exactly, because the switch there compares the selected text. With no entry selected,
        /// the print button keeps its hidden, disabled designer state.
        /// </summary>
        public void DokumentAuswahlLaden()
        {
            cmbDokumente.Items.Clear();

            cmbDokumente.Items.Add("Euthanasiebestätigung");
            cmbDokumente.Items.Add("Rezept");
            cmbDokumente.Items.Add("Trächtigkeitbescheinigung");

            cmbDokumente.SelectedIndex = -1;
        }

        /// <summary>
        /// Runs once. The timer is disabled first, so a second tick cannot arrive while a message
        /// box from the queries below is pumping messages.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            
            StartVorgang = false;

            // Owner first, then patient; each method returns early on 0, so either part can be
            // missing independently.
            KundendatenZeigen(lngPersonenID);
            PatientendatenZeigen(lngPatientenID);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Fensterposition speichern
            Fenster Pos = new Fenster();
            // Saves the window position when the form closes. Application.Exit in AnwendungBeenden
            // also raises this event, but the Environment.Exit path does not.
            Pos.FensterpositionSpeichern( this, " " );
        }

        /// <summary>
        /// Fills the three owner labels from the Namensliste row with the given ID. A missing row
        /// only shows a message and leaves the labels empty. Unlike PatientendatenZeigen, there is
        /// no try/catch here, so query errors propagate to timer1_Tick.
        /// </summary>
        public void KundendatenZeigen( int PersonenID )
        {
            if (PersonenID == 0)
            {
                return;
            }

            // Verbindungszeichenfolge
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;

            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                conn.Open();

                // SQL-Abfrage mit Parameter
                string query = "SELECT * FROM Namensliste WHERE ID = @PersonenID";

                // OleDb binds parameters by position, not by name, so the name given to
                // AddWithValue below does not have to match the placeholder in the query.
                using (OleDbCommand cmd = new OleDbCommand(query, conn))
                {
                    // Parameter hinzufügen
                    cmd.Parameters.AddWithValue("@ID", PersonenID);

                    // Abfrage ausführen
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // Only the first row is used.
                        if (reader.Read())
                        {
                            // Daten aus der Datenbank abrufen (Spaltennamen der Tabelle `Namensliste` entsprechend anpassen)
                            string names = reader["Namen"].ToString();
                            // DBNull.ToString() yields an empty string, so an empty Namen or
                            // Adresse column shows as a blank label rather than throwing.
                            string adresse = reader["Adresse"].ToString();

                            // This label is filled only when a row was found; the Handlungsplan
                            // branch of DruckenStarten parses it back.
                            lblPersonenID.Text = PersonenID.ToString();

                            lblNamen.Text = names;
                            lblAdresse.Text = adresse;
                        }
                        else
                        {
                            MessageBox.Show("Keine Daten zur PersonenID " + PersonenID.ToString() + " gefunden.", "Fehler");
                        }
                    }
                }

                conn.Close();
            }
        }

        /// <summary>
        /// Fills the patient labels from the Patienten row with the given ID. The reader part is
        /// wrapped in try/catch, so query errors become a message box. A failure in conn.Open()
        /// happens outside that try and still propagates.
        /// </summary>
        public void PatientendatenZeigen( int PatientenID )
        {
            if (PatientenID == 0)
            {
                return;
            }

            // Verbindungszeichenfolge
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +  Global.TierarztDBName;

            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                conn.Open();

                // SQL-Abfrage mit Parameter
                string query = "SELECT * FROM Patienten WHERE ID = @PatientenID";

                // As in KundendatenZeigen, the parameter is bound by position, not by its name.
                using (OleDbCommand cmd = new OleDbCommand(query, conn))
                {
                    // Parameter hinzufügen
                    cmd.Parameters.AddWithValue("@ID", PatientenID);

                    try
                    {
                        // Abfrage ausführen
                        using (OleDbDataReader reader = cmd.ExecuteReader())
                        {
                            // Only the first matching row is read.
                            if (reader.Read())
                            {
                                // Daten aus der Datenbank abrufen (Spaltennamen der Tabelle `Patienten` entsprechend anpassen)
                                string name = reader["Name"].ToString();
                                string patnr = reader["Patientennummer"].ToString();

                                // DruckenStarten parses this label rather than lngPatientenID. The
                                // ID handed to the document programs is therefore the one whose
                                // record was actually displayed.
                                lblPatientID.Text = PatientenID.ToString();

                                // The separator space is trimmed away when one part is empty.
                                // Example: Name "Bello" with an empty Patientennummer gives "Bello
                                // " and then "Bello", and two empty columns give "".
                                string patient = name + " " + patnr;
                                patient = patient.Trim();
                                lblPatient.Text = patient;
                            }
                            else
                            {
                                // The labels keep their previous, empty content, so the document
                                // branches later find no patient ID.
                                MessageBox.Show("Keine Daten gefunden.", "Fehler");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are shown instead of thrown, so the form stays open with whatever
                        // was filled before.
                        MessageBox.Show("Fehler beim Laden der Patientendaten: " + ex.Message, "Fehler");
                    }
                }

                conn.Close();
            }
        }

        /// <summary>
        /// The button and the F3 key in Form1_KeyUp share the same entry point.
        /// </summary>
        private void cmdDrucken_Click(object sender, EventArgs e)
        {
            DruckenStarten();
        }

        /// <summary>
        /// Dispatches on the selected drop-down text. Each launcher branch parses the patient ID
        /// from lblPatientID and stops if it is 0. It then checks that the target executable
        /// exists, starts it with the IDs, and closes this application. Text that matches no case
        /// does nothing.
        /// </summary>
        private void DruckenStarten()
        {
            // With a DropDownList combo, Text is the selected item's text; with nothing selected
            // it is empty and no case matches.
            String StrDokumentName = cmbDokumente.Text;

            switch (StrDokumentName)
            {
                case "Euthanasiebestätigung":
                    string StrPgmName = "EuthanasieBestaetigung.exe";
                    // Taken from the label, which was set only if the patient record was found.
                    int PatientenID = WandleTextInZahl.TextInLong( lblPatientID.Text );

                    if (PatientenID == 0)
                    {
                        MessageBox.Show("PatientenID ist ungültig.", "Fehler");
                        return;
                    }
      
                     // The existence check comes before launching, so a missing executable
                     // produces a message instead of a failed start, and this program stays open.
                     DateiTyp DT = ExistiertDieDatei.DateiExistiert(StrPgmName);

                    if( DT.Existiert != true )
                    {
                        MessageBox.Show("Die Datei " + StrPgmName + " wurde nicht gefunden. Bitte stellen Sie sicher, dass sie im gleichen Verzeichnis wie diese Anwendung liegt.", "Fehler" );
                        return;
                    }

                    // This target receives only the patient ID as its argument.
                    FuehreDateiAus.DateiAusfuehren(StrPgmName, PatientenID.ToString(),"" );
                    // Closing right after the launch hands the user over to the started program.
                    AnwendungBeenden();

                    break;

                case "Handlungsplan":
                    HandlungsplanDrucken(Convert.ToInt32(lblPersonenID.Text));
                    break;

                case "Notschlachtprotokoll":
                    NotschlachtprotokollDrucken();
                    break;

                case "Rezept":
                    string StrPgmRezept = "Rezept.exe";
                    int PatientenIDRezept = WandleTextInZahl.TextInLong(lblPatientID.Text);
                    string ParameterPatientenIDRezept = "";

                    if (PatientenIDRezept == 0)
                    {
                        MessageBox.Show("PatientenID ist ungültig.", "Fehler");
                        return;
                    }

                    DateiTyp DTRezept = ExistiertDieDatei.DateiExistiert(StrPgmRezept);

                    if (DTRezept.Existiert != true)
                    {
                        MessageBox.Show("Die Datei " + StrPgmRezept + " wurde nicht gefunden. Bitte stellen Sie sicher, dass sie im gleichen Verzeichnis wie diese Anwendung liegt.", "Fehler");
                        return;
                    }

                    // Rezept.exe receives three space-separated IDs in the order vet, owner,
                    // patient. Example: started with "12 345", this gives "0 12 345", because
                    // lngTierarztID is set only when there are four arguments.
                    ParameterPatientenIDRezept = lngTierarztID.ToString() + " " + lngPersonenID.ToString() + " " + PatientenIDRezept.ToString();
                 
                    FuehreDateiAus.DateiAusfuehren( StrPgmRezept, ParameterPatientenIDRezept, "");
                    AnwendungBeenden();

                    break;

                case "Trächtigkeitbescheinigung":
                    string StrPgmNameTraechtigkeit = "Traechtigkeitsbescheinigung.exe";
                    // Same pattern as the first branch: label parse, 0 check, existence check,
                    // launch with the patient ID only, then exit.
                    int PatientenIDTraechtigkeit = WandleTextInZahl.TextInLong( lblPatientID.Text );

                    if (PatientenIDTraechtigkeit == 0)
                    {
                        MessageBox.Show("PatientenID ist ungültig.", "Fehler");
                        return;
                    }

                    DateiTyp DTTraechtigkeit = ExistiertDieDatei.DateiExistiert(StrPgmNameTraechtigkeit);

                    if (DTTraechtigkeit.Existiert != true)
                    {
                        MessageBox.Show("Die Datei " + StrPgmNameTraechtigkeit + " wurde nicht gefunden. Bitte stellen Sie sicher, dass sie im gleichen Verzeichnis wie diese Anwendung liegt.", "Fehler");
                        return;
                    }

                    FuehreDateiAus.DateiAusfuehren(StrPgmNameTraechtigkeit, PatientenIDTraechtigkeit.ToString(), "");
                    AnwendungBeenden();
                    break;
            }
        }

        /// <summary>
        /// Print() raises PrintPage once per page. The handler never sets HasMorePages, which
        /// defaults to false, so exactly one page is produced.
        /// </summary>
        private bool NotschlachtprotokollDrucken()
        {
            printDocument1.Print();

            return true;
        }

        private bool HandlungsplanDrucken(int lngPersonenID)
        {
            return true;
        }

        /// <summary>
        /// Any selection makes the print button visible and usable; nothing in this form hides it
        /// again.
        /// </summary>
        private void cmbDokumente_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmdDrucken.Visible = true;
            cmdDrucken.Enabled = true;
        }

        /// <summary>
        /// Draws the emergency-slaughter form on one page. PageUnit is set to millimetres, so every
        /// coordinate and height below is in mm. lngQuelle is a running vertical cursor: adding the
        /// height returned by TextDrucken moves to the next row. Text drawn without adding stays on
        /// the same row as the following caption. After the page is drawn, the application exits.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            DateTime NacheEins;
            NacheEins = DateTime.Now;

            // Jetzt auf Drucker-Papier skalieren
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // Landscape oder Hochformat
            printDocument1.DefaultPageSettings.Landscape = false;

            // Grundformular drucken und Maße zurückholen - Text Kapitel wird verwendet
            PapierSeiteTyp Forml = DruckeGrundFormular.Grundformular(
                printDocument1,
                e,
                Global.ProgrammBezeichnung,// Überschrift
                false, // Leerzeile nach Überschrift
                1, // Art Ränder 
                "Text hat hier keine Bedeutung", // TxtKapitel,
                "", // TxtBezeichnung,
                1,
                true, // Nur Datum
                true, //  Name anzeigen
                true,  //lngZeitanzeigen 
                true, // lngrechts 
                true, //lnglandscape
                "Verdana" //StrFont 
                );
 
            // The vertical cursor starts at the top line returned by Grundformular, below its
            // header.
            double lngSpalt1 = Forml.intDruckerGanzLinks;
            double lngLaenge = Forml.intDruckerGanzRechts - Forml.intDruckerGanzLinks;
            double lngQuelle = Forml.intDruckerStrichOben;

            // The grey band is drawn first, so the code text printed at the same position lies on
            // top of it. GrauesFeldDrucken takes an int, so the cast truncates: a cursor of 31.7
            // mm draws the band at 31.
            DruckeGrauesFeld.GrauesFeldDrucken(printDocument1, e, 15, (int)lngQuelle - 6, 180, 4);
            string StrText = "SGD-ESV/E-25";
            DruckeText.TextDrucken(printDocument1, e, 15, lngQuelle - 6, StrText, 0, 10, false, false, 180, false);

            StrText = "Notschlachtung außerhalb des Schlachtbetriebes";
            // TextDrucken returns the height it used, which moves the cursor down by exactly one
            // printed row.
            lngQuelle = lngQuelle + DruckeText.TextDrucken(printDocument1, e, 15, lngQuelle, StrText, 0, 15, true, false, 180, false);

            StrText = "gemäß Artikel 4 der delegierten Verordnung (EU) 2019/624 der Kommission";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(printDocument1, e, 15, lngQuelle, StrText, 0, 10, false, false, 180, false);

            // Small fixed gaps like this one, in mm, separate the heading blocks.
            lngQuelle = lngQuelle + 1;

            StrText = "Amtliche Bescheinigung";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(printDocument1, e, 15, lngQuelle, StrText, 0, 15, true, false, 180, false);

            lngQuelle = lngQuelle + 4;

            StrText = "Ein ansonsten gesundes Tier muss einen Unfall erlitten haben, der seine Beförderung zum Schlachthaus aus Gründen des Tierschutzes verhindert hat.";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(printDocument1, e, 15, lngQuelle, StrText, 0, 6, false, false, 180, false);

            StrText = "VO (EG) 853/2004, Anhang III, Abschnitt I, Kapitel VI, Z.1)";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(printDocument1, e, 15, lngQuelle, StrText, 0, 4, false, false, 180, false);

            lngQuelle = lngQuelle + 2;

            // The band and its regulation reference, shifted 1 mm down and 45 mm to the right, do
            // not move the cursor. The section heading below is therefore printed into the same
            // band.
            DruckeGrauesFeld.GrauesFeldDrucken(printDocument1, e, 15, (int)lngQuelle, 180, 4);
            StrText = "gemäß VO (EG) 853/2004, Anhang III, Abschnitt I, Kapitel VI, Z.5 ";
            DruckeText.TextDrucken(
                printDocument1,
                e,
                60,
                lngQuelle + 1,
                StrText,
                0,
                4,
                false,
                false,
                180,
                false);

            StrText = "1. Erklärung Landwirtin/Landwirt";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                15,
                lngQuelle,
                StrText,
                0,
                7,
                false,//underline
                false,//bold
                180,//breite
                false);//zentriert

            lngQuelle = lngQuelle + 2;

            StrText = "Tierbesitzer-Name";
            // The field caption at x=80 does not advance the cursor. The numbered label at x=25
            // that follows does, so both end up on one line.
            DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            StrText = "1.1 Tierbesitzerin / Tierbesitzer:";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                25,
                lngQuelle,
                StrText,
                0,
                6,
                false,//underline
                false,//bold
                180,//breite
                false);//zentriert

            lngQuelle = lngQuelle + 2;

            StrText = "Tierbesitzer-Strasse und Nummer";
            DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            StrText = "1.2 Ort der Notschlachtung:";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                25,
                lngQuelle,
                StrText,
                0,
                6,
                false,//underline
                false,//bold
                180,//breite
                false);//zentriert

            StrText = "Tierbesitzer-PLZ und Ort";
            // Continuation captions in the right-hand column advance the cursor themselves, so
            // each gets its own row.
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            StrText = "Tierbesitzer-Telefon";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            StrText = "Tierbesitzer-E-Mail";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            StrText = "Tierbesitzer-LFBIS";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            lngQuelle = lngQuelle + 2;

            StrText = "Tierart:";
            DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            StrText = "1.3 Identifizierung der Tiere";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                25,
                lngQuelle,
                StrText,
                0,
                6,
                false,//underline
                false,//bold
                180,//breite
                false);//zentriert

            // The spacing inside this string lays out the two captions in the printed column.
            StrText = "Anzahl                  Geburtsdatum / Alter";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            StrText = "Ohrmarken-Nr.";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            lngQuelle = lngQuelle + 2;

            StrText = "Schlachtbetrieb:";
            DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            StrText = "1.4 Schlachtkörpertransport";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                25,
                lngQuelle,
                StrText,
                0,
                6,//Schriftgröße
                false,//underline
                false,//bold
                180,//breite
                false);//zentriert

            StrText = "Transportmittel / KFZ-Kennzeichen";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            StrText = "Viehverkehrsschein Nummer";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            lngQuelle = lngQuelle + 2;

            StrText = "1.5 Behandlungen durch die Tierärztin / den Tierarzt oder die Landwirtin / den Landwirt";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                25,
                lngQuelle,
                StrText,
                0,
                6,//Schriftgröße
                false,//underline
                false,//bold
                180,//breite
                false);//zentriert

            lngQuelle = lngQuelle + 2;
            
            // The top of the table is kept, so the vertical lines drawn later start where the
            // header begins.
            double Start = lngQuelle;

            // The table spans x=25 to 195: the grey header is 170 mm wide, matching the horizontal
            // lines drawn from 25 to 195.
            DruckeGrauesFeld.GrauesFeldDrucken(printDocument1, e, 25, (int)lngQuelle, 170, 4);

            DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, 25, 195, lngQuelle, false );

            StrText = "Verabreichte Arzneimittel / Sonstige Behandlungen";
            // The header captions sit 2 mm right of the column lines at 25, 103 and 148.
            DruckeText.TextDrucken(printDocument1, e, 27, lngQuelle, StrText, 0, 6, false, false, 180, false);

            StrText = "verabreicht am bzw. von / bis";
            DruckeText.TextDrucken(printDocument1, e, 105, lngQuelle, StrText, 0, 6, false, false, 180, false);

            StrText = "Wartezeit";
            DruckeText.TextDrucken(printDocument1, e, 150, lngQuelle, StrText, 0, 6, false, false, 180, false);

            // Each step of 4 mm draws one ruled row: one header row plus three empty rows, with
            // lines at Start, +4, +8, +12 and +16.
            lngQuelle = lngQuelle + 4;

            DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, 25, 195, lngQuelle, false);

            lngQuelle = lngQuelle + 4;

            DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, 25, 195, lngQuelle, false);

            lngQuelle = lngQuelle + 4;

            DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, 25, 195, lngQuelle, false);

            lngQuelle = lngQuelle + 4;

            DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, 25, 195, lngQuelle, false);

            // The four vertical lines from Start down to the last rule close the grid into three
            // columns.
            DruckeSenkrechteLinie.SenkrechteLinieDrucken(printDocument1, e, 25, Start, lngQuelle);
            DruckeSenkrechteLinie.SenkrechteLinieDrucken(printDocument1, e, 103, Start, lngQuelle);
            DruckeSenkrechteLinie.SenkrechteLinieDrucken(printDocument1, e, 148, Start, lngQuelle);
            DruckeSenkrechteLinie.SenkrechteLinieDrucken(printDocument1, e, 195, Start, lngQuelle);

            lngQuelle = lngQuelle + 2;

            StrText = "Sonstige relevante Angaben";
            // Drawn 0.5 mm above the cursor. The write-on line at x=60 to 195 then lands at the
            // advanced cursor, under the caption.
            lngQuelle = lngQuelle + DruckeText.TextDrucken(printDocument1, e, 25, lngQuelle - .5, StrText, 0, 6, false, false, 180, false);

            DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, 60, 195, lngQuelle, false);

            lngQuelle = lngQuelle + 2;

            StrText = "Ich erkläre, dass die Angaben korrekt und vollständig sind und die Tiere nicht vorschriftswidrig behandet wurden.";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(printDocument1, e, 25, lngQuelle, StrText, 0, 6, false, false, 180, false);

            // Leaves 10 mm of blank space for the handwritten place, date and signature above the
            // two lines below.
            lngQuelle = lngQuelle + 10;

            // Two signature lines, 25–105 and 115–195. The captions one millimetre below are
            // roughly centred under them at x=60 and x=140.
            DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, 25, 105, lngQuelle, false);
            DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, 115, 195, lngQuelle, false);

            lngQuelle = lngQuelle + 1;

            StrText = "Ort, Datum";
            DruckeText.TextDrucken(printDocument1, e, 60, lngQuelle, StrText, 0, 6, false, false, 180, false);
            StrText = "Unterschrift Landwirtin / Landwirt";
            DruckeText.TextDrucken(printDocument1, e, 140, lngQuelle, StrText, 0, 6, false, false, 180, false);

            lngQuelle = lngQuelle + 10;

            // Same band pattern as for section 1: the reference text is offset inside the band,
            // and the section 2 heading shares its row.
            DruckeGrauesFeld.GrauesFeldDrucken(printDocument1, e, 15, (int)lngQuelle, 180, 4);
            StrText = "gemäß VO (EG) 853/2004, Anhang III, Abschnitt I, Kapitel VI, Z.6";
            DruckeText.TextDrucken(
                printDocument1,
                e,
                85,
                lngQuelle + 1,
                StrText,
                0,
                4,
                false,
                false,
                180,
                false);


            StrText = "2. Erklärung amtliche Tierärztin / amtlicher Tierarzt";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                15,
                lngQuelle,
                StrText,
                0,
                7,
                false,//underline
                false,//bold
                180,//breite
                false);//zentriert

            lngQuelle = lngQuelle + 2;

            StrText = "Name";
            DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            StrText = "2.1 Tierärztin / Tierarzt:";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                25,
                lngQuelle,
                StrText,
                0,
                6,
                false,//underline
                false,//bold
                180,//breite
                false);//zentriert

            lngQuelle = lngQuelle + 2;

            StrText = "Tierärzte-Nummer";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                80,
                lngQuelle,
                StrText,
                0,
                6,
                false,
                false,
                180,
                false);

            lngQuelle = lngQuelle + 2;

            StrText = "2.2 Ich erkläre, dass";
            lngQuelle = lngQuelle + DruckeText.TextDrucken(
                printDocument1,
                e,
                25,
                lngQuelle,
                StrText,
                0,
                6,
                false,//underline
                false,//bold
                180,//breite
                false);//zentriert


            // The application closes once the page has been rendered; BeendenAusgefuehrt keeps a
            // second call from repeating the exit.
            AnwendungBeenden();
        }

        /// <summary>
        /// KeyPreview is enabled on the form, so F3 reaches this handler even while the drop-down
        /// has focus. The Enabled check makes F3 do nothing until a document has been chosen.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (cmdDrucken.Enabled == true)
                {
                    DruckenStarten();
                }
            }
        }

        /// <summary>
        /// Ends the program once. With a running message loop, Application.Exit closes the forms,
        /// which raises FormClosing and saves the window position. Without one, Environment.Exit(1)
        /// ends the process directly with exit code 1.
        /// </summary>
        public void AnwendungBeenden()
        {
            if (BeendenAusgefuehrt == true)
            {
                return;
            }

            // Anwendung beenden
            BeendenAusgefuehrt = true;

            // The executable path is logged so the log entry shows which copy of the program was
            // closed.
            string pfad = Application.ExecutablePath;
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Anwendung wird beendet: " + pfad);

            if( Application.MessageLoop == true)
            {
                Application.Exit();
            }
            else
            {
                Environment.Exit(1);
            }
        }
    }
}
