/*
 * Returns the ID of a species row matched by name, inserting that row first when no match exists.
 * The name is trimmed and lower-cased before both the query and the insert. The insert also sets
 * LetzteAenderung to the current time and AufServerKopiert to true as SQL literals from the
 * Datenbanken helpers, and no exception is caught here.
 */
using System;

using System.Data.OleDb;

using TorreMex;

namespace LansaRio
{
    class Tierart
    {
        Datenbanken HoleSQLZeitpunkt = new Datenbanken();
        Datenbanken HoleSQLBoolean = new Datenbanken();

        public Int16 TierartHolenOderAnlegen (OleDbConnection DB, string Bezeichnung)
        {
            Int16 TierartID = 0;

            Bezeichnung = Bezeichnung.Trim();
            Bezeichnung = Bezeichnung.ToLower();
            string comm = "SELECT Tierart.Tierart, Tierart.ID, Tierart.LetzteAenderung, Tierart.AufServerKopiert FROM Tierart WHERE Tierart = ?";
            using (OleDbCommand command = new OleDbCommand(comm, DB))
            {
                command.Parameters.AddWithValue("?", Bezeichnung);
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The first matching row returns at once; Convert.ToInt16 throws if the ID
                        // lies outside the Int16 range.
                        TierartID = Convert.ToInt16(reader["ID"]);
                        return TierartID;
                    }
                }
            }
            DateTime Jetzt = DateTime.Now;

            // Only the name is passed as a parameter; the other two values are written into the
            // SQL text.
            comm = "INSERT INTO Tierart ( Tierart, LetzteAenderung, AufServerKopiert) VALUES ( ?, " + HoleSQLZeitpunkt.SQLDatumUhrzeit(Jetzt) + ", " + HoleSQLBoolean.SQLBoolean(true) + ")";

            OleDbCommand InsertCommand = new OleDbCommand();
            InsertCommand = new OleDbCommand(comm, DB);
            InsertCommand.Parameters.AddWithValue("?", Bezeichnung);
            InsertCommand.ExecuteNonQuery();

            comm = "SELECT Tierart.Tierart, Tierart.ID, Tierart.LetzteAenderung, Tierart.AufServerKopiert FROM Tierart WHERE Tierart = ?";
            using (OleDbCommand command = new OleDbCommand(comm, DB))
            {
                command.Parameters.AddWithValue("?", Bezeichnung);
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TierartID = Convert.ToInt16(reader["ID"]);
                        return TierartID;
                    }
                }
            }

            // Reached only when the re-read after the insert finds no row, so the result is 0.
            return TierartID;
        }
    }
}
