/*
 * Loads one person's name, address and up to two birthday entries from the contact database and
 * prints a chosen document for that person: either an address label on a printer picked from a
 * list, or a long consent form laid out in millimetres. The person ID comes from the one
 * command-line argument. KundendatenZeigen fills the labels and text boxes, and the printing
 * methods later read the ID back from lblPersonenID. Picking an entry in cmbDokumente resizes the
 * form and shows the matching panel, and cmdDrucken_Click dispatches on the same entry text. The
 * PrintPage handlers read form state that must be set before Print is called. For on-screen
 * signing, Bullzip PDF settings are written for a fixed file in the application folder, and two
 * timers poll that file's existence and last-write time.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Bullzip.PdfWriter;

namespace DokPers
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Helper objects from the referenced libraries, with one field per use even where several
        /// fields share a type.
        /// </summary>
        private NortaTor.Adressen ErstelleAnschrift = new NortaTor.Adressen();
        private AldaDor.Dateien DieDateiExistiert = new AldaDor.Dateien();
        private AldaDor.Dateien FuehreDateiAus = new AldaDor.Dateien();
        private ValroroDatum.DatumEingabe DatumText = new ValroroDatum.DatumEingabe();
        private LanteVex.Drucken DruckeFormularRahmen = new LanteVex.Drucken();
        private LanteVex.Drucken DruckeGrundFormular = new LanteVex.Drucken();
        private LanteVex.Drucken DruckeText = new LanteVex.Drucken();
        private LanteVex.Drucken DruckeWaagrechteLinie = new LanteVex.Drucken();
        private DalvoVan.Fenster ErstelleKopfzeile = new DalvoVan.Fenster();
        private DalvoVan.Fenster ZentriereFenster = new DalvoVan.Fenster();
        private AldaDor.Ordner HoleEigenenOrdner = new AldaDor.Ordner();
        private DalvoVan.StatusZeile ZeigeStatus = new DalvoVan.StatusZeile();
        private ElteVio.ZahlenUmwandeln WandleTextInZahl = new ElteVio.ZahlenUmwandeln();
        /// <summary>
        /// Assigned by AdresspickerlDrucken just before Print and read only by
        /// printDocumentAdresseAufPickerl_PrintPage, which has no other source for the label text;
        /// a print started without that assignment would use this empty instance.
        /// </summary>
        private NortaTor.AnschriftTyp AnschriftGlobal = new NortaTor.AnschriftTyp();

        /// <summary>
        /// True while Form1_Load fills the controls, so that the four TextChanged handlers ignore
        /// those programmatic changes and do not call SpeichernTasteSchalten.
        /// </summary>
        private bool StartVorgang = false;
        /// <summary>
        /// Replaced by tmrDokumentExistiert_Tick with the PDF's last-write time once the file is
        /// found. tmrWartenAufSpeichernNachUnterschrift_Tick treats any later write time as the
        /// file having been saved again.
        /// </summary>
        private DateTime DateiZeitVorUnterschrift = new DateTime(2000, 1, 1);
        /// <summary>
        /// Zero means no person. KundendatenZeigen, GeburtstageSpeichern and cmdSpeichern_Click
        /// return early on zero.
        /// </summary>
        private int lngPersonenID = 0;      // optional, falls vom Dokumentenverwalter übergeben
        /// <summary>
        /// These four hold the trimmed text-box values captured by VorherDatenSpeichern right after
        /// loading.
        /// </summary>
        private string NameVorher = "";
        private string GeburtsdatumVorher = "";
        private string Name2Vorher = "";
        private string Geburtsdatum2Vorher = "";

        public Form1() { InitializeComponent(); }

        /// <summary>
        /// The order matters here. StartVorgang is raised before any text box is filled and is
        /// lowered only after VorherDatenSpeichern has captured the loaded values.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            StartVorgang = true;
            this.Text = ErstelleKopfzeile.KopfzeileErstellen(Global.ProgrammBezeichnung, Global.VersionsDatum);
            ZentriereFenster.CenterForm(this, false);
            this.Refresh();                 // gut, damit die Änderungen sofort sichtbar sind
            // GetCommandLineArgs puts the executable path at index 0, so a count of 2 means
            // exactly one user argument. For example, "DokPers.exe 1234" yields args[1] = "1234".
            // Any other count leaves lngPersonenID at 0, and KundendatenZeigen then loads nothing.
            string[] args = Environment.GetCommandLineArgs();
            int lngAnzahl = args.Length;
            if (lngAnzahl == 2)
            {
                string strLadeID = args[1];
                // The value returned by TextInLong is narrowed to int by this cast.
                lngPersonenID = (int)WandleTextInZahl.TextInLong(strLadeID);
            }

            // Formularhöhe: 200, Breite bleibt konstant
            this.Height = 200;
            // The list starts with nothing selected. With the height fixed at 200, the controls
            // placed further down stay out of view until cmbDokumente_SelectedIndexChanged sets
            // the height to 260 or 320.
            DokumentAuswahlLaden();
            // On ID 0 this returns at once, so all labels and text boxes keep their designer
            // defaults.
            KundendatenZeigen(lngPersonenID);
            VorherDatenSpeichern();
            StartVorgang = false;
            ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, "Bitte das Dokument auswählen.", -1, 10, 10, lblStatus.Width, ContentAlignment.MiddleCenter, false);
        }


        /// <summary>
        /// Reads the person row by ID and, only when it is found, that person's birthday rows from
        /// Jahrestage. lblPersonenID is filled only on a hit. Every later
        /// Convert.ToInt32(lblPersonenID.Text) therefore depends on this method having found a row.
        /// </summary>
        public void KundendatenZeigen(int PersonenID)
        {
            if (PersonenID == 0) return;

            // Opens the Access file named in Global.KontaktDBName through the Jet 4.0 OLE DB
            // provider. Each method that queries the database builds this same connection string.
            string strAccessString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
            using (OleDbConnection acad = new OleDbConnection(strAccessString))
            {
                acad.Open();

                // Namen und Adresse aus Namensliste holen
                string strSqlPerson = "SELECT * FROM Namensliste WHERE ID = @PersonenID";
                using (OleDbCommand cmd = new OleDbCommand(strSqlPerson, acad))
                {
                    // OLE DB binds parameters by position, not by name, so this one value fills
                    // the single placeholder whatever names the SQL text and this call use.
                    cmd.Parameters.AddWithValue("@ID", PersonenID);
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        // Only the first matching row is used. Without a row, the user sees a
                        // message and the form keeps its empty fields.
                        if (dr.Read())
                        {
                            string strNamen = dr["Namen"].ToString();
                            string strAdresse = dr["Adresse"].ToString();

                            lblPersonenID.Text = PersonenID.ToString();
                            lblNamen.Text = strNamen;
                            lblAdresse.Text = strAdresse;

                            // Jahrestage holen (alle Ereignisse, die mit "Geburtstag" beginnen)
                            string strSqlJahrestage = @"
                        SELECT Ereignis, Datum, JahreZaehlen, ID 
                        FROM Jahrestage 
                        WHERE PersonenID = ? AND Ereignis LIKE 'Geburtstag%'";

                            using (OleDbCommand cmd2 = new OleDbCommand(strSqlJahrestage, acad))
                            {
                                // The positional placeholder "?" takes this value, which selects
                                // only rows of this person whose event text starts with
                                // "Geburtstag".
                                cmd2.Parameters.AddWithValue("@PersonenID", PersonenID);
                                using (OleDbDataReader dr2 = cmd2.ExecuteReader())
                                {
                                    // The counter sends the first row to txtName and txtGeburtstag
                                    // and the second row to txtName2 and txtGeburtstag2. A third
                                    // or later row is read but shown nowhere. The query has no
                                    // ORDER BY, so which birthday lands in which box follows the
                                    // order the rows come back in.
                                    short intAnzahlJt = 0;
                                    while (dr2.Read())
                                    {
                                        intAnzahlJt++;
                                        string strEreignis = dr2["Ereignis"].ToString();
                                        // Removes the prefix including its space, so "Geburtstag
                                        // X" is shown as "X". An event that is exactly
                                        // "Geburtstag", with no trailing space, keeps its full
                                        // text.
                                        strEreignis = strEreignis.Replace("Geburtstag ", "");
                                        // These direct casts require Datum to hold a date and ID
                                        // to hold an integer. A DBNull value in either column
                                        // throws InvalidCastException.
                                        DateTime dtmDatum = (DateTime)dr2["Datum"];
                                        int lngID = (int)dr2["ID"];

                                        if (intAnzahlJt == 1)
                                        {
                                            txtName.Text = strEreignis;
                                            txtGeburtstag.Text = dtmDatum.ToString("dd.MM.yyyy");
                                            // Tag keeps the Jahrestage row ID as text, one per
                                            // birthday box.
                                            txtName.Tag = lngID.ToString();
                                        }
                                        if (intAnzahlJt == 2)
                                        {
                                            txtName2.Text = strEreignis;
                                            txtGeburtstag2.Text = dtmDatum.ToString("dd.MM.yyyy");
                                            txtName2.Tag = lngID.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Keine Daten gefunden.", "Fehler");
                        }
                    }
                }
                acad.Close();
            }
        }

        private void WordSerienbriefLeererBrief(int lngPersonenID)
        {
            string strOrdnerDerAnwendung = HoleEigenenOrdner.OrdnerDerAnwendung();

            MessageBox.Show("Diese Funktion ist noch nicht fertiggestellt. Möglicherweise mache ich diese Dokumente ohne Microsoft, weil nicht auf jedem Rechner Word installiert ist.", "Info");
        }

        /// <summary>
        /// Prints the consent form through printDocument1. It returns false only when no person is
        /// given or, in signing mode, when the Bullzip printer is missing. Otherwise it returns
        /// true right after Print.
        /// </summary>
        private bool EinwErklAmaDrucken(int lngPersonenID)
        {
            if (lngPersonenID == 0)
            {
                MessageBox.Show("Keine Person ausgewählt.", "Fehler");
                return false;
            }

            // Wenn die Unterschrift hier am Bildschirm erfasst wird, müssen wir die Datei in einem definierten Ordner an Bullzip übergeben.
            // Das Dokument wird per Bullzip geöffnet und zur Unterschrift am Bildschirm angezeigt.

            if (chkAmBildschirmUnterschreiben.Checked)
            {
                PrintDocument PD02 = new PrintDocument();
                PD02.PrinterSettings.PrinterName = "Bullzip_PDF_Printer";
                // PD02 exists only for this check: IsValid reports whether a printer with that
                // exact name is installed.
                if (!PD02.PrinterSettings.IsValid)
                {
                    MessageBox.Show("Der Bullzip PDF Printer ist nicht installiert.", "Fehler");
                    return false;
                }

                // PDF-Drucker vollautomatisch einstellen
                PdfSettings settings = new PdfSettings();
                // The output path is fixed, WartenAufUnterschreiben.pdf in the application folder,
                // which is the same path both timer handlers poll.
                string KmOrdner = HoleEigenenOrdner.OrdnerDerAnwendung();
                settings.SetValue("Output", KmOrdner + "\\WartenAufUnterschreiben.pdf");
                settings.SetValue("ShowSaveAS", "never");  // "ask", "always" or "never"
                settings.SetValue("ShowSettings", "never");
                settings.SetValue("ShowPDF", "yes");
                // The settings are written before Print so they are stored by the time the print
                // job starts.
                settings.WriteSettings();

                // hier wird das Druckdokument im KM-Ordner definiert
                printDocument1.Print();

                // Prüfung, ob Datei endgültig da ist
                tmrDokumentExistiert.Enabled = true;
            }
            else
            {
                PrintDocument PD01 = new PrintDocument();
                // hier wird kein spezieller Drucker definiert, der Standarddrucker wird verwendet
                printDocument1.Print();
            }
            // In both modes, true only means that Print was called.
            return true;
        }


        /// <summary>
        /// Builds the address for this person with NortaTor.Adressen and hands it to the PrintPage
        /// handler through AnschriftGlobal. It then checks the printer chosen in cmbDrucker before
        /// printing, and shows a message and returns false when a check fails.
        /// </summary>
        private bool AdresspickerlDrucken(int lngPersonenID)
        {
            if (lngPersonenID == 0)
            {
                MessageBox.Show("Keine Person ausgewählt.", "Fehler");
                return false;
            }

            // Richtige Anschrift erstellen
            NortaTor.AnschriftTyp AnschriftLokal = new NortaTor.AnschriftTyp();
            string strAccessString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;

            bool boolVorhanden;
            using (OleDbConnection acad = new OleDbConnection(strAccessString))
            {
                acad.Open();
                // The connection is opened only for this one call and is closed right after it.
                AnschriftLokal = ErstelleAnschrift.AnschriftErstellen(lngPersonenID, acad);
                acad.Close();
            }

            boolVorhanden = false;
            // This must be assigned before Print, because printDocumentAdresseAufPickerl_PrintPage
            // reads the address only from AnschriftGlobal.
            AnschriftGlobal = AnschriftLokal;
            // The printer is chosen before Print; set inside PrintPage it would come too late.
            if (cmbDrucker.Text.Trim() == "")
            {
                MessageBox.Show("Kein Drucker ausgewählt.", "Fehler");
                return false;
            }
            // cmbDrucker is filled by DruckerLaden with installed printer names, and IsValid still
            // rejects a name that no longer resolves to a printer.
            printDocumentAdresseAufPickerl.PrinterSettings.PrinterName = cmbDrucker.Text;
            if (!printDocumentAdresseAufPickerl.PrinterSettings.IsValid)
            {
                MessageBox.Show("Der ausgewählte Drucker ist nicht verfügbar.", "Fehler");
                return false;
            }
            printDocumentAdresseAufPickerl.Print();

            return true;
        }
        private void KMAufkleberMitAdresse_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws FormatException when lblPersonenID is still empty, that is,
            // when no person was loaded. cmbDrucker is empty until "Adresse in Etikettengröße" has
            // been selected once, so this path otherwise ends at the "Kein Drucker ausgewählt"
            // message.
            AdresspickerlDrucken(System.Convert.ToInt32(lblPersonenID.Text));
        }
        /// <summary>
        /// Lays out one consent page top to bottom in millimetres. Each TextDrucken call whose
        /// return value is added to DruckPosY moves the next block down by that amount, and fixed
        /// gaps of 2 to 5 mm separate the paragraphs. Where the return value is dropped, the next
        /// call prints on the same y, which gives side-by-side columns.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            DateTime JetztZeit = System.DateTime.Now;

            // Das geht von der Seitenbreite (21 cm) und Länge (29,7) aus (DIN A4)
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
            printDocument1.DefaultPageSettings.Landscape = false;

            string strAccessString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
            using (OleDbConnection acad = new OleDbConnection(strAccessString))
            {

                acad.Open();

                // The fields of the returned value supply the left and right edges and the
                // starting y used for the whole page.
                LanteVex.PapierSeiteTyp DruckerVorhanden = DruckeGrundFormular.Grundformular(printDocument1, e, Global.ProgrammBezeichnung,
                                                                false, 1, "EINWILLIGUNGSERKLÄRUNG", "", 1, false, true, false, true, false, "");

                // Abstand vom linken Rand
                double DruckPosX = DruckerVorhanden.intDruckerGanzLinks;
                // Wrap width for full-width paragraphs. For example, edges at 15 and 195 give 180.
                double MaxBreit = DruckerVorhanden.intDruckerGanzRechts - DruckerVorhanden.intDruckerGanzLinks;

                // Abstand vom oberen Rand
                double DruckPosY = DruckerVorhanden.intDruckerStrichOben;
                DruckPosY += 5;

                string Inhaltszeile = "zur Datenweitergabe von Rinderdatenbank-Daten an die Österreichische Tierärztekammer (kurz: ÖTK) - Hietzinger Kai 87, 1130 Wien zur Weiterleitung an meine Betreuugs- und Vertretungstierärzt*innen.";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);

                DruckPosY += 3;
                Inhaltszeile = "Die Betreuungs- und Vertretungstierärzt*innen haben eine Verpflichtungserklärung gegenüber der Tierärztekammer (ÖTK) abgegeben, die angeführten Daten " +
                    "ausschließlich für die aufgelisteten Verwendungszwecke nur im Rahmen ihrer rechtlichen Befugnis zu verwenden. Auf Verlangen wird diese dem AMA Bewirtschafter vorgelegt.";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);

                DruckPosY += 3;
                Inhaltszeile = lblNamen.Text + ", " + lblAdresse.Text;
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX, DruckPosY, Inhaltszeile, 0, 9, false, false, MaxBreit, false);

                string Betriebsnummer = "";
                // Betriebsnummer is read separately by the ID in lblPersonenID. When no row
                // matches, it stays empty and the line prints just "LFBISNr. ".
                string stSQLClause = "SELECT Betriebsnummer FROM Namensliste WHERE ID = ?";
                using (OleDbCommand cmd = new OleDbCommand(stSQLClause, acad))
                {
                    cmd.Parameters.AddWithValue("@ID", Convert.ToInt32(lblPersonenID.Text));
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            Betriebsnummer = dr["Betriebsnummer"].ToString();
                        }
                    }
                }

                DruckPosY += 2;
                // Builds, for example, "Geb. Datum: 01.02.1960 (X), 03.04.1965 (Y)". A name is
                // added only together with its date, and the comma only when both dates are
                // present. With both dates empty, only "Geb. Datum: " is printed.
                Inhaltszeile = "Geb. Datum: ";
                if (txtGeburtstag.Text.Trim() != "")
                {
                    Inhaltszeile += txtGeburtstag.Text.Trim();
                    if (txtName.Text.Trim() != "")
                    {
                        Inhaltszeile = Inhaltszeile + " (" + txtName.Text.Trim() + ")";
                    }
                }
                if (txtGeburtstag2.Text.Trim() != "")
                {
                    if (txtGeburtstag.Text.Trim() != "") Inhaltszeile += ", ";
                    Inhaltszeile += txtGeburtstag2.Text.Trim();
                    if (txtName2.Text.Trim() != "")
                    {
                        Inhaltszeile = Inhaltszeile + " (" + txtName2.Text.Trim() + ")";
                    }
                }
                // The height is dropped so that the LFBISNr. text that follows prints on this same
                // line. That text is placed from the right edge with mode 1.
                DruckeText.TextDrucken(printDocument1, e, DruckerVorhanden.intDruckerGanzLinks, DruckPosY, Inhaltszeile, 0, 9, false, false, MaxBreit, false);

                Inhaltszeile = "LFBISNr. " + Betriebsnummer;
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckerVorhanden.intDruckerGanzRechts, DruckPosY, Inhaltszeile, 1, 9, false, false, MaxBreit, false);

                DruckPosY += 3;
                Inhaltszeile = "Hiermit erkläre ich meine ausdrückliche Einwilligung gemäß Art. 6 Abs. 1 Buchstabe a Datenschutz-Grundverordnung " +
                "(DSGVO, Verordnung (EU) 2016/679) in der geltenden Fassung, dass die ÖTK meine unten angeführten Daten, die in der AMA Rinderdatenbank " +
                "gespeichert sind, regelmäßig übernimmt, damit diese an meine bei der ÖTK gemeldeten und in Beilage 2a genannten Betreuungs- und Vertretungstierärzt*innen " +
                "ausschließlich für folgende Zwecke weitergeleitet werden:";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);

                DruckPosY += 2;
                Inhaltszeile = "Gesetzliche tierärztliche Dokumentations- und Weitergabepflichten, auch mittels eigener Praxissoftware, insbesondere gemäß";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- § 24 Tierärztegesetz";
                // The eight list items alternate between two columns. Items at DruckPosX + 2 drop
                // their height, and items at x = 106 advance DruckPosY, giving four rows of two.
                DruckeText.TextDrucken(printDocument1, e, DruckPosX + 2, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- § 5 Hormonverordnung";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, 106, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- §§ 10 und 12 Rückstandskontrollverordnung";
                DruckeText.TextDrucken(printDocument1, e, DruckPosX + 2, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- §2 Tierimpfstoffumwidmungsverordnung";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, 106, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- § 4a Tierarzneimittelkontrollgesetz";
                DruckeText.TextDrucken(printDocument1, e, DruckPosX + 2, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- § 8 Veterinär-Antibiotika-Mengenströme-Verordnung";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, 106, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- § 8 Tiergesundheitsdienst-Verordnung";
                DruckeText.TextDrucken(printDocument1, e, DruckPosX + 2, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- § 21 Tierschutzgesetz";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, 106, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);

                DruckPosY += 2;
                Inhaltszeile = "Verwendung als Instrument der Bestandsbetreuung, auch mittels eigener Praxissoftware, inbesondere durch";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- Datenzusammenführung von Laborergebnissen, Sektionsergebnissen, etc.";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX + 2, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- Erstellung von Aktionslisten und Frühwarnsystemen";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX + 2, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- Betriebsspezifische Auswertungsanalysen und Erfolgskontrollen";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX + 2, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- Fruchtbarkeitsmanagement";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX + 2, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "Diese Daten werden auf elektronischem Wege übertragen.";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);

                DruckPosY += 2;
                Inhaltszeile = "Übermittlung folgender Datenkategorien ab Datum meiner Einwilligung:";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- Stammdaten zum Betrieb: Hauptbetriebsnummer, Betriebsnummer Meldebetrieb, Vorname(n) und Zuname, Straße, Postleitzahl und Ort des Betriebes, Gemeindenummer " +
                    "und Gemeindenamen des Betriebes, Bewirtschafter von - bis (Datum)";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX + 2, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                Inhaltszeile = "- Stammdaten zu den am Betrieb gehaltenen Rindern: Ohrmarkennummer, Name des Tieres, Geburtsdatum, Geschlecht, " +
                    "Ohrmarkennummern der Elterntiere, Hauptstrasse und Zweitrasse des Tieres, letztes Abkalbedatum";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX + 2, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);

                DruckPosY += 2;
                Inhaltszeile = "Ich kann diese Einwilligung jederzeit schriftlich gegenüber der AMA (im eAMA unter KUndendaten/Datenfreigabe; E-Mail: des@ama.gv.at; Fax: 050 3151 - 6601; Dresdner Straße 70, 1200 Wien) oder " +
                    "gegenüber dem/der Betreuungstierarzt*in widerrufen, mit der Folge, dass der/die Betreuungstierärzt*in in den Widerruf unverzüglich der ÖTK elektronisch meldet, die Übermittlung mieiner Daten durch die AMA an die ÖTK und somit die Weiterleitung an die oben genannten " +
                    "Betreuungs- und Vertretungstierärzt*innen unverzüglich eingestellt wird, der/die Betreuungs- und Vertretungstierärzt*innen alle von der AMA übermittelten Daten nicht mehr benützt und nach Ablauf der Aufbewahrungsfrist löscht. Die Verarbeitung meiner Daten, die bis zum Widerruf " +
                    "erfolgte, ist rechtmäßig. Weder die Einwilligung noch deren Widerruf haben Auswirkungen auf die Förderungen, die ich bei der AMA beantragen werde.";
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX, DruckPosY, Inhaltszeile, 0, 8, false, false, MaxBreit, false);
                // Leaves a 30 mm gap before the place-and-date line.
                DruckPosY += 30;

                // Built from the same person ID over the still-open connection, and used here for
                // the place and the full name.
                NortaTor.AnschriftTyp AnschriftLokal = ErstelleAnschrift.AnschriftErstellen(Convert.ToInt32(lblPersonenID.Text), acad);

                // "D" is the long date pattern of the current culture.
                Inhaltszeile = AnschriftLokal.Ort + ", " + JetztZeit.ToString("D");
                DruckPosY += DruckeText.TextDrucken(printDocument1, e, DruckPosX, DruckPosY, Inhaltszeile, 0, 9, false, false, MaxBreit, false);

                int intX1 = 120;
                int intX2 = 190;
                // Draws a horizontal line from x = 120 to x = 190 at the current y. The full name
                // then prints 1 mm below it, placed from x = 190 with mode 1.
                DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, intX1, intX2, DruckPosY, false);
                DruckPosY += 1;
                DruckeText.TextDrucken(printDocument1, e, 190, DruckPosY, AnschriftLokal.GanzerName, 1, 8, false, false, 170, false);
                acad.Close();
            }
        }

        private void txtGeburtstag_Leave(object sender, EventArgs e)
        {
            // On leaving the box, its text is replaced by what TextInDatumText returns for it.
            txtGeburtstag.Text = DatumText.TextInDatumText(txtGeburtstag.Text, true);
        }

        private void txtGeburtstag2_Leave(object sender, EventArgs e)
        {
            txtGeburtstag2.Text = DatumText.TextInDatumText(txtGeburtstag2.Text, true);
        }

        /// <summary>
        /// Runs after every key release and rewrites the box text with the result of
        /// DatumEingabeKeyUp. The Leave handler then does the last conversion.
        /// </summary>
        private void txtGeburtstag_KeyUp(object sender, KeyEventArgs e)
        {
            // muss hier sein, sonst funktioniert die Datumseingabe in Geburtstag nicht
            txtGeburtstag.Text = DatumText.DatumEingabeKeyUp(txtGeburtstag.Text.ToString());
        }

        private void txtGeburtstag2_KeyUp(object sender, KeyEventArgs e)
        {
            // muss hier sein, sonst funktioniert die Datumseingabe in Geburtstag nicht
            txtGeburtstag2.Text = DatumText.DatumEingabeKeyUp(txtGeburtstag2.Text.ToString());
        }

        /// <summary>
        /// Checks the two birthday rows. A date outside the range fails only when that row has a
        /// name, and at least one of the two names must be filled. Each failure shows a red status
        /// message and returns false. Once both checks pass, the method opens and closes the
        /// database and returns true.
        /// </summary>
        private bool GeburtstageSpeichern()
        {
            if (lngPersonenID == 0) return false;

            // The bounds are inclusive, so 1930-01-01 and 2010-01-01 themselves pass. A date from
            // 1925 next to a filled name fails, while a row with an empty name passes whatever its
            // date is.
            DateTime ErsterGeburtstag = new DateTime(1930, 1, 1);
            DateTime LetzterGeburtstag = new DateTime(2010, 1, 1);

            string strGeburtstag1 = txtGeburtstag.Text;
            string strName1 = txtName.Text.Trim();
            string strGeburtstag2 = txtGeburtstag2.Text;
            string strName2 = txtName2.Text.Trim();

            DateTime dtmGeburtstag1 = DatumText.TextInDatum(strGeburtstag1);
            if (dtmGeburtstag1 < ErsterGeburtstag || dtmGeburtstag1 > LetzterGeburtstag)
            {
                if (strName1 != "")
                {
                    ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Kein gültiges Datum bei " + strName1 + "!", 2, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                    return false;
                }
            }

            DateTime dtmGeburtstag2 = DatumText.TextInDatum(strGeburtstag2);
            if (dtmGeburtstag2 < ErsterGeburtstag || dtmGeburtstag2 > LetzterGeburtstag)
            {
                if (strName2 != "")
                {
                    ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Kein gültiges Datum bei " + strName2 + "!", 2, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                    return false;
                }
            }

            // This check runs after both date checks, so a bad date for a filled name is reported
            // before a missing name.
            if (strName1 == "" && strName2 == "")
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Kein Name eingegeben!", 2, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                return false;
            }

            string strAccessString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
            using (OleDbConnection acad = new OleDbConnection(strAccessString))
            {
                acad.Open();

                string strSqlJahrestage = @"SELECT Ereignis, Datum, PersonenID FROM Jahrestage WHERE PersonenID = " + lblPersonenID.Text;

                acad.Close();
            }
            return true;
        }

        public bool JahrestageSpeichern()
        {
            return true;
        }

        /// <summary>
        /// This and the three other TextChanged handlers do nothing while StartVorgang is set
        /// during loading. After loading, each edit calls SpeichernTasteSchalten.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;
            SpeichernTasteSchalten();
        }

        private void txtName2_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;
            SpeichernTasteSchalten();
        }

        private void txtGeburtstag2_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;
            SpeichernTasteSchalten();
        }

        private void txtGeburtstag_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;
            SpeichernTasteSchalten();
        }

        private void cmdSpeichern_Click(object sender, EventArgs e)
        {
            // The button is disabled before anything else, so the F5 shortcut in Form1_KeyUp
            // cannot trigger it again while it stays disabled.
            cmdSpeichern.Enabled = false;
            if (lngPersonenID == 0)
            {
                return;
            }
            else
            {
                GeburtstageSpeichern();
            }
        }
        /// <summary>
        /// Only the change to checked is handled. Printer names are upper-cased and their
        /// underscores turned into spaces, so both "Bullzip_PDF_Printer" and "Bullzip PDF Printer"
        /// match, and the first match wins. With no match, the box is unchecked again, which
        /// re-enters this handler and returns at the first test.
        /// </summary>
        private void chkAmBildschirmUnterschreiben_CheckedChanged(object sender, EventArgs e)
        {

            if (!chkAmBildschirmUnterschreiben.Checked)
            {
                return;
            }

            
            // Installierte Drucker abfragen
            bool boolVorhanden = false;
            string gefundenerName = "";
            foreach (string strDruck in PrinterSettings.InstalledPrinters)
            {
                if (strDruck.ToUpper().Replace('_', ' ').Contains("BULLZIP PDF PRINTER"))
                {
                    boolVorhanden = true;
                    gefundenerName = strDruck;
                    break;
                }
            }

            if (boolVorhanden)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Green, "Bullzip PDF Printer gefunden: " + gefundenerName, 5, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }
            else
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Bullzip PDF Printer nicht gefunden!", 5, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                chkAmBildschirmUnterschreiben.Checked = false;
            }
        }

        /// <summary>
        /// Turns itself off first and turns back on only while the PDF is missing, so it polls
        /// every 250 ms until the file appears. It then stores the file's last-write time in
        /// DateiZeitVorUnterschrift and stops.
        /// </summary>
        private void tmrDokumentExistiert_Tick(object sender, EventArgs e)
        {

            tmrDokumentExistiert.Enabled = false;
            string strOrdnerDerAnwendung = HoleEigenenOrdner.OrdnerDerAnwendung();
            string strWartenAufUnterschreiben = strOrdnerDerAnwendung + "\\WartenAufUnterschreiben.pdf";

            AldaDor.DateiTyp DateiExistiertIntern = DieDateiExistiert.DateiExistiert(strWartenAufUnterschreiben);
            if (!DateiExistiertIntern.Existiert)
            {
                tmrDokumentExistiert.Enabled = true;
            }
            else
            {
                // Die Datei gibt es, genau zu diesem Zeitpunkt. Das ist noch die alte Datei
                DateiZeitVorUnterschrift = DateiExistiertIntern.LetztesSchreiben;
            }
        }

        /// <summary>
        /// Polls with the same self-disabling pattern. It stops with a red message if the PDF has
        /// gone and with a green message once the last-write time is later than
        /// DateiZeitVorUnterschrift. Otherwise it re-enables itself to check again.
        /// </summary>
        private void tmrWartenAufSpeichernNachUnterschrift_Tick(object sender, EventArgs e)
        {
            tmrWartenAufSpeichernNachUnterschrift.Enabled = false;
            string strOrdnerDerAnwendung = HoleEigenenOrdner.OrdnerDerAnwendung();
            string strWartenAufUnterschreiben = strOrdnerDerAnwendung + "\\WartenAufUnterschreiben.pdf";

            AldaDor.DateiTyp DateiExistiertIntern = DieDateiExistiert.DateiExistiert(strWartenAufUnterschreiben);
            if (!DateiExistiertIntern.Existiert)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Die Datei WartenAufUnterschreiben.pdf wurde gelöscht.", 5, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                return;
            }

            // Datei existiert
            if (DateiExistiertIntern.LetztesSchreiben > DateiZeitVorUnterschrift)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Green, "Die Datei WartenAufUnterschreiben.pdf wurde gespeichert.", 5, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }
            else
            {
                // die Datei wurde wieder nicht gespeichert
                tmrWartenAufSpeichernNachUnterschrift.Enabled = true;
            }
        }
        /// <summary>
        /// KeyPreview is on in the designer, so F5 reaches the form even when a child control has
        /// focus. The click is simulated only while the save button is both visible and enabled.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            KeyEventArgs arg = e;
            switch (arg.KeyCode)
            {
                case Keys.F5:
                    if (cmdSpeichern.Visible && cmdSpeichern.Enabled)
                    {
                            cmdSpeichern.PerformClick();
                    }
                    break;
            }

        }

        /// <summary>
        /// Every selection first resets the layout: status hidden, birthday panel and print button
        /// shown. The label entry then hides the birthday panel, moves the printer panel below the
        /// document list, reloads the printers and sets the height to 260. The consent entry sets
        /// the height to 320.
        /// </summary>
        private void cmbDokumente_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblStatus.Visible = false;
            panGeburtsdaten.Visible = true;
            cmdDrucken.Visible = true;
            cmdDrucken.Enabled = true;

            string strAuswahl = cmbDokumente.Text;
            switch (strAuswahl)
            {
                case "Adresse in Etikettengröße":
                    panGeburtsdaten.Visible = false;
                    // With the designer values, top 120 and height 26, this puts the panel at 156.
                    panDrucker.Top = cmbDokumente.Top + cmbDokumente.Height + 10;
                    DruckerLaden();
                    panDrucker.Visible = true;
                    this.Height = 260;
                    break;
                case "Einwilligungserklärung AMA":
                    this.Height = 320;
                    panGeburtsdaten.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Dispatches on the same literal texts that DokumentAuswahlLaden adds and
        /// cmbDokumente_SelectedIndexChanged tests, so all three must match exactly. Any other text
        /// prints nothing.
        /// </summary>
        private void cmdDrucken_Click(object sender, EventArgs e)
        {
            string strAuswahl = cmbDokumente.Text;
            switch (strAuswahl)
            {
                case "Adresse in Etikettengröße":
                    AdresspickerlDrucken(Convert.ToInt32(lblPersonenID.Text));
                    break;
                case "Einwilligungserklärung AMA":
                    EinwErklAmaDrucken(Convert.ToInt32(lblPersonenID.Text));
                    break;
            }
        }


        /// <summary>
        /// Must run after KundendatenZeigen so that it captures the loaded values rather than the
        /// empty designer defaults.
        /// </summary>
        public void VorherDatenSpeichern()
        {
            NameVorher = txtName.Text.Trim();
            GeburtsdatumVorher = txtGeburtstag.Text.Trim();
            Name2Vorher = txtName2.Text.Trim();
            Geburtsdatum2Vorher = txtGeburtstag2.Text.Trim();
        }

        /// <summary>
        /// Prints four lines from AnschriftGlobal, starting 5 mm from the top-left corner, and
        /// moves each line below the previous one by the returned height. Each field is trimmed
        /// first, so a null field throws NullReferenceException here.
        /// </summary>
        private void printDocumentAdresseAufPickerl_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
            printDocumentAdresseAufPickerl.DefaultPageSettings.Landscape = false;

            double YPosition = 5;
            double XPosition = 5;
            string sDruck = AnschriftGlobal.GanzeAnrede;
            sDruck = sDruck.Trim();
            YPosition += DruckeText.TextDrucken(printDocumentAdresseAufPickerl, e, XPosition, YPosition, sDruck, 0, 11, false, false, 79, false);
            sDruck = AnschriftGlobal.GanzerName;
            sDruck = sDruck.Trim();
            YPosition += DruckeText.TextDrucken(printDocumentAdresseAufPickerl, e, XPosition, YPosition, sDruck, 0, 11, false, false, 79, false);
            sDruck = AnschriftGlobal.Strasse;
            sDruck = sDruck.Trim();
            YPosition += DruckeText.TextDrucken(printDocumentAdresseAufPickerl, e, XPosition, YPosition, sDruck, 0, 11, false, false, 79, false);
            sDruck = AnschriftGlobal.PLZOrt;
            sDruck = sDruck.Trim();
            YPosition += DruckeText.TextDrucken(printDocumentAdresseAufPickerl, e, XPosition, YPosition, sDruck, 0, 11, false, false, 79, false);
        }
        public void SpeichernTasteSchalten()
        {
            bool bl1, bl2, bl3, bl4, bl5, bl6;
        }

        public void DokumentAuswahlLaden()
        {
            // Items are cleared first, so calling this again does not add duplicate entries.
            cmbDokumente.Items.Clear();
            cmbDokumente.Items.Add("Adresse in Etikettengröße");
            cmbDokumente.Items.Add("Einwilligungserklärung AMA");
            // Leaves no document chosen, so the print button stays hidden and disabled as set in
            // the designer until the user picks one.
            cmbDokumente.SelectedIndex = -1;
        }

        /// <summary>
        /// Rebuilds the printer list on every call, so repeated selections do not add duplicates.
        /// It then selects the system default printer, named by a new PrinterSettings, when that
        /// name is in the list. Otherwise nothing is selected, and AdresspickerlDrucken reports
        /// that no printer is chosen.
        /// </summary>
        private void DruckerLaden()
        {
            // Installierte Drucker abfragen
            cmbDrucker.Items.Clear();
            foreach (String strKm in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cmbDrucker.Items.Add(strKm);
            }

            // Standarddrucker vorbelegen
            PrinterSettings objPs = new PrinterSettings();
            string strStandarddrucker = objPs.PrinterName;
            // FindStringExact returns -1 when no entry matches, and the current selection is then
            // left as it is.
            int intIndex = cmbDrucker.FindStringExact(strStandarddrucker);
            if (!(intIndex < 0))
            {
                cmbDrucker.SelectedIndex = intIndex;
            }

        }

    }
}
