/*
 * Lists products from an Access database that are not hidden, were last changed before a cutoff
 * some months back, and have had no delivery since that cutoff. It can also hide each listed
 * product at once. Main hands control to Abarbeiten, which reads the options from the console and
 * calls AeltereProdukteAuflisten. That method scans every row of Produkte over one open
 * connection. For each candidate it calls ProduktLetzteVerwendung and, if asked, ProduktVerstecken
 * on that same connection.
 */
using System;
using System.Data.OleDb;
using System.Text;

namespace NichtverwendeteVerstecken
{
    class Program
    {
        /// <summary>
        /// Shared settings read by the methods below; VersionsDatum only feeds the start banner.
        /// </summary>
        public static class Global
        {
            public static string ProgrammKuerzel = "X";
            public static string ProgrammBezeichnung = "NichtverwendeteVerstecken";
            public static DateTime VersionsDatum = new DateTime(2023, 5, 26, 14, 23, 59);
            /// <summary>
            /// A bare file name, so Jet resolves it against the process's current directory.
            /// </summary>
            public static string UmsatzDBName = "Umsatz.mdb";
        }


        public static void Main(string[] args)
        {
            Program p = new Program();
            p.Abarbeiten();
        }

        private void Abarbeiten()
        {
            Console.WriteLine("Hilfsprogramm " + Global.ProgrammBezeichnung + " gestartet.");
            Console.WriteLine("Version " + Global.VersionsDatum.ToString(""));
            Console.WriteLine("");

            // Only an exact lower-case "j" opens the help page; any other answer, including "J",
            // skips it.
            Console.WriteLine("Hilfe-Seite aufrufen? (j/n)");
            string zeile = Console.ReadLine();
            if (zeile == "j")
            {
                System.Diagnostics.Process.Start("https://www.belbedex.eu/F1/NichtverwendeteVerstecken.htm");
            }

            Console.WriteLine("Zeitraum in Monaten (mindestens 18): ");
            zeile = Console.ReadLine();
            // Convert.ToInt16 throws on text that is not a whole number within Int16 range. A null
            // line at end of input gives 0, which the check below rejects.
            short monateZurueck = Convert.ToInt16(zeile);
            // Periods under 18 months end the program before the database is opened and without
            // waiting for Enter.
            if (monateZurueck < 18)
            { return; }

            Console.WriteLine("Sofort verstecken? (j/n)");
            string s2 = Console.ReadLine();
            bool sofortVerstecken = false;
            if (s2 == "j")
            { sofortVerstecken = true; }

            Int16 AnzahlNichtGefunden = AeltereProdukteAuflisten(monateZurueck, sofortVerstecken);

            Console.WriteLine("");
            Console.WriteLine("Funktion beendet.");
            // Keeps the console window open until Enter is pressed.
            Console.ReadLine();
        }

        /// <summary>
        /// CodeFehler is never changed, so the method always returns 0. The counts and the list go
        /// only to the console.
        /// </summary>
        public Int16 AeltereProdukteAuflisten(Int16 MonateZurueck, bool GleichVerstecken)
        {
            Int16 CodeFehler = 0;
            Int32 zähler = 0;
            Int32 gefunden = 0;
            Int32 imPeriodeVerwendet = 0;

            DateTime letztesDatum = DateTime.Now;
            // AddMonths clamps the day, so 18 months back from the 31st of August lands on the
            // last day of February.
            letztesDatum = letztesDatum.AddMonths(-MonateZurueck);
            Console.WriteLine("Stichtag ist " + letztesDatum.ToString("D"));
            Console.WriteLine("Vorher angelegt und jetzt nicht versteckt:");

            // The Jet 4.0 OLE DB provider is available only to 32-bit processes.
            string dbconn = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + Global.UmsatzDBName;
            using (OleDbConnection dbCopy = new OleDbConnection(dbconn))
            {
                dbCopy.Open();

                // The column order matters, because the loop reads these fields by index 0 to 4.
                string sql = "SELECT ID, Bezeichnung, [LetzteÄnderung], ProduktTyp, Verstecken FROM Produkte";
                using (OleDbCommand cmd = new OleDbCommand(sql, dbCopy))
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Int32 pPK;
                            if (reader.IsDBNull(0))
                            {
                                pPK = 0;
                            }
                            else
                                pPK = reader.GetInt32(0);

                            String pBezeichnung;
                            if (reader.IsDBNull(1))
                            {
                                pBezeichnung = "";
                            }
                            else
                                pBezeichnung = reader.GetString(1);

                            DateTime pLetzteÄnderung;
                            if (reader.IsDBNull(2))
                            {
                                // A missing change date falls back to the same old date used in
                                // ProduktLetzteVerwendung, so such a product passes the age test.
                                pLetzteÄnderung = new DateTime(2001, 12, 31);
                            }
                            else
                                pLetzteÄnderung = reader.GetDateTime(2);

                            Int16 pProduktTyp;
                            if (reader.IsDBNull(3))
                            {
                                pProduktTyp = 0;
                            }
                            else
                                pProduktTyp = reader.GetInt16(3);

                            // Holds the Verstecken column: 0 means visible, and ProduktVerstecken
                            // writes 1.
                            Int16 pSortiment;
                            if (reader.IsDBNull(4))
                            {
                                pSortiment = 0;
                            }
                            else
                                pSortiment = reader.GetInt16(4);

                            zähler++;

                            Boolean relevantFürDieListe = false;
                            // Candidates are visible products last changed strictly before the
                            // cutoff; each one increments gefunden.
                            if ((pSortiment == 0) && (pLetzteÄnderung < letztesDatum))
                            {
                                gefunden++;
                                DateTime letzterKontakt;
                                letzterKontakt = ProduktLetzteVerwendung(dbCopy, pPK);
                                // With <=, a delivery exactly at the cutoff still counts as no
                                // use. A product with no deliveries gets the fallback date and is
                                // listed whenever the cutoff is later than that date.
                                if (letzterKontakt <= letztesDatum)
                                {
                                    relevantFürDieListe = true;
                                    if (relevantFürDieListe)
                                    {
                                        // Counts the products that are listed, meaning those not
                                        // used since the cutoff.
                                        imPeriodeVerwendet++;
                                        Console.WriteLine(pBezeichnung);
                                        Console.WriteLine("    " + letzterKontakt.ToString("D"));
                                        if (GleichVerstecken)
                                        {
                                            // Hiding happens row by row during the scan, not after
                                            // it.
                                            ProduktVerstecken(dbCopy, pPK);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                dbCopy.Close();
            }


            Console.WriteLine(zähler.ToString() + " Leistungen und Medikamente wurden geprüft.");
            Console.WriteLine("Vor dem Stichtag angelegt, jetzt nicht versteckt: " + gefunden.ToString());
            Console.WriteLine("Davon seit dem Stichtag nicht verwendet: " + imPeriodeVerwendet.ToString());

            return CodeFehler;
        }

        /// <summary>
        /// Returns the latest Zeitpunkt found in ArchivLieferungen and Lieferungen for the product.
        /// The maximum starts at the fallback date, so that date is returned when there are no rows
        /// or only null or older ones.
        /// </summary>
        public DateTime ProduktLetzteVerwendung(OleDbConnection DB, int ProduktID)
        {
            DateTime zuRückgeben = new DateTime(2001, 12, 31);
            DateTime gefundenDatum;

            string sql = "SELECT Zeitpunkt FROM ArchivLieferungen WHERE ProduktID = ?";
            using (OleDbCommand cmd = new OleDbCommand(sql, DB))
            {
                // OLE DB binds parameters by position, so the "?" name plays no part in matching.
                cmd.Parameters.AddWithValue("?", ProduktID);
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (reader.IsDBNull(0))
                        {
                            gefundenDatum = new DateTime(2001, 12, 31);
                        }
                        else
                        {
                            gefundenDatum = reader.GetDateTime(0);
                        }
                        if (gefundenDatum > zuRückgeben)
                        {
                            zuRückgeben = gefundenDatum;
                        }
                    }
                }
            }

            // This second query runs after the first reader is disposed, and both tables feed one
            // running maximum. For example, an archive delivery three months ago and a current one
            // one month ago yield the latter.
            sql = "SELECT Zeitpunkt FROM Lieferungen WHERE ProduktID = ?";
            using (OleDbCommand cmd = new OleDbCommand(sql, DB))
            {
                cmd.Parameters.AddWithValue("?", ProduktID);
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (reader.IsDBNull(0))
                        {
                            gefundenDatum = new DateTime(2001, 12, 31);
                        }
                        else
                        {
                            gefundenDatum = reader.GetDateTime(0);
                        }
                        if (gefundenDatum > zuRückgeben)
                        {
                            zuRückgeben = gefundenDatum;
                        }
                    }
                }
            }
            return zuRückgeben;
        }



        /// <summary>
        /// Sets Verstecken to 1 for the given ID. Any exception is caught and dropped, so a failed
        /// update prints nothing and the scan continues.
        /// </summary>
        private static void ProduktVerstecken(OleDbConnection DB, Int32 ID)
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                String sql = "UPDATE Produkte SET Verstecken = 1 " + 
                    "WHERE ID = ?";
                cmd = new OleDbCommand(sql, DB);
                cmd.Parameters.AddWithValue("?", ID);
                cmd.ExecuteNonQuery();
            }
            catch
            {
            }
        }

    }
}
