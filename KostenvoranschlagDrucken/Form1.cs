/*
 * Prints a cost estimate from the rows of the work table AktuelleLieferung and then closes the
 * program. After the form has loaded, a timer fires once and calls Abarbeiten. Abarbeiten checks
 * that the sales, contact and vet databases exist, chooses the work database, then prints page 1
 * and, only when needed, page 2. The PrintPage handler branches on the shared field intSeite: page
 * 1 draws the header from the first row and one line per row, and adds each row to NettoSumme and
 * BruttoSumme. SummenDrucken prints the totals block below the rows or on page 2, as
 * bolDruckIstFertig signals. Abarbeiten ends with AnwendungBeenden whether or not the files were
 * found.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using TorreMex;
using AldaDor;
using LanteVex;
using DalvoVan;
using SyleBex;

namespace KostenvoranschlagDrucken
{
    /// <summary>
    /// Druckt einen Kostenvoranschlag.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Helper instances from the referenced libraries. The readers, printers and status helpers
        /// are separate instances per purpose and are used by the PrintPage handler and
        /// SummenDrucken.
        /// </summary>
        private BruttoNetto HoleNetto = new BruttoNetto();
        private Datenbanken LeseDouble = new Datenbanken();
        private Datenbanken LeseInt16 = new Datenbanken();
        private Datenbanken LeseInt32 = new Datenbanken();
        private Datenbanken LeseText = new Datenbanken();
        private Datenbanken LeseWaehrung = new Datenbanken();
        private Drucken DruckeAdresse = new Drucken();
        private Drucken DruckeFormularRahmen = new Drucken();
        private Drucken DruckePatient = new Drucken();
        private Drucken DruckeText = new Drucken();
        private Drucken DruckeWaagrechteLinie = new Drucken();
        private Protokolle Prot = new Protokolle();
        private StatusZeile ZeigeStatus = new StatusZeile();
        private Produkte HoleProdukt = new Produkte();

        /** <summary>Die Seite die gerade anbedruckt wird</summary>*/
        private short intSeite;
        /// <summary>
        /// Guard so that AnwendungBeenden logs and exits at most once, even if it is reached twice.
        /// </summary>
        private bool BeendenAusgefuehrt = false;
        /// <summary>
        /// Path of the work database; stays empty until AlleDateienSindVorhanden has run, so that
        /// check must come before any printing.
        /// </summary>
        private string ArbeitDBName = "";

        // Einstellungen des Druckstils
        private double dblUntergrenze = 270;
        /// <summary>
        /// Left edge in millimetres of the product text, just right of the quantity column at 25.
        /// </summary>
        private double dblProduktBezeichnungLinks = 27;
        private short intSchriftgroesseLeistungen = 9;
        // Die Summe des Rechnungsbetrages
        private decimal NettoSumme = 0;
        private decimal BruttoSumme = 0;

        // Wenn der Druck auf der ersten Seite fertig wird, auf der zweiten Seite summen drucken
        private bool bolDruckIstFertig = false;

        /// <summary>
        /// The designer sets the 500 ms timer interval and wires Load, Tick and PrintPage to the
        /// handlers below.
        /// </summary>
        public Form1()
        {

            InitializeComponent();

        }

        private void Form1_Load(object sender, EventArgs e)
        {

            // Centres the window, then starts the timer so that the work begins only after Load
            // has returned and the form can show its status label.
            Fenster FensterPosition = new Fenster();
            FensterPosition.CenterForm(this, true);
            timer1.Enabled = true;

        }

        /** <summary>
         * Überprüfung, daß alle benötigten Dateien existieren
         * </summary> */
        private bool AlleDateienSindVorhanden()
        {
            // Checks the sales, contact and vet databases in that order and stops at the first
            // missing one, showing a red message and returning false.
            Dateien DateienPruefen = new Dateien();
            DateiTyp erg;

            // Die Umsatz-Datenbank überprüfen
            erg = DateienPruefen.DateiExistiert(Global.UmsatzDBName);
            if (erg.Existiert == false)
            {
                ZeigeStatus.StatusAusgeben(label1, Color.Red, "Die Umsatz-Datenbank existiert hier nicht!", 3, 0, 0, 0);
                return false;
            }

            // Die Kontakt-Datenbank überprüfen
            erg = DateienPruefen.DateiExistiert(Global.KontaktDBName);
            if (erg.Existiert == false)
            {
                ZeigeStatus.StatusAusgeben(label1, Color.Red, "Die Kontakt-Datenbank existiert hier nicht!", 3, 0, 0, 0);
                return false;
            }

            // Die Tierarzt-Datenbank überprüfen
            erg = DateienPruefen.DateiExistiert(Global.TierarztDBName);
            if (erg.Existiert == false)
            {
                ZeigeStatus.StatusAusgeben(label1, Color.Red, "Die Tierarzt-Datenbank existiert hier nicht!", 3, 0, 0, 0);
                return false;
            }

            // Arbeitsdatenbank setzen:
            if (Global.TierarztDBName.Substring(0, 2) == @"\\")
            {
                // Die Datenbanken liegen in einem Netzwerk
                ArbeitDBName = @"c:\Valroro\Arbeit.mdb";
            }
            else
            {
                // Die Datenbanken liegen in W5
                ArbeitDBName = "Arbeit.mdb";
            }

            return true;
        }

        /** <summary> Beende die Anwendung
         * </summary> */
        public void AnwendungBeenden()
        {

            // A second call returns at once, so the exit is logged only once.
            if (BeendenAusgefuehrt == true)
            {
                return;
            }

            // Anwendung beenden
            BeendenAusgefuehrt = true;
            string dieserName = System.Windows.Forms.Application.ExecutablePath;
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Anwendung wird beendet: " + dieserName, 0, 10);

            // Inside a running message loop Application.Exit closes the form normally; without
            // one, the process is ended with exit code 1.
            if (System.Windows.Forms.Application.MessageLoop)
            {
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                System.Environment.Exit(1);
            }

        }

        /** <summary>
         * Eine Frist von 0.5 s abwarten (Handler vom Laden ist abgearbeitet,
         * dann mit dem Abarbeiten des Handlers beginnen
         * </summary> */
        private void timer1_Tick(object sender, EventArgs e)
        {

            // Disables the timer first, so that the processing runs exactly once instead of every
            // 500 ms.
            timer1.Enabled = false;
            Abarbeiten();

        }

        public void Abarbeiten()
        {

            // Without all databases nothing is printed and the program ends right away.
            if (AlleDateienSindVorhanden() == false)
            {
                AnwendungBeenden();
                return;
            }

            // Alle Datenbanken sind vorhanden
            ZeigeStatus.StatusAusgeben(label1, Color.Yellow, "Alle Datenbanken vorhanden.", 1, 0, 0, 0);
            // Seite 1 und Seite 2 drucken
            for (int i = 1; i < 3; i++)
            {
                {
                            // intSeite must be set before Print(), because the PrintPage handler
                            // reads it to choose which page to draw. Print raises PrintPage during
                            // the call, so a true bolDruckIstFertig set on page 1 skips the second
                            // pass. Each Print() call makes its own one-page print job.
                            if (bolDruckIstFertig == false)
                            {
                                intSeite = (short)i;
                                printDocument1.Print();
                            }
                }
            }

            AnwendungBeenden();

        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            short intTextabstand = 5;
            // All coordinates below, on this page and in SummenDrucken, are in millimetres.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            if (intSeite == 1)
            {

                // Drucken der ersten Seite
                bool bolHatDatensaetze = false;

                // Left position in millimetres of the quantity column.
                short intAufgabe = 25;

                // Der Abstand vom oberen Rand
                double dblOben = 0;

                // Die Arbeitsdatenbank
                string strArbeitConnectionString;
                strArbeitConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ArbeitDBName;
                // The work database and the sales database stay open together: rows come from the
                // work table, and each row's product details are fetched from the sales database.
                using (OleDbConnection connArbeit = new OleDbConnection(strArbeitConnectionString))
                {
                    connArbeit.Open();

                    // Die Umsatzdatenbank
                    string strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.UmsatzDBName;
                    using (OleDbConnection conn = new OleDbConnection(strConnectionString))
                    {
                        conn.Open();
                        // Die Positionen stehen in der Arbeitstabelle "AktuelleLieferung" der Arbeitsdatenbank
                        string strSelectArbeit = "SELECT ID, PreisOhneUmsatzsteuer, Preis, [MWST-Satz], PersonenID, ProduktID, Angewandtes," +
                            " PatientenID, Bezeichnung, Anzahl, DiagnoseID, [Rechnungsempfänger], Anzeige, Reihung " +
                            "FROM AktuelleLieferung " +
                            "ORDER BY Reihung";
                        using (OleDbCommand cmdArbeit = new OleDbCommand(strSelectArbeit, connArbeit))
                        {
                            using (OleDbDataReader readerArbeit = cmdArbeit.ExecuteReader())
                            {
                                while (readerArbeit.Read())
                                {
                                    // The header is drawn only once, while handling the first row,
                                    // because recipient, owner, designation and patient are taken
                                    // from that row.
                                    if (bolHatDatensaetze == false)
                                    {
                                        bolHatDatensaetze = true;
                                        // Einmal statt in der Schleife zu einem print-Vorgang
                                        int lngEmpfaengerID = LeseInt32.FeldLesenInt32(readerArbeit, 11);
                                        int lngEigentuemerID = LeseInt32.FeldLesenInt32(readerArbeit, 4);
                                        string strRechnungsBezeichnung = LeseText.FeldLesenString(readerArbeit, 8, "");
                                        int lngPatientenID = LeseInt32.FeldLesenInt32(readerArbeit, 7);

                                        // Bestimme den Rechnungsempfänger
                                        if (lngEmpfaengerID == 0)
                                        {
                                            lngEmpfaengerID = lngEigentuemerID;
                                        }

                                        // Mache die Überschrift
                                        string strKontaktConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
                                        using (OleDbConnection connKontakt = new OleDbConnection(strKontaktConnectionString))
                                        {
                                            connKontakt.Open();

                                            DruckeFormularRahmen.FormularRahmenDrucken(printDocument1, e, connKontakt, "Rechnung", 1,
                                                "oben", false, "Tierärztliche Honorarnote", false, 0, Global.LetzteSeite,
                                                false, false, 0, 0, false);

                                            // Das heutige Datum eintragen
                                            DateTime heute = DateTime.Now;
                                            DruckeText.TextDrucken(printDocument1, e, 190, 50, heute.ToString("dd.MM.yyyy"), 1, 11,
                                                false, false, Global.LetzteSeite - Global.ErsteSeite, false);

                                            // Den Empfänger eintragen
                                            DruckeAdresse.AdresseDrucken(printDocument1, e, connKontakt, lngEmpfaengerID, 20, 55, 11);
                                            connKontakt.Close();

                                            // Bezeicchnung für den Kostenvoranschlag eintragen
                                            DruckeText.TextDrucken(printDocument1, e, 20, 100, "Kostenvoranschlag " + strRechnungsBezeichnung, 0, 12,
                                                true, false, Global.LetzteSeite - Global.ErsteSeite, false);
                                        }

                                        // Tieradresse überschreiben
                                        string strTierarztConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
                                        using (OleDbConnection connTierarzt = new OleDbConnection(strTierarztConnectionString))
                                        {
                                            connTierarzt.Open();

                                            DruckeText.TextDrucken(printDocument1, e, 20, 120, "Patient:", 0, 8,
                                                false, true, Global.LetzteSeite - Global.ErsteSeite, false);
                                            DruckePatient.PatientDrucken(printDocument1, e, connTierarzt, lngPatientenID, 20, 125, 11);

                                            connTierarzt.Close();
                                        }

                                        // Die erste Zeile überschreiben
                                        DruckeText.TextDrucken(printDocument1, e, 20, 140, "Leistungen, Medikamente, Sonstiges:", 0, 8,
                                            false, true, Global.LetzteSeite - Global.ErsteSeite, false);
                                        // The row position starts at 140 mm and moves 5 mm down;
                                        // each row adds another 5 mm before printing, so the first
                                        // row lands at 150 mm.
                                        dblOben = 140;
                                        dblOben += intTextabstand;

                                    }

                                    int lngID = LeseInt32.FeldLesenInt32(readerArbeit, 0);
                                    decimal curPreisOhneUmsatzsteuer = LeseWaehrung.FeldLesenWaehrung(readerArbeit, 1);
                                    decimal curPreis = LeseWaehrung.FeldLesenWaehrung(readerArbeit, 2);
                                    decimal curMWST = LeseWaehrung.FeldLesenWaehrung(readerArbeit, 3);
                                    int lngProduktID = LeseInt32.FeldLesenInt32(readerArbeit, 5);
                                    short intAngewandtesID = LeseInt16.FeldLesenInt16(readerArbeit, 6);
                                    double dblAnzahl = LeseDouble.FeldLesenDouble(readerArbeit, 9);
                                    int lngDiagnoseID = LeseInt32.FeldLesenInt32(readerArbeit, 10);
                                    string strBezeichnung = LeseText.FeldLesenString(readerArbeit, 12, "");
                                    short intAnzeige = LeseInt16.FeldLesenInt16(readerArbeit, 13);

                                    // Each row moves 5 mm down. After n rows dblOben is 145 + 5n,
                                    // so 16 rows give 225, which still leaves room for the totals
                                    // on page 1, while 17 rows give 230 and push them to page 2.
                                    dblOben += intTextabstand;
                                    DruckeText.TextDrucken(printDocument1, e, intAufgabe, dblOben, dblAnzahl.ToString(),
                                        1, intSchriftgroesseLeistungen,
                                        false, false, Global.LetzteSeite - Global.ErsteSeite, false);

                                    ProduktTyp strProdukt = HoleProdukt.ProduktHolen(conn, lngProduktID);

                                    // Falls das Produkt nur einen Bezeichnungstext hat, diesen drucken
                                    // Falls dieser aber eine Ziffereinheit vorweg hat, diese auch noch einsetzen
                                    if (strProdukt.Einheit == "")
                                    {
                                        DruckeText.TextDrucken(printDocument1, e, dblProduktBezeichnungLinks, dblOben, strProdukt.Bezeichnung, 0, intSchriftgroesseLeistungen,
                                            false, false, Global.LetzteSeite - Global.ErsteSeite, false);
                                    }
                                    else
                                    {
                                        DruckeText.TextDrucken(printDocument1, e, dblProduktBezeichnungLinks, dblOben, strProdukt.Einheit + "  " + strProdukt.Bezeichnung, 0, intSchriftgroesseLeistungen,
                                            false, false, Global.LetzteSeite - Global.ErsteSeite, false);

                                    }
                                    // The net amount is derived from the gross price and the VAT
                                    // rate; both totals grow by one row here, and the net amount
                                    // is what the row shows.
                                    decimal curNetto = HoleNetto.NettoAusBrutto(curPreis,curMWST);
                                    NettoSumme += curNetto;
                                    BruttoSumme += curPreis;
                                    DruckeText.TextDrucken(printDocument1, e, 190, dblOben, curNetto.ToString("#0.00") + " €", 1, intSchriftgroesseLeistungen,
                                        false, false, Global.LetzteSeite - Global.ErsteSeite, false);

                                }
                            }
                        }
                        conn.Close();
                    }
                    connArbeit.Close();
                }

                // Falls es keine Daten gibt
                if (bolHatDatensaetze == false)
                {
                    ZeigeStatus.StatusAusgeben(label1, Color.Red, "Keine Daten im Eingabefenster!", 3, 0, 0, 0);
                }
                else
                {
                    ZeigeStatus.StatusAusgeben(label1, Color.Green, "Druckauftrag wurde erstellt.", 1, 0, 0, 0);
                }


                // Wenn noch Platz ist, Summen und Mwst schon auf der ersten Seite drucken
                if (dblOben < dblUntergrenze - 40)
                {
                    SummenDrucken(printDocument1, e, dblOben);
                    bolDruckIstFertig = true;
                }

                e.HasMorePages = false;
            }

            // Wenn der Druck noch nicht fertig ist, auf der zweiten Seite fortfahren
            if (intSeite == 2)
            {
                SummenDrucken(printDocument1, e, 20);

                e.HasMorePages = false;

            }

        }

        /// <summary>
        /// Draws the block of net amount, VAT and gross total between 130 and 190 mm, starting 7 mm
        /// below dblOben. The value TextDrucken returns for each amount is added to the position as
        /// the step down to the next line, with 2 mm and 1 mm gaps around the second rule.
        /// </summary>
        private void SummenDrucken(object sender, System.Drawing.Printing.PrintPageEventArgs e, double dblOben)
        {
            // double Wert für Textausdruck
            double dblTextausdruck = 0;
            // Summe und Mehrwertsteuer extra ausdrucken
            dblOben += 7;
            DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, 130, 190, dblOben, false);
            dblOben += 2;
            DruckeText.TextDrucken(printDocument1, e, 130, dblOben, "Nettobetrag", 0, 9,
                false, false, Global.LetzteSeite - Global.ErsteSeite, false);
            dblTextausdruck = DruckeText.TextDrucken(printDocument1, e, 190, dblOben, NettoSumme.ToString("#0.00") + " €", 1, 9,
                false, false, Global.LetzteSeite - Global.ErsteSeite, false);
            dblOben += dblTextausdruck;
            // The VAT is not summed per row but is the difference of the two totals, for example
            // 119.00 - 100.00 = 19.00.
            decimal Mwst = BruttoSumme - NettoSumme;
            DruckeText.TextDrucken(printDocument1, e, 130, dblOben, "Mehrwertsteuer", 0, 9,
                false, false, Global.LetzteSeite - Global.ErsteSeite, false);
            dblTextausdruck = DruckeText.TextDrucken(printDocument1, e, 190, dblOben, Mwst.ToString("#0.00") + " €", 1, 9,
                false, false, Global.LetzteSeite - Global.ErsteSeite, false);
            dblOben += dblTextausdruck;
            dblOben += 2;
            DruckeWaagrechteLinie.WaagrechteLinieDrucken(printDocument1, e, 130, 190, dblOben, false);
            dblOben += 1;
            DruckeText.TextDrucken(printDocument1, e, 130, dblOben, "Gesamtbetrag", 0, 9,
                false, false, Global.LetzteSeite - Global.ErsteSeite, false);

            dblTextausdruck = DruckeText.TextDrucken(printDocument1, e, 190, dblOben, BruttoSumme.ToString("#0.00") + " €", 1, 9,
                false, false, Global.LetzteSeite - Global.ErsteSeite, false);
        }


    }
}
