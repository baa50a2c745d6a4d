/*
 * Asks how many months back to look, then checks that the three Jet database files exist and opens
 * all three at once. Deliveries matching a fixed product filter since the cutoff come from the
 * sales database. For each delivery, the code looks up the person in the contact database and the
 * patient in the vet database. A delivery is printed and counted only when the patient's Tierart
 * has ABMengenstromMeldepflicht set and the person has no nonzero Betreuungstierarzt. Main runs
 * Abarbeiten, then waits for Enter so the console stays open.
 */
namespace NichtErlaubteAbgabenFinden
{
    using System;
    using System.Data.OleDb;
    using System.IO;

    internal class Program
    {
        private static void Main(string[] args)
        {
            Program PrgHd = new Program();
            PrgHd.Abarbeiten();
            Console.WriteLine("");
            Console.WriteLine("Funktion beendet.");
            Console.ReadLine();
        }
        public static class Global
        {
            public static string ProgrammKuerzel = "X";
            public static string ProgrammBezeichnung = "NichtErlaubteAbgabenFinden";
            public static DateTime VersionsDatum = new DateTime(2023, 10, 2, 15, 25, 45);
            public static string UmsatzDBName = "Umsatz.mdb";
            public static string KontaktDBName = "Kontakt.mdb";
            public static string TierarztDBName = "Tierarzt.mdb";
        }
        /// <summary>
        /// Checks the files in the order Umsatz, Kontakt, Tierarzt and stops at the first missing
        /// one, printing only that name; the bare file names resolve against the current working
        /// directory.
        /// </summary>
        public bool DatenbankenExistieren()
        {
            bool BoolVar = System.IO.File.Exists(Global.UmsatzDBName);
            if (BoolVar == false)
            {
                Console.WriteLine("");
                Console.WriteLine(Global.UmsatzDBName + " existiert nicht!");
                return false;
            }
            BoolVar = System.IO.File.Exists(Global.KontaktDBName);
            if (BoolVar == false)
            {
                Console.WriteLine("");
                Console.WriteLine(Global.KontaktDBName + " existiert nicht!");
                return false;
            }
            BoolVar = System.IO.File.Exists(Global.TierarztDBName);
            if (BoolVar == false)
            {
                Console.WriteLine("");
                Console.WriteLine(Global.TierarztDBName + " existiert nicht!");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Starts at true and turns false once any matching Namensliste row has a non-null, nonzero
        /// Betreuungstierarzt, so an unknown ID (including 0 from a null PersonenID) or a null
        /// value gives true.
        /// </summary>
        public bool KeinMediAnwenderPruefen(OleDbConnection conn, int PersonenID)
        {
            bool Ergebnis = true;
            string strSQL = "SELECT Betreuungstierarzt FROM Namensliste WHERE ID = " + PersonenID.ToString();
            using (OleDbCommand command = new OleDbCommand(strSQL, conn))
            {
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                        {
                            int BetreuungstierarztNummer = reader.GetInt32(0);
                            if (BetreuungstierarztNummer != 0)
                            {
                                Ergebnis = false;
                            }
                        }
                    }
                }
            }
            return Ergebnis;
        }
        /// <summary>
        /// Starts at false and takes the flag of each row read, so a missing patient, a patient
        /// without a matching Tierart, or a null flag gives false.
        /// </summary>
        public bool PatientIstNutztierPruefen(OleDbConnection conn, int PatientenID)
        {
            bool Ergebnis = false;
            string strSQL = "SELECT Tierart.ABMengenstromMeldepflicht FROM Patienten INNER JOIN Tierart ON Patienten.Tierart = Tierart.ID WHERE Patienten.ID = " + PatientenID.ToString();
            using (OleDbCommand command = new OleDbCommand(strSQL, conn))
            {
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                        {
                            var MeldepflichtVar = reader.GetBoolean(0);
                            Ergebnis = MeldepflichtVar;
                        }
                    }
                }
            }
            return Ergebnis;
        }
        /// <summary>
        /// Shared instance used only to turn the cutoff into a Jet date literal for the delivery
        /// query.
        /// </summary>
        TorreMex.Datenbanken HoleSQLDatum = new TorreMex.Datenbanken();
        private void Abarbeiten()
        {
            Console.WriteLine("Zeitraum zurück in Monaten: ");
            string Monate = Console.ReadLine();
            // Convert.ToInt16 throws on non-numeric text or values outside -32768..32767; a null
            // line (end of input) converts to 0 and ends the run at the next check.
            Int16 MonateInt = Convert.ToInt16(Monate);
            if (MonateInt < 1) { return; }
            string bits = "";
            // Only chooses singular or plural wording for the confirmation line.
            switch (MonateInt)
            {
                case 1:
                    bits = " Monat zurück auswerten.";
                    break;
                default:
                    bits = " Monate zurück auswerten.";
                    break;
            }
            DateTime LaufDatum = System.DateTime.Now;
            // AddMonths clamps to the month's last day, e.g. 31 March minus 1 month gives 28 or 29
            // February; SQLDatum later drops the time, so the query starts at midnight of that
            // day.
            LaufDatum = LaufDatum.AddMonths(-MonateInt);
            Console.WriteLine(MonateInt.ToString() + bits);
            Console.WriteLine("Stichtag: " + LaufDatum.ToString("dd.MM.yyyy"));
            if (!DatenbankenExistieren()) { return; }
            // The three connections stay open together because each delivery row read on conn3
            // triggers lookups on conn2 (contacts) and conn1 (patients) while its reader is still
            // open.
            string cs1 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
            using (OleDbConnection conn1 = new OleDbConnection(cs1))
            {
                conn1.Open();
                string cs2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
                using (OleDbConnection conn2 = new OleDbConnection(cs2))
                {
                    conn2.Open();
                    string cs3 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.UmsatzDBName;
                    using (OleDbConnection conn3 = new OleDbConnection(cs3))
                    {
                        // Int16 counter: the unchecked cast below wraps past 32767 to -32768.
                        Int16 ZaehlerErrggebnisse = 0;
                        conn3.Open();
                        // Both delivery tables get the same filter on the stored values
                        // ProduktTyp, NE and MWST-Satz; UNION drops rows identical in all five
                        // columns across the two tables, and the combined result is sorted newest
                        // first.
                        string strSQL = "SELECT ArchivLieferungen.Zeitpunkt, ArchivLieferungen.PersonenID, ArchivLieferungen.ProduktID, Produkte.Bezeichnung, ArchivLieferungen.PatientenID FROM ArchivLieferungen INNER JOIN Produkte ON Produkte.ID = ArchivLieferungen.ProduktID WHERE ArchivLieferungen.Zeitpunkt >= " + HoleSQLDatum.SQLDatum(LaufDatum) + " AND Produkte.ProduktTyp = 2 AND Produkte.NE = false AND [ArchivLieferungen.MWST-Satz] = 10 UNION SELECT Lieferungen.Zeitpunkt, Lieferungen.PersonenID, Lieferungen.ProduktID, Produkte.Bezeichnung, Lieferungen.PatientenID FROM Lieferungen INNER JOIN Produkte ON Produkte.ID = Lieferungen.ProduktID WHERE Lieferungen.Zeitpunkt >= " + HoleSQLDatum.SQLDatum(LaufDatum) + " AND Produkte.ProduktTyp = 2 AND Produkte.NE = false AND [Lieferungen.MWST-Satz] = 10 ORDER BY Zeitpunkt DESC";
                        using (OleDbCommand command = new OleDbCommand(strSQL, conn3))
                        {
                            using (OleDbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Defaults for null columns: the current time, ID 0 and an
                                    // empty product name.
                                    DateTime LieferungsZeitpunkt = System.DateTime.Now;
                                    int PersonenIDInt = 0;
                                    int ProduktIDInt = 0;
                                    string ProduktBezeichnung = "";
                                    int PatientenIDInt = 0;
                                    if (!reader.IsDBNull(0)) { LieferungsZeitpunkt = reader.GetDateTime(0); }
                                    if (!reader.IsDBNull(1)) { PersonenIDInt = reader.GetInt32(1); }
                                    // Runs one contact query per delivery row, before and
                                    // independent of the animal check.
                                    bool KeinMedi = KeinMediAnwenderPruefen(conn2, PersonenIDInt);
                                    if (!reader.IsDBNull(2)) { ProduktIDInt = reader.GetInt32(2); }
                                    if (!reader.IsDBNull(3)) { ProduktBezeichnung = reader.GetString(3); }
                                    if (!reader.IsDBNull(4)) { PatientenIDInt = reader.GetInt32(4); }
                                    bool IstNutzTier = PatientIstNutztierPruefen(conn1, PatientenIDInt);
                                    // A row is reported only when both checks hold: the animal
                                    // type requires reporting and the person has no
                                    // Betreuungstierarzt.
                                    if (IstNutzTier)
                                    {
                                        if (KeinMedi)
                                        {
                                            ZaehlerErrggebnisse = (Int16)(ZaehlerErrggebnisse + 1);
                                            // Output columns are delivery date, person ID, product
                                            // ID and product name.
                                            Console.WriteLine(LieferungsZeitpunkt.ToString("dd.MM.yyyy") + "   " + PersonenIDInt.ToString() + "   " + ProduktIDInt.ToString() + " " + ProduktBezeichnung);
                                        }
                                    }
                                }
                                // Printed after the loop, so it appears even when no rows matched.
                                Console.WriteLine(ZaehlerErrggebnisse.ToString() + " Datensätze.");
                            }
                        }
                        // Each Close runs just before its using block disposes the same
                        // connection.
                        conn3.Close();
                    }
                    conn2.Close();
                }
                conn1.Close();
            }
        }
    }
}
