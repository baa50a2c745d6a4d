/*
 * Reads and writes per-product, per-batch stock records in two Jet/Access databases. The inventory
 * table lives in the store database, and expiry dates and shrinkage rows live in the sales
 * database. Each writer opens its own connection from a file name and closes it before returning.
 * The reader methods instead take a connection the caller has already opened. InventurSchreiben
 * decides between updating and inserting, then hands its still-open connection to InventurAendern
 * or InventurNeu. After each successful change, a small XML-like text block is written through
 * Protokolle.
 */
using System;
using System.Data.OleDb;
using System.Globalization;
using ElteVio;
using AldaDor;
using TorreMex;

namespace SyleBex
{
    /// <summary>
    /// Result of LetzteInventurHolen. If no row is found, Datum keeps the method's fixed start date
    /// and Menge stays 0.
    /// </summary>
    public class InventurTyp
    {
        public DateTime Datum;
        public double Menge;
    }

    class InventurFunktionen
    {
        /// <summary>
        /// Each Datenbanken instance below is used only for the helper its name matches:
        /// FeldLesenDouble, SQLDatum, SQLDatumUhrzeit and FeldLesenDateTime. Prot is used only for
        /// ProtokollEintragSchreiben.
        /// </summary>
        Datenbanken LeseDouble = new Datenbanken();
        Datenbanken HoleSQLDatum = new Datenbanken();
        Datenbanken HoleSQLDatumUndUhrzeit = new Datenbanken();
        Protokolle Prot = new Protokolle();
        Datenbanken LeseZeitpunkt = new Datenbanken();

        /// <summary>
        /// SQL-Abfrage: Welcher Inventurwert am Stichtag ist der letzte? Wenn keine Einkäufe am Stichtag, dann wird von diesem Datum 
        /// an gerechnet.
        /// </summary>
        public InventurTyp LetzteInventurHolen(OleDbConnection DB, int ProduktID, string Charge, DateTime Stichtag)
        {
            InventurTyp rr = new InventurTyp();
            // This fixed start date is the floor that any real row has to beat. The caller can
            // compare against it to see that nothing was found.
            rr.Datum = new DateTime(2002, 1, 1);

            string strSQL = "";

            // The cut-off includes the time of day and uses <=, so a count taken at exactly
            // Stichtag still counts. DESC sorting puts the newest row first.
            strSQL = "SELECT Datum, Menge " +
                     "FROM Inventur " +
                     "WHERE ProduktID = " + ProduktID.ToString() + " " +
                       "AND Ort = 'Lager' " +
                        "AND Charge = ? " +
                        "AND Datum <= " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(Stichtag) + " " +
                      "ORDER BY Datum DESC";

            // Any failure, such as an unreachable table or a bad parameter, is swallowed here, and
            // the start-date result is returned as if no row existed.
            try
            {
                using (OleDbCommand command = new OleDbCommand(strSQL, DB))
                {
                    command.Parameters.AddWithValue("?", Charge ?? "");
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            DateTime dat = LeseZeitpunkt.FeldLesenDateTime(reader, 0);
                            double Menge = LeseDouble.FeldLesenDouble(reader, 1);
                            // Only the newest row is read because of the break below. Its values
                            // are taken only if its date is later than the start date, so older
                            // rows leave Menge at 0.
                            if (dat > rr.Datum)
                            {
                                rr.Datum = dat;
                                rr.Menge = Menge;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return rr;
        }

        public bool AblaufDatumSchreiben(string ProgrammKuerzel, string UmsatzDBName, int lngProduktID, string Charge, DateTime AblaufDatum, string strBemerkung)
        {
            bool gute_nachricht = false;

            // The Jet provider string is built from the bare file path. The connection is opened
            // here and closed before the method returns.
            string pfad = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + UmsatzDBName;

            using (OleDbConnection Umsatz_DB = new OleDbConnection(pfad))
            {
                bool bolEintragen = false;
                bool bolAktualisiert = false;
                Umsatz_DB.Open();
                // The expiry date is inlined as a date-only SQL literal. Only Charge is a bound
                // parameter, and it fills the single ? in order.
                string strSQL = "UPDATE Einkauf SET AblaufDatum = " + HoleSQLDatum.SQLDatum(AblaufDatum) + " WHERE ProduktID = " + lngProduktID + " AND Charge = ?";

                // The INSERT fallback runs when the UPDATE throws or matches no row.
                try
                {
                    OleDbCommand command = new OleDbCommand();
                    command = new OleDbCommand(strSQL, Umsatz_DB);
                    command.Parameters.AddWithValue("?", Charge ?? "");
                    // Zero affected rows is turned into an exception, so the catch below can
                    // choose the INSERT path. This means the batch has no Einkauf row yet.
                    if (command.ExecuteNonQuery() == 0)
                    {
                        throw new InvalidOperationException();
                    }
                    bolAktualisiert = true;

                    string txt1 = "<AblaufdatumEintragen>" + Environment.NewLine;
                    txt1 = txt1 + "    <ProduktID>" + lngProduktID + "</ProduktID>" + Environment.NewLine;
                    txt1 = txt1 + "    <Charge>" + Charge + "</Charge>" + Environment.NewLine;
                    txt1 = txt1 + "    <AblaufDatum>" + AblaufDatum.ToString("dd.MM.yyyy") + "</AblaufDatum>" + Environment.NewLine;
                    // Trailing line breaks are cut so the closing tag follows on the same line. A
                    // null strBemerkung throws here, and the method then returns false without
                    // an INSERT attempt.
                    strBemerkung = strBemerkung.TrimEnd('\r', '\n');
                    if (strBemerkung.Trim() != "")
                    {
                        txt1 = txt1 + "    <Bemerkung>" + strBemerkung + "</Bemerkung>" + Environment.NewLine;
                    }
                    txt1 = txt1 + "</AblaufdatumEintragen>";

                    Prot.ProtokollEintragSchreiben(ProgrammKuerzel, txt1, 0, 10);

                    gute_nachricht = true;
                }
                catch
                {
                    // If the UPDATE already succeeded, a later failure while building or writing
                    // the log must not add a second row. In that case bolAktualisiert blocks the
                    // INSERT and the method returns false.
                    bolEintragen = !bolAktualisiert;
                }

                if (bolEintragen)
                {
                    // The fallback row records the batch with Anzahl 0, so it carries the expiry
                    // date without counting as a purchase.
                    string strSQL2 = "INSERT INTO Einkauf ( ProduktID, Anzahl, Charge, AblaufDatum) VALUES (" + lngProduktID + ", 0, ?, " + HoleSQLDatum.SQLDatum(AblaufDatum) + ")";
                    try
                    {
                        OleDbCommand command2 = new OleDbCommand();
                        command2 = new OleDbCommand(strSQL2, Umsatz_DB);
                        command2.Parameters.AddWithValue("?", Charge ?? "");
                        command2.ExecuteNonQuery();

                        string txt2 = "<AblaufdatumEintragen>" + Environment.NewLine;
                        txt2 = txt2 + "    <ProduktID>" + lngProduktID + "</ProduktID>" + Environment.NewLine;
                        txt2 = txt2 + "    <Charge>" + Charge + "</Charge>" + Environment.NewLine;
                        txt2 = txt2 + "    <AblaufDatum>" + AblaufDatum.ToString("dd.MM.yyyy") + "</AblaufDatum>" + Environment.NewLine;
                        strBemerkung = strBemerkung.TrimEnd('\r', '\n');
                        if (strBemerkung.Trim() != "")
                        {
                            txt2 = txt2 + "    <Bemerkung>" + strBemerkung + "</Bemerkung>" + Environment.NewLine;
                        }
                        txt2 = txt2 + "</AblaufdatumEintragen>";

                        Prot.ProtokollEintragSchreiben(ProgrammKuerzel, txt2, 0, 10);

                        // The result is true only when the INSERT and its log entry both complete.
                        // An error in either is swallowed and leaves the result false.
                        gute_nachricht = true;
                    }
                    catch
                    {

                    }
                }

                Umsatz_DB.Close();
            }

            return gute_nachricht;
        }

        public DateTime AblaufDatumHolen(OleDbConnection UmsatzDB, int ProduktID, string Charge)
        {
            DateTime AblaufDatum = new DateTime(2002, 1, 1);

            // An empty batch returns the start date at once without a query. A null Charge passes
            // this check and is queried as an empty string.
            if (Charge == "")
            {
                return AblaufDatum;
            }

            string strSQL = "SELECT AblaufDatum FROM Einkauf WHERE ProduktID = " + ProduktID.ToString() + " AND Charge = ?";
            using (OleDbCommand command = new OleDbCommand(strSQL, UmsatzDB))
            {
                command.Parameters.AddWithValue("?", Charge ?? "");
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    // All matching Einkauf rows are scanned, and the latest expiry date wins. For
                    // example, rows dated March and June of the same year yield June. There is no
                    // try here, so database errors reach the caller.
                    while (reader.Read())
                    {
                        DateTime dat = LeseZeitpunkt.FeldLesenDateTime(reader, 0);
                        if (dat > AblaufDatum)
                        {
                            AblaufDatum = dat;
                        }
                    }
                }
            }

            return AblaufDatum;
        }

        public bool SchwundEintragen(string UmsatzDBName, string LagerDBName, int lngProduktID, DateTime datStichtag, decimal decMenge, string Charge)
        {
            bool gute_nachricht = false;
            bool bolEinkaufsdatumGefunden = false;

            string pfad6 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + LagerDBName;
            using (OleDbConnection Lager6_DB = new OleDbConnection(pfad6))
            {
                Lager6_DB.Open();

                // Strict < with a date-only literal means only inventory rows from days before the
                // cut-off day count. A count on the same day does not enable a shrinkage entry.
                string SelectSql = "SELECT Datum " +
                                   "FROM Inventur " +
                                   "WHERE ProduktID = " + lngProduktID + " " +
                                     "AND Ort = 'Lager' " +
                                     "AND Charge = ? " +
                                     "AND Datum < " + HoleSQLDatum.SQLDatum(datStichtag);

                // A failed lookup is swallowed and leaves bolEinkaufsdatumGefunden false. The
                // method then returns false without touching the sales database.
                try
                {
                    using (OleDbCommand command = new OleDbCommand(SelectSql, Lager6_DB))
                    {
                        command.Parameters.AddWithValue("?", Charge ?? "");
                        using (OleDbDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                bolEinkaufsdatumGefunden = true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                Lager6_DB.Close();
            }

            // Shrinkage is booked only for a batch that already had a store inventory before the
            // cut-off day. Otherwise the method returns false.
            if (bolEinkaufsdatumGefunden)
            {
                string pfad = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + UmsatzDBName;
                using (OleDbConnection Umsatz_DB6 = new OleDbConnection(pfad))
                {
                    DateTime AblaufDatum = new DateTime(2002, 1, 1);
                    Umsatz_DB6.Open();
                    // decMenge goes into the SQL text through its invariant-culture ToString, not
                    // as a parameter.
                    string strSQL = "INSERT INTO Schwund ( ProduktID, Datum, Anzahl, Charge) VALUES (" + lngProduktID + ", " + HoleSQLDatum.SQLDatum(datStichtag) + ", " + decMenge.ToString(CultureInfo.InvariantCulture) + ", ?)";

                    try
                    {
                        OleDbCommand command = new OleDbCommand();
                        command = new OleDbCommand(strSQL, Umsatz_DB6);
                        command.Parameters.AddWithValue("?", Charge ?? "");
                        command.ExecuteNonQuery();
                        gute_nachricht = true;
                    }
                    catch
                    {

                    }

                    Umsatz_DB6.Close();
                }
            }

            return gute_nachricht;
        }

        /// <summary>
        /// Auf die Inventurdatei werden Updates oder neue Inventurangaben gemacht. Datum, ProduktID, Charge und Ort müssen beim Update stimmen.
        /// </summary>
        public bool InventurSchreiben(string LagerDBName, string ProgrammKuerzel, int lngProduktID, DateTime datStichtag, decimal decMenge, string strCharge, DateTime datAblaufdatum, string strOrt = "Lager", string strBemerkung = "", string Zulassung = "", string ProdBezeichnung = "")
        {
            bool gute_nachricht = false;
            string pfad6 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + LagerDBName;

            using (OleDbConnection Lager6_DB = new OleDbConnection(pfad6))
            {
                bool bolEintragVorhanden = false;

                Lager6_DB.Open();

                // The match is on the exact timestamp via SQLDatumUhrzeit, not just the day. Two
                // counts at different times on the same day therefore become separate rows.
                string SelectSql = "SELECT ProduktID, Datum, Menge, Charge, AblaufDatum, Ort, Bemerkung " +
                    "FROM Inventur WHERE " + "" +
                    "Datum = " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(datStichtag) + " AND " +
                    "ProduktID = " + lngProduktID + " AND " +
                    "Charge = ? AND " +
                    "Ort = ?";

                // strCharge must not be null. This Trim and the select below run outside any try,
                // so their exceptions reach the caller, as do errors from Open.
                string chargeGetrimmt = strCharge.Trim();

                using (OleDbCommand command = new OleDbCommand(SelectSql, Lager6_DB))
                {
                    command.Parameters.AddWithValue("?", chargeGetrimmt);
                    command.Parameters.AddWithValue("?", strOrt ?? "");
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            bolEintragVorhanden = true;
                        }
                    }
                }

                // Both helpers reuse the still-open connection. Their bool becomes this method's
                // result.
                if (bolEintragVorhanden)
                {
                    gute_nachricht = InventurAendern(Lager6_DB, ProgrammKuerzel, datStichtag, lngProduktID, strCharge, strOrt, decMenge, datAblaufdatum, strBemerkung, Zulassung, ProdBezeichnung);
                }
                else
                {
                    gute_nachricht = InventurNeu(Lager6_DB, ProgrammKuerzel, datStichtag, lngProduktID, strCharge, strOrt, decMenge, datAblaufdatum, strBemerkung, Zulassung, ProdBezeichnung);
                }

                Lager6_DB.Close();
            }

            return gute_nachricht;
        }

        public bool InventurAendern(OleDbConnection LagerDB, string ProgrammKuerzel, DateTime datStichtag, int lngProduktID, string strCharge, string strOrt, decimal decMenge, DateTime datAblaufDatum, string strBemerkung, string Zulassung, string ProduktBezeichnung)
        {
            //gute_nachricht muss in der übergeordneten Funktion verändert werden
            try
            {
                OleDbCommand command = new OleDbCommand();
                // The ? placeholders are filled in positional order: Bemerkung, then the trimmed
                // Charge, then Ort. Menge and Datum are inlined.
                string UpdateSql = "UPDATE Inventur SET Menge = " + decMenge.ToString(CultureInfo.InvariantCulture) + ", Bemerkung = ? WHERE " + "Datum = " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(datStichtag) + " AND " + "ProduktID = " + lngProduktID + " AND " + "Charge = ? AND " + "Ort = ?";
                command = new OleDbCommand(UpdateSql, LagerDB);
                command.Parameters.AddWithValue("?", strBemerkung ?? "");
                command.Parameters.AddWithValue("?", strCharge.Trim());
                command.Parameters.AddWithValue("?", strOrt ?? "");
                // The number of affected rows is not checked. An UPDATE that matches nothing still
                // goes on to log and return true.
                command.ExecuteNonQuery();

                string txt = "<Inventur>" + Environment.NewLine;
                txt = txt + "    <ProduktID>" + lngProduktID + "</ProduktID>" + Environment.NewLine;
                if (Zulassung != "")
                {
                    txt = txt + "    <Zulassung>" + Zulassung + "</Zulassung>" + Environment.NewLine;
                }
                if (ProduktBezeichnung != "")
                {
                    txt = txt + "    <Bezeichnung>" + ProduktBezeichnung + "</Bezeichnung>" + Environment.NewLine;
                }
                txt = txt + "    <Stichtag>" + datStichtag.ToString("dd.MM.yyyy") + "</Stichtag>" + Environment.NewLine;
                // The log uses current-culture formatting of decMenge, while the SQL above uses
                // the invariant culture. Under a culture with a comma separator, 2.5 is logged as
                // 2,5.
                txt = txt + "    <Menge>" + decMenge + "</Menge>" + Environment.NewLine;
                txt = txt + "    <Charge>" + strCharge + "</Charge>" + Environment.NewLine;
                txt = txt + "    <Ort>" + strOrt + "</Ort>" + Environment.NewLine;
                strBemerkung = strBemerkung.TrimEnd('\r', '\n');
                if (strBemerkung.Trim() != "")
                {
                    txt = txt + "    <Bemerkung>" + strBemerkung + "</Bemerkung>" + Environment.NewLine;
                }
                DateTime aeraz = DateTime.Now;
                txt = txt + "    <Zeitstempel>" + aeraz.ToString("dd.MM.yyyy HH:mm:ss") + "</Zeitstempel>" + Environment.NewLine;
                txt = txt + "</Inventur>";

                Prot.ProtokollEintragSchreiben(ProgrammKuerzel, txt, 0, 10);
            }
            catch
            {
                return false;
            }

            return true;
        }

        public bool InventurNeu(OleDbConnection LagerDB, string ProgrammKuerzel, DateTime datStichtag, int lngProduktID, string strCharge, string strOrt, decimal decMenge, DateTime datAblaufDatum, string strBemerkung, string Zulassung, string ProduktBezeichnung)
        {
            //gute_nachricht muss in der übergeordneten Funktion verändert werden
            DateTime limesDatum = DateTime.Now;
            // Any expiry date that is not later than ten years before now is treated as unset. A
            // DateTime.MinValue expiry therefore omits the AblaufDatum column.
            limesDatum = limesDatum.AddYears(-10);
            string InsertSql = "";
            // Only the column list changes between these two statements. AblaufDatum is inlined,
            // so the three ? stay Charge, Ort and Bemerkung in that order.
            if (datAblaufDatum > limesDatum)
            {
                InsertSql = "INSERT INTO Inventur ( ProduktID, Datum, Menge, Charge, AblaufDatum, Ort, Bemerkung) VALUES (" + lngProduktID + ", " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(datStichtag) + ", " + decMenge.ToString(CultureInfo.InvariantCulture) + ", ?, " + HoleSQLDatum.SQLDatum(datAblaufDatum) + ", ?, ?)";
            }
            else
            {
                InsertSql = "INSERT INTO Inventur ( ProduktID, Datum, Menge, Charge, Ort, Bemerkung) VALUES (" + lngProduktID + ", " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(datStichtag) + ", " + decMenge.ToString(CultureInfo.InvariantCulture) + ", ?, ?, ?)";
            }

            try
            {
                OleDbCommand command = new OleDbCommand();
                command = new OleDbCommand(InsertSql, LagerDB);
                // A null Charge is stored as an empty string, and the value is trimmed just as the
                // lookup in InventurSchreiben trims it.
                command.Parameters.AddWithValue("?", (strCharge ?? "").Trim());
                command.Parameters.AddWithValue("?", strOrt ?? "");
                command.Parameters.AddWithValue("?", strBemerkung ?? "");
                command.ExecuteNonQuery();

                string txt = "<Inventur>" + Environment.NewLine;
                txt = txt + "    <ProduktID>" + lngProduktID + "</ProduktID>" + Environment.NewLine;
                if (Zulassung != "")
                {
                    txt = txt + "    <Zulassung>" + Zulassung + "</Zulassung>" + Environment.NewLine;
                }
                if (ProduktBezeichnung != "")
                {
                    txt = txt + "    <Bezeichnung>" + ProduktBezeichnung + "</Bezeichnung>" + Environment.NewLine;
                }
                // Unlike InventurAendern, which logs only the date, this entry logs Stichtag with
                // its time.
                txt = txt + "    <Stichtag>" + datStichtag.ToString("dd.MM.yyyy HH:mm:ss") + "</Stichtag>" + Environment.NewLine;
                txt = txt + "    <Menge>" + decMenge + "</Menge>" + Environment.NewLine;
                txt = txt + "    <Charge>" + strCharge + "</Charge>" + Environment.NewLine;
                if (datAblaufDatum > limesDatum)
                {
                    txt = txt + "    <AblaufDatum>" + datAblaufDatum.ToString("dd.MM.yyyy") + "</AblaufDatum>" + Environment.NewLine;
                }
                txt = txt + "    <Ort>" + strOrt + "</Ort>" + Environment.NewLine;
                strBemerkung = strBemerkung.TrimEnd('\r', '\n');
                if (strBemerkung.Trim() != "")
                {
                    txt = txt + "    <Bemerkung>" + strBemerkung + "</Bemerkung>" + Environment.NewLine;
                }
                DateTime aeraz = DateTime.Now;
                txt = txt + "    <Zeitstempel>" + aeraz.ToString("dd.MM.yyyy HH:mm:ss") + "</Zeitstempel>" + Environment.NewLine;
                txt = txt + "</Inventur>";

                Prot.ProtokollEintragSchreiben(ProgrammKuerzel, txt, 0, 10);
            }
            catch
            {
                // Any failure, whether in the INSERT or while building or writing the log, yields
                // false. The parent method returns this value unchanged.
                return false;
            }

            return true;
        }
    }
}
