namespace TorreMex
{
    using System;
    using System.Data.OleDb;

    /// <summary>
    /// Date formatting and NULL-tolerant field readers for Jet/OLE DB.
    /// </summary>
    internal class Datenbanken
    {
        public string SQLDatumUhrzeit(DateTime Datum)
        {
            // Jet date literals put the month first whatever the culture. For example, 2.10.2023
            // 14:05:09 becomes #10/02/2023 14:05:09#.
            string Ergebnis = "#" + Datum.ToString("MM") + "/" + Datum.ToString("dd") + "/" + Datum.ToString("yyyy") + " " + Datum.ToString("HH") + ":" + Datum.ToString("mm") + ":" + Datum.ToString("ss") + "#";
            return Ergebnis;
        }
        public string SQLDatum(DateTime Datum)
        {
            // The literal has no time, so Jet reads it as midnight. A >= comparison therefore
            // includes the whole day. For example, 2.10.2023 becomes #10/02/2023#.
            string Ergebnis = "#" + Datum.ToString("MM") + "/" + Datum.ToString("dd") + "/" + Datum.ToString("yyyy") + "#";
            return Ergebnis;
        }
        /// <summary>
        /// Liest ein Feld vom Typ Int32 aus einem OledbDataReader aus.
        /// </summary>
        /// <param name="reader">Welcher Reader?</param>
        /// <param name="Spalte">Welche Spalte?</param>
        /// <returns>int-Wert</returns>
        public int FeldLesenInt32(OleDbDataReader reader, short Spalte)
        {
            // A NULL value reads as 0, so callers cannot tell NULL apart from a stored 0.
            int Rueckgabe = 0;
            if (!reader.IsDBNull(Spalte))
            {
                Rueckgabe = reader.GetInt32(Spalte);
            }
            return Rueckgabe;
        }
        /// <summary>
        /// Liest ein Feld vom Typ DateTime aus einem OledbDataReader aus.
        /// </summary>
        /// <param name="reader">Welcher Reader?</param>
        /// <param name="Spalte">Welche Spalte?</param>
        /// <returns>DateTime-Wert</returns>
        public DateTime FeldLesenDateTime(OleDbDataReader reader, int Spalte)
        {
            // This fixed date is returned when the field is NULL.
            DateTime Rueckgabe = new System.DateTime(1962, 11, 15);
            if (!reader.IsDBNull(Spalte))
            {
                // The cast throws InvalidCastException when the column does not hold a DateTime.
                Rueckgabe = (DateTime)reader.GetValue(Spalte);
            }
            return Rueckgabe;
        }
        /// <summary>
        /// Liest ein Feld vom Typ String aus einem OledbDataReader aus.
        /// </summary>
        /// <param name="reader">Welcher Reader?</param>
        /// <param name="Spalte">Welche Spalte?</param>
        /// <returns>String-Wert</returns>
        public string FeldLesenString(OleDbDataReader reader, int Spalte, string Fehlertext = "")
        {
            // A NULL value gives Fehlertext, which defaults to an empty string.
            string Rueckgabe = Fehlertext;
            if (!reader.IsDBNull(Spalte))
            {
                Rueckgabe = reader.GetString(Spalte);
            }
            return Rueckgabe;
        }
        /// <summary>
        /// Liest ein Feld vom Typ Boolean aus einem OledbDataReader aus.
        /// </summary>
        /// <param name="reader">Welcher Reader?</param>
        /// <param name="Spalte">Welche Spalte?</param>
        /// <returns>Boolean-Wert</returns>
        public bool FeldLesenBoolean(OleDbDataReader reader, short Spalte)
        {
            // A NULL value reads as false.
            bool Rueckgabe = false;
            if (!reader.IsDBNull(Spalte))
            {
                Rueckgabe = reader.GetBoolean(Spalte);
            }
            return Rueckgabe;
        }
    }
}
