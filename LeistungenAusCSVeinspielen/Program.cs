/*
 * A console tool that updates product prices in the Access database from a semicolon-separated CSV
 * file. First it copies the database under a timestamped name and stops if that copy fails. Then
 * it reads every CSV line, cleans the price field and looks up the product by ID. When the stored
 * gross price differs, it writes the new gross price, a net price worked out from the tax rate and
 * the time of change. At the end it prints how many prices were changed, how many failed and how
 * many IDs were not found.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace LeistungenAusCSVeinspielen
{
    class Program
    {
        public static class Global
        {
            public static string ProgrammBezeichnung = "LeistungenAusCSVeinspielen";
            public static string ProgrammKuerzel = "X";
            public static string UmsatzDBName = "Umsatz.mdb";
            public static DateTime VersionsDatum = new DateTime(2023, 12, 31, 15, 49, 03);
        }

        /// <summary>
        /// None of the helper classes hold any fields, so using separate instances for each task
        /// gives the same results as sharing one.
        /// </summary>
        AldaDor.Dateien KopiereDatei = new AldaDor.Dateien();
        TorreMex.Datenbanken BetragInSQL = new TorreMex.Datenbanken();
        TorreMex.Datenbanken HoleSQLZeitpunkt = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseBetrag = new TorreMex.Datenbanken();
        DorviTro.ZahlenRunden RundeKaufm = new DorviTro.ZahlenRunden();
        DorviTro.ZahlenUmwandeln HoleDecimalAusText = new DorviTro.ZahlenUmwandeln();

        static void Main(string[] args)
        {
            Program progr = new Program();
            progr.Abarbeiten();
            // Waits for Enter so the output stays visible. The early return after a failed backup
            // also ends here.
            Console.ReadLine();
        }

        void Abarbeiten()
        {
            string Zwischenspeicher = "";
            Console.WriteLine("Leistungen aus CSV-Datei einspielen gestartet.");
            Console.WriteLine("Versionsdatum: " + Global.VersionsDatum.ToString());
            Console.WriteLine();

            DateTime Jetzt = DateTime.Now;
            string JetztString = Jetzt.ToString("yyMMdd_HHmmss");
            // The backup name adds a yyMMdd_HHmmss stamp, so each run makes a new file beside the
            // database in the current directory.
            string UmsatzDBNameKopie = "KopieVorLeistungenAusCSVeinspielen_" + JetztString + "_" + Global.UmsatzDBName;
            bool kopenyg = KopiereDatei.DateiKopieren(Global.UmsatzDBName, UmsatzDBNameKopie);
            // Without a backup nothing is changed: the run stops before the CSV file is read.
            if (kopenyg == false)
            {
                Console.WriteLine("Es konnte keine Sicherungskopie angelegt werden. Funktion wird abgebrochen.");
                return;
            }
            else
            {
                Console.WriteLine("Sicherungskopie angelegt: " + UmsatzDBNameKopie);
                Console.WriteLine();
            }

            short Gefunden = 0;
            short FehlerBeimAendern = 0;
            short NichtGefunden = 0;

            string CSVDateiname = "Leistungen definieren.csv";
            List<string> CSVInListe = new List<string>();

            Zwischenspeicher = "LeistungenDatei";

            System.IO.StreamReader Datei1 = new System.IO.StreamReader(CSVDateiname, System.Text.Encoding.UTF8);
            // The first line is read only to check that the file is not empty. The whole file,
            // first line included, is then read again with ReadAllLines.
            string Zeile1 = Datei1.ReadLine();
            if (Zeile1 != null)
            {
                foreach (var Zeile in System.IO.File.ReadAllLines(CSVDateiname, System.Text.Encoding.UTF8))
                {
                    CSVInListe.Add(Zeile);
                    Console.WriteLine(Zeile);
                }
            }
            Datei1.Close();
            Console.WriteLine("");

            Zwischenspeicher = "UmsatzDB";
            // The database path is relative, so the program must be started from the folder that
            // holds Umsatz.mdb.
            string connectString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.UmsatzDBName;
            using (OleDbConnection connection = new OleDbConnection(connectString))
            {
                connection.Open();

                Zwischenspeicher = "";
                foreach (string Zeile in CSVInListe)
                {
                    // Fields 0, 2, 3 and 7 are read, so each line needs at least eight
                    // semicolon-separated fields.
                    string[] Parameter = Zeile.Split(';');
                    string curTextPreis = Parameter[2];

                    //Fremdzeichen entfernen.
                    string Filtertext = "";
                    // Keeps only digits and commas. For example, 1.234,50 € becomes 1234,50. Trim
                    // turns a whitespace character into an empty string, which matches no case.
                    for (int i = 0; i < curTextPreis.Length; i++)
                    {
                        string Zeichen = curTextPreis.Substring(i, 1).Trim();
                        switch (Zeichen)
                        {
                            case "0":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }

                            case "1":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }

                            case "2":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }

                            case "3":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }

                            case "4":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }

                            case "5":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }

                            case "6":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }

                            case "7":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }

                            case "8":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }

                            case "9":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }

                            case ",":
                                {
                                    Filtertext += Zeichen;
                                    break;
                                }
                        }
                    }

                    // A line whose price field holds no readable amount changes no price.
                    if (!decimal.TryParse(Filtertext, out _)) continue;

                    // TryParse above and the conversion here both use the current culture, so the
                    // comma counts as the decimal separator only where that culture uses one. A
                    // header line whose price field has no digits filters to an empty string and
                    // is skipped by the check above.
                    decimal curTextPreisD = HoleDecimalAusText.BetragtextInCurrency(Filtertext);

                    string curTextSteuerSatz = Parameter[3];
                    // A tax rate that cannot be read becomes 0, and the net price then equals the
                    // gross price.
                    decimal curSteuerD = HoleDecimalAusText.BetragtextInCurrency(curTextSteuerSatz);
                    string TextID = Parameter[7];

                    // Int32.Parse throws on an ID that is not an integer. Because the ID is
                    // parsed, only digits reach the SELECT below.
                    int curID = Int32.Parse(TextID);
                    string TextBezeichnung = Parameter[0];


                    Console.WriteLine(curID.ToString() + "   " + TextBezeichnung + "   " + curTextPreisD.ToString() + "   " + curSteuerD.ToString());

                    //Ändern
                    bool muss_geaendert_werden = false;
                    decimal curPreis = 0;
                    bool gefunden = false;

                    Zwischenspeicher = "SELECT VerkaufPreis FROM Produkte WHERE ID = " + curID.ToString();
                    using (OleDbCommand command = new OleDbCommand(Zwischenspeicher, connection))
                    {
                        using (OleDbDataReader reader = command.ExecuteReader())
                        {
                            // Each row with this ID is compared, and any one that differs marks
                            // the product for change.
                            while (reader.Read())
                            {
                                gefunden = true;
                                // A NULL price reads as 0, so such a product is updated unless the
                                // CSV price is also 0.
                                curPreis = LeseBetrag.FeldLesenWaehrung(reader, 0);
                                if (curPreis != curTextPreisD)
                                {
                                    Console.WriteLine(TextBezeichnung + ":   " + curPreis.ToString() + " --> " + curTextPreisD.ToString());
                                    muss_geaendert_werden = true;
                                }
                            }
                        }
                    }

                    // An ID with no row is only counted; the change flag stays false, so no UPDATE
                    // is sent for it.
                    if (!gefunden)
                        NichtGefunden += 1;

                    if (muss_geaendert_werden == true)
                    {
                        // Gross price divided by one plus the rate. For example, 119 at 19 gives
                        // 100. BetragRunden2Dec cuts toward zero, so 10 at 19 gives 8.4033… and
                        // then 8.40.
                        decimal Netto = curTextPreisD / (1 + curSteuerD / 100);
                        Netto = RundeKaufm.BetragRunden2Dec(Netto);

                        DateTime Jetzt2 = DateTime.Now;

                        try
                        {
                            OleDbCommand Befehl = new OleDbCommand();
                            // The amounts go in through SQLBetrag as period-separated literals,
                            // and the time as an Access # literal. The column name is in brackets
                            // because it contains an umlaut.
                            string sqlcommand = "UPDATE Produkte SET VerkaufPreis = " + BetragInSQL.SQLBetrag(curTextPreisD) + ", PreisOhneUmsatzsteuer = " + BetragInSQL.SQLBetrag(Netto) + ", [LetzteÄnderung] = " + HoleSQLZeitpunkt.SQLDatumUhrzeit(Jetzt2) + " WHERE ID = " + curID.ToString();
                            Befehl = new OleDbCommand(sqlcommand, connection);
                            Befehl.ExecuteNonQuery();
                            Console.Write("Geändert.");
                            // Gefunden counts changed prices, not found products.
                            Gefunden += 1;
                        }
                        catch
                        {
                            // A failed UPDATE is counted, and the loop goes on with the next line.
                            Console.Write("Konnte nicht geändert werden!");
                            FehlerBeimAendern += 1;
                        }
                    }
                }

                connection.Close();
                Console.WriteLine("");


                // Each count picks the singular or plural form of its message.
                if (Gefunden == 1)
                {
                    Console.WriteLine(Gefunden.ToString() + " Preis wurde geändert.");
                }
                else
                {
                    Console.WriteLine(Gefunden.ToString() + " Preise wurden geändert.");
                }

                if (FehlerBeimAendern == 1)
                {
                    Console.WriteLine(FehlerBeimAendern.ToString() + " Preis konnte nicht geändert werden!");
                }
                else
                {
                    Console.WriteLine(FehlerBeimAendern.ToString() + " Preise konnten nicht geändert werden!");
                }

                if (NichtGefunden == 1)
                {
                    Console.WriteLine(NichtGefunden.ToString() + " Leistung wurde nicht gefunden!");
                }
                else
                {
                    Console.WriteLine(NichtGefunden.ToString() + " Leistungen wurden nicht gefunden!");
                }
            }
        }
    }
}
