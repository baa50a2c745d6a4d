/*
 * Reads and creates rows of the Produkte table over an open OleDb connection. LeistungAnlegen
 * looks for an existing type-1 product, inserts a new one with its net price derived from the
 * gross, and reads back the new ID. ProduktHolen and SpezialLeistungHolen each fill a ProduktTyp
 * from a query. Field values are read through Datenbanken helpers.
 */
using System.Data.OleDb;
using TorreMex;
using DorviTro;
using System;

namespace SyleBex
{
    class Produkte
    {
        /// <summary>
        /// Returns 0 if a matching product already exists or the insert fails. Otherwise it returns
        /// the ID found again after the insert.
        /// </summary>
        public int LeistungAnlegen(OleDbConnection DB, string strBezeichnung, decimal curEinzelPreis, short intVerstecken = 0, short Spezialfall = 0)
        {
            BruttoNetto Netto = new BruttoNetto();
            Datenbanken ZahlungW = new Datenbanken();
            Datenbanken ZahlungT = new Datenbanken();

            int result = 0;
            bool vorhanden = false;
            bool mitBezeichnung = false;
            string Bezeichnung = strBezeichnung ?? "";

            string SQL = "";
            // A Spezialfall above 0 identifies the product by that number alone and ignores the
            // name; 0 or less falls back to matching Bezeichnung.
            if (Spezialfall > 0)
            {
                SQL = "SELECT ID FROM Produkte WHERE ProduktTyp = 1 AND Spezialfall = " + Spezialfall.ToString();
            }
            else
            {
                SQL = "SELECT ID FROM Produkte WHERE ProduktTyp = 1 AND Bezeichnung = ?";
                mitBezeichnung = true;
            }

            using (OleDbCommand Command = new OleDbCommand(SQL, DB))
            {
                if (mitBezeichnung)
                {
                    // OleDb binds ? placeholders by position, not by name, so parameters must be
                    // added in the order of the ? marks.
                    Command.Parameters.AddWithValue("@Bezeichnung", Bezeichnung);
                }
                using (OleDbDataReader R = Command.ExecuteReader())
                {
                    // Any returned row counts as a match; errors from this lookup are not caught
                    // here.
                    while (R.Read())
                    {
                        vorhanden = true;
                    }
                }
            }
            if (vorhanden)
            {
                return 0;
            }

            bool ok = false;
            try
            {
                OleDbCommand command = new OleDbCommand();
                DateTime Jetzt = DateTime.Now;
                decimal Brutto = curEinzelPreis;
                // The net uses a fixed 20 percent, the same as the literal 20 written to
                // UmsatzSteuer. A gross of 12.00 gives 12.00 / 1.20 = 10.00.
                decimal Netto2 = Netto.NettoAusBrutto(Brutto, 20);

                // Only Bezeichnung is a parameter; the numbers are put into the text, with the
                // amounts formatted by SQLBetrag.
                SQL = "INSERT INTO Produkte (Bezeichnung, ProduktTyp, UmsatzSteuer, Zulassungsnummer, Verstecken, PreisOhneUmsatzsteuer, VerkaufPreis, Spezialfall) VALUES (?, 1, 20, '', " + intVerstecken.ToString() + ", " + ZahlungW.SQLBetrag(Netto2) + ", " + ZahlungW.SQLBetrag(Brutto) + ", " + Spezialfall.ToString() + ")";

                command = new OleDbCommand(SQL, DB);
                command.Parameters.AddWithValue("@Bezeichnung", Bezeichnung);
                command.ExecuteNonQuery();
                ok = true;
            }
            catch
            {
                // An insert failure returns 0, the same value as for an existing product, so
                // callers cannot tell the two apart.
                if (!ok)
                {
                    return 0;
                }
            }

            // The new ID is looked up the same way as the check: by Spezialfall when it is set,
            // otherwise by name. If several rows share the name, the last row read wins.
            SQL = "SELECT ID FROM Produkte WHERE ProduktTyp = 1 AND Bezeichnung = ?";
            if (!mitBezeichnung)
            {
                SQL = "SELECT ID FROM Produkte WHERE ProduktTyp = 1 AND Spezialfall = " + Spezialfall.ToString();
            }
            using (OleDbCommand Command = new OleDbCommand(SQL, DB))
            {
                if (mitBezeichnung)
                {
                    Command.Parameters.AddWithValue("@Bezeichnung", Bezeichnung);
                }
                using (OleDbDataReader R = Command.ExecuteReader())
                {
                    while (R.Read())
                    {
                        result = ZahlungT.FeldLesenInt32(R, 0);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reads Bezeichnung, Zulassungsnummer and Einheit for ProduktID; an unknown ID returns a
        /// new ProduktTyp with none of them set.
        /// </summary>
        public ProduktTyp ProduktHolen(OleDbConnection DB, int ProduktID)
        {
            Datenbanken LeseText = new Datenbanken();
            ProduktTyp result = new ProduktTyp();

            string SQL = "SELECT Bezeichnung, Zulassungsnummer, Einheit FROM Produkte WHERE ID = " + ProduktID.ToString();
            using (OleDbCommand Command = new OleDbCommand(SQL, DB))
            {
                using (OleDbDataReader R = Command.ExecuteReader())
                {
                    while (R.Read())
                    {
                        result.Bezeichnung = LeseText.FeldLesenString(R, 0, "");
                        result.Zulassung = LeseText.FeldLesenString(R, 1, "");
                        result.Einheit = LeseText.FeldLesenString(R, 2, "");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Fetches the type-1 product with Spezialfall intFall. If several match, the last row read
        /// fills the result; if none match, it stays as newly created.
        /// </summary>
        public ProduktTyp SpezialLeistungHolen(OleDbConnection DB, short intFall)
        {

            Datenbanken LeseWaehrung = new Datenbanken();
            Datenbanken LeseInt = new Datenbanken();
            Datenbanken LeseText = new Datenbanken();
            ProduktTyp Produkt = new ProduktTyp();

            string SQL = "SELECT ID, Bezeichnung, Umsatzsteuer, PreisOhneUmsatzsteuer, VerkaufPreis FROM Produkte WHERE Spezialfall = " + intFall.ToString() + " And ProduktTyp = 1";
            using (OleDbCommand Command = new OleDbCommand(SQL, DB))
            {
                using (OleDbDataReader R = Command.ExecuteReader())
                {

                    while (R.Read())
                    {
                        Produkt.ID = LeseInt.FeldLesenInt32(R, 0);
                        Produkt.Bezeichnung = LeseText.FeldLesenString(R, 1, "");
                        Produkt.Steuer = LeseWaehrung.FeldLesenWaehrung(R, 2);
                        Produkt.PreisOhneUmsatzsteuer = LeseWaehrung.FeldLesenWaehrung(R, 3);
                        Produkt.Preis = LeseWaehrung.FeldLesenWaehrung(R, 4);
                    }
                }
            }

            return Produkt;
        }
    }
}
