/*
 * Helpers for Jet/Access SQL. Some build literals for amounts and dates, and others read typed
 * columns from an OleDbDataReader, putting a default value in place of NULL.
 */
using System;
using System.Data.OleDb;

namespace TorreMex
{
    class Datenbanken
    {
        public string SQLBetrag(decimal Betrag)
        {
            // The custom format drops trailing zeros. Under a comma culture, 12.50 becomes 12,5
            // and then 12.5, while 12.00 becomes 12 with no separator.
            string BetragText = Betrag.ToString("####0.##");
            string BetragSQL = BetragText.Replace(",", ".");

            int Betraglaenge = BetragSQL.Length;
            string curPunkt = BetragSQL.Substring(Betraglaenge - 1, 1);
            if (curPunkt == ".")
                BetragSQL = BetragSQL.Substring(Betraglaenge - 1);

            return BetragSQL;
        }

        public string SQLDatumUhrzeit(DateTime Datum)
        {
            string SQLDatum;
            // Month first as Access literals expect; hour, minute and second are joined with
            // colons.
            SQLDatum = "#" + Datum.ToString("MM") + "/" + Datum.ToString("dd") + "/" + Datum.ToString("yyyy") + " " + Datum.ToString("HH") + ":" + Datum.ToString("mm") + ":" + Datum.ToString("ss") + "#";
            return SQLDatum;
        }

        /// <summary>
        /// Gives a date-only Access literal in month/day/year order between # signs.
        /// </summary>
        public string SQLDatum(DateTime Datum)
        {
            string SQLDatum;
            SQLDatum = "#" + Datum.ToString("MM") + "/" + Datum.ToString("dd") + "/" + Datum.ToString("yyyy") + "#";
            return SQLDatum;
        }

        /// <summary>
        /// The typed getters in these readers expect the column to hold exactly that type. The only
        /// check made first is IsDBNull.
        /// </summary>
        public double FeldLesenDouble(OleDbDataReader reader, Int16 Spalte)
        {
            double curDouble;

            if (reader.IsDBNull(Spalte))
                curDouble = 0;
            else
                curDouble = reader.GetDouble(Spalte);
            return curDouble;
        }

        public decimal FeldLesenWaehrung(OleDbDataReader reader, Int16 Spalte)
        {
            decimal curWaehrung;

            if (reader.IsDBNull(Spalte))
                curWaehrung = 0;
            else
                curWaehrung = reader.GetDecimal(Spalte);
            return curWaehrung;
        }

        public int FeldLesenInt32(OleDbDataReader reader, Int16 Spalte)
        {
            int curInteger;

            if (reader.IsDBNull(Spalte))
                curInteger = 0;
            else
                curInteger = reader.GetInt32(Spalte);
            return curInteger;
        }

        public DateTime FeldLesenDateTime(OleDbDataReader reader, int Spalte)
        {
            DateTime curZeit;

            // NULL becomes a fixed fallback date rather than DateTime.MinValue, so callers must
            // compare against that value to find missing dates.
            if (reader.IsDBNull(Spalte))
                curZeit = new DateTime(1962, 11, 15);
            else
                curZeit = (DateTime)reader.GetValue(Spalte);
            return curZeit;
        }

        /// <summary>
        /// NULL returns Fehlertext, which is empty by default, so an empty column and a NULL column
        /// can look the same.
        /// </summary>
        public string FeldLesenString(OleDbDataReader reader, int Spalte, string Fehlertext = "")
        {
            string curString;

            if (reader.IsDBNull(Spalte))
                curString = Fehlertext;
            else
                curString = reader.GetString(Spalte);
            return curString;
        }

        public bool FeldLesenBoolean(OleDbDataReader reader, Int16 Spalte)
        {
            bool curBoolean;

            if (reader.IsDBNull(Spalte))
                curBoolean = false;
            else
                curBoolean = reader.GetBoolean(Spalte);
            return curBoolean;
        }
    }
}
