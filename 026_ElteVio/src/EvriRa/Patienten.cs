/*
 * Looks up and creates species and breed rows and loads patient records through an open OleDb
 * connection. The two ...HolenOderAnlegen methods search by name; when no row matches, they insert
 * the name and read the row back to get its ID, returning 0 if that fails. PatientHolen reads one
 * patient row and, inside its reader loop, runs two more queries that turn the stored species and
 * breed IDs into names before it builds a one-line summary. Field reads go through
 * TorreMex.Datenbanken helpers, held as fields for the lookup methods and as locals in
 * PatientHolen.
 */
using System;

using System.Data.OleDb;

using TorreMex;

namespace EvriRa
{
    /// <summary>
    /// Filled by PatientHolen; any field it cannot fill keeps its default: null strings, zero codes
    /// or DateTime.MinValue.
    /// </summary>
    public class PatientTyp
    {
        public string ChipNummer;
        public string Farbe;
        /// <summary>
        /// Set only when the stored date lies within the last 30 years.
        /// </summary>
        public DateTime Geburtsdatum;
        /// <summary>
        /// Code 1 to 4; PatientHolen derives GeschlechtAbkuerzung from it.
        /// </summary>
        public Int16 Geschlecht;
        public string GeschlechtAbkuerzung;
        /// <summary>
        /// Read from the Patientennummer column.
        /// </summary>
        public string LOM;
        public string Nationale;
        public Int16 RasseID;
        public string RasseBezeichnung;
        public Int16 TierartID;
        public string TierartBezeichnung;
        public string Name;
    }

    class Patienten
    {
        /// <summary>
        /// On a first hit, the lookup methods read the ID through LeseInt16; after an insert, they
        /// read it through LeseInt32 and cast it to short.
        /// </summary>
        Datenbanken LeseInt16 = new Datenbanken();
        Datenbanken LeseInt32 = new Datenbanken();

        /// <summary>
        /// Returns the ID of the breed named strBezeichnung, first inserting a row with TierartID
        /// when none matches. The name is trimmed and cut to 30 characters before both the lookup
        /// and the insert, so a 35-character name is stored and later found by its first 30. With
        /// several matches, the ID of the last row read is returned. Errors in the insert or the
        /// re-read give 0, while errors in the first lookup, or a null name at Trim, reach the
        /// caller.
        /// </summary>
        public short RasseHolenOderAnlegen (OleDbConnection TierarztDB, string strBezeichnung, Int32 TierartID = 0)
        {
            bool bolInsertErfolg = true;
            Int16 RasseID = 0;
            strBezeichnung = strBezeichnung.Trim();
            if (strBezeichnung.Length > 30)
            {
                strBezeichnung = strBezeichnung.Substring(0, 30);
            }

            bool bolGef = false;
            string comm = "SELECT Rasse.Rasse, Rasse.ID, Rasse.Tierart FROM Rasse WHERE Rasse = ?";
            using (OleDbCommand command = new OleDbCommand(comm, TierarztDB))
            {
                command.Parameters.AddWithValue("?", strBezeichnung);
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        bolGef = true;
                        RasseID = LeseInt16.FeldLesenInt16(reader, 1);
                    }
                }
            }

            if (!bolGef)
            {
                try
                {
                    OleDbCommand InsertCommand = new OleDbCommand();
                    // The name goes in as a parameter; TierartID, an Int32, is written into the
                    // SQL text as a number, 0 by default.
                    comm = "INSERT INTO Rasse (Rasse, Tierart) VALUES (?, " + TierartID + ")";
                    InsertCommand = new OleDbCommand(comm, TierarztDB);
                    InsertCommand.Parameters.AddWithValue("?", strBezeichnung);
                    InsertCommand.ExecuteNonQuery();

                    // bolInsertErfolg stays true throughout, so bolMERKER only records whether the
                    // re-read returned a row; if none came back, the ID is reset to 0.
                    bool bolMERKER = false;
                    comm = "SELECT Rasse.Rasse, Rasse.ID, Rasse.Tierart FROM Rasse WHERE Rasse = ?";
                    using (OleDbCommand command = new OleDbCommand(comm, TierarztDB))
                    {
                        command.Parameters.AddWithValue("?", strBezeichnung);
                        using (OleDbDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Here the ID comes through the Int32 helper and is cast to short,
                                // unlike the Int16 read in the first lookup.
                                RasseID = (short)LeseInt32.FeldLesenInt32(reader, 1);
                                bolMERKER = bolMERKER || bolInsertErfolg;
                            }
                        }
                    }

                    if (!bolMERKER)
                    {
                        RasseID = 0;
                    }
                }
                catch (Exception EX)
                {
                    RasseID = 0;
                }
            }

            return RasseID;
        }

        /// <summary>
        /// Follows the same steps as RasseHolenOderAnlegen for the Tierart table, but cuts names to
        /// 20 characters and inserts only the name column, so this insert does not set
        /// LetzteAenderung or AufServerKopiert.
        /// </summary>
        public short TierartHolenOderAnlegen (OleDbConnection TierarztDB, string strBezeichnung)
        {
            bool bolInsertErfolg = true;
            Int16 TierartID = 0;
            strBezeichnung = strBezeichnung.Trim();
            if (strBezeichnung.Length > 20)
            {
                strBezeichnung = strBezeichnung.Substring(0, 20);
            }

            bool bolGef = false;
            string comm = "SELECT Tierart.Tierart, Tierart.ID, Tierart.LetzteAenderung, Tierart.AufServerKopiert FROM Tierart WHERE Tierart = ?";
            using (OleDbCommand command = new OleDbCommand(comm, TierarztDB))
            {
                command.Parameters.AddWithValue("?", strBezeichnung);
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        bolGef = true;
                        TierartID = LeseInt16.FeldLesenInt16(reader, 1);
                    }
                }
            }

            if (!bolGef)
            {
                try
                {
                    OleDbCommand InsertCommand = new OleDbCommand();
                    comm = "INSERT INTO Tierart (Tierart) VALUES (?)";
                    InsertCommand = new OleDbCommand(comm, TierarztDB);
                    InsertCommand.Parameters.AddWithValue("?", strBezeichnung);
                    InsertCommand.ExecuteNonQuery();

                    bool bolMERKER = false;
                    comm = "SELECT Tierart.Tierart, Tierart.ID, Tierart.LetzteAenderung, Tierart.AufServerKopiert FROM Tierart WHERE Tierart = ?";
                    using (OleDbCommand command = new OleDbCommand(comm, TierarztDB))
                    {
                        command.Parameters.AddWithValue("?", strBezeichnung);
                        using (OleDbDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                TierartID = (short)LeseInt32.FeldLesenInt32(reader, 1);
                                bolMERKER = bolMERKER || bolInsertErfolg;
                            }
                        }
                    }

                    if (!bolMERKER)
                    {
                        TierartID = 0;
                    }
                }
                catch (Exception EX)
                {
                    TierartID = 0;
                }
            }

            return TierartID;
        }

        public PatientTyp PatientFindenOderAnlegen (OleDbConnection DB, Int32 lngPersonenID, string strPatientenName, string strPatientenNummer, string strTierart, bool bolEinmalPatient = false)
        {
            PatientTyp Patient = new PatientTyp();
            
            if (lngPersonenID == 0)
            {
                return Patient;
            }
            return Patient;
        }

        /// <summary>
        /// Returns the patient whose ID is lngPatientID, or a PatientTyp with default fields when
        /// no row matches. The two name lookups run on the same connection while the outer reader
        /// is still open, so the OleDb provider must allow that. The ID is an int, so the
        /// concatenated WHERE clause holds only a number.
        /// </summary>
        public PatientTyp PatientHolen (int lngPatientID, OleDbConnection DB)
        {
            Datenbanken Datenbanken = new Datenbanken();
            Datenbanken LeseInt16 = new Datenbanken();
            Datenbanken LeseString = new Datenbanken();

            PatientTyp Patient = new PatientTyp();
            string comm = "SELECT Tierart, Rasse, [Name], Geschlecht, Geburtsdatum, ChipNummer, Farbe, Patientennummer FROM Patienten WHERE ID = " + lngPatientID.ToString();
            using (OleDbCommand command = new OleDbCommand(comm, DB))
            {
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Patient.TierartID = LeseInt16.FeldLesenInt16(reader, 0);
                        Patient.RasseID = LeseInt16.FeldLesenInt16(reader, 1);
                        
                        comm = "SELECT Tierart FROM Tierart WHERE ID = " + Patient.TierartID;
                        using (OleDbCommand command2 = new OleDbCommand(comm, DB))
                        {
                            using (OleDbDataReader reader2 = command2.ExecuteReader())
                            {
                                while (reader2.Read())
                                {
                                    Patient.TierartBezeichnung = LeseString.FeldLesenString(reader2, 0, "").Trim();
                                }
                            }
                        }

                        comm = "SELECT Rasse FROM Rasse WHERE ID = " + Patient.RasseID;
                        using (OleDbCommand command3 = new OleDbCommand(comm, DB))
                        {
                            using (OleDbDataReader reader3 = command3.ExecuteReader())
                            {
                                while (reader3.Read())
                                {
                                    Patient.RasseBezeichnung = LeseString.FeldLesenString(reader3, 0, "").Trim();
                                }
                            }
                        }

                        Patient.Name = LeseString.FeldLesenString(reader, 2, "").Trim();

                        Patient.Geschlecht = LeseInt16.FeldLesenInt16(reader, 3);
                        // These codes match the ones LansaRio.Geschlecht produces from m, w, mk
                        // and wk; 0 or any other value leaves the abbreviation empty.
                        switch (Patient.Geschlecht)
                        {
                            case 1:
                                Patient.GeschlechtAbkuerzung = "m.";
                                break;
                            case 2:
                                Patient.GeschlechtAbkuerzung = "w.";
                                break;
                            case 3:
                                Patient.GeschlechtAbkuerzung = "m.k.";
                                break;
                            case 4:
                                Patient.GeschlechtAbkuerzung = "w.k.";
                                break;
                            default:
                                Patient.GeschlechtAbkuerzung = "";
                                break;
                        }

                        string strGeburtsdatum = "";
                        DateTime datGeburtsdatum = Datenbanken.FeldLesenDateTime(reader, 4);
                        // Only birth dates later than this moment 30 years ago are kept. One 29
                        // years back is stored and shown as dd.MM.yyyy, while one 31 years back
                        // leaves the text empty and Geburtsdatum at its default.
                        DateTime datJetzt = DateTime.Now;
                        datJetzt = datJetzt.AddYears(-30);
                        if (datGeburtsdatum > datJetzt)
                        {
                            strGeburtsdatum = datGeburtsdatum.ToString("dd.MM.yyyy");
                            Patient.Geburtsdatum = datGeburtsdatum;
                        }

                        Patient.ChipNummer = LeseString.FeldLesenString(reader, 5, "");
                        Patient.Farbe = LeseString.FeldLesenString(reader, 6, "");
                        Patient.LOM = LeseString.FeldLesenString(reader, 7, "");

                        // Parts are joined with single spaces even when they are empty, so missing
                        // parts leave doubled spaces; null parts, such as an unresolved breed
                        // name, are joined in as empty strings.
                        Patient.Nationale = Patient.TierartBezeichnung + " " + Patient.RasseBezeichnung + " " + Patient.Name + " " + Patient.GeschlechtAbkuerzung + " " + strGeburtsdatum + " " + Patient.ChipNummer + " " + Patient.Farbe;
                    }
                }
            }

            return Patient;
        }
    }
}
