/*
 * Looks up or creates breed (Rasse) and species (Tierart) rows by name, and loads a patient
 * together with its species and breed names into a PatientTyp. Both lookup-or-create methods
 * follow the same steps: trim the name and cut it to the column length, select by name, and if
 * nothing is found, insert the name and select again to get the new ID. They return 0 when that
 * fails. PatientHolen reads one Patienten row, runs a nested query each for the species and breed
 * text, maps the sex code to an abbreviation and builds a one-line summary in Nationale.
 */
using TorreMex;
using LansaRio;
using System;
using System.Data.OleDb;

namespace EvriRa
{
    public class PatientTyp
    { 
            public string ChipNummer;

            public string Farbe;

            /// <summary>
            /// Stays at DateTime.MinValue when the stored date is not later than the same day 30
            /// years back.
            /// </summary>
            public DateTime Geburtsdatum;

            /// <summary>
            /// PatientHolen maps codes 1–4 to m., w., m.k. and w.k.; any other value gets an empty
            /// abbreviation.
            /// </summary>
            public short Geschlecht;

            public string GeschlechtAbkuerzung;

            /// <summary>
            /// Filled from the Patientennummer column; LOMFormatiert holds the same value after
            /// Ohrmarken.KurzATNummerFormatieren.
            /// </summary>
            public string LOM;

            public string LOMFormatiert;

            /// <summary>
            /// Single-line summary of species, breed, name, sex, birth date, LOM, chip number and
            /// colour, built in PatientHolen.
            /// </summary>
            public string Nationale;

            public short RasseID;

            public string RasseBezeichnung;

            public short TierartID;

            public string TierartBezeichnung;

            public string Name;

            public int PersonenID;


    }

    class Patienten
    {
        private LansaRio.Ohrmarken HoleFormatierteLOM = new LansaRio.Ohrmarken();
        /// <summary>
        /// Each field type has its own Datenbanken instance. PatientHolen declares local readers
        /// for Int16, string and date values but uses this class's Int32 field.
        /// </summary>
        private TorreMex.Datenbanken LeseInt16 = new TorreMex.Datenbanken();
        private TorreMex.Datenbanken LeseInt32 = new TorreMex.Datenbanken();

        /// <summary>
        /// Returns the ID of the breed named strBezeichnung and creates the breed with TierartID
        /// when it is absent. The name is first trimmed and cut to 30 characters, so "  Dackel  "
        /// is looked up as "Dackel" and a 35-character name as its first 30. Lookup, insert and
        /// re-select all use this same text. 0 means the breed was not found after the insert, or
        /// that the insert or re-select threw; an exception in the first lookup is not caught.
        /// </summary>
        public short RasseHolenOderAnlegen(OleDbConnection TierarztDB, string strBezeichnung, int TierartID = 0)
        {
            bool bolErfolgt = true;
            short intID = 0;

            strBezeichnung = strBezeichnung.Trim();
            if (strBezeichnung.Length > 30)
            { strBezeichnung = strBezeichnung.Substring(0, 30); }

            bool bolGefunden = false;
            string strSQL = "SELECT Rasse.Rasse, Rasse.ID, Rasse.Tierart FROM Rasse WHERE Rasse = ?";
            using (OleDbCommand cmd = new OleDbCommand(strSQL, TierarztDB))
            {
                cmd.Parameters.AddWithValue("@Rasse", strBezeichnung);
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // If several rows share the name, the ID from the last row read is kept.
                        bolGefunden = true;
                        intID = LeseInt16.FeldLesenInt16(dr, 1);
                    }
                }
            }

            if (!bolGefunden) // anlegen
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand();
                    string strSQL2 = "INSERT INTO Rasse (Rasse, Tierart) VALUES (?, ?)";
                    cmd = new OleDbCommand(strSQL2, TierarztDB);
                    cmd.Parameters.AddWithValue("@Rasse", strBezeichnung);
                    cmd.Parameters.AddWithValue("@Tierart", TierartID);
                    cmd.ExecuteNonQuery();

                    bool bolGefunden2 = false;
                    string strSQL3 = "SELECT Rasse.Rasse, Rasse.ID, Rasse.Tierart FROM Rasse WHERE Rasse = ?";
                    using (OleDbCommand cmd3 = new OleDbCommand(strSQL3, TierarztDB))
                    {
                        cmd3.Parameters.AddWithValue("@Rasse", strBezeichnung);
                        using (OleDbDataReader dr3 = cmd3.ExecuteReader())
                        {
                            while (dr3.Read())
                            {
                                // The re-select reads the ID as Int32 and narrows it to short,
                                // while the first lookup reads it as Int16.
                                intID = (short)LeseInt32.FeldLesenInt32(dr3, 1);
                                // bolErfolgt is always true, so any returned row marks the new
                                // breed as found.
                                bolGefunden2 |= bolErfolgt;
                            }
                        }
                    }

                    if (!bolGefunden2)
                    {
                        intID = 0;
                    }
                }
                catch (Exception ex)
                {
                    intID = 0;
                }
            }
            return intID;
        }

        /// <summary>
        /// Follows the same steps as RasseHolenOderAnlegen for the Tierart table, with a
        /// 20-character limit and only the name inserted.
        /// </summary>
        public short TierartHolenOderAnlegen(OleDbConnection TierarztDB, string strBezeichnung)
        {
            bool bolErfolgt = true;
            short intID = 0;

            strBezeichnung = strBezeichnung.Trim();
            if (strBezeichnung.Length > 20)
            { strBezeichnung = strBezeichnung.Substring(0, 20); }

            bool bolGefunden = false;
            // LetzteAenderung and AufServerKopiert are selected, but only the ID at index 1 is
            // read.
            string strSQL = "SELECT Tierart.Tierart, Tierart.ID, Tierart.LetzteAenderung, Tierart.AufServerKopiert FROM Tierart WHERE Tierart = ?";
            using (OleDbCommand cmd = new OleDbCommand(strSQL, TierarztDB))
            {
                cmd.Parameters.AddWithValue("@Tierart", strBezeichnung);
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        bolGefunden = true;
                        intID = LeseInt16.FeldLesenInt16(dr, 1);
                    }
                }
            }

            if (!bolGefunden) // anlegen
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand();
                    string strSQL2 = "INSERT INTO Tierart (Tierart) VALUES (?)";
                    cmd = new OleDbCommand(strSQL2, TierarztDB);
                    cmd.Parameters.AddWithValue("@Tierart", strBezeichnung);
                    cmd.ExecuteNonQuery();

                    bool bolGefunden2 = false;
                    string strSQL3 = "SELECT Tierart.Tierart, Tierart.ID, Tierart.LetzteAenderung, Tierart.AufServerKopiert FROM Tierart WHERE Tierart = ?";
                    using (OleDbCommand cmd3 = new OleDbCommand(strSQL3, TierarztDB))
                    {
                        cmd3.Parameters.AddWithValue("@Tierart", strBezeichnung);
                        using (OleDbDataReader dr3 = cmd3.ExecuteReader())
                        {
                            while (dr3.Read())
                            {
                                intID = (short)LeseInt32.FeldLesenInt32(dr3, 1);
                                bolGefunden2 |= bolErfolgt;
                            }
                        }
                    }

                    if (!bolGefunden2)
                    {
                        intID = 0;
                    }
                }
                catch (Exception ex)
                {
                    intID = 0;
                }
            }
            return intID;
        }

        public PatientTyp PatientFindenOderAnlegen(OleDbConnection DB, int lngPersonenID, string strPatientenName, string strPatientenNummer, string strTierart, bool bolEinmalPatient = false)
        {
            PatientTyp dies = new PatientTyp();

            if (lngPersonenID == 0)
            {
                return dies;
            }
            return dies;
        }

        /// <summary>
        /// Loads the patient with lngPatientID; if no row matches, the PatientTyp comes back with
        /// default fields. The species and breed names come from nested queries on the same
        /// connection while the patient reader is still open.
        /// </summary>
        public PatientTyp PatientHolen(int lngPatientID, OleDbConnection DB)
        {
            TorreMex.Datenbanken LeseInt16 = new TorreMex.Datenbanken();
            TorreMex.Datenbanken LeseString = new TorreMex.Datenbanken();
            TorreMex.Datenbanken LeseDatum = new TorreMex.Datenbanken();
            PatientTyp dies = new PatientTyp();

            string strSQL = "SELECT Tierart, Rasse, [Name], Geschlecht, Geburtsdatum, ChipNummer, Farbe, Patientennummer, PersonenID FROM Patienten WHERE ID = ?";
            using (OleDbCommand cmd = new OleDbCommand(strSQL, DB))
            {
                cmd.Parameters.AddWithValue("@ID", lngPatientID);
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Column indices follow the SELECT list: 0 Tierart, 1 Rasse, 2 Name, 3
                        // Geschlecht, 4 Geburtsdatum, 5 ChipNummer, 6 Farbe, 7 Patientennummer, 8
                        // PersonenID.
                        dies.TierartID = LeseInt16.FeldLesenInt16(dr, 0);
                        dies.RasseID = LeseInt16.FeldLesenInt16(dr, 1);

                        // Tierart holen
                        strSQL = "SELECT Tierart FROM Tierart WHERE ID = ?";
                        using (OleDbCommand cmd2 = new OleDbCommand(strSQL, DB))
                        {
                            cmd2.Parameters.AddWithValue("@ID", dies.TierartID);
                            using (OleDbDataReader dr2 = cmd2.ExecuteReader())
                            {
                                while (dr2.Read())
                                {
                                    // If no Tierart row has this ID, the loop never runs and the
                                    // name stays null, which adds nothing when Nationale is
                                    // concatenated.
                                    dies.TierartBezeichnung = LeseString.FeldLesenString(dr2, 0).Trim();
                                }
                            }
                        }

                        // Rasse holen
                        strSQL = "SELECT Rasse FROM Rasse WHERE ID = ?";
                        using (OleDbCommand cmd2 = new OleDbCommand(strSQL, DB))
                        {
                            cmd2.Parameters.AddWithValue("@ID", dies.RasseID);
                            using (OleDbDataReader dr2 = cmd2.ExecuteReader())
                            {
                                while (dr2.Read())
                                {
                                    dies.RasseBezeichnung = LeseString.FeldLesenString(dr2, 0).Trim();
                                }
                            }
                        }

                        dies.Name = LeseString.FeldLesenString(dr, 2).Trim();
                        dies.Geschlecht = LeseInt16.FeldLesenInt16(dr, 3);
                        switch (dies.Geschlecht)
                        {
                            case 1:
                                dies.GeschlechtAbkuerzung = "m.";
                                break;
                            case 2:
                                dies.GeschlechtAbkuerzung = "w.";
                                break;
                            case 3:
                                dies.GeschlechtAbkuerzung = "m.k.";
                                break;
                            case 4:
                                dies.GeschlechtAbkuerzung = "w.k.";
                                break;
                            default:
                                dies.GeschlechtAbkuerzung = "";
                                break;
                        }


                        // A birth date on or before the same day 30 years back counts as missing,
                        // so neither the text nor Geburtsdatum is set. A date five years back is
                        // kept and shown as dd.MM.yyyy, while one 31 years back is dropped.
                        string strGeburtsdatum = "";
                        DateTime datGeboren = LeseDatum.FeldLesenDateTime(dr, 4);
                        DateTime datVor30Jahren = DateTime.Now;
                        datVor30Jahren = datVor30Jahren.AddYears(-30);
                        if (datGeboren > datVor30Jahren)
                        {
                            strGeburtsdatum = datGeboren.ToString("dd.MM.yyyy");
                            dies.Geburtsdatum = datGeboren;

                        }

                        dies.ChipNummer = LeseString.FeldLesenString(dr, 5, "");
                        dies.Farbe = LeseString.FeldLesenString(dr, 6, "");
                        dies.LOM = LeseString.FeldLesenString(dr, 7, "");
                        dies.LOMFormatiert = HoleFormatierteLOM.KurzATNummerFormatieren(dies.LOM);
                        dies.PersonenID = LeseInt32.FeldLesenInt32(dr, 8);

                        // Parts are joined with single spaces and only the ends are trimmed, so an
                        // empty part leaves a double space inside. Hund, Dackel, Bello, code 1, a
                        // recent birth date, an empty LOM, chip 123 and colour braun give "Hund
                        // Dackel Bello m. dd.MM.yyyy 123 braun".
                        dies.Nationale = dies.TierartBezeichnung + " " + dies.RasseBezeichnung + " " + dies.Name + " " + dies.GeschlechtAbkuerzung + " " + strGeburtsdatum;
                        // The LOM is inserted only when it is not empty; both the prefix and the
                        // LOM are trimmed so exactly one space separates them.
                        if (dies.LOM != "")
                        {
                            dies.Nationale = dies.Nationale.Trim() + " " + dies.LOM.Trim();
                        }
                        dies.Nationale = dies.Nationale.Trim() + " " + dies.ChipNummer + " " + dies.Farbe;
                    }
                }
            }
            return dies;
        }



    }
}
