/*
 * Inserts one row into the Lieferungen table for later billing. The product name and the remark go
 * in as OleDb parameters, while numbers, dates and amounts are formatted into the SQL by the
 * TorreMex Datenbanken helpers.
 */
using System;
using System.Data.OleDb;
using TorreMex;

namespace SyleBex
{
    class UmsatzDatensatzSpeichern
    {
        Datenbanken HoleSQLDatum = new Datenbanken();
        Datenbanken HoleSQLBetrag = new Datenbanken();
        Datenbanken HoleSQLDouble = new Datenbanken();

        public bool DatensatzFuerVerrechnungAnlegen(OleDbConnection DB, int PersonenID, int ProduktID, string ProduktBezeichnung, double Menge, int ReEmpfaenger, string Bemerkung, decimal Bruttobetrag, decimal Steuersatz, decimal Nettobetrag, int ZeitverbrauchID, int BemerkungID, int Behandlungsnummer = 0, int PatientenID = 0, Int16 Tierarzt = 0)
        {
            bool bolGefunden = false;

            // A person, product or invoice recipient of 0 returns false without touching the
            // database.
            if (PersonenID == 0) { return false; }
            if (ProduktID == 0) { return false; }
            if (ReEmpfaenger == 0) { return false; }

            try
            {
                OleDbCommand cmd = new OleDbCommand();

                DateTime dtmAktuell = System.DateTime.Now;


// Zeitpunkt and Letzte Aenderung receive the same timestamp, and AufServerKopiert starts as false.
string SQL = "INSERT INTO Lieferungen (Bezeichnung, " +
"PersonenID, " +
"ProduktID, " +
"Zeitpunkt, " +
"Anzahl, " +
"[Rechnungsempfänger], " +
"Bemerkungen, " +
"Preis, " +
"[MWST-Satz], " +
"[Letzte Aenderung], " +
"AufServerKopiert, " +
"PreisOhneUmsatzsteuer, " +
"Behandlungsnummer, " +
"PatientenID, " +
"Tierarzt) " +
"VALUES " +
"(?, " +
PersonenID.ToString() + ", " +
ProduktID.ToString() + ", " +
HoleSQLDatum.SQLDatum(dtmAktuell) + ", " +
HoleSQLDouble.SQLDouble(Menge) + ", " +
ReEmpfaenger.ToString() + ", " +
"?, " +
HoleSQLBetrag.SQLBetrag(Bruttobetrag) + ", " +
HoleSQLBetrag.SQLBetrag(Steuersatz) + ", " +
HoleSQLDatum.SQLDatum(dtmAktuell) + ", " +
"false, " +
HoleSQLBetrag.SQLBetrag(Nettobetrag) + ", " +
Behandlungsnummer.ToString() + ", " +
PatientenID.ToString() + ", " +
Tierarzt.ToString() + ")";

                cmd = new OleDbCommand(SQL, DB);
                // OleDb binds "?" placeholders by position, not by name, so these two must be
                // added in the order their placeholders appear.
                cmd.Parameters.AddWithValue("@Bezeichnung", ProduktBezeichnung ?? "");
                cmd.Parameters.AddWithValue("@Bemerkungen", Bemerkung ?? "");
                cmd.ExecuteNonQuery();

                bolGefunden = true;
            }
            catch { }
            // True only when the insert ran without an exception; any failure is swallowed and
            // returns false.
            return bolGefunden;
        }
    }
}
