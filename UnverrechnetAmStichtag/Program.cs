/*
 * Console tool that asks for a cut-off date and a start date, then sums the net value, per VAT
 * rate, of treatments still unbilled at the cut-off. It reads Lieferungen from Umsatz.mdb and then
 * ArchivLieferungen. Archive rows count only when their RechnungsDatum lies after the cut-off.
 * Both passes add into the same four running totals, which are printed after each counted row and
 * once more at the end. Date parsing, SQL date text, field reads and the net calculation go
 * through the helper objects in the instance fields.
 */
using System;
using System.Data.OleDb;

namespace UnverrechnetAmStichtag
{
    internal class Program
    {
        /// <summary>
        /// An instance is needed because the helpers are instance fields; the final ReadLine keeps
        /// the console open until Enter.
        /// </summary>
        static void Main(string[] args)
        {
            Program P = new Program();
            P.Abarbeiten();

            Console.ReadLine();
        }

        public void Abarbeiten()
        {
            // Main Methode, die vom Aufrufenden gestartet wird

            Console.WriteLine(Global.ProgrammBezeichnung + " ist gestartet.");
            Console.WriteLine("Version " + Global.VersionsDatum.ToString());
            Console.WriteLine();
            {
                Console.WriteLine("Hier den Stichtag eingeben (dd.mm.yyyy):");
                // The typed text passes through TextInDatumText and then TagMonatJahrInDateTime;
                // the echo below shows the date that was actually used.
                string StichtagText = Console.ReadLine();
                StichtagText = HoleDatumText.TextInDatumText(StichtagText, false);
                DateTime Stichtag = HoleDatum.TagMonatJahrInDateTime(StichtagText);

                Console.WriteLine("Stichtag: " + Stichtag.ToString("dd.MM.yyyy"));

                Console.WriteLine("Hier den Beginn der Auswertung - ältere Behandlungen werden nicht berücksichtigt (dd.mm.yyyy):");
                string BeginnText = Console.ReadLine();
                BeginnText = HoleDatumText.TextInDatumText(BeginnText, false);
                DateTime Beginn = HoleDatum.TagMonatJahrInDateTime(BeginnText);
                Console.WriteLine("Behandlungen werden berücksichtigt ab: " + Beginn.ToString("dd.MM.yyyy"));

                Console.WriteLine();


                Console.WriteLine("");
                Console.WriteLine("Sollen die Auswertung für den angegebenen Zeitraum jetzt gemacht werden? (j/n)");
                string Erlauben = Console.ReadLine();
                // Only a lone lowercase j starts the evaluation; "J", "ja" or an empty line skip
                // it.
                if (Erlauben != "j")
                {
                    Console.WriteLine("Die Funktion wird nicht ausgeführt!");
                }
                else
                {
                    Console.WriteLine("");
                    Console.WriteLine("Tabelle Lieferungen (nicht verrechnete Behandlungen):");
                    Console.WriteLine();

                    // The database file name is relative, so Umsatz.mdb is looked up in the
                    // current directory.
                    string Database = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.UmsatzDBName;
                    using (OleDbConnection DB = new OleDbConnection(Database))
                    {
                        decimal curS20Netto = 0;
                        decimal curS13Netto = 0;
                        decimal curS10Netto = 0;
                        decimal curS0Netto = 0;
                        // The Dazu totals are shared by both table passes, so archive rows add
                        // onto the Lieferungen sums.
                        decimal curS20NettoDazu = 0;
                        decimal curS13NettoDazu = 0;
                        decimal curS10NettoDazu = 0;
                        decimal curS0NettoDazu = 0;

                        DB.Open();

                        string Stichtag2 = HoleSQLZeitpunkt.SQLDatumUhrzeit(Stichtag);
                        string Beginn2 = HoleSQLZeitpunkt.SQLDatumUhrzeit(Beginn);

                        // BETWEEN includes both ends. Every row of this table within the window is
                        // treated as unbilled.
                        string SQL = "SELECT Zeitpunkt, Preis, [MWST-Satz] FROM Lieferungen WHERE Zeitpunkt BETWEEN " + Beginn2 + " AND " + Stichtag2 + " ORDER BY Zeitpunkt";
                        using (OleDbCommand Cmd = new OleDbCommand(SQL, DB))
                        {
                            using (OleDbDataReader Rdr = Cmd.ExecuteReader())
                            {
                                while (Rdr.Read())
                                {
                                    DateTime curDatum = LeseDatum.FeldLesenDateTime(Rdr, 0);
                                    decimal curPreis = LeseBetrag.FeldLesenWaehrung(Rdr, 1);
                                    decimal Satz = LeseBetrag.FeldLesenWaehrung(Rdr, 2);

                                    Console.WriteLine(curDatum.ToString("dd.MM.yyyy") + "  " + Satz.ToString() + "%  " + curPreis.ToString(""));

                                    // Decimal equality ignores scale, so 20.00 matches case 20. A
                                    // rate such as 19.5 is reported and left out of every sum.
                                    switch (Satz)
                                    {
                                        case 20:
                                            // NettoAusBrutto rounds each row to cents before
                                            // adding, so a total is a sum of rounded nets: Preis
                                            // 120.00 at 20 adds 100.00.
                                            decimal S20Netto = HoleNetto.NettoAusBrutto(curPreis, Satz);
                                            curS20NettoDazu = curS20NettoDazu + S20Netto;
                                            break;
                                        case 13:
                                            decimal S13Netto = HoleNetto.NettoAusBrutto(curPreis, Satz);
                                            curS13NettoDazu = curS13NettoDazu + S13Netto;
                                            break;
                                        case 10:
                                            decimal S10Netto = HoleNetto.NettoAusBrutto(curPreis, Satz);
                                            curS10NettoDazu = curS10NettoDazu + S10Netto;
                                            break;
                                        case 0:
                                            decimal S0Netto = HoleNetto.NettoAusBrutto(curPreis, Satz);
                                            curS0NettoDazu = curS0NettoDazu + S0Netto;
                                            break;
                                        default:
                                            Console.WriteLine("Ungültiger Steuersatz von " + Satz.ToString() + "% am " + curDatum.ToString("dd.MM.yyyy"));
                                            break;
                                    }
                                    // Printed after every row, so the latest line always shows the
                                    // running totals so far.
                                    Console.WriteLine("Summen: 20%: " + curS20NettoDazu.ToString("##0.00") + "  13%: " + curS13NettoDazu.ToString("##0.00") + "  10%: " + curS10NettoDazu.ToString("##0.00") + "  0%: " + curS0NettoDazu.ToString("##0.00"));
                                }
                            }
                        }

                        Console.WriteLine();
                        Console.WriteLine("Das waren jene Behandlungen, die auch bis heute noch gar nicht verrechnet wurden.");
                        Console.WriteLine("Hinzu kommt jetzt die Tabelle ArchivLieferungen (inzwischen verrechnete Behandlungen, am Stichtag noch unverrechnet):");
                        Console.WriteLine("Weiter mit Eingabetaste.....");
                        // Waits for Enter between the two tables so the first listing can be read.
                        Console.ReadLine();
                        Console.WriteLine();

                        // Same date window; the RechnungsDatum check below keeps only the rows
                        // billed after the cut-off.
                        SQL = "SELECT Zeitpunkt, Preis, [MWST-Satz], RechnungsDatum FROM ArchivLieferungen WHERE Zeitpunkt BETWEEN " + Beginn2 + " AND " + Stichtag2 + " ORDER BY Zeitpunkt";
                        using (OleDbCommand Cmd = new OleDbCommand(SQL, DB))
                        {
                            using (OleDbDataReader Rdr = Cmd.ExecuteReader())
                            {
                                while (Rdr.Read())
                                {
                                    DateTime curDatum = LeseDatum.FeldLesenDateTime(Rdr, 0);
                                    decimal curPreis = LeseBetrag.FeldLesenWaehrung(Rdr, 1);
                                    decimal curSatz = LeseBetrag.FeldLesenWaehrung(Rdr, 2);

                                    // RechnungsDatum comes from the fourth column; what an empty
                                    // value turns into depends on FeldLesenDateTime.
                                    DateTime curRDatum = LeseDatum.FeldLesenDateTime(Rdr, 3);

                                    Console.WriteLine(curDatum.ToString("dd.MM.yyyy") + "  " + curSatz.ToString() + "%  " + curPreis.ToString("##0.00") + "  " + curRDatum.ToString("dd.MM.yyyy"));

                                    // The test is strictly later, so a RechnungsDatum equal to
                                    // Stichtag, or earlier, is listed but not added.
                                    if (curRDatum > Stichtag)
                                    {
                                        switch (curSatz)
                                        {
                                            case 20:
                                                decimal S20Netto = HoleNetto.NettoAusBrutto(curPreis, curSatz);
                                                curS20NettoDazu = curS20NettoDazu + S20Netto;
                                                break;
                                            case 13:
                                                decimal S13Netto = HoleNetto.NettoAusBrutto(curPreis, curSatz);
                                                curS13NettoDazu = curS13NettoDazu + S13Netto;
                                                break;
                                            case 10:
                                                decimal S10Netto = HoleNetto.NettoAusBrutto(curPreis, curSatz);
                                                curS10NettoDazu = curS10NettoDazu + S10Netto;
                                                break;
                                            case 0:
                                                decimal S0Netto = HoleNetto.NettoAusBrutto(curPreis, curSatz);
                                                curS0NettoDazu = curS0NettoDazu + S0Netto;
                                                break;
                                            default:
                                                Console.WriteLine("Ungültiger Steuersatz von " + curSatz.ToString() + "% am " + curDatum.ToString("dd.MM.yyyy"));
                                                break;
                                        }
                                        // Unlike the first table, the totals line appears only for
                                        // rows that passed the date check.
                                        Console.WriteLine("Summen: 20%: " + curS20NettoDazu.ToString("##0.00") + "  13%: " + curS13NettoDazu.ToString("##0.00") + "  10%: " + curS10NettoDazu.ToString("##0.00") + "  0%: " + curS0NettoDazu.ToString("##0.00"));
                                    }
                                }
                            }
                        }

                        Console.WriteLine();
                        Console.WriteLine("Die Beträge in den Zeilen mit Behandlungsdatum, Steuersatz und Rechnungsdatum sind inklusive Mwst.");
                        Console.WriteLine("Alle Beträge hier unten und oben in den Summen-Zeilen sind netto ohne Mwst.");
                        Console.WriteLine("Die Beträge sind die Summen aus beiden Tabellen, also noch gar nicht verrechnet und am Stichtag noch nicht verrechnet.");
                        Console.WriteLine("Alle noch nicht verrechneten Behandlungen am Stichtag " + Stichtag.ToString("dd.MM.yyyy"));
                        // Final result: the net sums per rate over both tables.
                        Console.WriteLine("Summen: 20%: " + curS20NettoDazu.ToString("##0.00") + "  13%: " + curS13NettoDazu.ToString("##0.00") + "  10%: " + curS10NettoDazu.ToString("##0.00") + "  0%: " + curS0NettoDazu.ToString("##0.00"));

                        DB.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Fixed settings: the program name shown at start, the database file name, and the
        /// timestamp printed as the version.
        /// </summary>
        public static class Global
        {
            public static string ProgrammBezeichnung = "UnverrechnetAmStichtag";
            public static string ProgrammKuerzel = "X";

            public static string UmsatzDBName = "Umsatz.mdb";

            public static DateTime VersionsDatum = new DateTime(2025, 9, 21, 10, 53, 24);
        }

        /// <summary>
        /// Helper instances used by Abarbeiten; three separate Datenbanken objects serve SQL date
        /// text, amount reads and date reads.
        /// </summary>
        SyleBex.BruttoNetto HoleNetto = new SyleBex.BruttoNetto();
    
        TorreMex.Datenbanken HoleSQLZeitpunkt = new TorreMex.Datenbanken();
    
        TorreMex.Datenbanken LeseBetrag = new TorreMex.Datenbanken();
    
        TorreMex.Datenbanken LeseDatum = new TorreMex.Datenbanken();
 
        ValroroDatum.DatumEingabe HoleDatumText = new ValroroDatum.DatumEingabe();
    
        ValroroDatum.DatumtextInDateTime HoleDatum = new ValroroDatum.DatumtextInDateTime();
    }
}
