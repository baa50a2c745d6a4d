/*
 * Runs an interactive console repair tool over three Jet databases: Main calls Abarbeiten, which
 * prints a start banner, ends if a database file is missing, and otherwise runs a fixed sequence
 * of checks, most of them gated by a j/n prompt. The database checks open their own
 * OleDbConnection from a bare file name and read rows with a data reader. Many of them issue
 * UPDATE, INSERT or DELETE commands on that same connection while the reader is still open. Typed
 * field reads, SQL formatting of dates and amounts, file access and tag parsing go through helper
 * objects held in fields at the end of the class. The field datBeginnDatum carries a date from one
 * check to a later one, so the call order in Abarbeiten matters.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Runtime.CompilerServices;

using ElteVio;
using VelraDor;
using AldaDor;
using TorreMex;
using ValroroDatum;
using BradaVan;
using SyleBex;
using AldeMex;

namespace DatenbankenPruefen
{
    partial class Program
    {
        /// <summary>
        /// Entry point: runs all steps once on a fresh Program, then waits for Enter so the console
        /// output stays readable before the window closes.
        /// </summary>
        static void Main(string[] args)
        {
            Program hauptProgramm = new Program();
            hauptProgramm.Abarbeiten();
            Console.ReadLine();
        }

        /// <summary>
        /// Drives the whole run. The file check comes first because every later database step opens
        /// one of the three databases by bare file name. If one file is missing, all steps are
        /// skipped and the method ends after the message that AlleDateienSindVorhanden printed.
        /// Otherwise the steps run in this fixed order, and each one decides for itself whether to
        /// act. UmsaetzePruefen must stay before OffeneRechnungenPruefen, because it sets the
        /// cut-off date that OffeneRechnungenPruefen reads.
        /// </summary>
        public void Abarbeiten()
        {
            StartInformationen();

            bool ok = AlleDateienSindVorhanden();
            if (ok == false)
            {
                // Programmabbruch, falls nicht alle Dateien vorhanden sind.
            }
            else
            {
                HilfeseiteAufrufen();
                Console.WriteLine("-----------------------------------------------------------------------------------------------");
                ProduktStammdatenPruefen();
                Console.WriteLine("-----------------------------------------------------------------------------------------------");
                // Sets the field datBeginnDatum from the date typed in here, even when its own j/n
                // answer is n. OffeneRechnungenPruefen below therefore uses that typed date rather
                // than the program start time.
                UmsaetzePruefen();
                Console.WriteLine("-----------------------------------------------------------------------------------------------");
                OffeneRechnungenPruefen();
                Console.WriteLine("-----------------------------------------------------------------------------------------------");
                ProblemeBeiRechnungserstellungSuchen();
                Console.WriteLine("-----------------------------------------------------------------------------------------------");
                Rechnung2Abschalten();
                Console.WriteLine("-----------------------------------------------------------------------------------------------");
                FehlerhafteIDKorrigieren();
                Console.WriteLine("-----------------------------------------------------------------------------------------------");
                AlleMailadressenFuerEmailRechnungEinschalten();
                Console.WriteLine("-----------------------------------------------------------------------------------------------");
                ProdukteVerstecken();
                Console.WriteLine("-----------------------------------------------------------------------------------------------");
                SonderzeichenEntfernen();
                Console.WriteLine("-----------------------------------------------------------------------------------------------");
            }
        }

        /// <summary>
        /// Looks for invoice numbers in ArchivLieferungen that belong to more than one person. For
        /// each such person without a row in Rechnungsnummern, it offers to rebuild that row and an
        /// OffeneRechnungen row from the protocol file of the latest invoice date. Only the exact
        /// answer j starts the check. Any abort inside the repair returns from the whole method, so
        /// later recipients and invoice numbers are not examined in that run. Such aborts are an
        /// amount mismatch, an existing booking, an answer other than j, or a failed insert into
        /// Rechnungsnummern.
        /// </summary>
        private void ProblemeBeiRechnungserstellungSuchen()
        {
            Console.WriteLine("");
            Console.WriteLine("Soll geprüft werden, ob es bei der Erstellung von Rechnungen zu Problemen gekommen ist? (j/n)");
            string antwort = Console.ReadLine();
            if(antwort != "j")
            {
                Console.WriteLine("Diese Prüfung wird übergangen!");
            }
            else
            {
                Console.WriteLine("");
                // This is a local with the same name as the class field, so the field used by
                // later steps is not changed here. AddMonths keeps the day of the month where it
                // exists and clamps it otherwise. A run on the 31st therefore starts on the last
                // day of a shorter month four months back.
                DateTime datBeginnDatum = DateTime.Now.AddMonths(-4);
                Console.WriteLine("Geprüft wird ab " + datBeginnDatum.ToString("dd.MM.yyyy") + " bis heute.");
                // Datenbankverbindung aufbauen
                string strPfadDB = Global.UmsatzDBName;
                string strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfadDB;
                // Grouping by the number alone yields each invoice number once, however many lines
                // or persons share it. The numbers come out in text order, so for example "10"
                // comes before "9".
                string strSQL = "SELECT RechnungsNummerText FROM ArchivLieferungen WHERE RechnungsDatum >= " + SQLFormat.SQLDatum(datBeginnDatum) + " GROUP BY RechnungsNummerText ORDER BY RechnungsNummerText";

                using (OleDbConnection conn = new OleDbConnection(strVerbindung))
                {
                    conn.Open();

                    using (OleDbCommand cmd = new OleDbCommand(strSQL, conn))
                    {
                        using (OleDbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string strRechnungsNummerText = LeseString.FeldLesenString(reader, 0, ""); // RechnungsNummerText
                                // This second query runs on the same connection while the outer
                                // reader is still positioned on the current number. GROUP BY
                                // PersonenID returns each recipient of that number once.
                                string strSql2 = "SELECT PersonenID FROM ArchivLieferungen WHERE RechnungsNummerText = ? GROUP BY PersonenID";
                                using (OleDbCommand cmdRechnung = new OleDbCommand(strSql2, conn))
                                {
                                    cmdRechnung.Parameters.AddWithValue("?", strRechnungsNummerText);
                                    using (OleDbDataReader readerRechnung = cmdRechnung.ExecuteReader())
                                    {
                                        // anzahl counts distinct recipients. Because it is
                                        // incremented before the store, entries sit at indices 1
                                        // to anzahl and index 0 stays 0. That is why both loops
                                        // below run from 1 up to and including anzahl. The array
                                        // has room for indices up to 99.
                                        int anzahl = 0;
                                        int[] intPersonenID = new int[100];
                                        while (readerRechnung.Read())
                                        {
                                            anzahl++;
                                            intPersonenID[anzahl] = LeseInt32.FeldLesenInt32(readerRechnung, 0); // PersoneID
                                        }
                                        // One recipient is the normal case. Two or more mean the
                                        // same number was issued to different people, for example
                                        // anzahl 2 with the IDs held in intPersonenID[1] and
                                        // intPersonenID[2].
                                        if (anzahl > 1)
                                        {
                                            Console.WriteLine();
                                            Console.WriteLine("Problem: Rechnungsnummer "+ strRechnungsNummerText + " kommt bei " + anzahl.ToString() + " verschiedenen Personen vor.");
                                            // ermitteln, welches das letzte Rechnungsdatum ist.
                                            DateTime datLetztesRechnungsdatum = new DateTime();
                                            // Starts from DateTime.MinValue and keeps the latest
                                            // RechnungsDatum over all rows of all these
                                            // recipients. One common date is then used for every
                                            // recipient below. For example, rows dated on the 3rd
                                            // and the 10th of a month give the 10th.
                                            for (int i2 = 1; i2 <(anzahl + 1); i2++)
                                                {
                                                // The person ID comes from an integer read, so it is
                                                // written into the SQL text directly. The invoice
                                                // number is passed as the positional parameter.
                                                string strSql3 = "SELECT PersonenID, RechnungsDatum FROM ArchivLieferungen WHERE RechnungsNummerText = ? AND PersonenID = " + intPersonenID[i2].ToString();
                                                using (OleDbCommand cmd3 = new OleDbCommand(strSql3, conn))
                                                {
                                                    cmd3.Parameters.AddWithValue("?", strRechnungsNummerText);
                                                    using (OleDbDataReader reader3 = cmd3.ExecuteReader())
                                                    {
                                                        while (reader3.Read())
                                                        {
                                                            DateTime datRechnungsDatum = LeseDatum.FeldLesenDateTime(reader3, 1);
                                                            if(datRechnungsDatum > datLetztesRechnungsdatum)
                                                            {
                                                                datLetztesRechnungsdatum = datRechnungsDatum;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Jetzt gehen wir mal durch die verschiedenen Personen-Empfänger und schauen, ob in OffenenRechnungen und in Rechnungsnummern ein Eintrag vorhanden ist.
                                            
                                            for (int i2 =1; i2 < (anzahl + 1); i2++) 
                                            {
                                                // Second pass over the same recipients: it prints
                                                // any open invoice rows and checks Rechnungsnummern.
                                                // Only recipients missing from Rechnungsnummern go
                                                // on to the repair.
                                                Console.WriteLine("PersonenID: " + intPersonenID[i2].ToString()); 
                                                // gibt es diese Person in Offene Rechnungen?
                                                string strSQL4 = "SELECT ID, RechnungsDatum FROM OffeneRechnungen WHERE RechnungsNummerText = ? AND PersonenID = " + intPersonenID[i2].ToString();
                                                // Lists every OffeneRechnungen row for this number
                                                // and recipient, one line per row. If none are
                                                // found, nothing is printed and the check continues
                                                // with Rechnungsnummern.
                                                using (OleDbCommand cmdRechnung4 = new OleDbCommand(strSQL4, conn))
                                                {
                                                    cmdRechnung4.Parameters.AddWithValue("?", strRechnungsNummerText);
                                                    using (OleDbDataReader readerRechnung4 = cmdRechnung4.ExecuteReader())
                                                    {
                                                        while (readerRechnung4.Read())
                                                        {
                                                            int lngOffeneRechnungenID = LeseInt32.FeldLesenInt32(readerRechnung4, 0); // ID
                                                            DateTime datRechnungsdatum = LeseDatum.FeldLesenDateTime(readerRechnung4, 1); // RechnungsDatum
                                                            Console.WriteLine("   noch offene Rechnung vom " + datRechnungsdatum.ToString("dd.MM.yyyy") + " ID: " + lngOffeneRechnungenID.ToString());
                                                        }
                                                    }
                                                }
                                                // gibt es diese Person in Rechnungsnummern?
                                                string strSQL5 = "SELECT ID, RechnungsDatum FROM Rechnungsnummern WHERE RechnungsNummerText = ? AND [RechnungsEmpfänger] = " + intPersonenID[i2].ToString();
                                                // Rechnungsnummern names its recipient column
                                                // RechnungsEmpfänger, hence the bracketed identifier
                                                // containing the umlaut.
                                                using (OleDbCommand cmdRechnung5 = new OleDbCommand(strSQL5, conn))
                                                {
                                                    cmdRechnung5.Parameters.AddWithValue("?", strRechnungsNummerText);
                                                    using (OleDbDataReader readerRechnung5 = cmdRechnung5.ExecuteReader())
                                                    {
                                                        // Set by any matching row. Zero rows mean the number
                                                        // was never recorded for this recipient, which is
                                                        // the case the repair below handles.
                                                        bool GefundenInRechnungsnummern = false;
                                                        DateTime datRechnungsdatum5 = new DateTime();
                                                        while (readerRechnung5.Read())
                                                        {
                                                            datRechnungsdatum5 = LeseDatum.FeldLesenDateTime(readerRechnung5, 1); // RechnungsDatum
                                                            Console.WriteLine("   enthalten in Rechnungsnummern mit Datum "+datRechnungsdatum5.ToString("dd.MM.yyyy"));
                                                            GefundenInRechnungsnummern = true;
                                                        }
                                                        if (GefundenInRechnungsnummern == false)
                                                        { 
                                                            Console.WriteLine("   NICHT enthalten in Rechnungsnummern --> suche Daten zusammen .......");
                                                            // Jetzt müssen wir versuchen, aus dem Protokoll möglichst viele Daten zu holen.
                                                            RechnungsTyp Rechnung = HoleRechnungsdatenAusProtokoll(strRechnungsNummerText, datLetztesRechnungsdatum, intPersonenID[i2]);
                                                            // The repair proceeds only for a found block whose
                                                            // Typ text is exactly Rechnung. Any other type, or
                                                            // no block at all, falls to the else branch, which
                                                            // prints the reason.
                                                            if((Rechnung.Gefunden == true) && (Rechnung.Typ == "Rechnung")) 
                                                            { 
                                                                Console.WriteLine("   Reparaturdaten gefunden: " + Rechnung.RechnungsDatum.ToString("dd.MM.yyyy") + "  " + Rechnung.Betrag.ToString());
                                                                Console.WriteLine("   " + Rechnung.EmpfaengerName.Trim() + "  " + Rechnung.EmpfaengerAdresse.Trim());
                                                                Console.WriteLine("   " + Rechnung.Betrag.ToString() + "  20%: " + Rechnung.Betrag20.ToString() + "  13%: " + Rechnung.Betrag13.ToString() + "  10%: " + Rechnung.Betrag10.ToString() + "  0%: " + Rechnung.Betrag0.ToString());
                                                                Console.WriteLine("   " + Rechnung.Typ);
                                                                Console.WriteLine("   Summe aller Datensätze aus dem Archiv: ");

                                                                // Sums the archive lines for the same recipient,
                                                                // number and latest date, so the protocol total can
                                                                // be cross-checked before anything is written.
                                                                RechnungsTyp RechnungAusArchiv = HoleRchnungsdatenAusArchivLieferungen(strRechnungsNummerText, datLetztesRechnungsdatum, intPersonenID[i2]);
                                                                Console.WriteLine("   " + RechnungAusArchiv.Betrag.ToString() + "  20%: " + RechnungAusArchiv.Betrag20.ToString() + "  13%: " + RechnungAusArchiv.Betrag13.ToString() + "  10%: " + RechnungAusArchiv.Betrag10.ToString() + "  0%: " + RechnungAusArchiv.Betrag0.ToString());

                                                                // This is an exact decimal comparison. For example,
                                                                // a protocol total of 120.00 against an archive sum
                                                                // of 119.99 stops the whole method, not just this
                                                                // recipient.
                                                                if(Rechnung.Betrag != RechnungAusArchiv.Betrag)
                                                                {
                                                                    Console.WriteLine("   ACHTUNG: Die Beträge aus dem Protokoll und aus dem Archiv stimmen nicht überein! Bitte prüfen, ob die Daten korrekt sind und die Reparatur der Daten notwendig ist.");
                                                                    return;
                                                                }

                                                                // Vor der Verbuchung in die Statistik (Eintragung in OffeneRechnungen und Rechnungsnummern) prüfen, ob der Buchungssatz in den
                                                                // buchungsdaten enthalten ist. Falls nicht, dann kann er auch nicht doppelt sein.
                                                                // Da wir nichts von der Bezeichnung der Buchung wissen, muss es die Zeit erledigen. Die dürfte aber eindeutig sein.
                                                                bool ExistiertSchon = ExistiertDieBuchungZurRechnungSchon.BuchungZuRechnungExistiertSchon(strRechnungsNummerText, datLetztesRechnungsdatum, intPersonenID[i2]);
                                                                // A booking already found for this number, date and
                                                                // recipient also ends the method, so the same
                                                                // invoice is not recorded a second time.
                                                                if(ExistiertSchon == true)
                                                                {
                                                                    Console.WriteLine("   Es wurde bereits eine Buchung zur Rechnung gefunden. Bitte prüfen, ob die Buchung korrekt ist und die Reparatur der Daten notwendig ist.");
                                                                    return;
                                                                }

                                                                // This answer is the only guard in front of the two
                                                                // inserts below. Anything but j ends the method
                                                                // without writing.
                                                                Console.WriteLine("   Reparatur (Eintragung in Offene Rechnungen und in Rechnungsnummern) durchführen? (j/n)");
                                                                string strUebernehmen = Console.ReadLine();
                                                                if (strUebernehmen != "j")
                                                                {
                                                                    Console.WriteLine("Die Reparatur wird nicht durchgeführt!");
                                                                    return;
                                                                }

                                                                // jetzt soll der Datensatz in Rechnungsnummern eingetragen werden
                                                                string strSql = "INSERT INTO Rechnungsnummern( RechnungsEmpfänger, RechnungsNummerText, RechnungsDatum) " +
                                                                "VALUES (" +  intPersonenID[i2].ToString() + ", ?, " + SQLFormat.SQLDatum(Rechnung.RechnungsDatum) + ")";
                                                                // The record goes into Rechnungsnummern first. If
                                                                // that insert fails, the method returns before
                                                                // touching OffeneRechnungen, so no open invoice is
                                                                // created without its number entry. The stored date
                                                                // is the one read from the protocol block, not
                                                                // datLetztesRechnungsdatum.
                                                                OleDbCommand cmdNummer = new OleDbCommand();
                                                                cmdNummer = new OleDbCommand(strSql, conn);
                                                                cmdNummer.Parameters.AddWithValue("?", strRechnungsNummerText);

                                                                try
                                                                {
                                                                    cmdNummer.ExecuteNonQuery();
                                                                    Console.WriteLine("Der Datensatz wurde in Rechnungsnummern eingetragen.");
                                                                }
                                                                catch (Exception ex4)
                                                                {
                                                                    Console.WriteLine("FEHLER: Der Datensatz konnte nicht in Rechnungsnummern eingetragen werden!");
                                                                    Console.WriteLine(ex4.Message);
                                                                    return;
                                                                }
                                                                // jetzt den Datensatz in Offene Rechnungen eintragen
                                                                string strSqlOffeneRechnungen = "INSERT INTO OffeneRechnungen" +
                                                                   "(PersonenID, RechnungsNummerText, RechnungsDatum, Rechnungsbetrag, NormalUmsatzsteuer, FutterUmsatzsteuer, ErmaessigtUmsatzsteuer, KeineUmsatzsteuer)" +
                                                                   " VALUES (" + intPersonenID[i2].ToString() + ", ?, " + SQLFormat.SQLDatum(Rechnung.RechnungsDatum) + ", " + BetragInSQL.SQLBetrag(Rechnung.Betrag) +
                                                                    ", " + BetragInSQL.SQLBetrag(Rechnung.Betrag20) + ", " + BetragInSQL.SQLBetrag(Rechnung.Betrag13) + ", " + BetragInSQL.SQLBetrag(Rechnung.Betrag10) +
                                                                    ", " + BetragInSQL.SQLBetrag(Rechnung.Betrag0) + ")";
                                                                // OffeneRechnungen receives the protocol total and
                                                                // its four per-rate amounts. The 20, 13 and 10
                                                                // figures go into NormalUmsatzsteuer,
                                                                // FutterUmsatzsteuer and ErmaessigtUmsatzsteuer in
                                                                // that order, and the 0 figure into
                                                                // KeineUmsatzsteuer. A failure here is only
                                                                // reported. The Rechnungsnummern row written above
                                                                // stays, since the two statements share no
                                                                // transaction.
                                                                OleDbCommand cmd2 = new OleDbCommand();
                                                                cmd2 = new OleDbCommand(strSqlOffeneRechnungen, conn);
                                                                cmd2.Parameters.AddWithValue("?", strRechnungsNummerText);

                                                                try
                                                                {
                                                                    cmd2.ExecuteNonQuery();
                                                                    Console.WriteLine("Der Datensatz wurde in OffeneRechnungen eingetragen.");
                                                                }
                                                                catch (Exception ex5)
                                                                {
                                                                    Console.WriteLine("FEHLER: Der Datensatz konnte nicht in OffeneRechnungen eingetragen werden!");
                                                                    Console.WriteLine(ex5.Message);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // A missing block and a non-Rechnung type are tested
                                                                // separately, so both messages may print. The
                                                                // closing line follows in every case.
                                                                if(Rechnung.Typ != "Rechnung")
                                                                {
                                                                    Console.WriteLine("   Es handelt sich nicht um eine Rechnung zur Überweisen, sondern um eine " + Rechnung.Typ + "-Zahlung. Bitte prüfen, ob die Daten korrekt sind und die Reparatur der Daten notwendig ist.");
                                                                }
                                                                if (Rechnung.Gefunden == false)
                                                                {
                                                                    Console.WriteLine("   Es wurden keine Rechnungsdaten im Protokoll dieses Tages gefunden. Bitte prüfen, ob die Daten korrekt sind und die Reparatur der Daten notwendig ist.");
                                                                }
                                                                Console.WriteLine("   !!!! Keine Reparaturdaten gefunden oder es handelt sich nicht um eine Rechnung. Bitte prüfen, ob die Daten korrekt sind und die Reparatur der Daten notwendig ist.");
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    conn.Close();
                }
            }
        }


        /// <summary>
        /// Prints the program name and a version date. The date is the Erzeugt time that
        /// HoleDateiDaten returns for the running executable's path, shown to the minute.
        /// </summary>
        private void StartInformationen()
        {
            Console.WriteLine(Global.ProgrammBezeichnung + " ist gestartet.");
            string strPfad = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            DateTime Erzeugt = HoleDateiDaten.DateiExistiert(strPfad).Erzeugt;
            Console.WriteLine("    Versionsdatum " + Erzeugt.ToString("dd.MM.yyyy HH:mm"));
            Console.WriteLine();
        }

        /// <summary>
        /// Checks the Umsatz, Tierarzt and Kontakt database files in that order. It returns false
        /// at the first missing one after naming it, and returns true only when all three exist.
        /// </summary>
        private bool AlleDateienSindVorhanden()
        {
            Dateien ValroroDateien = new Dateien();
            DateiTyp Rueckgabe = ValroroDateien.DateiExistiert(Global.UmsatzDBName);
            if (Rueckgabe.Existiert == false)
            {
                Console.WriteLine("Die Umsatz-Datenbank existiert hier nicht!");
                return false;
            }
            else
            {
                Rueckgabe = ValroroDateien.DateiExistiert(Global.TierarztDBName);
                if (Rueckgabe.Existiert == false)
                {
                    Console.WriteLine("Die Tierarzt-Datenbank existiert hier nicht!");
                    return false;
                }
                else
                {
                    Rueckgabe = ValroroDateien.DateiExistiert(Global.KontaktDBName);
                    if (Rueckgabe.Existiert == false)
                    {
                        Console.WriteLine("Die Kontakt-Datenbank existiert hier nicht!");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Works through FehlerhafteID.txt, whose text holds FehlerhafteID blocks, each naming a
        /// Tabelle and an ID in the Umsatz database. For each block it shows the matching row, asks
        /// before deleting it, and then drops the block from the in-memory text. The file is
        /// deleted only after no block is left. Declining a deletion, or any error while opening or
        /// reading the database, returns early and leaves the file untouched, so the same entries
        /// are offered again on the next run.
        /// </summary>
        public void FehlerhafteIDKorrigieren()
        {
            string strDateiname = "FehlerhafteID.txt";
            Dateien ValroroDateien = new Dateien();
            DateiTyp Rueckgabe = ValroroDateien.DateiExistiert(strDateiname);
            if (Rueckgabe.Existiert == false)
            {
                Console.WriteLine(strDateiname + ": Nicht vorhanden. Kein Löschen von Datensätzen notwendig.");
            }
            else
            {
                Console.WriteLine(strDateiname + " gefunden. Reparatur wird vorgeschlagen.");
                // The whole file is read once. The loop below consumes this in-memory copy, never
                // the file itself.
                string Programmteil = LeseTextdatei.TextDateiEinlesen(strDateiname, false);

                do
                {
                    // Takes the content of a FehlerhafteID block; an empty result means no block
                    // is left and ends the loop. The loop moves on only because the handled block
                    // is cut out of Programmteil at the end of each pass.
                    string Structur = HoleXMLStruktur.TagInhaltIrgendwoHolen(Programmteil, "FehlerhafteID", false, false, false);
                    if (Structur == "")
                    {
                        break;
                    }

                    string Tabelle = HoleXMLStruktur.TagInhaltIrgendwoHolen(Structur, "Tabelle", false, false, false);
                    string ID = HoleXMLStruktur.TagInhaltIrgendwoHolen(Structur, "ID", false, false, false);
                    // The table name is spliced into the SQL, so every closing bracket is removed
                    // and the rest is wrapped in brackets. For example, Lieferungen becomes
                    // [Lieferungen], and an empty or null Tabelle gives [].
                    string TabelleSQL = "[" + (Tabelle ?? "").Replace("]", "") + "]";
                    int intID;
                    // TryParse sets intID to 0 when the ID text is not a number, so the query then
                    // looks for ID 0.
                    int.TryParse(ID, out intID);

                    // hier die Datenbank öffnen
                    string strPfadDB = Global.UmsatzDBName;
                    // A fresh connection is opened for every block and closed before the next
                    // block is handled.
                    string strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfadDB;

                    // Die Datenbank öffnen und sichern, dass sie beim Verlassen des Teilprogramms wieder geschlossen wird.
                    try
                    {
                        // The catch below covers the open, the query, the display and the prompt.
                        // Any exception there is reported as failure to open the database and ends
                        // the method without deleting the file.
                        using (OleDbConnection conn = new OleDbConnection(strVerbindung))
                        {
                            string strSQL = "SELECT  Zeitpunkt, Bezeichnung, ProduktID, Preis FROM " + TabelleSQL + " WHERE ID = ?";
                            conn.Open();

                            using (OleDbCommand cmd = new OleDbCommand(strSQL, conn))
                            {
                                cmd.Parameters.AddWithValue("?", intID);
                                using (OleDbDataReader reader = cmd.ExecuteReader())
                                {
                                    // Normally one row per ID. If no row matches, nothing is shown
                                    // and the block is still removed from the text below.
                                    while (reader.Read())
                                    {
                                        DateTime Zeitpunkt = LeseDatum.FeldLesenDateTime(reader, 0);
                                        string Bezeichnung = LeseString.FeldLesenString(reader, 1, "");
                                        int ProduktID = LeseInt32.FeldLesenInt32(reader, 2);
                                        decimal Preis = LeseDecimal.FeldLesenWaehrung(reader, 3);
                                        Console.WriteLine();
                                        Console.WriteLine(Zeitpunkt.ToString("dd.MM.yyyy"));
                                        Console.WriteLine(Bezeichnung);
                                        Console.WriteLine("ProduktID " + ProduktID.ToString());
                                        Console.WriteLine("Preis     " + Preis.ToString());
                                        Console.WriteLine();
                                        Console.WriteLine("Den angezeigten Datensatz löschen? (j/n)");
                                        string strLoesch = Console.ReadLine();
                                        // Anything but j returns at once. The remaining blocks are
                                        // not shown, and FehlerhafteID.txt stays as it is.
                                        if (strLoesch != "j") 
                                        {
                                            Console.WriteLine("Die Funktion wird nicht ausgeführt!");
                                            return;
                                        }
                                        // The delete runs on the same connection while the reader
                                        // is still open. Its own try/catch only reports a failure
                                        // and carries on, so the block is dropped from the text
                                        // even when the row remains.
                                        string strSql = "DELETE FROM " + TabelleSQL + " WHERE ID = ?";
                                        OleDbCommand cmd2 = new OleDbCommand();
                                        cmd2 = new OleDbCommand(strSql, conn);
                                        cmd2.Parameters.AddWithValue("?", intID);

                                        try
                                        {
                                            cmd2.ExecuteNonQuery();
                                            Console.WriteLine("Der Datensatz wurde gelöscht.");
                                        }
                                        catch (Exception ex)
                                        {
                                            Console.WriteLine("FEHLER: Der Datensatz konnte nicht gelöscht werden!");
                                            Console.WriteLine(ex.Message);
                                        }
                                    }
                                }
                            }
                            conn.Close();
                        }

                    }
                    catch
                    {
                        Console.WriteLine(Global.UmsatzDBName + " konnte nicht geöffnet werden!");
                        return;
                    }

                    // jetzt den Eintrag aus dem Text entfernen
                    string toRemove = "<FehlerhafteID>" + Structur + "</FehlerhafteID>";
                    // Replace removes every identical occurrence of this block, so a duplicate
                    // entry in the file is handled only once.
                    Programmteil = Programmteil.Replace(toRemove, "");
                }
                while (true);
                // Reached only once the loop finds no further block.
                LoescheDatei.DateiLoeschen(strDateiname, false, "");
            }
        }

        /// <summary>
        /// Only the exact answer j passes the help address from Global to Process.Start. The run
        /// continues right away without waiting for the page.
        /// </summary>
        private void HilfeseiteAufrufen()
        {
            Console.WriteLine("");
            Console.WriteLine("Soll die Hilfe zu dieser Funktion aufgerufen werden? (j/n)");
            string antwort = Console.ReadLine();
            if (antwort != "j")
            {
                Console.WriteLine("Die Hilfe wird nicht aufgerufen!");
            }
            else
            {
                Console.WriteLine("");
                System.Diagnostics.Process.Start(Global.K_Homepage);
            }
        }

        /// <summary>
        /// Recomputes each product's net price from VerkaufPreis and UmsatzSteuer with HoleNetto.
        /// The result is written to PreisOhneUmsatzsteuer when the stored value is off by more than
        /// one cent. The aliases Preis and Steuersatz only rename columns in the query, because
        /// fields are read by position. Only an exact j runs it.
        /// </summary>
        private void ProduktStammdatenPruefen()
        {
            Console.WriteLine("");
            Console.WriteLine("Sollen die Preise ohne Umsatzsteuer der Stammdaten geprüft und korrigiert werden? (j/n)");
            string antwort = Console.ReadLine();
            if (antwort != "j")
            {
                Console.WriteLine("Die Funktion wird nicht ausgeführt!");
            }
            else
            {
                Console.WriteLine("");
                // Datenbankverbindung aufbauen
                string strPfad = Global.UmsatzDBName;
                string strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfad;
                string strSql = "SELECT ID, VerkaufPreis as Preis, UmsatzSteuer as Steuersatz, PreisOhneUmsatzsteuer, Bezeichnung FROM Produkte ORDER BY ID";

                using (OleDbConnection conn = new OleDbConnection(strVerbindung))
                {
                    // Counts rows read and rows rewritten; both counts are printed after the
                    // reader has been closed.
                    short SatzAnzahl = 0;
                    short KorrigiertAnzahl = 0;
                    conn.Open();

                    using (OleDbCommand cmd = new OleDbCommand(strSql, conn))
                    {
                        using (OleDbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                SatzAnzahl++;
                                int id = LeseID.FeldLesenInt32(reader, 0);
                                decimal Preis = LeseDecimal.FeldLesenWaehrung(reader, 1);
                                decimal Steuersatz = LeseDecimal.FeldLesenWaehrung(reader, 2);
                                decimal PreisOhneUmsatzsteuer = LeseDecimal.FeldLesenWaehrung(reader, 3);
                                string Bezeichnung = LeseString.FeldLesenString(reader, 4, "");

                                decimal KorrektHP = HoleNetto.NettoAusBrutto(Preis, Steuersatz);
                                if (KorrektHP != PreisOhneUmsatzsteuer)
                                {
                                    // The sign is dropped first, so errors in either direction
                                    // count. The one-cent tolerance is strict: a stored 9.99
                                    // against a computed 10.00 differs by 0.01 and is kept, while
                                    // 9.98 differs by 0.02 and is rewritten.
                                    decimal Diff = KorrektHP - PreisOhneUmsatzsteuer;
                                    if (Diff < 0)
                                    {
                                        Diff *= -1;
                                    }
                                    if (Diff > 0.01M)
                                    {
                                        Console.WriteLine(id.ToString() + "  " + Bezeichnung.Trim() + "  " + Preis.ToString() + "  " + Steuersatz.ToString() +
                                            "  " + PreisOhneUmsatzsteuer.ToString() + "  richtig ist: " + KorrektHP.ToString());
                                        // BetragInSQL formats the amount for SQL, and the integer
                                        // ID is inserted directly. The UPDATE runs on the same
                                        // connection while the reader is still walking through
                                        // Produkte.
                                        string SQLBetrag = BetragInSQL.SQLBetrag(KorrektHP);
                                        string strSql2 = "UPDATE Produkte  SET PreisOhneUmsatzsteuer = " + SQLBetrag + " WHERE ID = " + id.ToString();
                                        OleDbCommand cmd2 = new OleDbCommand();
                                        cmd2 = new OleDbCommand(strSql2, conn);
                                        cmd2.ExecuteNonQuery();
                                        KorrigiertAnzahl++;
                                    }
                                }
                            }
                        }
                    }
                    conn.Close();
                    Console.WriteLine(SatzAnzahl.ToString() + " Stammdaten geprüft.");
                    Console.WriteLine(KorrigiertAnzahl.ToString() + " Stammdaten wurden korrigiert.");
                }
            }
        }

        /// <summary>
        /// Sets Verstecken to 1 for every Produkte ID in an inclusive range typed in by the user,
        /// after a confirmation. A 0 for either bound, or a start above the end, aborts the
        /// function. For example, start 5 and end 7 update IDs 5, 6 and 7. IDs with no row simply
        /// update nothing. The first question shows no (j/n) hint but still needs an exact j.
        /// </summary>
        private void ProdukteVerstecken()
        {
            Console.WriteLine("Diese Funktion kann einen Block an Leistungen/Medikamenten auf verstecken stellen. Soll dies gemacht werden?");
            string antwort = Console.ReadLine();
            if (antwort != "j")
            {
                Console.WriteLine("Diese Funktion wird nicht ausgeführt!");
            }
            else
            {
                Console.WriteLine("");

                Console.WriteLine("Bei welcher ID soll die Arbeit beginnen?");
                long lngBeginn = HoleZahlAusText.TextInLong(Console.ReadLine());
                // TextInLong's result of 0 is treated as no usable start ID, so ID 0 itself can
                // never be chosen as a bound.
                if(lngBeginn == 0)
                {
                    Console.WriteLine("Diese Funktion wird nicht ausgeführt!");
                }
                else
                {
                    Console.WriteLine("Bis zu welcher ID soll die Arbeit laufen?");
                    long lngEnde = HoleZahlAusText.TextInLong(Console.ReadLine());
                    if (lngEnde == 0)
                    {
                        Console.WriteLine("Diese Funktion wird nicht ausgeführt!");
                    }
                    else
                    {
                        if(lngBeginn > lngEnde)
                        {
                            Console.WriteLine("Diese Funktion wird nicht ausgeführt!");
                        }
                        else
                        {
                            Console.WriteLine("Verstecken in Tabelle Produkte soll beginnen bei ID " + lngBeginn.ToString() + " und enden bei ID " + lngEnde.ToString());
                            Console.WriteLine("");
                            Console.WriteLine("Das Verstecken der genannten Datensätze ausführen? (j/n)");
                            string antwort1 = Console.ReadLine();
                            if (antwort1 != "j")
                            {
                                Console.WriteLine("Die Funktion wird nicht ausgeführt!");
                            }
                            else
                            {
                                Console.WriteLine("");
                                // Datenbankverbindung aufbauen
                                string strPfad = Global.UmsatzDBName;
                                string strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfad;

                                using (OleDbConnection conn = new OleDbConnection(strVerbindung))
                                {
                                    conn.Open();
                                    // Convert.ToInt32 throws OverflowException for a bound outside
                                    // the int range. The + 1 makes the end bound inclusive. One
                                    // UPDATE is sent per ID, whether a row exists or not.
                                    for (int i = Convert.ToInt32(lngBeginn); i < (Convert.ToInt32(lngEnde) + 1); i++)
                                    {
                                        string strSql = "UPDATE Produkte SET Verstecken = 1 WHERE ID = " + i.ToString();
                                        OleDbCommand cmd = new OleDbCommand();
                                        cmd = new OleDbCommand(strSql, conn);
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                                Console.WriteLine("Die Funktion ist abgeschlossen!");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for a start date and stores it in datBeginnDatum. After a j, it applies the same
        /// one-cent net price check as ProduktStammdatenPruefen to every ArchivLieferungen and
        /// Lieferungen row whose Zeitpunkt is on or after that date. The date is stored before the
        /// j/n question, so it is already in effect for OffeneRechnungenPruefen when the check
        /// itself is declined.
        /// </summary>
        private void UmsaetzePruefen()
        {
            // Datenbankverbindung aufbauen
            string strPfad = Global.UmsatzDBName;
            string strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfad;
            Console.WriteLine("Hier das Datum eingeben, ab dem die Nettobeträge in Umsätzen geprüft werden sollen (dd.mm.yyyy):");
            string strBeginnDatum = Console.ReadLine();
            DatumEingabe Datum = new DatumEingabe();
            // The typed text is first normalised by TextInDatumText and then turned into a
            // DateTime. What a malformed entry yields is left to these helpers; the resulting date
            // is printed back so the user can see what will be used.
            strBeginnDatum = Datum.TextInDatumText(strBeginnDatum, false);
            DatumtextInDateTime DatumDateTime = new DatumtextInDateTime();
            // Writes the class field, not a local, so OffeneRechnungenPruefen later picks this
            // date up as its cut-off.
            datBeginnDatum = DatumDateTime.TagMonatJahrInDateTime(strBeginnDatum);
            string BeginnDatum = datBeginnDatum.ToString("dd.MM.yyyy");
            Console.WriteLine("Prüfung soll beginnen am: " + datBeginnDatum.ToString("dd.MM.yyyy"));

            Console.WriteLine();
            Console.WriteLine("Alle bisher erfassten Umsätze ab diesem Datum prüfen und korrigieren? (j/n)");
            string antwort = Console.ReadLine();
            if (antwort != "j")
            {
                Console.WriteLine("Die Funktion wird nicht ausgeführt!");
            }
            else
            {
                Console.WriteLine("");

                using (OleDbConnection conn = new OleDbConnection(strVerbindung))
                {
                    short SatzAnzahl = 0;
                    short KorrigiertAnzahl = 0;
                    conn.Open();

                    // Bearbeitung des Archivs (ArchivLieferungen) und der Lieferungen

                    for (int Durchlaeufe = 0; Durchlaeufe < 2; Durchlaeufe++)
                    {
                        // Pass 0 covers ArchivLieferungen and pass 1 covers Lieferungen. Both
                        // tables are queried with the same column names, and the two counters keep
                        // adding up across both passes.
                        string strTabelle = "";
                        if (Durchlaeufe == 0)
                        {
                            strTabelle = "ArchivLieferungen";
                        }
                        if (Durchlaeufe == 1)
                        {
                            strTabelle = "Lieferungen";
                        }
                        // [MWST-Satz] needs brackets because of the hyphen. Rows are taken from
                        // the start date on, in time order.
                        string strSql = "SELECT ID, Preis, [MWST-Satz] as Steuersatz, PreisOhneUmsatzsteuer, Zeitpunkt" +
                            " FROM " + strTabelle + " WHERE Zeitpunkt >= " + SQLFormat.SQLDatum(datBeginnDatum) + " ORDER BY Zeitpunkt";

                        using (OleDbCommand cmd = new OleDbCommand(strSql, conn))
                        {
                            using (OleDbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    SatzAnzahl++;
                                    int id = LeseID.FeldLesenInt32(reader, 0);
                                    decimal Preis = LeseDecimal.FeldLesenWaehrung(reader, 1);
                                    decimal Steuersatz = LeseDecimal.FeldLesenWaehrung(reader, 2);
                                    decimal PreisOhneUmsatzsteuer = LeseDecimal.FeldLesenWaehrung(reader, 3);
                                    DateTime Zeitpunkt = LeseDatum.FeldLesenDateTime(reader, 4);

                                    // Uses the same net recomputation and strict one-cent
                                    // tolerance as for products. For example, a computed 50.00
                                    // against a stored 49.98 is rewritten, while against 49.99 it
                                    // is kept.
                                    decimal KorrektHP = HoleNetto.NettoAusBrutto(Preis, Steuersatz);
                                    if (KorrektHP != PreisOhneUmsatzsteuer)
                                    {
                                        decimal Diff = KorrektHP - PreisOhneUmsatzsteuer;
                                        if (Diff < 0)
                                        {
                                            Diff = Diff * (-1);
                                        }
                                        if (Diff > 0.01M)
                                        {
                                            Console.WriteLine(id.ToString() + "  " + Zeitpunkt.ToString("dd.MM.yyyy") + "  " + Preis.ToString() + "  " + Steuersatz.ToString() +
                                                "  " + PreisOhneUmsatzsteuer.ToString() + "  richtig ist: " + KorrektHP.ToString());
                                            string SQLBetrag = BetragInSQL.SQLBetrag(KorrektHP);
                                            // The table name comes from the fixed two-entry pass
                                            // list and the ID from an integer read, so both are
                                            // spliced into the UPDATE text.
                                            string strSQL = "UPDATE " + strTabelle + " SET PreisOhneUmsatzsteuer = " + SQLBetrag + " WHERE ID = " + id.ToString();
                                            OleDbCommand cmd2 = new OleDbCommand();
                                            cmd2 = new OleDbCommand(strSQL, conn);
                                            cmd2.ExecuteNonQuery();
                                            KorrigiertAnzahl++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    conn.Close();
                    Console.WriteLine(SatzAnzahl.ToString() + " Datensätze geprüft.");
                    Console.WriteLine(KorrigiertAnzahl.ToString() + " Datensätze wurden korrigiert.");
                }
            }
        }


        /// <summary>
        /// For every OffeneRechnungen row dated on or after datBeginnDatum, it sums the Preis of
        /// the ArchivLieferungen rows with the same recipient, invoice number and invoice date.
        /// Rows whose sum differs from Rechnungsbetrag are printed. It only reports and changes no
        /// row. The cut-off is whatever UmsaetzePruefen left in the field, or the program start
        /// time if that date was never set.
        /// </summary>
        private void OffeneRechnungenPruefen()
        {
            // Datenbankverbindung aufbauen
            string strPfad = Global.UmsatzDBName;
            string strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfad;
            Console.WriteLine("");
            Console.WriteLine("Alle offenen Rechnungen ab dem Stichtag " + datBeginnDatum.ToString("dd.MM.yyyy") + " prüfen und korrigieren? (j/n)");
            string antwort = Console.ReadLine();
            if (antwort != "j")
            {
                Console.WriteLine("Die Funktion wird nicht ausgeführt!");
            }
            else
            {
                Console.WriteLine("");

                using (OleDbConnection conn = new OleDbConnection(strVerbindung))
                {
                    conn.Open();

                    string strSql = "SELECT ID, PersonenID, Rechnungsbetrag, RechnungsDatum, RechnungsNummerText" +
                        ", NormalUmsatzsteuer, ErmaessigtUmsatzsteuer, KeineUmsatzsteuer, FutterUmsatzsteuer" +
                        " FROM OffeneRechnungen WHERE RechnungsDatum >= " + SQLFormat.SQLDatum(datBeginnDatum) + " ORDER BY RechnungsDatum";

                    using (OleDbCommand cmd = new OleDbCommand(strSql, conn))
                    {
                        using (OleDbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Reset for every open invoice, so each comparison uses only that
                                // invoice's own archive lines.
                                decimal ArchivSumme = 0;
                                int lngID = LeseID.FeldLesenInt32(reader, 0);
                                int lngPersonenID = LeseID.FeldLesenInt32(reader, 1);
                                decimal lngRechnungsBetrag = LeseDecimal.FeldLesenWaehrung(reader, 2);
                                DateTime datRechnungsdatum = LeseDatum.FeldLesenDateTime(reader, 3);
                                string strRechnungsnummerText = LeseString.FeldLesenString(reader, 4, "");
                                decimal lngNormalUmsatzsteuer = LeseDecimal.FeldLesenWaehrung(reader, 5);
                                decimal lngErmUmsatzsteuer = LeseDecimal.FeldLesenWaehrung(reader, 6);
                                decimal lngKeineUmsatzsteuer = LeseDecimal.FeldLesenWaehrung(reader, 7);
                                decimal lngFutterUmsatzsteuer = LeseDecimal.FeldLesenWaehrung(reader, 8);

                                // Nachforschen, ob der Datensatz in der ArchivLieferungen korrekt eingetragen ist.
                                strSql = "SELECT ID, Preis, [MWST-Satz]" + 
                                    " FROM ArchivLieferungen WHERE [Rechnungsempfänger] = " + lngPersonenID.ToString() + " AND RechnungsNummerText = ?" +
                                    " AND RechnungsDatum = " + SQLFormat.SQLDatum(datRechnungsdatum);

                                // Overwriting strSql does not affect the outer command, which was
                                // built from the earlier text. The archive names its recipient
                                // column Rechnungsempfänger, and the date has to match as SQLDatum
                                // renders it.
                                using (OleDbCommand cmd1 = new OleDbCommand(strSql, conn))
                                {
                                    cmd1.Parameters.AddWithValue("?", strRechnungsnummerText);
                                    using (OleDbDataReader reader1 = cmd1.ExecuteReader())
                                    {
                                        while (reader1.Read())
                                        {
                                            int lngID1 = LeseID.FeldLesenInt32(reader1, 0);
                                            decimal Preis = LeseDecimal.FeldLesenWaehrung(reader1, 1);
                                            decimal Steuer = LeseDecimal.FeldLesenWaehrung(reader1, 2);

                                            ArchivSumme += Preis;
                                        }
                                    }
                                }
                                // This is an exact comparison. An open invoice with no archive
                                // lines sums to 0 and is reported unless its amount is 0 too. For
                                // example, Rechnungsbetrag 85.50 against archive lines of 50.00
                                // and 35.00 is reported as 85.00 versus 85.50.
                                if (ArchivSumme != lngRechnungsBetrag)
                                {
                                    Console.WriteLine("Korrekturbedarf:  " + datRechnungsdatum.ToString("dd.MM.yyyy") + "  " + strRechnungsnummerText + "  ArchivSumme: " + ArchivSumme.ToString() + "  RechnungsBetrag: " + lngRechnungsBetrag.ToString());
                                }

                            }
                        }
                    }
                    conn.Close();
                    Console.WriteLine("Die Funktion ist abgeschlossen.");
                    Console.WriteLine();
                }
            }
        }

        /// <summary>
        /// Switches the EMailRechnung flag in the Namensliste of the Kontakt database for customers
        /// whose address passes IstMailOK. Answering j to the first question switches the flag on.
        /// Otherwise a second question offers to switch it off, and a second refusal returns. Only
        /// rows whose flag needs changing and whose address passes the check are updated.
        /// </summary>
        public void AlleMailadressenFuerEmailRechnungEinschalten()
        {
            bool Einschalten = false;
            Console.WriteLine("");
            Console.WriteLine("Alle Kunden mit E-Mail-Adressen für die E-Mail-Rechnung freischalten? (j/n)");
            string antwort = Console.ReadLine();
            if (antwort != "j")
            {
                Console.WriteLine("Diese Funktion wird nicht ausgeführt!");
                Console.WriteLine();
            }
            else
            {
                Einschalten = true;
            }

            if (Einschalten == false)
            {
                Console.WriteLine("");
                Console.WriteLine("Anders herum: Alle Kunden mit E-Mail-Adressen für die E-Mail-Rechnung abschalten? (j/n)");
                antwort = Console.ReadLine();
                if (antwort != "j")
                {
                    Console.WriteLine("Diese Funktion wird nicht ausgeführt!");
                    Console.WriteLine();
                    return;
                }
            }

            Console.WriteLine("");
            // GeanderteAdressen counts updates in either mode. SchonEntsprechendeAdressen is used
            // only when switching on, and KeineAdressen only when switching off. Rows with the
            // other flag value but an address that fails IstMailOK are neither changed nor
            // counted, so the printed counts need not add up to the number of rows.
            short GeanderteAdressen = 0;
            short SchonEntsprechendeAdressen = 0;
            short KeineAdressen = 0;

            // Datenbankverbindung aufbauen
            string strPfad = Global.KontaktDBName;
            string strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfad;

            using (OleDbConnection conn = new OleDbConnection(strVerbindung))
            {
                // conn.Open sits outside the try below. A database that cannot be opened therefore
                // throws here and never reaches the catch with its message.
                conn.Open();
                string strSql = "SELECT  ID, Namen, Adresse, EMail, EMailRechnung FROM Namensliste";
                using (OleDbCommand cmd = new OleDbCommand(strSql, conn))
                {
                    try
                    {
                        using (OleDbDataReader reader = cmd.ExecuteReader())
                        {
                            if (Einschalten == false)
                            {
                                while (reader.Read())
                                {
                                    int lngID = LeseID.FeldLesenInt32(reader, 0);
                                    string strName = LeseString.FeldLesenString(reader, 1, "");
                                    string strAdresse = LeseString.FeldLesenString(reader, 2, "");
                                    string strEMail = LeseString.FeldLesenString(reader, 3, "");
                                    Boolean bolErlaubnis = LeseBoolean.FeldLesenBoolean(reader, 4);
                                    // Switching off: only rows currently allowed and holding an
                                    // address that passes the check are updated, with the ID
                                    // written into the SQL text.
                                    if (bolErlaubnis == true)
                                    {
                                        Boolean IstGueltig = IstMailOK.MailAdresseOK(strEMail);
                                        if (IstGueltig == true)
                                        {
                                            string strSql2 = "UPDATE Namensliste SET EMailRechnung = false WHERE ID = " + lngID.ToString();
                                            OleDbCommand cmd2 = new OleDbCommand();
                                            cmd2 = new OleDbCommand(strSql2, conn);
                                            cmd2.ExecuteNonQuery();
                                            Console.WriteLine(strName + ", " + strAdresse);
                                            GeanderteAdressen++;
                                        }
                                    }
                                    else
                                    {
                                        KeineAdressen++;
                                    }
                                }
                                Console.WriteLine(GeanderteAdressen.ToString() + " Adressen wurde die E-Mail-Rechnung-Erlaubnis entfernt.");
                                Console.WriteLine(KeineAdressen.ToString() + " Adressen hatten diese Erlaubnis bereits vorher nicht.");
                            }
                            else
                            {
                                while (reader.Read())
                                {
                                    int lngID = LeseID.FeldLesenInt32(reader, 0);
                                    string strName = LeseString.FeldLesenString(reader, 1, "");
                                    string strAdresse = LeseString.FeldLesenString(reader, 2, "");
                                    string strEMail = LeseString.FeldLesenString(reader, 3, "");
                                    Boolean bolErlaubnis = LeseBoolean.FeldLesenBoolean(reader, 4);
                                    // Switching on mirrors the branch above. Rows still without
                                    // the flag are updated when the address passes, and rows
                                    // already flagged only raise SchonEntsprechendeAdressen.
                                    if (bolErlaubnis == false)
                                    {
                                        Boolean IstGueltig = IstMailOK.MailAdresseOK(strEMail);
                                        if (IstGueltig == true)
                                        {
                                            string strSql2 = "UPDATE Namensliste SET EMailRechnung = true WHERE ID = " + lngID.ToString();
                                            OleDbCommand cmd2 = new OleDbCommand();
                                            cmd2 = new OleDbCommand(strSql2, conn);
                                            cmd2.ExecuteNonQuery();
                                            Console.WriteLine(strName + ", " + strAdresse);
                                            GeanderteAdressen++;
                                        }
                                    }
                                    else
                                    {
                                        SchonEntsprechendeAdressen++;
                                    }
                                }
                                Console.WriteLine(GeanderteAdressen.ToString() + " Adressen wurde die E-Mail-Rechnung-Erlaubnis verliehen.");
                                Console.WriteLine(SchonEntsprechendeAdressen.ToString() + " Adressen hatten diese Erlaubnis bereits.");
                            }
                        }
                        // Closed inside the try; if an exception skips this line, the using block
                        // still disposes the connection.
                        conn.Close();
                        Console.WriteLine();
                    }
                    catch
                    {
                        // Reached for a failing query, read or UPDATE, despite the wording of the
                        // message. Updates done before the failure remain.
                        Console.WriteLine("Die Datenbank " + Global.KontaktDBName + " konnte nicht geöffnet werden!");
                        Console.WriteLine();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the character repair on three columns: Diagnose.Bezeichnung in the Tierarzt
        /// database, and Bezeichnung in Lieferungen and ArchivLieferungen in the Umsatz database.
        /// Before the Diagnose texts are checked, null values in Diagnose.Einmalig are set to 0.
        /// Each database gets its own connection, opened and closed around its columns. Only an
        /// exact j runs it.
        /// </summary>
        public void SonderzeichenEntfernen()
        {
            Console.WriteLine("");
            Console.WriteLine("Alle Diagnosen auf unerlaubte Zeichen prüfen und korrigieren? (j/n)");
            string antwort = Console.ReadLine();
            if (antwort != "j")
            {
                Console.WriteLine("Die Funktion wird nicht ausgeführt!");
                Console.WriteLine();
            }
            else
            {
                Console.WriteLine("");
                // Datenbankverbindung aufbauen

                //Tierarzt.mdb    Tabelle Diagnose
                //
                //49|<NULL>
                //Lungenentz?ndung
                //Trächtigkeitsuntersuchung
                //Di�t/Futtermittel
                //Ektoparasiten / L�use
                //Euter�dem/Naquadem Plv.
                //Fremdk�rper
                //Geb�rmutterentz�ndung
                //Gelenksentz�ndung
                //K�lberdurchfall
                //K�lberdurchfall DT-Infus
                //K�lberl�hme Prophylaxe
                //Kastration R�de
                //Lungenentz�ndung
                //Nabelentz�ndung
                //Septik�mie
                //TGD-Zuschu� Grippeimfung
                //Trinkschw�che K�lber
                //Zellzahl erh�ht
                string strPfad = Global.TierarztDBName;
                string strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfad;
                using (OleDbConnection conn = new OleDbConnection(strVerbindung))
                {
                    conn.Open();
                    // Runs before the text check on the same connection. It touches only Einmalig,
                    // not the texts.
                    ErsetzeNullDurch0(conn, "Diagnose", "Einmalig");
                    PruefeGanzeSpalte(conn, "Diagnose", "Bezeichnung");
                    conn.Close();
                }

                //Umsatz.mdb  Tabelle Lieferungen und Archiv

                //x|<NULL>
                //Lungenentz?ndung
                //Tr�chtigkeitsuntersuchung
                //Di�t/Futtermittel
                //Ektoparasiten / L�use
                //Euter�dem/Naquadem Plv.
                //Fremdk�rper
                //Geb�rmutterentz�ndung
                //Gelenksentz�ndung
                //K�lberdurchfall
                //K�lberdurchfall DT-Infus
                //K�lberl�hme Prophylaxe
                //Kastration R�de
                //Lungenentz�ndung
                //Nabelentz�ndung
                //Septik�mie
                //TGD-Zuschu� Grippeimfung
                //Trinkschw�che K�lber
                //Zellzahl erh�ht

                strPfad = Global.UmsatzDBName;
                strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfad;
                using (OleDbConnection conn = new OleDbConnection(strVerbindung))
                {
                    conn.Open();
                    // Each call reads and rewrites only its own table, so the two tables are
                    // handled independently.
                    PruefeGanzeSpalte(conn, "Lieferungen", "Bezeichnung");
                    PruefeGanzeSpalte(conn, "ArchivLieferungen", "Bezeichnung");
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns true as soon as the text contains a question mark or either of the two other
        /// character literals tested below, and false otherwise; an empty text gives false. A
        /// question mark counts even where it belongs to the text. Such texts are printed by
        /// PruefeGanzeSpalte but changed only if they match one of its cases.
        /// </summary>
        private bool EnthaeltUnerlaubteZeichen(string str1)
        {
            bool bolErgebnis = str1.Contains("?");
            if (bolErgebnis == true)
            {
                return true;
            }
            bolErgebnis = str1.Contains("�");
            if (bolErgebnis == true)
            {
                return true;
            }
            bolErgebnis = str1.Contains("�");
            if (bolErgebnis == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes one corrected text into the given row. The table name, field name and ID are
        /// spliced into the SQL text, so callers pass fixed names. The text itself goes in as the
        /// single positional parameter, with null stored as an empty string.
        /// </summary>
        private void KorrigiertenTextSpeichern(OleDbConnection DB, string Tabelle, string Feld, int ID, string Bezeichnung)
        {
            string strSql2 = "UPDATE " + Tabelle + " SET " + Feld + " = ? WHERE ID = " + ID.ToString();
            OleDbCommand cmd2 = new OleDbCommand();
            cmd2 = new OleDbCommand(strSql2, DB);
            cmd2.Parameters.AddWithValue("?", Bezeichnung ?? "");
            cmd2.ExecuteNonQuery();
        }

        /// <summary>
        /// Sets the given field to 0 in every row where it is NULL, leaves all other values alone
        /// and prints each changed ID. Each UPDATE runs on the same connection while the reader is
        /// still open on that table.
        /// </summary>
        private void ErsetzeNullDurch0(OleDbConnection DB, string Tabelle, string Feld)
        {
            string strSql = "SELECT ID, " + Feld + " FROM " + Tabelle;
            using (OleDbCommand cmd1 = new OleDbCommand(strSql, DB))
            {
                using (OleDbDataReader reader1 = cmd1.ExecuteReader())
                {
                    while (reader1.Read())
                    {
                        int lngID1 = LeseID.FeldLesenInt32(reader1, 0);
                        if (reader1.IsDBNull(1))
                        {
                            Console.WriteLine(lngID1.ToString() + " Einmalig wird von Null auf 0 gesetzt.");
                            string strSql2 = "UPDATE " + Tabelle + " SET " + Feld + " = 0 WHERE ID = " + lngID1.ToString();
                            OleDbCommand cmd2 = new OleDbCommand();
                            cmd2 = new OleDbCommand(strSql2, DB);
                            cmd2.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the ID and the text of the given column for every row. A text flagged by
        /// EnthaeltUnerlaubteZeichen is printed, and when it equals one of the damaged spellings
        /// listed below, the listed replacement is written back. A flagged text that matches no
        /// case is printed only, so the console output shows which texts remain. A NULL text is
        /// read as empty and is never flagged.
        /// </summary>
        private void PruefeGanzeSpalte(OleDbConnection DB, string Tabelle, string Feld)
        {
            string strSql = "SELECT ID, " + Feld + " FROM " + Tabelle;

            using (OleDbCommand cmd1 = new OleDbCommand(strSql, DB))
            {
                using (OleDbDataReader reader1 = cmd1.ExecuteReader())
                {
                    while (reader1.Read())
                    {
                        int lngID1 = LeseID.FeldLesenInt32(reader1, 0);
                        string strText1 = LeseString.FeldLesenString(reader1, 1, "");
                        string strText2 = "";

                        bool Enthaelt = EnthaeltUnerlaubteZeichen(strText1);
                        if (Enthaelt == true)
                        {
                            Console.WriteLine(strText1);
                            // Matching is by the whole, case-sensitive string, so a damaged word
                            // inside a longer text matches no case. Several cases can map to the
                            // same corrected text, for example the question-mark spelling and
                            // another spelling of Lungenentzündung.
                            switch (strText1)
                            {
                                case "Lungenentz?ndung":
                                    strText2 = "Lungenentzündung";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Tr�chtigkeitsuntersuchung":
                                    strText2 = "Trächtigkeitsuntersuchung";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Di�t/Futtermittel":
                                    strText2 = "Di�t/Futtermittel";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Ektoparasiten / L�use":
                                    strText2 = "Ektoparasiten / Läuse";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Euter�dem/Naquadem Plv.":
                                    strText2 = "Euterödem/Naquadem Plv.";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Fremdk�rper":
                                    strText2 = "Fremdkörper";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Geb�rmutterentz�ndung":
                                    strText2 = "Gebärmutterentzündung";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Gelenksentz�ndung":
                                    strText2 = "Gelenksentzündung";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "K�lberdurchfall":
                                    strText2 = "Kälberdurchfall";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "K�lberdurchfall DT-Infus":
                                    strText2 = "Kälberdurchfall DT-Infus";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "K�lberl�hme Prophylaxe":
                                    strText2 = "Kälberlähme Prophylaxe";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Kastration R�de":
                                    strText2 = "Kastration Rüde";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Lungenentz�ndung":
                                    strText2 = "Lungenentzündung";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Nabelentz�ndung":
                                    strText2 = "Nabelentzündung";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Septik�mie":
                                    strText2 = "Septikämie";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "TGD-Zuschu� Grippeimfung":
                                    strText2 = "TGD-Zuschuß Grippeimfung";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Trinkschw�che Kalb":
                                    strText2 = "Trinkschwäche Kalb";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                                case "Zellzahl erh�ht":
                                    strText2 = "Zellzahl erhöht";
                                    KorrigiertenTextSpeichern(DB, Tabelle, Feld, lngID1, strText2);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After an exact j, clears AlternativesRechnungsformular for every Namensliste row in the
        /// Kontakt database where it is set. It prints the name and address of each changed row and
        /// then the number changed. The empty catch means a failing query or update ends the pass
        /// without a message, and rows changed before that stay changed.
        /// </summary>
        public void Rechnung2Abschalten()
        {
            Console.WriteLine("");
            Console.WriteLine("Bei allen Kunden Rechnungsformular2 abschalten? (j/n)");
            string antwort = Console.ReadLine();
            if (antwort != "j")
            {
                Console.WriteLine("Diese Funktion wird nicht ausgeführt!");
                Console.WriteLine();
            }
            else
            {
                Console.WriteLine("");
                short GeanderteAdressen = 0;
                short SchonEntsprechendeAdressen = 0;
                short KeineAdressen = 0;

                // Datenbankverbindung aufbauen
                string strPfad = Global.KontaktDBName;
                string strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfad;

                using (OleDbConnection conn = new OleDbConnection(strVerbindung))
                {
                    conn.Open();
                    string strSql = "SELECT  ID, Namen, Adresse, AlternativesRechnungsformular FROM Namensliste";
                    using (OleDbCommand cmd = new OleDbCommand(strSql, conn))
                    {
                        try
                        {
                            using (OleDbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    int lngID = LeseID.FeldLesenInt32(reader, 0);
                                    string strName = LeseString.FeldLesenString(reader, 1, "");
                                    string strAdresse = LeseString.FeldLesenString(reader, 2, "");
                                    Boolean bolRechnungsformular2 = LeseBoolean.FeldLesenBoolean(reader, 3);
                                    if (bolRechnungsformular2 == true)
                                    {
                                        string strSql2 = "UPDATE Namensliste SET AlternativesRechnungsformular = false WHERE ID = " + lngID.ToString();
                                        OleDbCommand cmd2 = new OleDbCommand();
                                        cmd2 = new OleDbCommand(strSql2, conn);
                                        cmd2.ExecuteNonQuery();
                                        Console.WriteLine(strName + ", " + strAdresse);
                                        GeanderteAdressen++;
                                    }
                                    else
                                    {
                                        KeineAdressen++;
                                    }
                                }
                                Console.WriteLine(GeanderteAdressen.ToString() + " Adressen wurde Rechnung2 entfernt.");
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Opens its own connection and adds up Preis over the ArchivLieferungen rows for one
        /// recipient, invoice number and invoice date. Only Gefunden and Betrag are assigned.
        /// Gefunden is true even when no row matched, in which case Betrag is 0. The per-rate
        /// amounts keep the values a new RechnungsTyp starts with. For example, lines of 30.00 and
        /// 12.50 give a Betrag of 42.50.
        /// </summary>
        private RechnungsTyp HoleRchnungsdatenAusArchivLieferungen(string RechnungsNummerText, DateTime ReDat, int PersonenID)
        {
            RechnungsTyp Rueckgabe = new RechnungsTyp();

            // Datenbankverbindung aufbauen
            string strPfad = Global.UmsatzDBName;
            string strVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPfad;
            using (OleDbConnection conn = new OleDbConnection(strVerbindung))
            {
                conn.Open();
                string strSQL2 = "SELECT ID, Preis, [MWST-Satz], RechnungsNummerText, RechnungsDatum" +
                    " FROM ArchivLieferungen WHERE [Rechnungsempfänger] = " + PersonenID.ToString() + " AND RechnungsNummerText = ?" +
                    " AND RechnungsDatum = " + SQLFormat.SQLDatum(ReDat);
                
                using (OleDbCommand cmd = new OleDbCommand(strSQL2, conn))
                {
                    cmd.Parameters.AddWithValue("?", RechnungsNummerText ?? "");
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        decimal sMenge = 0.0M;
                        while (reader.Read())
                        {
                            int lngID = LeseID.FeldLesenInt32(reader, 0);
                            decimal Preis = LeseDecimal.FeldLesenWaehrung(reader, 1);
                            decimal MWST = LeseDecimal.FeldLesenWaehrung(reader, 2);
                            string strRechnungsNummerText = LeseString.FeldLesenString(reader, 3, "");
                            DateTime datReDat = LeseDatum.FeldLesenDateTime(reader, 4);

                            sMenge += Preis;

                        }
                        Rueckgabe.Gefunden = true;
                        Rueckgabe.Betrag = sMenge;
                    }
                }
                conn.Close();
            }
            return Rueckgabe;
        }
        
        /// <summary>
        /// Searches the protocol text file for the given date. It takes the first Rechnungsdaten
        /// block whose Nummer equals the invoice number and whose Empfaenger ID equals the person,
        /// and copies that block's recipient, date, amounts and Typ into the result. A missing file
        /// is reported and returns a fresh RechnungsTyp, as does a file without a matching block.
        /// The caller tells these cases from a match by Gefunden.
        /// </summary>
        private RechnungsTyp HoleRechnungsdatenAusProtokoll(string RechnungsNummerText, DateTime ReDat, int PersonenID)
        {
            RechnungsTyp Rueckgabe = new RechnungsTyp();

            // The file name is the two-digit year, month and day joined by underscores, plus .txt.
            // For example, day 7 of month 3 in a year ending in 24 gives 24_03_07.txt. The file is
            // looked up by this bare name.
            string Dateiname = ReDat.ToString("yy") + "_" + ReDat.ToString("MM") + "_" + ReDat.ToString("dd") + ".txt";
            DateiTyp Ergebnis = ExistiertDieDatei.DateiExistiert(Dateiname);
            if (Ergebnis.Existiert == false)
            {
                Console.WriteLine("Die Protokolldatei " + Dateiname + " existiert nicht!");
                return Rueckgabe;
            }
            string gesamt = LeseTextdatei.TextDateiEinlesen(Dateiname, false);
            string DieRechnungRausgeschnitten;
            do
            {
                // Each pass cuts out the next Rechnungsdaten block and keeps only the rest, so
                // continue moves on to the following block. When no block remains, the loop ends
                // with Gefunden unchanged.
                TagInhaltAusschneidenTyp Large = SchneideTagAus.TagInhaltAusschneiden(gesamt, "Rechnungsdaten", false);
                if (Large.Gefunden == false)
                {
                    break;
                }

                gesamt = Large.Rest;
                DieRechnungRausgeschnitten = Large.Tag;
                string gefundeneRechnungsnummer = HoleTagInhalt.TagInhaltIrgendwoHolen(DieRechnungRausgeschnitten, "Nummer", false, false, false);
                // Both tests compare strings exactly: the invoice number as stored, and the person
                // ID against its ToString form. An ID written as 042 in the file would not match
                // 42.
                if (gefundeneRechnungsnummer != RechnungsNummerText)
                {
                    continue; // Diese Rechnung ist nicht gemeint. Mit der nächste Rechnung nach vorne:
                }

                string gefundenerPersonenSatz = HoleTagInhalt.TagInhaltIrgendwoHolen(DieRechnungRausgeschnitten, "Empfaenger", false, false, false);
                string gefundenPersonenID = HoleTagInhalt.TagInhaltIrgendwoHolen(gefundenerPersonenSatz, "ID", false, false, false);
                if (gefundenPersonenID != PersonenID.ToString())
                {
                    continue; // Diese Rechnung ist nicht gemeint. Mit der nächste Rechnung nach vorne:
                }

                Rueckgabe.Gefunden = true;
                Rueckgabe.RechnungsNummer = gefundeneRechnungsnummer;
                Rueckgabe.EmpfaengerName = HoleTagInhalt.TagInhaltIrgendwoHolen(gefundenerPersonenSatz, "Name", false, false, false);
                Rueckgabe.EmpfaengerAdresse = HoleTagInhalt.TagInhaltIrgendwoHolen(gefundenerPersonenSatz, "Adresse", false, false, false);
                // The date and the amounts are parsed from the block's text by the helpers. The
                // per-rate amounts come from the child tags 20, 13, 10 and 0 inside Steuersaetze.
                Rueckgabe.RechnungsDatum = WandleDatumInDateTime.TextInDatum(HoleTagInhalt.TagInhaltIrgendwoHolen(DieRechnungRausgeschnitten, "Datum", false, false, false));
                Rueckgabe.Betrag = WandleBetragInDecimal.BetragtextInCurrency(HoleTagInhalt.TagInhaltIrgendwoHolen(DieRechnungRausgeschnitten, "Betrag", false, false, false));

                string Baum = HoleTagInhalt.TagInhaltIrgendwoHolen(DieRechnungRausgeschnitten, "Steuersaetze", false, false, false);
                Rueckgabe.Betrag20 = WandleBetragInDecimal.BetragtextInCurrency(HoleTagInhalt.TagInhaltIrgendwoHolen(Baum, "20", false, false, false));
                Rueckgabe.Betrag13 = WandleBetragInDecimal.BetragtextInCurrency(HoleTagInhalt.TagInhaltIrgendwoHolen(Baum, "13", false, false, false));
                Rueckgabe.Betrag10 = WandleBetragInDecimal.BetragtextInCurrency(HoleTagInhalt.TagInhaltIrgendwoHolen(Baum, "10", false, false, false));
                Rueckgabe.Betrag0 = WandleBetragInDecimal.BetragtextInCurrency(HoleTagInhalt.TagInhaltIrgendwoHolen(Baum, "0", false, false, false));

                Rueckgabe.Typ = HoleTagInhalt.TagInhaltIrgendwoHolen(DieRechnungRausgeschnitten, "Typ", false, false, false);

                // Stops at the first match, so later blocks for the same number and recipient are
                // ignored.
                break;
            }
            while (true);

            return Rueckgabe;
        }

        /// <summary>
        /// Helper objects used by the steps above. Several are instances of the same class under
        /// different names, each name matching the calls made through it.
        /// </summary>
        BradaVan.AdressenInternet IstMailOK = new BradaVan.AdressenInternet();
        VelraDor.Buchungen ExistiertDieBuchungZurRechnungSchon = new VelraDor.Buchungen();
        SyleBex.BruttoNetto HoleNetto = new SyleBex.BruttoNetto();
        AldaDor.Dateien ExistiertDieDatei = new AldaDor.Dateien();
        AldaDor.Dateien HoleDateiDaten = new AldaDor.Dateien();
        AldaDor.Dateien LeseTextdatei = new AldaDor.Dateien();
        AldaDor.Dateien LoescheDatei = new AldaDor.Dateien();
        TorreMex.Datenbanken BetragInSQL = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseBoolean = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseDatum = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseDecimal = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseID = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseInt32 = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseString = new TorreMex.Datenbanken();
        TorreMex.Datenbanken OeffneDatenbank = new TorreMex.Datenbanken();
        ValroroDatum.DatumFormatieren SQLFormat = new ValroroDatum.DatumFormatieren();
        AldeMex.XMLRoutinen HoleTagInhalt = new AldeMex.XMLRoutinen();
        AldeMex.XMLRoutinen HoleXMLStruktur = new AldeMex.XMLRoutinen();
        AldeMex.XMLRoutinen SchneideTagAus = new AldeMex.XMLRoutinen();
        ElteVio.ZahlenRunden RundeAuf2Dec = new ElteVio.ZahlenRunden();
        ElteVio.ZahlenUmwandeln WandleBetragInDecimal = new ElteVio.ZahlenUmwandeln();
        ElteVio.ZahlenUmwandeln HoleZahlAusText = new ElteVio.ZahlenUmwandeln();
        ElteVio.ZahlenUmwandeln WandleDatumInDateTime = new ElteVio.ZahlenUmwandeln();
        /// <summary>
        /// Holds the program start time until UmsaetzePruefen overwrites it with the typed date.
        /// OffeneRechnungenPruefen reads whatever value is here at that point.
        /// </summary>
        DateTime datBeginnDatum = DateTime.Now;
    }
}
