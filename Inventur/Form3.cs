/*
 * Shows the stock history of one batch (Charge) of a product in a grid. Counts come from the stock
 * database, and purchases, open deliveries and archived deliveries come from the sales database.
 * These are merged into one list, sorted by time and given a running stock figure in reporting
 * units. The caller sets the label properties, and a change of the Zulassung label starts
 * ListeFuellen, which lists only events after the last count date; the button switches to
 * ListeFuellenAlles, which lists every event of the batch. Both fills share SpaltenErstellen for
 * the fixed column layout and ZellenFaerben for colouring by the event text in column 1. A click
 * on a count row offers deleting that count record, and a double-click on a delivery row starts an
 * external review program with the row's table and ID.
 */
using AldaDor;
using TorreMex;
using DalvoVan;
using DaltaLix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Inventur
{
	/// <summary>
	/// Shows the history of one product batch. The caller fills the labels through the setters.
	/// Setting Zulassung triggers the list fill, so Charge, LetzteInventur and ProduktID must be
	/// set first, because the fill reads those labels.
	/// </summary>
	public class Form3 : Form
	{
		/// <summary>
		/// Separate instances of one grid helper class, each named after the single call this form
		/// makes on it: cell background colour, mouse-to-cell lookup and clearing all rows.
		/// </summary>
		private DataGridViewFunktionen HintergrundFaerben = new DataGridViewFunktionen();

		private DataGridViewFunktionen HoleSpalteUndZeileDerMaus = new DataGridViewFunktionen();

		private DataGridViewFunktionen LoescheAlleZeilen = new DataGridViewFunktionen();

		/// <summary>
		/// Used only by NachkontrolleOeffnen to start the review program.
		/// </summary>
		private Dateien FuehreDateiAus = new Dateien();

		/// <summary>
		/// Formats a date as a literal that is written into the SQL text of the short-view filters.
		/// </summary>
		private Datenbanken HoleSQLDatum = new Datenbanken();

		/// <summary>
		/// Formats date and time as literals for the BETWEEN range of the count query.
		/// </summary>
		private Datenbanken HoleSQLDatumUndUhrzeit = new Datenbanken();

		/// <summary>
		/// Reads date fields from readers, and is also used to read the Anzahl quantities as
		/// doubles.
		/// </summary>
		private Datenbanken LeseDatum = new Datenbanken();

		private Datenbanken LeseDouble = new Datenbanken();

		private Datenbanken LeseLong = new Datenbanken();

		private Datenbanken LeseText = new Datenbanken();

		/// <summary>
		/// Supplies the folder of the running application, where the review program is looked for.
		/// </summary>
		private Ordner HoleEigenenOrdner = new Ordner();

		/// <summary>
		/// Parses the text of lblLetzteInventur into a DateTime.
		/// </summary>
		private ElteVio.ZahlenUmwandeln HoleDatum = new ElteVio.ZahlenUmwandeln();

		/// <summary>
		/// Turns label and cell text into an int, for the product ID lookup and for the record ID
		/// to delete.
		/// </summary>
		private ElteVio.ZahlenUmwandeln WandleTextInLong = new ElteVio.ZahlenUmwandeln();

		/// <summary>
		/// Overwritten on every left-button mouse-up over the grid, including clicks on headers.
		/// </summary>
		private GridPositionTyp LetzteMausPosition = new GridPositionTyp();

		/// <summary>
		/// Designer container, disposed in Dispose.
		/// </summary>
		private IContainer components = null;

		private Label lblBezeichnung;

		private DataGridView dataGridView1;

		/// <summary>
		/// Its text is bound as the Charge parameter of every history query in both fills.
		/// </summary>
		private Label lblCharge;

		/// <summary>
		/// Its text is parsed by HoleDatum.TextInDatum in ListeFuellen, so a non-empty value must
		/// be in a form that converter accepts.
		/// </summary>
		private Label lblLetzteInventur;

		private Label label2;

		private Label label4;

		/// <summary>
		/// Its TextChanged event is wired to lblZulassung_TextChanged, which runs the short-view
		/// fill.
		/// </summary>
		private Label lblZulassung;

		private Label label3;

		/// <summary>
		/// Both fills set this label and lblEinheitMeldung from the first matching product, while
		/// lblPackungsgroesse and lblEinheit are set only by ListeFuellen.
		/// </summary>
		private Label lblPackungsgroesseMeldung;

		private Label lblEinheitMeldung;

		private Button cmdGanzeGeschichte;

		private Label lblAblaufDatum;

		private Label lblEinheit;

		private Label lblPackungsgroesse;

		private Label label6;

		/// <summary>
		/// Used for the product lookup only when lblZulassung is empty.
		/// </summary>
		private Label lblProduktID;

		/// <summary>
		/// Hidden at the start of each short-view fill and made visible only by
		/// dataGridView1_CellMouseUp.
		/// </summary>
		private Button cmdInventurLoeschen;

		/// <summary>
		/// Shows purchases minus usage in reporting units. Each fill hides it while running and
		/// shows it again at the end.
		/// </summary>
		private Label lblEinkaufUndVerbrauch;

		/// <summary>
		/// Setting this is what loads the grid. A label raises TextChanged only when its text
		/// actually changes, so assigning the same value again does not reload.
		/// </summary>
		public string Zulassung
		{
			set
			{
				// When the text differs, this assignment raises lblZulassung_TextChanged at once,
				// so the fill runs inside this setter before it returns.
				lblZulassung.Text = value;
				// An empty label raises no TextChanged: without Zulassung the list is filled by ProduktID
				if (value == "") ListeFuellen();
			}
		}

		public string Charge
		{
			set
			{
				// Only stores the text; the new batch takes effect at the next fill.
				lblCharge.Text = value;
			}
		}

		public string LetzteInventur
		{
			set
			{
				// Only stores the text; ListeFuellen parses it when it next runs.
				lblLetzteInventur.Text = value;
			}
		}

		public string ProduktID
		{
			set
			{
				// Only stores the text; it is read when a fill runs with an empty Zulassung.
				lblProduktID.Text = value;
			}
		}

		public Form3()
		{
			// Must run first, since the positioning call and every handler use the controls it
			// creates.
			InitializeComponent();
			Fenster xxsxsxMyfensterxxsxsx = new Fenster();
			// Places the window through the Fenster helper with the values 750 and 700.
			// Form3_FormClosing stores the position again.
			xxsxsxMyfensterxxsxsx.FensterPositionieren(this, 750, 700);
		}

		private void lblProduktID_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The last-count date stays hidden until some text is assigned.
		/// </summary>
		private void lblLetzteInventur_TextChanged(object sender, EventArgs e)
		{
			lblLetzteInventur.Visible = true;
		}

		/// <summary>
		/// Each DataGridViewSpalteHinzufuegen call receives the column number the previous call
		/// returned, so the calls must stay in this order to match the cell indexes used elsewhere.
		/// </summary>
		private void SpaltenErstellen()
		{
			// Columns are built only on the first fill and reused on every refill. Other methods
			// read cells by position: 1 is the event type, 2 the quantity, 4 the running stock, 5
			// the record ID. Reordering these columns breaks colouring, deleting and double-click.
			if (dataGridView1.Columns.Count == (short)0)
			{
				dataGridView1.AllowUserToOrderColumns = false;
				dataGridView1.DefaultCellStyle.Font = new Font("Verdana", 10f);
				dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
				dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
				// ColumnCount creates eight text-box columns up front, matching the eight strings
				// that each row array holds.
				dataGridView1.ColumnCount = 8;
				short spaltennr = 0;
				DataGridViewFunktionen GridFunktionen = new DataGridViewFunktionen();
				spaltennr = GridFunktionen.DataGridViewSpalteHinzufuegen(dataGridView1, spaltennr, "Datum", 100, DataGridViewContentAlignment.MiddleCenter, "Datum", true, false);
				spaltennr = GridFunktionen.DataGridViewSpalteHinzufuegen(dataGridView1, spaltennr, "Ereignis", 120, DataGridViewContentAlignment.MiddleLeft, "Ereignis", true, true);
				spaltennr = GridFunktionen.DataGridViewSpalteHinzufuegen(dataGridView1, spaltennr, "Menge", 50, DataGridViewContentAlignment.MiddleRight, "M", true, true);
				spaltennr = GridFunktionen.DataGridViewSpalteHinzufuegen(dataGridView1, spaltennr, "Einheit", 80, DataGridViewContentAlignment.MiddleLeft, "Einheit", true, true);
				spaltennr = GridFunktionen.DataGridViewSpalteHinzufuegen(dataGridView1, spaltennr, "Bestand", 80, DataGridViewContentAlignment.MiddleRight, "Bestand", true, true);
				// The ID column holds the database record ID of the row's event; delete and
				// double-click read it back as text.
				spaltennr = GridFunktionen.DataGridViewSpalteHinzufuegen(dataGridView1, spaltennr, "ID", 0, DataGridViewContentAlignment.MiddleRight, "ID", true, true);
				// MengeM and EinheitM hold the quantity converted to reporting units and that
				// unit's name.
				spaltennr = GridFunktionen.DataGridViewSpalteHinzufuegen(dataGridView1, spaltennr, "MengeM", 60, DataGridViewContentAlignment.MiddleRight, "MM", true, true);
				spaltennr = GridFunktionen.DataGridViewSpalteHinzufuegen(dataGridView1, spaltennr, "EinheitM", 80, DataGridViewContentAlignment.MiddleLeft, "EinheitM", true, true);
			}
		}

		private void lblZulassung_TextChanged(object sender, EventArgs e)
		{
			// Runs the short-view fill, which also hides the delete button and rebuilds the
			// summary label.
			ListeFuellen();
		}

		/// <summary>
		/// Fills the grid with the history since the last count. Every product row matching the
		/// lookup adds its events to one list. Only the first match fills the header labels.
		/// </summary>
		private void ListeFuellen()
		{
			// Rows are rebuilt, so a previously selected count row no longer applies and the
			// button is hidden until the next click.
			cmdInventurLoeschen.Visible = false;
			// Totals in reporting units: Einkaeufe sums purchases and Verbrauch sums both delivery
			// tables. They feed only the summary label, not the running stock.
			decimal Einkaeufe = default(decimal);
			decimal Verbrauch = default(decimal);
			lblEinkaufUndVerbrauch.Visible = false;
			// Shows the form, so filling through the Zulassung setter also makes the window
			// visible.
			Visible = true;
			dataGridView1.Rows.Clear();
			List<GeschichteListeTyp> Liste = new List<GeschichteListeTyp>();
			// Seeds DatumVonLetzterInventur. A count date, when given, overwrites it before any
			// query reads it.
			DateTime DatumStartwert = new DateTime(2002, 1, 1);
			// Jet OLE DB connection to the sales database. Products, purchases and both delivery
			// tables are read through this one connection VB.
			string @string = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.UmsatzDBName;
			using (OleDbConnection VB = new OleDbConnection(@string))
			{
				VB.Open();
				string SQLjett = "";
				object SQLjettWert;
				// With no Zulassung the product is looked up by ID. Otherwise it is looked up by
				// Zulassungsnummer, which can match several products.
				if (lblZulassung.Text == "")
				{
					SQLjett = "WHERE ID = ?";
					SQLjettWert = WandleTextInLong.TextInLong(lblProduktID.Text);
				}
				else
				{
					SQLjett = "WHERE Zulassungsnummer = ?";
					SQLjettWert = lblZulassung.Text;
				}
				// Only the filter clause is concatenated; the looked-up value is bound to the
				// single ? below.
				string SQLugesamt = "SELECT ID, Bezeichnung, Packungsgroesse, PackungsgroesseMeldung, EinheitMeldung, Einheit FROM Produkte " + SQLjett;
				using (OleDbCommand Befehl = new OleDbCommand(SQLugesamt, VB))
				{
					// OleDb binds ? placeholders by position, not by name, so the order of
					// AddWithValue calls must match the order of ? in the SQL.
					Befehl.Parameters.AddWithValue("?", SQLjettWert);
					using (OleDbDataReader VZ = Befehl.ExecuteReader())
					{
						// Counts products read, so only the first one sets the header labels.
						short Zaehler = 0;
						while (VZ.Read())
						{
							Zaehler++;
							// Each product found runs its own set of history queries below, all
							// filtered by the same Charge text, and adds to the one shared list.
							int ProduktID = LeseLong.FeldLesenInt32(VZ, 0);
							string Bezeichnung = LeseText.FeldLesenString(VZ, 1);
							double PackungsGroesse = LeseDouble.FeldLesenDouble(VZ, 2);
							double PackungsGroesseMeldung = LeseDouble.FeldLesenDouble(VZ, 3);
							string EinheitMeldung = LeseText.FeldLesenString(VZ, 4);
							string Einheit = LeseText.FeldLesenString(VZ, 5);
							if (Zaehler == (short)1)
							{
								lblPackungsgroesse.Text = PackungsGroesse.ToString();
								lblEinheit.Text = Einheit;
								lblPackungsgroesseMeldung.Text = PackungsGroesseMeldung.ToString();
								lblEinheitMeldung.Text = EinheitMeldung;
								lblBezeichnung.Text = Bezeichnung;
							}
							// Converts package quantities into reporting units. For example,
							// Packungsgroesse 10 and PackungsgroesseMeldung 250 give a factor of
							// 25, so 3 packages become 75. A Packungsgroesse of 0 gives factor 1
							// instead of a division by zero.
							double FaktorMeldungInStueck = ((PackungsGroesse == 0.0) ? 1.0 : (PackungsGroesseMeldung / PackungsGroesse));
							bool LetzteInventurGefunden = false;
							string SQLjett1 = "";
							string SQLjett2 = "";
							// Without a last-count date no date filter is added and no count row
							// is created.
							DateTime DatumVonLetzterInventur = DatumStartwert;
							if (lblLetzteInventur.Text != "")
							{
								LetzteInventurGefunden = true;
								// TextInDatum parses the label text.
								DatumVonLetzterInventur = HoleDatum.TextInDatum(lblLetzteInventur.Text);
								// The two filters differ because deliveries store Zeitpunkt and
								// purchases store Datum. Both keep only events strictly after the
								// count date.
								SQLjett1 = " AND Zeitpunkt > " + HoleSQLDatum.SQLDatum(DatumVonLetzterInventur);
								SQLjett2 = " AND Datum > " + HoleSQLDatum.SQLDatum(DatumVonLetzterInventur);
							}
							if (LetzteInventurGefunden)
							{
								// Counts live in a separate stock database, so a second connection
								// to Global.LagerDBName is opened while VB and its reader stay
								// open.
								string string2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.LagerDBName;
								using (OleDbConnection VB3 = new OleDbConnection(string2))
								{
									VB3.Open();
									// Zaehlung sums the counted quantities. InventurID stays 0
									// when no row matches, and that marks the placeholder row.
									decimal Zaehlung = 0m;
									int InventurID = 0;
									bool bInventurGefunden = false;
									// Ends the range one second before the next midnight. A count
									// on 05.03 00:00 searches up to 05.03 23:59:59, so all counts
									// made that day are found when the date carries no time of
									// day.
									DateTime DatumStart = DatumVonLetzterInventur.AddDays(1.0).AddSeconds(-1.0);
									// BETWEEN includes both ends, so the range takes in the count
									// day itself, while the other tables keep only later events.
									string SQLIDU = "SELECT Menge, ID FROM Inventur WHERE ProduktID = ? AND Charge = ? AND Datum BETWEEN " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(DatumVonLetzterInventur) + " AND " + HoleSQLDatumUndUhrzeit.SQLDatumUhrzeit(DatumStart);
									using (OleDbCommand VBB = new OleDbCommand(SQLIDU, VB3))
									{
										// ProduktID first, then Charge, matching the two
										// placeholders in order.
										VBB.Parameters.AddWithValue("?", ProduktID);
										VBB.Parameters.AddWithValue("?", lblCharge.Text);
										using (OleDbDataReader VZF = VBB.ExecuteReader())
										{
											// Several counts on the same day are summed into one
											// figure. Only the ID of the last row read is kept,
											// and deleting from the grid removes just that record.
											while (VZF.Read())
											{
												// The quantity is read as a double and converted to
												// decimal, so the sum runs in decimal.
												decimal MengeInv = (decimal)LeseDouble.FeldLesenDouble(VZF, 0);
												Zaehlung += MengeInv;
												bInventurGefunden = true;
												InventurID = LeseLong.FeldLesenInt32(VZF, 1);
											}
											VZF.Close();
										}
									}
									// A count row is added even when no count was found, with
									// quantity 0 and ID 0. The display loop skips such a row.
									GeschichteListeTyp GeschichteElement2 = new GeschichteListeTyp();
									GeschichteElement2.Zeitpunkt = DatumVonLetzterInventur;
									GeschichteElement2.Menge = Zaehlung;
									// Uses the same factor as the other events, so the running
									// stock adds like units. For example, a count of 4 packages
									// with factor 25 gives 100.
									GeschichteElement2.MengeMeldung = Zaehlung * (decimal)FaktorMeldungInStueck;
									GeschichteElement2.Typ = "Inventur";
									GeschichteElement2.ID = InventurID;
									GeschichteElement2.ProduktID = ProduktID;
									// The units come from a separate lookup of the product by ID
									// on connection VB, made once for this row.
									ProduktDatenTyp ProduktDaten2 = ProduktDatenHolen(VB, ProduktID);
									GeschichteElement2.Einheit = ProduktDaten2.Einheit;
									GeschichteElement2.EinheitMeldung = ProduktDaten2.EinheitMeldung;
									Liste.Add(GeschichteElement2);
									VB3.Close();
								}
							}
							// Purchases add to the comparison total in reporting units.
							string SQLIDE = "SELECT Datum, Anzahl, ID FROM Einkauf WHERE ProduktID = ? AND Charge = ?" + SQLjett2;
							using (OleDbCommand VBB2 = new OleDbCommand(SQLIDE, VB))
							{
								VBB2.Parameters.AddWithValue("?", ProduktID);
								VBB2.Parameters.AddWithValue("?", lblCharge.Text);
								using (OleDbDataReader OleVar = VBB2.ExecuteReader())
								{
									while (OleVar.Read())
									{
										DateTime Datum = LeseDatum.FeldLesenDateTime(OleVar, 0);
										decimal Anzahl = (decimal)LeseDatum.FeldLesenDouble(OleVar, 1);
										int ID = LeseLong.FeldLesenInt32(OleVar, 2);
										GeschichteListeTyp GeschichteElement3 = new GeschichteListeTyp();
										GeschichteElement3.Zeitpunkt = Datum;
										GeschichteElement3.Menge = Anzahl;
										GeschichteElement3.MengeMeldung = Anzahl * (decimal)FaktorMeldungInStueck;
										Einkaeufe += GeschichteElement3.MengeMeldung;
										GeschichteElement3.Typ = "Einkauf";
										GeschichteElement3.ProduktID = ProduktID;
										GeschichteElement3.ID = ID;
										ProduktDatenTyp ProduktDaten3 = ProduktDatenHolen(VB, ProduktID);
										GeschichteElement3.Einheit = ProduktDaten3.Einheit;
										GeschichteElement3.EinheitMeldung = ProduktDaten3.EinheitMeldung;
										Liste.Add(GeschichteElement3);
									}
									OleVar.Close();
								}
							}
							// Unbilled deliveries are shown as "unverrechnet" and count as usage.
							string SQLLIEF = "SELECT Zeitpunkt, Anzahl, ID FROM Lieferungen WHERE ProduktID = ? AND Charge = ?" + SQLjett1;
							using (OleDbCommand VBvar = new OleDbCommand(SQLLIEF, VB))
							{
								VBvar.Parameters.AddWithValue("?", ProduktID);
								VBvar.Parameters.AddWithValue("?", lblCharge.Text);
								using (OleDbDataReader VZUJ = VBvar.ExecuteReader())
								{
									while (VZUJ.Read())
									{
										DateTime Datum2 = LeseDatum.FeldLesenDateTime(VZUJ, 0);
										double Anzahl2 = LeseDatum.FeldLesenDouble(VZUJ, 1);
										int ID2 = LeseLong.FeldLesenInt32(VZUJ, 2);
										GeschichteListeTyp GeschichteElement4 = new GeschichteListeTyp();
										GeschichteElement4.Zeitpunkt = Datum2;
										// For example, 2 packages with factor 25 add 50 to
										// Verbrauch and show 50 in the MengeM column.
										GeschichteElement4.MengeMeldung = (decimal)Anzahl2 * (decimal)FaktorMeldungInStueck;
										GeschichteElement4.Menge = (decimal)Anzahl2;
										GeschichteElement4.Typ = "unverrechnet";
										GeschichteElement4.ProduktID = ProduktID;
										GeschichteElement4.ID = ID2;
										ProduktDatenTyp ProduktDaten4 = ProduktDatenHolen(VB, ProduktID);
										GeschichteElement4.Einheit = ProduktDaten4.Einheit;
										GeschichteElement4.EinheitMeldung = ProduktDaten4.EinheitMeldung;
										Verbrauch += GeschichteElement4.MengeMeldung;
										Liste.Add(GeschichteElement4);
									}
									VZUJ.Close();
								}
							}
							// Billed deliveries come from the archive table, are shown as
							// "abgerechnet", and also count as usage.
							string SQLLIEFA = "SELECT Zeitpunkt, Anzahl, ID FROM ArchivLieferungen WHERE ProduktID = ? AND Charge = ?" + SQLjett1;
							using (OleDbCommand VB2 = new OleDbCommand(SQLLIEFA, VB))
							{
								VB2.Parameters.AddWithValue("?", ProduktID);
								VB2.Parameters.AddWithValue("?", lblCharge.Text);
								using (OleDbDataReader V3 = VB2.ExecuteReader())
								{
									while (V3.Read())
									{
										// The archive rows are read with the same column layout as
										// the open deliveries: time, quantity, ID.
										DateTime Datum3 = LeseDatum.FeldLesenDateTime(V3, 0);
										double Anzahl3 = LeseDatum.FeldLesenDouble(V3, 1);
										int ID3 = LeseLong.FeldLesenInt32(V3, 2);
										GeschichteListeTyp GeschichteElement5 = new GeschichteListeTyp();
										GeschichteElement5.Zeitpunkt = Datum3;
										GeschichteElement5.MengeMeldung = (decimal)Anzahl3 * (decimal)FaktorMeldungInStueck;
										GeschichteElement5.Menge = (decimal)Anzahl3;
										Verbrauch += GeschichteElement5.MengeMeldung;
										GeschichteElement5.Typ = "abgerechnet";
										GeschichteElement5.ProduktID = ProduktID;
										GeschichteElement5.ID = ID3;
										ProduktDatenTyp ProduktDaten5 = ProduktDatenHolen(VB, ProduktID);
										GeschichteElement5.Einheit = ProduktDaten5.Einheit;
										GeschichteElement5.EinheitMeldung = ProduktDaten5.EinheitMeldung;
										Liste.Add(GeschichteElement5);
									}
									V3.Close();
								}
							}
						}
						VZ.Close();
					}
				}
				VB.Close();
			}
			// Sorting by time puts the count first, since the other events are filtered to later
			// dates. List.Sort is not stable, so events with equal timestamps can appear in any
			// order.
			Liste.Sort((GeschichteListeTyp s1, GeschichteListeTyp s2) => s1.Zeitpunkt.CompareTo(s2.Zeitpunkt));
			// Columns are created after the queries and only if missing, so a refill keeps the
			// existing layout, and Rows.Clear above has already emptied the rows.
			SpaltenErstellen();
			// Running stock in reporting units, starting at zero before the earliest listed event.
			decimal MengeSumme = default(decimal);
			foreach (GeschichteListeTyp GeschichteElement in Liste)
			{
				// In this view a count adds to the running stock rather than replacing it. Every
				// event other than a count or purchase subtracts. For example, count 20, purchase
				// 10, delivery 5 gives 20, 30, 25.
				if (GeschichteElement.Typ == "Inventur" || GeschichteElement.Typ == "Einkauf")
				{
					MengeSumme += GeschichteElement.MengeMeldung;
				}
				else
				{
					MengeSumme -= GeschichteElement.MengeMeldung;
				}
				// The stock never goes below zero. Count 2, delivery 5, purchase 4 gives 0, then
				// 4, not 1.
				if (MengeSumme < 0m)
				{
					MengeSumme = 0m;
				}
				string strMengeSumme = "";
				// A stock of zero is shown as an empty cell.
				if (MengeSumme > 0m)
				{
					strMengeSumme = MengeSumme.ToString();
				}
				else
				{
					strMengeSumme = string.Empty;
				}
				// The ID goes into column 5 as text; delete and double-click read it back from
				// there.
				string NameID = GeschichteElement.ID.ToString();
				// Skips the placeholder count row created when no count was found.
				if (!(GeschichteElement.Typ == "Inventur" && GeschichteElement.ID == 0 && GeschichteElement.Menge == 0m))
				{
					DataGridViewRowCollection rows = dataGridView1.Rows;
					// Every cell holds a string. Later code compares cell values as text, such as
					// "Inventur" and "0", and casts them to string.
					object[] obj = new string[8]
					{
						GeschichteElement.Zeitpunkt.ToString("dd.MM.yy"),
						GeschichteElement.Typ,
						GeschichteElement.Menge.ToString(),
						GeschichteElement.Einheit,
						strMengeSumme,
						NameID,
						GeschichteElement.MengeMeldung.ToString(),
						GeschichteElement.EinheitMeldung
					};
					// Adds one row whose cells follow the column order of SpaltenErstellen. The
					// date is cut to dd.MM.yy, so the time used for sorting is not shown.
					rows.Add(obj);
				}
			}
			// When the first two rows are both counts and the first has quantity "0", the empty
			// leading count is removed.
			if (dataGridView1.Rows.Count > 1 && dataGridView1.Rows[0].Cells[1].Value.ToString() == "Inventur" && dataGridView1.Rows[1].Cells[1].Value.ToString() == "Inventur" && dataGridView1.Rows[0].Cells[2].Value.ToString() == "0")
			{
				// With a Zulassung that matches two products, each adds a count row for the same
				// date. If the first of these has a real ID but a summed quantity of 0, it is
				// dropped here. Only row 0 is checked, and only once.
				dataGridView1.Rows.RemoveAt(0);
			}
			// The comparison ignores counts. For example, Einkauf 100 - Verbrauch 80 = 20.
			decimal Unterschied = Einkaeufe - Verbrauch;
			// Decimal.ToString follows the current culture, so the decimal separator matches the
			// system settings.
			lblEinkaufUndVerbrauch.Text = "Einkauf " + Einkaeufe.ToString() + "  - Verbrauch " + Verbrauch.ToString() + "  =  " + Unterschied.ToString();
			lblEinkaufUndVerbrauch.Visible = true;
			// Colouring runs after all rows exist, because ZellenFaerben walks the whole grid.
			ZellenFaerben();
			// Re-enables the full-history button after the short view has been loaded again, for
			// example after a delete.
			if (!cmdGanzeGeschichte.Enabled)
			{
				cmdGanzeGeschichte.Enabled = true;
			}
		}

		/// <summary>
		/// The button stays disabled while the full history is shown, and the next short-view fill
		/// enables it again. Rows are cleared here because ListeFuellenAlles does not clear the
		/// grid itself.
		/// </summary>
		private void cmdGanzeGeschichte_Click(object sender, EventArgs e)
		{
			cmdGanzeGeschichte.Enabled = false;
			LoescheAlleZeilen.AlleZellenLoeschen(dataGridView1);
			ListeFuellenAlles();
		}

		/// <summary>
		/// Fills the grid with the whole history of the batch with no date filter. SQLjett2 and
		/// SQLjett3 stay empty. Every count of the batch appears and resets the running stock. The
		/// factor is also 1 when PackungsgroesseMeldung is 0.
		/// </summary>
		private void ListeFuellenAlles()
		{
			decimal Einkaeufe = default(decimal);
			decimal Verbrauch = default(decimal);
			lblEinkaufUndVerbrauch.Visible = false;
			// Shows the form when it is hidden; this fill does not clear rows or hide the delete
			// button itself.
			Visible = true;
			List<GeschichteListeTyp> Liste = new List<GeschichteListeTyp>();
			DateTime DatumStartwert = new DateTime(2002, 1, 1);
			string @string = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.UmsatzDBName;
			using (OleDbConnection VB = new OleDbConnection(@string))
			{
				VB.Open();
				string SQLjett = "";
				object SQLjettWert;
				// Same product lookup as ListeFuellen: by ID when lblZulassung is empty, otherwise
				// by Zulassungsnummer.
				if (lblZulassung.Text == "")
				{
					SQLjett = "WHERE ID = ?";
					SQLjettWert = WandleTextInLong.TextInLong(lblProduktID.Text);
				}
				else
				{
					SQLjett = "WHERE Zulassungsnummer = ?";
					SQLjettWert = lblZulassung.Text;
				}
				string SQLugesamt = "SELECT ID, Bezeichnung, Packungsgroesse, PackungsgroesseMeldung, EinheitMeldung, Einheit FROM Produkte " + SQLjett;
				using (OleDbCommand Befehl = new OleDbCommand(SQLugesamt, VB))
				{
					Befehl.Parameters.AddWithValue("?", SQLjettWert);
					using (OleDbDataReader VZ = Befehl.ExecuteReader())
					{
						short Zaehler = 0;
						while (VZ.Read())
						{
							Zaehler++;
							int ProduktID = LeseLong.FeldLesenInt32(VZ, 0);
							string Bezeichnung = LeseText.FeldLesenString(VZ, 1);
							double PackungsGroesse = LeseDouble.FeldLesenDouble(VZ, 2);
							double PackungsGroesseMeldung = LeseDouble.FeldLesenDouble(VZ, 3);
							string EinheitMeldung = LeseText.FeldLesenString(VZ, 4);
							// Only three header labels are set here, so Packungsgroesse and
							// Einheit keep whatever the last short view wrote.
							if (Zaehler == (short)1)
							{
								lblPackungsgroesseMeldung.Text = PackungsGroesseMeldung.ToString();
								lblEinheitMeldung.Text = EinheitMeldung;
								lblBezeichnung.Text = Bezeichnung;
							}
							double FaktorMeldungInStueck = 1.0;
							// For example, PackungsgroesseMeldung 0 and Packungsgroesse 10 give 1
							// here, while ListeFuellen computes 0 for the same product.
							FaktorMeldungInStueck = ((PackungsGroesseMeldung == 0.0 || PackungsGroesse == 0.0) ? 1.0 : (PackungsGroesseMeldung / PackungsGroesse));
							string SQLjett2 = "";
							string SQLjett3 = "";
							DateTime DatumVonLetzterInventur = DatumStartwert;
							// Counts are read from the stock database on their own connection,
							// which is closed before the sales-database queries below run.
							string @string2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.LagerDBName;
							using (OleDbConnection VB2 = new OleDbConnection(@string2))
							{
								VB2.Open();
								decimal Zaehlung = 0m;
								// With no date range, each count record becomes its own row with
								// its own date and ID, unlike the single summed count row of
								// ListeFuellen.
								string SQLDATUM = "SELECT Menge, Datum, ID FROM Inventur WHERE ProduktID = ? AND Charge = ?";
								using (OleDbCommand VBInv = new OleDbCommand(SQLDATUM, VB2))
								{
									VBInv.Parameters.AddWithValue("?", ProduktID);
									VBInv.Parameters.AddWithValue("?", lblCharge.Text);
									using (OleDbDataReader VZInv = VBInv.ExecuteReader())
									{
										while (VZInv.Read())
										{
											decimal MengeInv = (decimal)LeseDouble.FeldLesenDouble(VZInv, 0);
											DateTime DatumInventur = LeseDatum.FeldLesenDateTime(VZInv, 1);
											int InventurID = LeseLong.FeldLesenInt32(VZInv, 2);
											GeschichteListeTyp GeschichteElement2 = new GeschichteListeTyp();
											GeschichteElement2.Zeitpunkt = DatumInventur;
											GeschichteElement2.Menge = MengeInv;
											// Counted quantity in reporting units, which later
											// replaces the running stock.
											GeschichteElement2.MengeMeldung = GeschichteElement2.Menge * (decimal)FaktorMeldungInStueck;
											GeschichteElement2.Typ = "Inventur";
											GeschichteElement2.ID = InventurID;
											GeschichteElement2.ProduktID = ProduktID;
											ProduktDatenTyp ProduktDaten2 = ProduktDatenHolen(VB, ProduktID);
											GeschichteElement2.Einheit = ProduktDaten2.Einheit;
											GeschichteElement2.EinheitMeldung = ProduktDaten2.EinheitMeldung;
											Liste.Add(GeschichteElement2);
										}
										VZInv.Close();
									}
								}
								VB2.Close();
							}
							string SQLIDE = "SELECT Datum, Anzahl, ID FROM Einkauf WHERE ProduktID = ? AND Charge = ?" + SQLjett3;
							using (OleDbCommand VBB = new OleDbCommand(SQLIDE, VB))
							{
								VBB.Parameters.AddWithValue("?", ProduktID);
								VBB.Parameters.AddWithValue("?", lblCharge.Text);
								using (OleDbDataReader OleVar = VBB.ExecuteReader())
								{
									while (OleVar.Read())
									{
										DateTime Datum = LeseDatum.FeldLesenDateTime(OleVar, 0);
										decimal Anzahl = (decimal)LeseDatum.FeldLesenDouble(OleVar, 1);
										GeschichteListeTyp GeschichteElement3 = new GeschichteListeTyp();
										GeschichteElement3.Zeitpunkt = Datum;
										GeschichteElement3.Menge = Anzahl;
										GeschichteElement3.MengeMeldung = Anzahl * (decimal)FaktorMeldungInStueck;
										Einkaeufe += GeschichteElement3.MengeMeldung;
										GeschichteElement3.Typ = "Einkauf";
										GeschichteElement3.ProduktID = ProduktID;
										ProduktDatenTyp ProduktDaten3 = ProduktDatenHolen(VB, ProduktID);
										GeschichteElement3.Einheit = ProduktDaten3.Einheit;
										GeschichteElement3.EinheitMeldung = ProduktDaten3.EinheitMeldung;
										Liste.Add(GeschichteElement3);
									}
									OleVar.Close();
								}
							}
							// SQLjett2 is empty here, so every open delivery of the batch is
							// listed.
							string SQLLIEF = "SELECT Zeitpunkt, Anzahl, ID FROM Lieferungen WHERE ProduktID = ? AND Charge = ?" + SQLjett2;
							using (OleDbCommand VBvar = new OleDbCommand(SQLLIEF, VB))
							{
								VBvar.Parameters.AddWithValue("?", ProduktID);
								VBvar.Parameters.AddWithValue("?", lblCharge.Text);
								using (OleDbDataReader VZUJ = VBvar.ExecuteReader())
								{
									while (VZUJ.Read())
									{
										DateTime Datum2 = LeseDatum.FeldLesenDateTime(VZUJ, 0);
										double Anzahl2 = LeseDatum.FeldLesenDouble(VZUJ, 1);
										int ID2 = LeseLong.FeldLesenInt32(VZUJ, 2);
										GeschichteListeTyp GeschichteElement4 = new GeschichteListeTyp();
										GeschichteElement4.Zeitpunkt = Datum2;
										GeschichteElement4.MengeMeldung = (decimal)Anzahl2 * (decimal)FaktorMeldungInStueck;
										GeschichteElement4.Menge = (decimal)Anzahl2;
										GeschichteElement4.Typ = "unverrechnet";
										GeschichteElement4.ProduktID = ProduktID;
										GeschichteElement4.ID = ID2;
										ProduktDatenTyp ProduktDaten4 = ProduktDatenHolen(VB, ProduktID);
										GeschichteElement4.Einheit = ProduktDaten4.Einheit;
										GeschichteElement4.EinheitMeldung = ProduktDaten4.EinheitMeldung;
										Verbrauch += GeschichteElement4.MengeMeldung;
										Liste.Add(GeschichteElement4);
									}
									VZUJ.Close();
								}
							}
							// Also unfiltered, so every archived delivery of the batch is listed.
							string SQLLIEFA = "SELECT Zeitpunkt, Anzahl, ID FROM ArchivLieferungen WHERE ProduktID = ? AND Charge = ?" + SQLjett2;
							using (OleDbCommand VB3 = new OleDbCommand(SQLLIEFA, VB))
							{
								VB3.Parameters.AddWithValue("?", ProduktID);
								VB3.Parameters.AddWithValue("?", lblCharge.Text);
								using (OleDbDataReader V4 = VB3.ExecuteReader())
								{
									while (V4.Read())
									{
										DateTime Datum3 = LeseDatum.FeldLesenDateTime(V4, 0);
										double Anzahl3 = LeseDatum.FeldLesenDouble(V4, 1);
										int ID3 = LeseLong.FeldLesenInt32(V4, 2);
										GeschichteListeTyp GeschichteElement5 = new GeschichteListeTyp();
										GeschichteElement5.Zeitpunkt = Datum3;
										GeschichteElement5.MengeMeldung = (decimal)Anzahl3 * (decimal)FaktorMeldungInStueck;
										GeschichteElement5.Menge = (decimal)Anzahl3;
										GeschichteElement5.Typ = "abgerechnet";
										GeschichteElement5.ProduktID = ProduktID;
										GeschichteElement5.ID = ID3;
										ProduktDatenTyp ProduktDaten5 = ProduktDatenHolen(VB, ProduktID);
										GeschichteElement5.Einheit = ProduktDaten5.Einheit;
										GeschichteElement5.EinheitMeldung = ProduktDaten5.EinheitMeldung;
										Verbrauch += GeschichteElement5.MengeMeldung;
										Liste.Add(GeschichteElement5);
									}
									V4.Close();
								}
							}
						}
						VZ.Close();
					}
				}
				VB.Close();
			}
			// Sorts all events of every matched product into one time line.
			Liste.Sort((GeschichteListeTyp s1, GeschichteListeTyp s2) => s1.Zeitpunkt.CompareTo(s2.Zeitpunkt));
			SpaltenErstellen();
			decimal MengeSumme = default(decimal);
			foreach (GeschichteListeTyp GeschichteElement in Liste)
			{
				// Example trace: count 20, delivery 5, count 12, purchase 10 gives 20, 15, 12, 22.
				switch (GeschichteElement.Typ)
				{
				case "Inventur":
				case "Einkauf":
					if (GeschichteElement.Typ == "Inventur")
					{
						// A count replaces the running stock with the counted figure. For example,
						// a stock of 30 followed by a count of 25 gives 25.
						MengeSumme = GeschichteElement.MengeMeldung;
					}
					else
					{
						MengeSumme += GeschichteElement.MengeMeldung;
					}
					break;
				default:
					// Both delivery types, and any other type text, subtract from the stock.
					MengeSumme -= GeschichteElement.MengeMeldung;
					break;
				}
				if (MengeSumme < 0m)
				{
					MengeSumme = 0m;
				}
				string strMengeSumme = "";
				strMengeSumme = ((!(MengeSumme > 0m)) ? string.Empty : MengeSumme.ToString());
				string NameID = GeschichteElement.ID.ToString();
				// Count rows here carry their own record ID, so this check drops only a count
				// whose ID and quantity are both 0.
				if (!(GeschichteElement.Typ == "Inventur" && GeschichteElement.ID == 0 && GeschichteElement.Menge == 0m))
				{
					DataGridViewRowCollection rows = dataGridView1.Rows;
					object[] obj = new string[8]
					{
						GeschichteElement.Zeitpunkt.ToString("dd.MM.yy"),
						GeschichteElement.Typ,
						GeschichteElement.Menge.ToString(),
						GeschichteElement.Einheit,
						strMengeSumme,
						NameID,
						GeschichteElement.MengeMeldung.ToString(),
						GeschichteElement.EinheitMeldung
					};
					rows.Add(obj);
				}
			}
			// The summary again ignores counts. For example, purchases 300 and deliveries 250 give
			// 50.
			decimal Unterschied = Einkaeufe - Verbrauch;
			lblEinkaufUndVerbrauch.Text = "Einkauf " + Einkaeufe.ToString() + "  - Verbrauch " + Verbrauch.ToString() + "  =  " + Unterschied.ToString();
			lblEinkaufUndVerbrauch.Visible = true;
			ZellenFaerben();
		}

		/// <summary>
		/// Colours rows by event type: counts dark green, purchases yellow-green, deliveries light
		/// gray. The stock column stays white on every row so the running figure stands out. An
		/// empty batch label turns red.
		/// </summary>
		private void ZellenFaerben()
		{
			// The name label is reset to light yellow on every fill.
			lblBezeichnung.BackColor = Color.LightYellow;
			lblCharge.BackColor = ((!(lblCharge.Text == "")) ? Color.LightYellow : Color.IndianRed);
			if (dataGridView1.Rows.Count >= 1)
			{
				// The expiry date is shown only when it has text, and only when the grid has rows.
				lblAblaufDatum.Visible = lblAblaufDatum.Text != "";
				for (int Zaehler = 0; Zaehler < dataGridView1.Rows.Count; Zaehler++)
				{
					// The date text is dimmed on every row, whatever its type.
					dataGridView1.Rows[Zaehler].Cells[0].Style.ForeColor = Color.DarkGray;
					// Matching is on the exact text in column 1, so renaming an event type in the
					// fills needs the same change here and in the mouse-up and double-click
					// handlers.
					if (dataGridView1.Rows[Zaehler].Cells[1].Value.ToString() == "Inventur")
					{
						// Paints columns 0 to 7 by index; eight matches the column count set in
						// SpaltenErstellen.
						for (int Zaehler2 = 0; Zaehler2 < 8; Zaehler2++)
						{
							HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, Zaehler2, Zaehler, Color.DarkGreen);
						}
						HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, Zaehler, Color.White);
					}
					else if (dataGridView1.Rows[Zaehler].Cells[1].Value.ToString() == "Einkauf")
					{
						for (int Zaehler3 = 0; Zaehler3 < 8; Zaehler3++)
						{
							HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, Zaehler3, Zaehler, Color.YellowGreen);
						}
						HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, Zaehler, Color.White);
					}
					else
					{
						for (int Zaehler4 = 0; Zaehler4 < 8; Zaehler4++)
						{
							HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, Zaehler4, Zaehler, Color.LightGray);
						}
						HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, Zaehler, Color.White);
					}
				}
			}
		}

		/// <summary>
		/// Saves the window position when the form closes.
		/// </summary>
		private void Form3_FormClosing(object sender, FormClosingEventArgs e)
		{
			Fenster xxsxsxMyfensterxxsxsx = new Fenster();
			// Stores the window position, pairing with the FensterPositionieren call in the
			// constructor.
			xxsxsxMyfensterxxsxsx.FensterpositionSpeichern(this, " ");
		}

		/// <summary>
		/// The delete button appears only after a left click on exactly one selected cell in a
		/// count row. Any other click hides it.
		/// </summary>
		private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			MouseButtons buttons = e.Button;
			// Only the left button is handled; a right or middle click leaves the delete button as
			// it was.
			if (buttons == MouseButtons.Left)
			{
				// The helper maps the mouse event to a grid column and row, and the result is also
				// kept in LetzteMausPosition.
				GridPositionTyp DieseMausPos = HoleSpalteUndZeileDerMaus.MauszeigerUeberGridFinden(dataGridView1, e);
				short Spaltennummer = DieseMausPos.Spalte;
				short Zeilennummer = DieseMausPos.Zeile;
				LetzteMausPosition = DieseMausPos;
				// A click on a header or outside the cells yields a negative row or column.
				if (Spaltennummer < 0 || Zeilennummer < 0 || dataGridView1.SelectedCells.Count != 1)
				{
					cmdInventurLoeschen.Visible = false;
					return;
				}
				// Column 1 holds the event type text written by the fills.
				string typ = dataGridView1.Rows[Zeilennummer].Cells[1].Value.ToString();
				if (typ == "Inventur")
				{
					cmdInventurLoeschen.Visible = true;
				}
				else
				{
					cmdInventurLoeschen.Visible = false;
				}
			}
		}

		/// <summary>
		/// Deletes the selected count record from the stock database and reloads the short view,
		/// even if the full history was shown. The button is disabled meanwhile so a second click
		/// cannot start another delete.
		/// </summary>
		private void cmdInventurLoeschen_Click(object sender, EventArgs e)
		{
			cmdInventurLoeschen.Enabled = false;
			// Exactly one selected cell is needed. Otherwise the button is enabled again and
			// nothing is deleted.
			if (dataGridView1.SelectedCells.Count != 1)
			{
				cmdInventurLoeschen.Enabled = true;
				return;
			}
			// The row comes from the current selection, not from the stored mouse position.
			short Zeilennummer = (short)dataGridView1.SelectedCells[0].RowIndex;
			// Column 5 holds the record ID as text, and TextInLong turns it into an int.
			string HoleNameID = dataGridView1.Rows[Zeilennummer].Cells[5].Value.ToString();
			int NameIDLong = WandleTextInLong.TextInLong(HoleNameID);
			// ID 0 belongs to the placeholder count row, which has no record to delete.
			if (NameIDLong == 0)
			{
				cmdInventurLoeschen.Enabled = true;
				return;
			}
			// Counts are stored in the stock database, so the delete opens its own connection to
			// Global.LagerDBName.
			string @string = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.LagerDBName;
			using (OleDbConnection VB = new OleDbConnection(@string))
			{
				VB.Open();
				string SQLip = "DELETE FROM Inventur WHERE ID = ?";
				using (OleDbCommand Befehl = new OleDbCommand(SQLip, VB))
				{
					Befehl.Parameters.AddWithValue("?", NameIDLong);
					// The record is removed right away, with no confirmation step.
					Befehl.ExecuteNonQuery();
				}
				VB.Close();
			}
			// The reload also hides the delete button and enables cmdGanzeGeschichte again.
			ListeFuellen();
			cmdInventurLoeschen.Enabled = true;
		}

		/// <summary>
		/// Reads the unit names for one product on the given open connection. With several matching
		/// rows the last one wins. With none, the fields keep the defaults of a new
		/// ProduktDatenTyp. It runs once per history row.
		/// </summary>
		public ProduktDatenTyp ProduktDatenHolen(OleDbConnection DB, int ProduktID)
		{
			ProduktDatenTyp ProduktDaten = new ProduktDatenTyp();
			string SQLSP = "SELECT Einheit, EinheitMeldung FROM Produkte WHERE ID = ?";
			using (OleDbCommand Befehl = new OleDbCommand(SQLSP, DB))
			{
				// The ID is bound to the single placeholder. The query runs on the caller's
				// connection while the caller's reader there is still open.
				Befehl.Parameters.AddWithValue("?", ProduktID);
				using (OleDbDataReader VZ = Befehl.ExecuteReader())
				{
					while (VZ.Read())
					{
						ProduktDaten.Einheit = LeseText.FeldLesenString(VZ, 0);
						ProduktDaten.EinheitMeldung = LeseText.FeldLesenString(VZ, 1);
					}
				}
			}
			return ProduktDaten;
		}

		/// <summary>
		/// Only delivery rows open the review tool. Purchase and count rows just set a table name.
		/// Header double-clicks have negative indexes and are ignored.
		/// </summary>
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			int RowIndex = e.RowIndex;
			string Tabelle = "";
			// Every cell holds a string, as written by the fills, so the casts to string hold for
			// rows from either fill.
			string Ereignis = (string)dataGridView1[1, RowIndex].Value;
			// Column 5 holds the record ID within the table chosen below.
			string strID = (string)dataGridView1[5, RowIndex].Value;
			switch (Ereignis)
			{
			case "abgerechnet":
				Tabelle = "ArchivLieferungen";
				// Archived deliveries are opened with the table name ArchivLieferungen and the
				// row's ID.
				NachkontrolleOeffnen(Tabelle, strID);
				break;
			case "unverrechnet":
				Tabelle = "Lieferungen";
				NachkontrolleOeffnen(Tabelle, strID);
				break;
			case "Einkauf":
				Tabelle = "Einkauf";
				break;
			case "Inventur":
				Tabelle = "Inventur";
				break;
			}
		}

		/// <summary>
		/// The review tool is expected next to this program's executable and receives the table
		/// name and the record ID.
		/// </summary>
		private void NachkontrolleOeffnen(string Tabelle, string strID)
		{
			string OrdnerVomEigenenProgramm = HoleEigenenOrdner.OrdnerDerAnwendung();
			// The path is the application folder, a backslash and the program file name.
			string Programmname = OrdnerVomEigenenProgramm + "\\Nachkontrolle.exe";
			// The table name and the ID are passed as separate arguments to the started program.
			FuehreDateiAus.DateiAusfuehren(Programmname, Tabelle, strID);
		}

		protected override void Dispose(bool disposing)
		{
			// Releases designer components only on an explicit dispose, then lets the base form
			// release its controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the controls and wires the grid's CellDoubleClick and CellMouseUp,
		/// the TextChanged events of lblZulassung and lblLetzteInventur, both button clicks and
		/// FormClosing. The expiry, last-count, delete and summary controls start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Inventur.Form3));
			this.lblBezeichnung = new System.Windows.Forms.Label();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.lblCharge = new System.Windows.Forms.Label();
			this.lblLetzteInventur = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblZulassung = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblPackungsgroesseMeldung = new System.Windows.Forms.Label();
			this.lblEinheitMeldung = new System.Windows.Forms.Label();
			this.cmdGanzeGeschichte = new System.Windows.Forms.Button();
			this.lblAblaufDatum = new System.Windows.Forms.Label();
			this.lblEinheit = new System.Windows.Forms.Label();
			this.lblPackungsgroesse = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblProduktID = new System.Windows.Forms.Label();
			this.cmdInventurLoeschen = new System.Windows.Forms.Button();
			this.lblEinkaufUndVerbrauch = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
			base.SuspendLayout();
			this.lblBezeichnung.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.lblBezeichnung.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblBezeichnung.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblBezeichnung.Location = new System.Drawing.Point(12, 28);
			this.lblBezeichnung.Name = "lblBezeichnung";
			this.lblBezeichnung.Size = new System.Drawing.Size(334, 28);
			this.lblBezeichnung.TabIndex = 0;
			this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(15, 127);
			this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowHeadersWidth = 62;
			this.dataGridView1.RowTemplate.Height = 28;
			this.dataGridView1.Size = new System.Drawing.Size(517, 240);
			this.dataGridView1.TabIndex = 5;
			this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridView1_CellDoubleClick);
			this.dataGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridView1_CellMouseUp);
			this.lblCharge.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblCharge.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCharge.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblCharge.Location = new System.Drawing.Point(423, 34);
			this.lblCharge.Name = "lblCharge";
			this.lblCharge.Size = new System.Drawing.Size(220, 22);
			this.lblCharge.TabIndex = 6;
			this.lblCharge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLetzteInventur.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.lblLetzteInventur.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLetzteInventur.Location = new System.Drawing.Point(423, 9);
			this.lblLetzteInventur.Name = "lblLetzteInventur";
			this.lblLetzteInventur.Size = new System.Drawing.Size(99, 19);
			this.lblLetzteInventur.TabIndex = 8;
			this.lblLetzteInventur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLetzteInventur.Visible = false;
			this.lblLetzteInventur.TextChanged += new System.EventHandler(lblLetzteInventur_TextChanged);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 91);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 16);
			this.label2.TabIndex = 9;
			this.label2.Text = "Meldung:";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(275, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 16);
			this.label4.TabIndex = 12;
			this.label4.Text = "Zulassung: ";
			this.lblZulassung.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblZulassung.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblZulassung.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblZulassung.Location = new System.Drawing.Point(365, 62);
			this.lblZulassung.Name = "lblZulassung";
			this.lblZulassung.Size = new System.Drawing.Size(278, 22);
			this.lblZulassung.TabIndex = 21;
			this.lblZulassung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblZulassung.TextChanged += new System.EventHandler(lblZulassung_TextChanged);
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(358, 38);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 16);
			this.label3.TabIndex = 22;
			this.label3.Text = "Charge:";
			this.lblPackungsgroesseMeldung.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPackungsgroesseMeldung.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblPackungsgroesseMeldung.Location = new System.Drawing.Point(86, 91);
			this.lblPackungsgroesseMeldung.Name = "lblPackungsgroesseMeldung";
			this.lblPackungsgroesseMeldung.Size = new System.Drawing.Size(60, 22);
			this.lblPackungsgroesseMeldung.TabIndex = 23;
			this.lblPackungsgroesseMeldung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblEinheitMeldung.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblEinheitMeldung.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblEinheitMeldung.Location = new System.Drawing.Point(152, 91);
			this.lblEinheitMeldung.Name = "lblEinheitMeldung";
			this.lblEinheitMeldung.Size = new System.Drawing.Size(60, 22);
			this.lblEinheitMeldung.TabIndex = 24;
			this.lblEinheitMeldung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdGanzeGeschichte.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdGanzeGeschichte.Location = new System.Drawing.Point(544, 88);
			this.cmdGanzeGeschichte.Name = "cmdGanzeGeschichte";
			this.cmdGanzeGeschichte.Size = new System.Drawing.Size(99, 77);
			this.cmdGanzeGeschichte.TabIndex = 25;
			this.cmdGanzeGeschichte.Text = "Die ganze Geschichte zeigen";
			this.cmdGanzeGeschichte.UseVisualStyleBackColor = true;
			this.cmdGanzeGeschichte.Click += new System.EventHandler(cmdGanzeGeschichte_Click);
			this.lblAblaufDatum.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.lblAblaufDatum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAblaufDatum.Location = new System.Drawing.Point(544, 9);
			this.lblAblaufDatum.Name = "lblAblaufDatum";
			this.lblAblaufDatum.Size = new System.Drawing.Size(99, 19);
			this.lblAblaufDatum.TabIndex = 26;
			this.lblAblaufDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblAblaufDatum.Visible = false;
			this.lblEinheit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblEinheit.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblEinheit.Location = new System.Drawing.Point(152, 62);
			this.lblEinheit.Name = "lblEinheit";
			this.lblEinheit.Size = new System.Drawing.Size(60, 22);
			this.lblEinheit.TabIndex = 29;
			this.lblEinheit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblPackungsgroesse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPackungsgroesse.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblPackungsgroesse.Location = new System.Drawing.Point(86, 62);
			this.lblPackungsgroesse.Name = "lblPackungsgroesse";
			this.lblPackungsgroesse.Size = new System.Drawing.Size(60, 22);
			this.lblPackungsgroesse.TabIndex = 28;
			this.lblPackungsgroesse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(13, 62);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(68, 16);
			this.label6.TabIndex = 27;
			this.label6.Text = "Packung:";
			this.lblProduktID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblProduktID.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblProduktID.Location = new System.Drawing.Point(365, 9);
			this.lblProduktID.Name = "lblProduktID";
			this.lblProduktID.Size = new System.Drawing.Size(51, 19);
			this.lblProduktID.TabIndex = 30;
			this.lblProduktID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cmdInventurLoeschen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdInventurLoeschen.Image = (System.Drawing.Image)resources.GetObject("cmdInventurLoeschen.Image");
			this.cmdInventurLoeschen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cmdInventurLoeschen.Location = new System.Drawing.Point(544, 171);
			this.cmdInventurLoeschen.Name = "cmdInventurLoeschen";
			this.cmdInventurLoeschen.Size = new System.Drawing.Size(99, 88);
			this.cmdInventurLoeschen.TabIndex = 31;
			this.cmdInventurLoeschen.Text = "Diese Inventur löschen";
			this.cmdInventurLoeschen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdInventurLoeschen.UseVisualStyleBackColor = true;
			this.cmdInventurLoeschen.Visible = false;
			this.cmdInventurLoeschen.Click += new System.EventHandler(cmdInventurLoeschen_Click);
			this.lblEinkaufUndVerbrauch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblEinkaufUndVerbrauch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblEinkaufUndVerbrauch.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblEinkaufUndVerbrauch.Location = new System.Drawing.Point(241, 91);
			this.lblEinkaufUndVerbrauch.Name = "lblEinkaufUndVerbrauch";
			this.lblEinkaufUndVerbrauch.Size = new System.Drawing.Size(291, 22);
			this.lblEinkaufUndVerbrauch.TabIndex = 32;
			this.lblEinkaufUndVerbrauch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblEinkaufUndVerbrauch.Visible = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(655, 380);
			base.Controls.Add(this.lblEinkaufUndVerbrauch);
			base.Controls.Add(this.cmdInventurLoeschen);
			base.Controls.Add(this.lblProduktID);
			base.Controls.Add(this.lblEinheit);
			base.Controls.Add(this.lblPackungsgroesse);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.lblAblaufDatum);
			base.Controls.Add(this.cmdGanzeGeschichte);
			base.Controls.Add(this.lblEinheitMeldung);
			base.Controls.Add(this.lblPackungsgroesseMeldung);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.lblZulassung);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.lblLetzteInventur);
			base.Controls.Add(this.lblCharge);
			base.Controls.Add(this.dataGridView1);
			base.Controls.Add(this.lblBezeichnung);
			base.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Form3";
			this.Text = "Geschichte einer Charge";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form3_FormClosing);
			((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
