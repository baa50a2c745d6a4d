/*
 * Looks up an animal-species row by its trimmed, lower-cased name and returns its ID. If no row
 * exists, it inserts one stamped with the current time and the AufServerKopiert flag set to true,
 * then reads the row back to learn its ID.
 */
using System;

using System.Data.OleDb;

using AldaDor;
using TorreMex;

namespace LansaRio
{
    class Tierart
    {
        Datenbanken HoleSQLBoolean = new Datenbanken();
        Datenbanken HoleSQLZeitpunkt = new Datenbanken();

        /// <summary>
        /// Convert.ToInt16 throws if a stored ID exceeds 32767. Database errors are not caught and
        /// reach the caller.
        /// </summary>
        public Int16 TierartHolenOderAnlegen(OleDbConnection DB, string Bezeichnung)
        {
            Int16 ID = 0;

            Bezeichnung = Bezeichnung.Trim();
            Bezeichnung = Bezeichnung.ToLower();

            string strSQL = @"SELECT Tierart.Tierart, Tierart.ID, Tierart.LetzteAenderung, Tierart.AufServerKopiert " +
                            "FROM Tierart " +
                            "WHERE Tierart = ?";

            using (OleDbCommand commandX = new OleDbCommand(strSQL, DB))
            {
                commandX.Parameters.AddWithValue("?", Bezeichnung);
                using (OleDbDataReader readerX = commandX.ExecuteReader())
                {
                    // The first row returned ends the method. With duplicate names and no ORDER
                    // BY, the provider decides which ID wins.
                    while (readerX.Read())
                    {
                        ID = Convert.ToInt16(readerX["ID"]);
                        return ID;
                    }
                }
            }

            DateTime Zeitpunkt = DateTime.Now;

            // The timestamp and the flag are inlined through the Datenbanken helpers. Only the
            // name is a bound parameter.
            strSQL = @"INSERT INTO Tierart ( Tierart, LetzteAenderung, AufServerKopiert) " +
                                  "VALUES ( ?, " +
                                     HoleSQLZeitpunkt.SQLDatumUhrzeit(Zeitpunkt) + ", " +
                                     HoleSQLBoolean.SQLBoolean(true) + ")";

            OleDbCommand command = new OleDbCommand();

            command = new OleDbCommand(strSQL, DB);
            command.Parameters.AddWithValue("?", Bezeichnung);
            command.ExecuteNonQuery();

            // The ID is not taken from the INSERT. Instead, this second lookup by name fetches the
            // ID the database assigned.
            strSQL = @"SELECT Tierart.Tierart, Tierart.ID, Tierart.LetzteAenderung, Tierart.AufServerKopiert " +
                            "FROM Tierart " +
                            "WHERE Tierart = ?";

            using (OleDbCommand commandB = new OleDbCommand(strSQL, DB))
            {
                commandB.Parameters.AddWithValue("?", Bezeichnung);
                using (OleDbDataReader readerX = commandB.ExecuteReader())
                {
                    while (readerX.Read())
                    {
                        ID = Convert.ToInt16(readerX["ID"]);
                        return ID;
                    }
                }
            }

            // This is reached only if the second lookup finds no row, for example if the stored
            // name differs from the queried one. The method then returns 0.
            return ID;
        }
    }
}
