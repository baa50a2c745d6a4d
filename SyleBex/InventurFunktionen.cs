/*
 * Reads and writes stock-count, expiry-date and shrinkage rows in Jet databases through OLE DB.
 * Some methods use an open connection from the caller, while others open their own connection from
 * a database file name and close it before returning. InventurSchreiben looks for a count row with
 * the same moment, product, batch and location, then hands its still-open connection to
 * InventurAendern or InventurNeu. Batch, location and remark values travel as positional ?
 * parameters; numbers and dates are spliced into the SQL text. A successful write is followed by
 * an XML-like log entry passed to Prot under the program abbreviation.
 */
using System;
using System.Data.OleDb;
using TorreMex;
using AldaDor;

namespace SyleBex
{
	internal class InventurFunktionen
	{
		/// <summary>
		/// Separate Datenbanken instances are kept per role: the SQL* helpers produce text that is
		/// spliced into queries, and the FeldLesen* helpers read a reader column by ordinal.
		/// </summary>
		private Datenbanken HoleSQLDatum = new Datenbanken();

		private Datenbanken HoleSQLDatumUndUhrzeit = new Datenbanken();

		private Datenbanken LeseDouble = new Datenbanken();

		private Datenbanken LeseZeitpunkt = new Datenbanken();

		private Protokolle Prot = new Protokolle();

		/// <summary>
		/// Returns the most recent Lager count for the product and batch at or before Stichtag. The
		/// result starts at a fixed early date with Menge 0. The caller gets that same starting
		/// value when no row qualifies or the query throws.
		/// </summary>
		public InventurTyp LetzteInventurHolen(OleDbConnection DB, int ProduktID, string Charge, DateTime Stichtag)
		{
			InventurTyp inventurTyp = new InventurTyp();
			inventurTyp.Datum = new DateTime(2002, 1, 1);
			string cSQL = "SELECT Datum, Menge FROM Inventur WHERE ProduktID = " + ProduktID.ToString() + " AND Ort = 'Lager' AND Charge = ? AND Datum <= " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(Stichtag) + " ORDER BY Datum DESC";
			try
			{
				using (OleDbCommand oleDbCommand = new OleDbCommand(cSQL, DB))
				{
					oleDbCommand.Parameters.AddWithValue("?", Charge ?? "");
					using (OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader())
					{
						while (oleDbDataReader.Read())
						{
							DateTime dateTime = LeseZeitpunkt.FeldLesenDateTime(oleDbDataReader, 0);
							double menge = LeseDouble.FeldLesenDouble(oleDbDataReader, 1);
							// Rows arrive newest first, so only the first row is examined and the
							// loop breaks after it. A first row dated at or before the starting
							// date is dropped, which leaves Menge at 0.
							if (dateTime > inventurTyp.Datum)
							{
								inventurTyp.Datum = dateTime;
								inventurTyp.Menge = menge;
							}
							break;
						}
					}
				}
				return inventurTyp;
			}
			catch (Exception)
			{
				return inventurTyp;
			}
		}

		/// <summary>
		/// Sets the expiry date on every purchase row with this product and batch, then writes a
		/// log entry. If the update throws or matches no rows, a purchase row with quantity 0 is
		/// inserted instead.
		/// </summary>
		public bool AblaufDatumSchreiben(string ProgrammKuerzel, string UmsatzDBName, int lngProduktID, string Charge, DateTime AblaufDatum, string strBemerkung)
		{
			bool result = false;
			// This method opens its own connection to the named Jet file and closes it before
			// returning.
			string lPObjekt = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + UmsatzDBName;
			using (OleDbConnection oleDbConnection = new OleDbConnection(lPObjekt))
			{
				bool flag = false;
				bool aktualisiert = false;
				oleDbConnection.Open();
				string text = "UPDATE Einkauf SET AblaufDatum = " + HoleSQLDatum.SQLDatum(AblaufDatum) + " WHERE ProduktID = " + lngProduktID + " AND Charge = ?";
				try
				{
					OleDbCommand oleDbCommand = new OleDbCommand();
					oleDbCommand = new OleDbCommand(text, oleDbConnection);
					oleDbCommand.Parameters.AddWithValue("?", Charge ?? "");
					// An update that touches no rows is turned into an exception. The catch below
					// then routes it to the insert path, exactly as it would a database error.
					if (oleDbCommand.ExecuteNonQuery() == 0)
					{
						throw new InvalidOperationException();
					}
					// This flag is set before logging. If only the log write fails, the catch
					// leaves flag false, so no extra row is inserted, and result stays false.
					aktualisiert = true;
					string text2 = "<AblaufdatumEintragen>" + Environment.NewLine;
					text2 = text2 + "    <ProduktID>" + lngProduktID + "</ProduktID>" + Environment.NewLine;
					text2 = text2 + "    <Charge>" + Charge + "</Charge>" + Environment.NewLine;
					text2 = text2 + "    <AblaufDatum>" + AblaufDatum.ToString("dd.MM.yyyy") + "</AblaufDatum>" + Environment.NewLine;
					// Trailing CR/LF is removed, and a remark made only of whitespace is left out
					// of the entry.
					strBemerkung = strBemerkung.TrimEnd(new char[2] { '\r', '\n' });
					if (strBemerkung.Trim() != "")
					{
						text2 = text2 + "    <Bemerkung>" + strBemerkung + "</Bemerkung>" + Environment.NewLine;
					}
					text2 += "</AblaufdatumEintragen>";
					Prot.ProtokollEintragSchreiben(ProgrammKuerzel, text2);
					result = true;
				}
				catch
				{
					flag = !aktualisiert;
				}
				// This is only reached when the update threw or matched no rows. The result is true
				// only if the fallback insert and the log entry both succeed.
				if (flag)
				{
					// The expiry date is stored on a new purchase row with Anzahl 0.
					// AblaufDatumHolen, which reads Einkauf by product and batch, will then find
					// it.
					string text3 = "INSERT INTO Einkauf ( ProduktID, Anzahl, Charge, AblaufDatum) VALUES (" + lngProduktID + ", 0, ?, " + HoleSQLDatum.SQLDatum(AblaufDatum) + ")";
					try
					{
						OleDbCommand oleDbCommand2 = new OleDbCommand();
						oleDbCommand2 = new OleDbCommand(text3, oleDbConnection);
						oleDbCommand2.Parameters.AddWithValue("?", Charge ?? "");
						oleDbCommand2.ExecuteNonQuery();
						string text4 = "<AblaufdatumEintragen>" + Environment.NewLine;
						text4 = text4 + "    <ProduktID>" + lngProduktID + "</ProduktID>" + Environment.NewLine;
						text4 = text4 + "    <Charge>" + Charge + "</Charge>" + Environment.NewLine;
						text4 = text4 + "    <AblaufDatum>" + AblaufDatum.ToString("dd.MM.yyyy") + "</AblaufDatum>" + Environment.NewLine;
						strBemerkung = strBemerkung.TrimEnd(new char[2] { '\r', '\n' });
						if (strBemerkung.Trim() != "")
						{
							text4 = text4 + "    <Bemerkung>" + strBemerkung + "</Bemerkung>" + Environment.NewLine;
						}
						text4 += "</AblaufdatumEintragen>";
						Prot.ProtokollEintragSchreiben(ProgrammKuerzel, text4);
						result = true;
					}
					catch
					{
					}
				}
				oleDbConnection.Close();
			}
			return result;
		}

		/// <summary>
		/// Returns the latest AblaufDatum among purchase rows for the product and batch. It returns
		/// the fixed starting date instead if Charge is empty, no row matches, or no stored date is
		/// later. Unlike LetzteInventurHolen, it scans every row and lets exceptions reach the
		/// caller.
		/// </summary>
		public DateTime AblaufDatumHolen(OleDbConnection UmsatzDB, int ProduktID, string Charge)
		{
			DateTime dateTime = new DateTime(2002, 1, 1);
			// Only the empty string returns early; a null Charge still runs the query, with ""
			// bound as the batch.
			if (Charge == "")
			{
				return dateTime;
			}
			string cSQL = "SELECT AblaufDatum FROM Einkauf WHERE ProduktID = " + ProduktID + " AND Charge = ?";
			using (OleDbCommand oleDbCommand = new OleDbCommand(cSQL, UmsatzDB))
			{
				oleDbCommand.Parameters.AddWithValue("?", Charge ?? "");
				using (OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader())
				{
					while (oleDbDataReader.Read())
					{
						DateTime dateTime2 = LeseZeitpunkt.FeldLesenDateTime(oleDbDataReader, 0);
						if (dateTime2 > dateTime)
						{
							dateTime = dateTime2;
						}
					}
				}
			}
			return dateTime;
		}

		/// <summary>
		/// Records shrinkage only for a product and batch that already has a Lager count dated
		/// strictly before datStichtag in the stock database. The check runs on a first connection,
		/// which is closed before the sales database is opened for the insert. If the check throws,
		/// it counts as "no earlier count", and the method returns false without writing.
		/// </summary>
		public bool SchwundEintragen(string UmsatzDBName, string LagerDBName, int lngProduktID, DateTime datStichtag, decimal decMenge, string Charge)
		{
			bool result = false;
			bool flag = false;
			string lPObjekt = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + LagerDBName;
			using (OleDbConnection oleDbConnection = new OleDbConnection(lPObjekt))
			{
				oleDbConnection.Open();
				string cSQL = "SELECT Datum FROM Inventur WHERE ProduktID = " + lngProduktID + " AND Ort = 'Lager' AND Charge = ? AND Datum < " + HoleSQLDatum.SQLDatum(datStichtag);
				try
				{
					using (OleDbCommand oleDbCommand = new OleDbCommand(cSQL, oleDbConnection))
					{
						oleDbCommand.Parameters.AddWithValue("?", Charge ?? "");
						using (OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader())
						{
							while (oleDbDataReader.Read())
							{
								flag = true;
							}
						}
					}
				}
				catch (Exception)
				{
				}
				oleDbConnection.Close();
			}
			if (flag)
			{
				string lPObjekt2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + UmsatzDBName;
				using (OleDbConnection oleDbConnection2 = new OleDbConnection(lPObjekt2))
				{
					oleDbConnection2.Open();
					// Invariant culture keeps the decimal point, so 2.5 is written as 2.5. In a
					// culture using a comma, 2,5 would be read by the SQL text as two separate
					// values.
					string text = "INSERT INTO Schwund ( ProduktID, Datum, Anzahl, Charge) VALUES (" + lngProduktID + ", " + HoleSQLDatum.SQLDatum(datStichtag) + ", " + decMenge.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ?)";
					try
					{
						OleDbCommand oleDbCommand2 = new OleDbCommand();
						oleDbCommand2 = new OleDbCommand(text, oleDbConnection2);
						oleDbCommand2.Parameters.AddWithValue("?", Charge ?? "");
						oleDbCommand2.ExecuteNonQuery();
						result = true;
					}
					catch
					{
					}
					oleDbConnection2.Close();
				}
			}
			return result;
		}

		public bool InventurSchreiben(string LagerDBName, string ProgrammKuerzel, int lngProduktID, DateTime datStichtag, decimal decMenge, string strCharge, DateTime datAblaufdatum, string strOrt = "Lager", string strBemerkung = "", string Zulassung = "", string ProdBezeichnung = "")
		{
			bool result = false;
			string lPObjekt = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + LagerDBName;
			using (OleDbConnection lagerDB = new OleDbConnection(lPObjekt))
			{
				bool flag = false;
				lagerDB.Open();
				// Matching uses the date and time here, as InventurAendern does.
				string cSQL = "SELECT ProduktID, Datum, Menge, Charge, AblaufDatum, Ort, Bemerkung FROM Inventur WHERE Datum = " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(datStichtag) + " AND ProduktID = " + lngProduktID + " AND Charge = ? AND Ort = ?";
				using (OleDbCommand oleDbCommand = new OleDbCommand(cSQL, lagerDB))
				{
					// The batch is trimmed here and in both writers, so the lookup and the write
					// compare the same value.
					oleDbCommand.Parameters.AddWithValue("?", strCharge.Trim());
					oleDbCommand.Parameters.AddWithValue("?", strOrt ?? "");
					using (OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader())
					{
						while (oleDbDataReader.Read())
						{
							flag = true;
						}
					}
				}
				// Any number of matching rows selects the update; with none, a new row is
				// inserted. Both run on this open connection, which is closed only after they
				// return.
				result = ((!flag) ? InventurNeu(lagerDB, ProgrammKuerzel, datStichtag, lngProduktID, strCharge, strOrt, decMenge, datAblaufdatum, strBemerkung, Zulassung, ProdBezeichnung) : InventurAendern(lagerDB, ProgrammKuerzel, datStichtag, lngProduktID, strCharge, strOrt, decMenge, datAblaufdatum, strBemerkung, Zulassung, ProdBezeichnung));
				lagerDB.Close();
			}
			return result;
		}

		/// <summary>
		/// Overwrites Menge and Bemerkung on the rows matching moment, product, trimmed batch and
		/// location, then logs the change. It returns true even when no row matched. It returns
		/// false on any exception, including one from the log write after the update has already
		/// run.
		/// </summary>
		public bool InventurAendern(OleDbConnection LagerDB, string ProgrammKuerzel, DateTime datStichtag, int lngProduktID, string strCharge, string strOrt, decimal decMenge, DateTime datAblaufDatum, string strBemerkung, string Zulassung, string ProduktBezeichnung)
		{
			try
			{
				OleDbCommand oleDbCommand = new OleDbCommand();
				string text = "UPDATE Inventur SET Menge = " + decMenge.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", Bemerkung = ?";
				text = text + " WHERE Datum = " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(datStichtag);
				text = text + " AND ProduktID = " + lngProduktID;
				text = text + " AND Charge = ?";
				text = text + " AND Ort = ?";
				oleDbCommand = new OleDbCommand(text, LagerDB);
				// OLE DB binds ? markers by position, so these three must stay in the order
				// Bemerkung, Charge, Ort that the SQL text uses.
				oleDbCommand.Parameters.AddWithValue("?", strBemerkung ?? "");
				oleDbCommand.Parameters.AddWithValue("?", strCharge.Trim());
				oleDbCommand.Parameters.AddWithValue("?", strOrt ?? "");
				oleDbCommand.ExecuteNonQuery();
				string text2 = "<Inventur>" + Environment.NewLine;
				text2 = text2 + "    <ProduktID>" + lngProduktID + "</ProduktID>" + Environment.NewLine;
				if (Zulassung != "")
				{
					text2 = text2 + "    <Zulassung>" + Zulassung + "</Zulassung>" + Environment.NewLine;
				}
				if (ProduktBezeichnung != "")
				{
					text2 = text2 + "    <Bezeichnung>" + ProduktBezeichnung + "</Bezeichnung>" + Environment.NewLine;
				}
				// Only the date part of Stichtag is logged here, whereas InventurNeu logs the time
				// as well.
				text2 = text2 + "    <Stichtag>" + datStichtag.ToString("dd.MM.yyyy") + "</Stichtag>" + Environment.NewLine;
				// The log formats Menge with the current culture, while the SQL text uses the
				// invariant culture.
				text2 = text2 + "    <Menge>" + decMenge.ToString() + "</Menge>" + Environment.NewLine;
				text2 = text2 + "    <Charge>" + strCharge + "</Charge>" + Environment.NewLine;
				text2 = text2 + "    <Ort>" + strOrt + "</Ort>" + Environment.NewLine;
				strBemerkung = strBemerkung.TrimEnd(new char[2] { '\r', '\n' });
				if (strBemerkung.Trim() != "")
				{
					text2 = text2 + "    <Bemerkung>" + strBemerkung + "</Bemerkung>" + Environment.NewLine;
				}
				DateTime now = DateTime.Now;
				text2 = text2 + "    <Zeitstempel>" + now.ToString("dd.MM.yyyy HH:mm:ss") + "</Zeitstempel>" + Environment.NewLine;
				text2 += "</Inventur>";
				Prot.ProtokollEintragSchreiben(ProgrammKuerzel, text2);
			}
			catch
			{
				return false;
			}
			return true;
		}

		public bool InventurNeu(OleDbConnection LagerDB, string ProgrammKuerzel, DateTime datStichtag, int lngProduktID, string strCharge, string strOrt, decimal decMenge, DateTime datAblaufDatum, string strBemerkung, string Zulassung, string ProduktBezeichnung)
		{
			DateTime now = DateTime.Now;
			// Expiry dates not later than ten years before now count as unset. Such rows are
			// inserted without the AblaufDatum column, and the log omits it. For example, a
			// default DateTime in year 1 takes the shorter INSERT.
			now = now.AddYears(-10);
			string cSQL = "";
			cSQL = ((!(datAblaufDatum > now)) ? ("INSERT INTO Inventur ( ProduktID, Datum, Menge, Charge, Ort, Bemerkung) VALUES (" + lngProduktID + ", " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(datStichtag) + ", " + decMenge.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ?, ?, ?)") : ("INSERT INTO Inventur ( ProduktID, Datum, Menge, Charge, AblaufDatum, Ort, Bemerkung) VALUES (" + lngProduktID + ", " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(datStichtag) + ", " + decMenge.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ?, " + HoleSQLDatum.SQLDatum(datAblaufDatum) + ", ?, ?)"));
			try
			{
				OleDbCommand oleDbCommand = new OleDbCommand();
				oleDbCommand = new OleDbCommand(cSQL, LagerDB);
				// Both INSERT variants carry exactly three ? markers, for Charge, Ort and
				// Bemerkung, because the expiry date is spliced in as text. One binding order
				// therefore serves either variant.
				oleDbCommand.Parameters.AddWithValue("?", (strCharge ?? "").Trim());
				oleDbCommand.Parameters.AddWithValue("?", strOrt ?? "");
				oleDbCommand.Parameters.AddWithValue("?", strBemerkung ?? "");
				oleDbCommand.ExecuteNonQuery();
				string text = "<Inventur>" + Environment.NewLine;
				text = text + "    <ProduktID>" + lngProduktID + "</ProduktID>" + Environment.NewLine;
				if (Zulassung != "")
				{
					text = text + "    <Zulassung>" + Zulassung + "</Zulassung>" + Environment.NewLine;
				}
				if (ProduktBezeichnung != "")
				{
					text = text + "    <Bezeichnung>" + ProduktBezeichnung + "</Bezeichnung>" + Environment.NewLine;
				}
				text = text + "    <Stichtag>" + datStichtag.ToString("dd.MM.yyyy HH:mm:ss") + "</Stichtag>" + Environment.NewLine;
				text = text + "    <Menge>" + decMenge.ToString() + "</Menge>" + Environment.NewLine;
				text = text + "    <Charge>" + strCharge + "</Charge>" + Environment.NewLine;
				if (datAblaufDatum > now)
				{
					text = text + "    <AblaufDatum>" + datAblaufDatum.ToString("dd.MM.yyyy") + "</AblaufDatum>" + Environment.NewLine;
				}
				text = text + "    <Ort>" + strOrt + "</Ort>" + Environment.NewLine;
				strBemerkung = strBemerkung.TrimEnd(new char[2] { '\r', '\n' });
				if (strBemerkung.Trim() != "")
				{
					text = text + "    <Bemerkung>" + strBemerkung + "</Bemerkung>" + Environment.NewLine;
				}
				DateTime now2 = DateTime.Now;
				text = text + "    <Zeitstempel>" + now2.ToString("dd.MM.yyyy HH:mm:ss") + "</Zeitstempel>" + Environment.NewLine;
				text += "</Inventur>";
				Prot.ProtokollEintragSchreiben(ProgrammKuerzel, text);
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
}
