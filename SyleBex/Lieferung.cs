/*
 * Moves delivery rows from Lieferungen into ArchivLieferungen on an open OLE DB connection that
 * the caller supplies. Each row is read by ID, copied with its invoice and receipt fields taken
 * from arguments, and then deleted. GanzeLieferungInArchivVerschieben first collects every row for
 * one treatment number, date and person, then archives them one at a time. Text columns go through
 * positional ? parameters, while numbers, dates and flags are formatted by Datenbanken helpers and
 * spliced into the SQL. No try block is used, so any exception stops the move and reaches the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using TorreMex;

namespace SyleBex
{
	internal class Lieferung
	{
		/// <summary>
		/// There is one Datenbanken instance per role: the HoleSQL* fields format values as SQL
		/// text for the statements, and the Lese* fields read reader columns by ordinal.
		/// </summary>
		private Datenbanken HoleSQLBetrag = new Datenbanken();

		private Datenbanken HoleSQLBoolean = new Datenbanken();

		private Datenbanken HoleSQLDatum = new Datenbanken();

		private Datenbanken HoleSQLDouble = new Datenbanken();

		private Datenbanken HoleSQLZeitpunkt = new Datenbanken();

		private Datenbanken LeseBetrag = new Datenbanken();

		private Datenbanken LeseBoolean = new Datenbanken();

		private Datenbanken LeseDouble = new Datenbanken();

		private Datenbanken LeseInt16 = new Datenbanken();

		private Datenbanken LeseInt32 = new Datenbanken();

		private Datenbanken LeseString = new Datenbanken();

		private Datenbanken LeseZeitpunkt = new Datenbanken();

		/// <summary>
		/// Returns false when no delivery matches the treatment number, person and Zeitpunkt
		/// compared through SQLDatum. Otherwise it archives each match and returns true; the
		/// per-row results are not checked.
		/// </summary>
		public bool GanzeLieferungInArchivVerschieben(OleDbConnection DB, int lngPersonenID, DateTime datZeitpunkt, int lngBehandlungsnummer, DateTime datRechnungsDatum, bool bolQuittungModus, bool bolAblegen = false, string strRechnungsNummerText = "")
		{
			List<int> list = new List<int>();
			List<string> list2 = new List<string>();
			string cSQL = "SELECT ID, Bezeichnung FROM Lieferungen WHERE Behandlungsnummer = " + lngBehandlungsnummer + " AND Zeitpunkt = " + HoleSQLDatum.SQLDatum(datZeitpunkt) + " AND PersonenID = " + lngPersonenID + " ORDER BY ID";
			using (OleDbCommand oleDbCommand = new OleDbCommand(cSQL, DB))
			{
				using (OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader())
				{
					while (oleDbDataReader.Read())
					{
						// Column 0 is ID and column 1 is Bezeichnung, and the two lists stay
						// index-aligned for the loop below.
						int item = LeseInt32.FeldLesenInt32(oleDbDataReader, 0);
						string item2 = LeseString.FeldLesenString(oleDbDataReader, 1);
						list.Add(item);
						list2.Add(item2);
					}
				}
			}
			if (list.Count == 0)
			{
				return false;
			}
			// IDs and names are gathered, and the reader is disposed, before any row is archived.
			// As a result, none of the deletes happens while this result set is still being read.
			for (int i = 0; i < list.Count; i++)
			{
				int lngID = list[i];
				string strProduktBezeichnung = list2[i];
				// Each row is archived with an empty invoice number text, a default DateTime as
				// the invoice date, and no receipt text.
				LieferungInArchivVerschieben(DB, lngID, "", strProduktBezeichnung, new DateTime(), bolQuittungModus: false, bolKeineMeldung: false, bolZentraleBesamungAbrechnung: false, bolMehrfacheDSzulassen: true, "", bolBankeinzug: false, bolAbrechnungsfensterModus: false, bolAbgelegt: bolAblegen);
			}
			return true;
		}

		/// <summary>
		/// Copies the delivery with this ID into ArchivLieferungen and deletes it from Lieferungen;
		/// the return value is always an empty string. RechnungsNummerText, RechnungsDatum and
		/// QuittungsNummerText come from the arguments rather than from the source row. If no row
		/// has this ID, nothing is written.
		/// </summary>
		public string LieferungInArchivVerschieben(OleDbConnection DB, int lngID, string RechnungsNummerText, string strProduktBezeichnung, DateTime RechnungsDatum, bool bolQuittungModus = false, bool bolKeineMeldung = false, bool bolZentraleBesamungAbrechnung = false, bool bolMehrfacheDSzulassen = false, string strQuiNr = "", bool bolBankeinzug = false, bool bolAbrechnungsfensterModus = false, bool bolAbgelegt = false, bool bolBankomat = false, bool bolEinzelEinzug = false, int lngBehandlungsnummerUmsatz = 0, string QuittungsNummerText = "")
		{
			// The column order here fixes the ordinals 0 to 56 read below. Adding or moving a
			// column means renumbering every reader call that follows it.
			string cSQL = "SELECT Bezeichnung, Anzahl, Zeitpunkt, PersonenID, Preis, ProduktID, [RechnungsEmpfänger], Bemerkungen, Behandlungsnummer, PatientenID, Tierarzt, Notiz, Rabatt, [MWST-Satz], [Letzte Aenderung], AufServerKopiert, AmLaptopGeaendert, Charge, StierID, Angewandtes, PreisOhneUmsatzsteuer, Zahlungsart, DiagnoseID, WievielteBesamung, VerspAnmeldung, ErinnerungTage, ZusatzKM, Anzeige, BesamerNummer, TGDRabattBrutto, RabattBrutto, BuchungsZeitpunkt, Belegnummer, BelegDatum, BarBezahltDatum, BarBezahltTierarzt, BesamungLaufendeNummer, LieferdatumUnterdruecken, SterilitaetsBehandlung, Hofcontainer, Vertretung, ZumKalb, ZeitVerbrauchID, BehandlungGesendetZeitpunkt, Kaskadenregelung, PersonenIDAuto, MeldungTierartID, MeldungNutzungsartID, WZBelegNummer, ADDAgemeldet, TherapieID, Reihung, GMONgemeldet, ErfassungsZeitpunkt, IDausBestellung, MediRuecknahmeDatum, MediZurueckgenommen FROM Lieferungen WHERE ID = " + lngID;
			using (OleDbCommand oleDbCommand = new OleDbCommand(cSQL, DB))
			{
				using (OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader())
				{
					// Each returned row is copied in turn. The delete inside the loop removes
					// every row with this ID at once.
					while (oleDbDataReader.Read())
					{
						double anzahl = LeseDouble.FeldLesenDouble(oleDbDataReader, 1);
						string bezeichnung = LeseString.FeldLesenString(oleDbDataReader, 0);
						int personenID = LeseInt32.FeldLesenInt32(oleDbDataReader, 3);
						int produktID = LeseInt32.FeldLesenInt32(oleDbDataReader, 5);
						int rechnungsEmpfaenger = LeseInt32.FeldLesenInt32(oleDbDataReader, 6);
						// Money columns such as Preis, Rabatt and MWST-Satz are read as decimal
						// through FeldLesenWaehrung and written back through SQLBetrag.
						decimal preis = LeseBetrag.FeldLesenWaehrung(oleDbDataReader, 4);
						DateTime zeitpunkt = LeseZeitpunkt.FeldLesenDateTime(oleDbDataReader, 2);
						string bemerkungen = LeseString.FeldLesenString(oleDbDataReader, 7);
						int behandlungsnummer = LeseInt32.FeldLesenInt32(oleDbDataReader, 8);
						int patientenID = LeseInt32.FeldLesenInt32(oleDbDataReader, 9);
						// Small-integer columns are read as Int16 and spliced back as plain
						// numbers.
						short tierarzt = LeseInt16.FeldLesenInt16(oleDbDataReader, 10);
						string notiz = LeseString.FeldLesenString(oleDbDataReader, 11);
						decimal rabatt = LeseBetrag.FeldLesenWaehrung(oleDbDataReader, 12);
						decimal mwSTSatz = LeseBetrag.FeldLesenWaehrung(oleDbDataReader, 13);
						DateTime datumLetzteAenderung = LeseZeitpunkt.FeldLesenDateTime(oleDbDataReader, 14);
						short aufServerKopiert = LeseInt16.FeldLesenInt16(oleDbDataReader, 15);
						// Yes/no columns are read as bool and written back through SQLBoolean.
						bool amLaptopGeaendert = LeseBoolean.FeldLesenBoolean(oleDbDataReader, 16);
						string nachlaufCharge = LeseString.FeldLesenString(oleDbDataReader, 17);
						int stierID = LeseInt32.FeldLesenInt32(oleDbDataReader, 18);
						short angewandtesProdukt = LeseInt16.FeldLesenInt16(oleDbDataReader, 19);
						decimal preisOhneMwST = LeseBetrag.FeldLesenWaehrung(oleDbDataReader, 20);
						string zahlungsart = LeseString.FeldLesenString(oleDbDataReader, 21);
						int diagnoseID = LeseInt32.FeldLesenInt32(oleDbDataReader, 22);
						short wievielteBesamung = LeseInt16.FeldLesenInt16(oleDbDataReader, 23);
						short versptAnmeldung = LeseInt16.FeldLesenInt16(oleDbDataReader, 24);
						short erinnerungTage = LeseInt16.FeldLesenInt16(oleDbDataReader, 25);
						double zusatzKM = LeseDouble.FeldLesenDouble(oleDbDataReader, 26);
						string anzeige = LeseString.FeldLesenString(oleDbDataReader, 27);
						string besamerNummer = LeseString.FeldLesenString(oleDbDataReader, 28);
						decimal tgdRabattBrutto = LeseBetrag.FeldLesenWaehrung(oleDbDataReader, 29);
						decimal rabattBrutto = LeseBetrag.FeldLesenWaehrung(oleDbDataReader, 30);
						DateTime buchungsZeitpunkt = LeseZeitpunkt.FeldLesenDateTime(oleDbDataReader, 31);
						string belegnummer = LeseString.FeldLesenString(oleDbDataReader, 32);
						DateTime belegDatum = LeseZeitpunkt.FeldLesenDateTime(oleDbDataReader, 33);
						DateTime barBezahltDatum = LeseZeitpunkt.FeldLesenDateTime(oleDbDataReader, 34);
						short barBezahltTierarzt = LeseInt16.FeldLesenInt16(oleDbDataReader, 35);
						string besamungLaufendeNummer = LeseString.FeldLesenString(oleDbDataReader, 36);
						short lieferdatumUnterdruecken = LeseInt16.FeldLesenInt16(oleDbDataReader, 37);
						short sterilitaetsBehandlung = LeseInt16.FeldLesenInt16(oleDbDataReader, 38);
						short container = LeseInt16.FeldLesenInt16(oleDbDataReader, 39);
						short vertretung = LeseInt16.FeldLesenInt16(oleDbDataReader, 40);
						short zumKalb = LeseInt16.FeldLesenInt16(oleDbDataReader, 41);
						int zeitVerbrauchID = LeseInt32.FeldLesenInt32(oleDbDataReader, 42);
						DateTime zeitpunktBehandlungGesendet = LeseZeitpunkt.FeldLesenDateTime(oleDbDataReader, 43);
						int kaskadenregelung = LeseInt32.FeldLesenInt32(oleDbDataReader, 44);
						int personenIDAutoMeldungAbsenden = LeseInt32.FeldLesenInt32(oleDbDataReader, 45);
						int meldungTierartID = LeseInt32.FeldLesenInt32(oleDbDataReader, 46);
						int meldungNutzungsartID = LeseInt32.FeldLesenInt32(oleDbDataReader, 47);
						string wzBelegNummer = LeseString.FeldLesenString(oleDbDataReader, 48);
						bool addAgemeldet = LeseBoolean.FeldLesenBoolean(oleDbDataReader, 49);
						int therapieID = LeseInt32.FeldLesenInt32(oleDbDataReader, 50);
						int reihung = LeseInt32.FeldLesenInt32(oleDbDataReader, 51);
						bool gmondgemelet = LeseBoolean.FeldLesenBoolean(oleDbDataReader, 52);
						DateTime erfassungsZeitpunkt = LeseZeitpunkt.FeldLesenDateTime(oleDbDataReader, 53);
						int iDausBestellung = LeseInt32.FeldLesenInt32(oleDbDataReader, 54);
						DateTime mediRuecknahmeDatum = LeseZeitpunkt.FeldLesenDateTime(oleDbDataReader, 55);
						bool mediZurueckgenommen = LeseBoolean.FeldLesenBoolean(oleDbDataReader, 56);
						// Twelve text values are bound as ? parameters, and everything else is
						// spliced in as text. The change, booking, sent and capture times use
						// SQLDatumUhrzeit; the other dates use SQLDatum.
						string cSQL2 = "INSERT INTO ArchivLieferungen ( Anzahl, Bezeichnung, PersonenID, ProduktID, [Rechnungsempfänger], Preis, Zeitpunkt, Bemerkungen, RechnungsNummerText, RechnungsDatum, QuittungsNummerText, Behandlungsnummer, PatientenID, Tierarzt, Notiz, Rabatt, [MWST-Satz], [Letzte Aenderung], AufServerKopiert, AmLaptopGeaendert, Charge, StierID, Angewandtes, PreisOhneUmsatzsteuer, Zahlungsart, DiagnoseID, WievielteBesamung, VerspAnmeldung, ErinnerungTage, ZusatzKM, Anzeige, BesamerNummer, TGDRabattBrutto, RabattBrutto, BuchungsZeitpunkt, Belegnummer, BelegDatum, BarBezahltDatum, BarBezahltTierarzt, BesamungLaufendeNummer, LieferdatumUnterdruecken, SterilitaetsBehandlung, Hofcontainer, Vertretung, ZumKalb, ZeitVerbrauchID, BehandlungGesendetZeitpunkt, Kaskadenregelung, PersonenIDAuto, MeldungTierartID, MeldungNutzungsartID, WZBelegNummer, ADDAgemeldet, TherapieID, Reihung, GMONgemeldet, ErfassungsZeitpunkt, IDausBestellung, MediRuecknahmeDatum, MediZurueckgenommen) VALUES (" + HoleSQLDouble.SQLDouble(anzahl) + ", ?, " + personenID + ", " + produktID + ", " + rechnungsEmpfaenger + ", " + HoleSQLBetrag.SQLBetrag(preis) + ", " + HoleSQLDatum.SQLDatum(zeitpunkt) + ", ?, ?, " + HoleSQLDatum.SQLDatum(RechnungsDatum) + ", ?, " + behandlungsnummer + ", " + patientenID + ", " + tierarzt + ", ?, " + HoleSQLBetrag.SQLBetrag(rabatt) + ", " + HoleSQLBetrag.SQLBetrag(mwSTSatz) + ", " + HoleSQLZeitpunkt.SQLDatumUhrzeit(datumLetzteAenderung) + ", " + aufServerKopiert + ", " + HoleSQLBoolean.SQLBoolean(amLaptopGeaendert) + ", ?, " + stierID + ", " + angewandtesProdukt + ", " + HoleSQLBetrag.SQLBetrag(preisOhneMwST) + ", ?, " + diagnoseID + ", " + wievielteBesamung + ", " + versptAnmeldung + ", " + erinnerungTage + ", " + HoleSQLDouble.SQLDouble(zusatzKM) + ", ?, ?, " + HoleSQLBetrag.SQLBetrag(tgdRabattBrutto) + ", " + HoleSQLBetrag.SQLBetrag(rabattBrutto) + ", " + HoleSQLZeitpunkt.SQLDatumUhrzeit(buchungsZeitpunkt) + ", ?, " + HoleSQLDatum.SQLDatum(belegDatum) + ", " + HoleSQLDatum.SQLDatum(barBezahltDatum) + ", " + barBezahltTierarzt + ", ?, " + lieferdatumUnterdruecken + ", " + sterilitaetsBehandlung + ", " + container + ", " + vertretung + ", " + zumKalb + ", " + zeitVerbrauchID + ", " + HoleSQLZeitpunkt.SQLDatumUhrzeit(zeitpunktBehandlungGesendet) + ", " + kaskadenregelung + ", " + personenIDAutoMeldungAbsenden + ", " + meldungTierartID + ", " + meldungNutzungsartID + ", ?, " + HoleSQLBoolean.SQLBoolean(addAgemeldet) + ", " + therapieID + ", " + reihung + ", " + HoleSQLBoolean.SQLBoolean(gmondgemelet) + ", " + HoleSQLDatum.SQLDatumUhrzeit(erfassungsZeitpunkt) + ", " + iDausBestellung + ", " + HoleSQLDatum.SQLDatum(mediRuecknahmeDatum) + ", " + HoleSQLBoolean.SQLBoolean(mediZurueckgenommen) + ")";
						OleDbCommand oleDbCommand2 = new OleDbCommand();
						oleDbCommand2 = new OleDbCommand(cSQL2, DB);
						// OLE DB binds by position, so these twelve must follow the ? order in
						// VALUES: Bezeichnung, Bemerkungen, RechnungsNummerText,
						// QuittungsNummerText, Notiz, Charge, Zahlungsart, Anzeige, BesamerNummer,
						// Belegnummer, BesamungLaufendeNummer, WZBelegNummer.
						oleDbCommand2.Parameters.AddWithValue("?", bezeichnung ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", bemerkungen ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", RechnungsNummerText ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", QuittungsNummerText ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", notiz ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", nachlaufCharge ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", zahlungsart ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", anzeige ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", besamerNummer ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", belegnummer ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", besamungLaufendeNummer ?? "");
						oleDbCommand2.Parameters.AddWithValue("?", wzBelegNummer ?? "");
						oleDbCommand2.ExecuteNonQuery();
						// The delete runs only after the insert has returned. If the insert
						// throws, the row stays in Lieferungen and no archive copy exists.
						string cSQL3 = "DELETE FROM Lieferungen WHERE ID = " + lngID;
						OleDbCommand oleDbCommand3 = new OleDbCommand();
						oleDbCommand3 = new OleDbCommand(cSQL3, DB);
						// This delete runs on the same connection while the reader over the source
						// row is still open.
						oleDbCommand3.ExecuteNonQuery();
					}
				}
			}
			return "";
		}
	}
}
