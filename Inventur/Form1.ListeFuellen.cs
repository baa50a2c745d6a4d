/*
 * Inventory form logic: a timer tick runs once after start, reads the command-line arguments and
 * fills the inventory grid in month, product-ID or approval-plus-batch mode. Grid events let the
 * user open master data, enter a missing batch in an overlay panel or write an inventory figure to
 * the stock database. A right-click stores the mouse cell in LetzteMausPosition, which the
 * context-menu handler reads later. Closing the form saves the search and time fields to the INI
 * file, and printing calls printDocument1.Print repeatedly until DruckenEndeIstErreicht is true.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using DaltaLix;
using TorreMex;
using ElteVio;
using ValroroDatum;
using LanteVex;
using DalvoVan;
using AldaDor;
using System.Drawing.Printing;
using SyleBex;

namespace Inventur
	{
	public partial class Form1 : Form
		{
		#region "Timer beim Aufruf"
		private void tmrListeFuellen_Tick ( object sender, EventArgs e )
			{
			// Disabled first so the set-up below runs only once, even if it returns early.
			tmrListeFuellen.Enabled = false;
			string INIDatei = HoleEigenenOrdner.OrdnerDerAnwendung() + "\\Kontakt.ini";
			FunktionenFuerIni myINIFunction = new FunktionenFuerIni();           
	        // Missing key gives 0. Any non-zero value stops the set-up here, before the databases
	        // are checked or the list is filled.
	        int myStatus = myINIFunction.INIZahlHolen ( INIDatei, "Programm", "KontrollpunktIstLagerAusgang", 0 );
	        if ( ( myStatus != 0 ) )
				{ 
				// Formular nicht geeignet!
				GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.IndianRed, "Für Systeme, wo der Kontrollpunkt als Ausgang aus dem Lager gilt, ist dieses Fenster (noch) nicht geeignet!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false );
				return;
				}
	        GlobEinst.StartVorgang = false;
	        StartVorgang = false;
			AuswertenTasteSchalten();

			// Element 0 is the program path, so two elements mean one real argument. For example,
			// "ID4711" gives Modus "ID4711", and "Zulassung:123" "Charge:AB" gives Modus and
			// ModusZulassung "Zulassung:123" and ModusCharge "Charge:AB".
			string[] arrArguments = Environment.GetCommandLineArgs();
			int I_AnzahlArgumente = arrArguments.Length;
			Prot.ProtokollEintragSchreiben ( Global.ProgrammKuerzel, "Anzahl der übergebenen Argumente: " + I_AnzahlArgumente.ToString(), 0, 10, "" );
			if ( I_AnzahlArgumente >= 2 )	// Inventur auflisten sollte als zweiter Parameter übergeben werden
				{
				Modus = arrArguments[1];	// Monat oder mit Zusätzen die nur im selben Monat liegen dürfen
				// With exactly three elements, args[1] goes to both Modus and ModusZulassung, so
				// the approval text also goes through the Modus checks below.
				if ( I_AnzahlArgumente == 3 )
					{
					ModusZulassung = arrArguments[1];	// Zulassung:
					ModusCharge = arrArguments[2];	// Charge:
					}
				}
  			Prot.ProtokollEintragSchreiben ( Global.ProgrammKuerzel, "Argumente wurden eingelesen.", 0, 10, "" );
			if ( Modus != "" ) Prot.ProtokollEintragSchreiben ( Global.ProgrammKuerzel, "Modus = " + Modus, 0, 10, "" );

			string OrdnerUmsatzLager = HoleEigenenOrdner.OrdnerDerAnwendung();
            DateiTyp MyDBUmsatz = ExistiertDieDatei.DateiExistiert( OrdnerUmsatzLager + "\\" + Global.UmsatzDBName );
            // Both database files must exist in the application folder; otherwise a red message
            // stays and nothing is listed.
            if ( !MyDBUmsatz.Existiert )
	            {
 				GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.Red, "Umsatz-Datenbank ist nicht vorhanden!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false );
				return;
                }

	        DateiTyp MyDBLager = ExistiertDieDatei.DateiExistiert( OrdnerUmsatzLager + "\\" + Global.LagerDBName );
            if ( !MyDBLager.Existiert )
	            {
 				GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.Red, "Lager-Datenbank ist nicht vorhanden!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false );
				return;
                }

			Prot.ProtokollEintragSchreiben ( Global.ProgrammKuerzel, "Modus.Length: " + Modus.Length.ToString(), 0, 10, "" );
			// Month mode: shows the current time, sets chk10 and clears chk13 and chk20, empties
			// the search text and hides cmdAuswerten before listing everything.
			if ( Modus == "Monat" )
				{
				AktuellenZeitpunktZeigen();
				chk13.Checked = false;
				chk20.Checked = false;
				chk10.Checked = true;
				txtSuchen.Text = "";
				cmdAuswerten.Visible = false;
				InventurAuflisten();
				}
			else if ( Modus.Length > 2 )
				{
				// id48056
				if ( Modus.Substring ( 0, 2 ) == "ID" )
					{
					AktuellenZeitpunktZeigen();
					Prot.ProtokollEintragSchreiben ( Global.ProgrammKuerzel, "Produkt-ID-Modus, es wird nur eine ProduktID aufgelistet!", 0, 10, "" );
					GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.Yellow, "Produkt-ID-Modus, es wird nur eine ProduktID aufgelistet!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false );
					// Replace removes every "ID", so "ID4711" becomes "4711" before TextInLong
					// turns it into lngProduktIDModus.
					string ProduktIDText = Modus.Replace ( "ID", "" );
					Prot.ProtokollEintragSchreiben ( Global.ProgrammKuerzel, "Produkt-ID: " + ProduktIDText, 0, 10, "" );
					lngProduktIDModus = MacheTextInLong.TextInLong ( ProduktIDText );
					Prot.ProtokollEintragSchreiben ( Global.ProgrammKuerzel, "lngProduktIDModus: " + lngProduktIDModus.ToString(), 0, 10, "" );
					txtSuchen.Text = "ProduktID: " + lngProduktIDModus.ToString();
					// The button click only runs when the button is enabled; otherwise the code
					// falls through and the ProduktID branch below lists it.
					if ( cmdAuswerten.Enabled )
						{
						cmdAuswerten.PerformClick();
						// Returning here skips the final F1 hint, so the yellow product-ID message
						// stays visible.
						return;
						}
					}
				if ( ModusZulassung.Length >= 10 )
					{
					// Both prefixes must match. The prefix is then stripped, so "Zulassung:123"
					// and "Charge:AB" search for "123" and "AB".
					if ( ModusZulassung.Substring ( 0, 10 ) == "Zulassung:" && ModusCharge.Substring ( 0, 7 ) == "Charge:" )
						{
						GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.Yellow, "Zulassungs-Chargen-Modus, es wird nur eine Zulassung und eine Charge aufgelistet!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false );
						GesuchteZulassung = ModusZulassung.Replace ( "Zulassung:", "" );
						GesuchteCharge = ModusCharge.Replace ( "Charge:", "" );
						Prot.ProtokollEintragSchreiben ( Global.ProgrammKuerzel, "Gesuchte Zulassung = " + GesuchteZulassung, 0, 10, "" );
						Prot.ProtokollEintragSchreiben ( Global.ProgrammKuerzel, "Gesuchte Charge = " + GesuchteCharge, 0, 10, "" );
						}
					}
				}
			// Also runs when no mode argument was given. In that case neither search value is set
			// and the user is left at the search field.
			if ( Modus != "Monat" )
				{
				// Lists what the modes above have set: GesuchteCharge and GesuchteZulassung, or
				// lngProduktIDModus when the button could not be used.
				if ( GesuchteCharge != "" && GesuchteZulassung != "" )
					{
					txtSuchen.Text = "Zulassung: " + GesuchteZulassung + ", Charge: " + GesuchteCharge;
					txtSuchen.Enabled = false;
					cmdAuswerten.Visible = false;
					// Order matters: the list is filled first, then rows with the same batch are
					// found and merged, and then the saved settings are applied.
					InventurAuflisten();
					GleicheChargenFinden();
					GleicheChargenZusammenlegen();
					EinstellungenAusfuehren();
					txtSuchen.Enabled = false;
					// Runs only in the approval-plus-batch branch: the box moves 15 pixels left
					// and gets a fixed width of 335.
					txtSuchen.Left = txtSuchen.Left - 15;
					txtSuchen.Width = 335;
					}
				else if ( lngProduktIDModus != 0 ) 
					{
					txtSuchen.Text = "ProduktID: " + lngProduktIDModus.ToString();
					txtSuchen.Enabled = false;
					cmdAuswerten.Visible = false;
					InventurAuflisten();
					GleicheChargenFinden();
					GleicheChargenZusammenlegen();
					EinstellungenAusfuehren();
					}
				else
					{
					AuswertenTasteSchalten();
					txtSuchen.Focus();
					}
				}

		    GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.LightYellow, "F1-Taste für Hilfe zum Fenster", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false );
			}
		#endregion

		#region "Ereignisse Formular"
		private void Form1_KeyUp ( object sender, KeyEventArgs e )
			{
			// When the batch panel is open, Escape only cancels that entry. Otherwise one press
			// can close both the wrong-tax list and the calendar.
			if ( e.KeyCode == Keys.Escape )
				{
				// id28149
				if ( panLeereCharge.Visible )
					{
					BrecheDirekteEingabeInventurAb();					
					return;
					}
				if ( lvwFalscherSteuersatz.Visible )
					{
					ListeFalscherSteuersatzAusblenden();	
					}
				if ( Kalender.Visible )
					{
					Kalender.Visible = false;
					txtZeitpunkt.Focus();
					}
				}
			if ( e.KeyCode == Keys.F1 )
				{
				// Hands the stored address to the shell, which opens it with the registered
				// handler.
				System.Diagnostics.Process.Start( Global.K_Homepage );
				}
			if ( e.KeyCode == Keys.F3 )
				{
		        // Empty printer name and false mean the default printer, not a PDF file.
		        GanzeListeDrucken ( "", false );
				}
			}

		private void SpaltenErstellenDgvChargen ()
			{
			// The batch panel can be opened many times, so columns are added only on the first
			// call.
			if ( dgvChargen.Columns.Count > 0 ) return;
			dgvChargen.DefaultCellStyle.Font = new Font( "Verdana", 11 );
			dgvChargen.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dgvChargen.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			dgvChargen.ColumnCount = 4;

			short i = 0;
			DataGridViewFunktionen DGVFunctions = new DataGridViewFunktionen();
			// Each call gets the current column index, and its return value goes into the next
			// call. The four calls fill the four columns set above, in order.
			i = DGVFunctions.DataGridViewSpalteHinzufuegen ( dgvChargen, i, "Menge", 55, DataGridViewContentAlignment.MiddleRight, "Menge", false, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen ( dgvChargen, i, "Einheit", 70, DataGridViewContentAlignment.MiddleLeft, "Einheit", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen ( dgvChargen, i, "Charge", 140, DataGridViewContentAlignment.MiddleCenter, "Charge", false, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen ( dgvChargen, i, "Ablaufdatum", 100, DataGridViewContentAlignment.MiddleCenter, "Ablaufdatum", false, false );

			}
		
		private void SpaltenErstellen ()
			{
			// Guard against building the 15 columns twice. Handlers elsewhere address cells by
			// index: 0 ProduktID, 2 Bezeichnung, 4 Charge, 10 Menge, 11 Faktor.
			if ( dataGridView1.Columns.Count > 0 ) return;
			dataGridView1.DefaultCellStyle.Font = new Font( "Verdana", 11 );
			dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			dataGridView1.ColumnCount = 15;
			
			short i = 0;
			DataGridViewFunktionen DGVFunctions = new DataGridViewFunktionen();
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "ProduktID", 0, DataGridViewContentAlignment.MiddleCenter, "P_ID", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "Zulassung", 100, DataGridViewContentAlignment.MiddleLeft, "Zulassung", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "Bezeichnung", 350, DataGridViewContentAlignment.MiddleLeft, "Bezeichnung", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "MeldeEinheit", 70, DataGridViewContentAlignment.MiddleLeft, "Einheit", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "Charge", 150, DataGridViewContentAlignment.MiddleLeft, "Charge", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "AblaufDatum", 90, DataGridViewContentAlignment.MiddleCenter, "Ablauf", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "InventurDatum", 90, DataGridViewContentAlignment.MiddleLeft, "Inv.Datum", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "Inventur", 80, DataGridViewContentAlignment.MiddleRight, "Inventur", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "Einkauf", 80, DataGridViewContentAlignment.MiddleRight, "Einkauf", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "Verbrauch", 80, DataGridViewContentAlignment.MiddleRight, "Verbrauch", true, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "Menge", 80, DataGridViewContentAlignment.MiddleRight, "Bestand", false, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "Faktor", 0, DataGridViewContentAlignment.MiddleRight, "Umrechnung", false, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "EingabeEinheit", 0, DataGridViewContentAlignment.MiddleRight, "EingabeEinheit", false, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "Steuersatz", 0, DataGridViewContentAlignment.MiddleRight, "Steuersatz", false, false );
			i = DGVFunctions.DataGridViewSpalteHinzufuegen( dataGridView1, i, "EntfernteIDs", 0, DataGridViewContentAlignment.MiddleRight, "EntfernteIDs", false, false );
			}

		private void dataGridView1_CellDoubleClick ( object sender, DataGridViewCellEventArgs e )
			{
			// Negative indices come from header clicks and are ignored.
			if ( e.RowIndex < 0 || e.ColumnIndex < 0 ) return;
			// Column 2 opens the master data of the row's product, looked up by the ID in column
			// 0.
			if ( e.ColumnIndex == 2 )
				{
				string Bezeichnung = ( string )dataGridView1[1, e.RowIndex].Value;
				string ProduktID = ( string )dataGridView1[0, e.RowIndex].Value;
				ProduktStammdatenOeffnen ( ProduktID );
				}

			if ( e.ColumnIndex == 4 )
				{
				string ProduktID = ( string )dataGridView1[0, e.RowIndex].Value;
				string Bezeichnung = ( string )dataGridView1[2, e.RowIndex].Value;
				string Charge = ( string )dataGridView1[4, e.RowIndex].Value;
				// The panel opens only for rows whose batch cell is empty. A null cell counts as
				// not empty here and gets the red message.
				if ( Charge != "" )
					{
					GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.IndianRed, "Doppelklick ist hier nur möglich, wenn keine Charge eingetragen ist!", 2, 0, 0, 0, ContentAlignment.MiddleCenter, false );
					return;
					}
				// Remembers which grid row the panel entry belongs to. The form is then disabled
				// and the panel is laid over the grid.
				intOffeneInventurEingabeZeile = e.RowIndex;
				ObjekteAktivieren ( false );
				PanelAufDataGridViewEinblenden ( dataGridView1, panLeereCharge );
				if ( chkBegruendungErfassen.Checked ) txtBegruendung.Visible = true;
				else txtBegruendung.Visible = false;
				lblPanelMedikamentBezeichnung.Text = Bezeichnung;
				// The product ID travels in the label's Tag, next to the name shown in the label.
				lblPanelMedikamentBezeichnung.Tag = ProduktID;
				SpaltenErstellenDgvChargen();
				ChargenAuflisten();
				panLeereCharge.Refresh();
				dgvChargen.Refresh();
				dgvChargen.Focus();
				GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.Yellow, "Tragen Sie die Charge, das Ablaufdatum und die Menge ein.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false );
				
				intOffeneInventurEingabeZeile = e.RowIndex;
				}

			// Column 10 writes the row's stock figure as an inventory entry.
			if ( e.ColumnIndex == 10 )
				{
				int i = e.RowIndex;
				string Bezeichnung = ( string )dataGridView1[1, i].Value;
				string ProduktID = ( string )dataGridView1[0, i].Value;
				string strParentProdukt = ( string )dataGridView1[11, i].Value;
				// Reads column 11, the one created as Faktor. A value below 1 (including text
				// TextInLong cannot read) opens the master data instead of writing.
				int lngParentProdukt = MacheTextInLong.TextInLong( strParentProdukt );

				// Keine Parentzuordnung vorhanden
	            if ( lngParentProdukt < 1 )
			        {
					GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.IndianRed, "Die Stammdaten des Medikaments sind unvollständig!", 2, 0, 0, 0, ContentAlignment.MiddleCenter, false );
					ProduktStammdatenOeffnen( ProduktID );
					return;
			        }

				DateTime Zeitpunkt = DateTime.Now;
				// Turquoise is the signal used here for a user-entered time. Any other colour
				// means now.
				if ( txtZeitpunkt.BackColor == Color.Turquoise )
					Zeitpunkt = WandleDatumUndZeitInDateTime.DatumUndZeitEingabeInDateTime( txtZeitpunkt.Text );

				string Charge = ( string )dataGridView1[4, i].Value;
				int UmsatzProduktID = MacheTextInLong.TextInLong( ProduktID );
				string Einheit = ( string )dataGridView1[2, i].Value;
				string InventurDatum = ( string )dataGridView1[5, i].Value;							
				DateTime InvDatum = WandleTextInDatum.TagMonatJahrInDateTime( InventurDatum );
				// The value written is the text of column 10, converted by BetragtextInCurrency.
				decimal nettobetrag = WandleTextInDecimal.BetragtextInCurrency( ( string )dataGridView1[10, i].Value );

				bool OK = SchreibeInventur.InventurSchreiben( Global.LagerDBName, Global.ProgrammKuerzel, UmsatzProduktID, Zeitpunkt, nettobetrag, Charge, InvDatum, "Lager", "", Bezeichnung, Einheit );
				// Only on success is the row refreshed with the new time. A failed write shows no
				// message here.
				if ( OK )
					{
					GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.Green, "Durch Doppelklick: Inventur geschrieben: " + Charge + ": " + nettobetrag, -1, 0, 0, 0, ContentAlignment.MiddleCenter, false );
					InventurInDerListeZeigen( i, Zeitpunkt );
					}
				}
			}
		#endregion

		#region "Mausrechts"
		private void dataGridView1_CellMouseUp ( object sender, DataGridViewCellMouseEventArgs e )
			{
			MouseButtons mb = e.Button;
			// Only right clicks are recorded. The stored position is later read by the master-data
			// context menu.
			if ( mb == MouseButtons.Right )
				{
				GridPositionTyp pos = HoleSpalteUndZeileDerMaus.MauszeigerUeberGridFinden( dataGridView1, e );
				short SpalteDerMaus = pos.Spalte;
				short ZeileDerMaus = pos.Zeile;
				LetzteMausPosition = pos;
				}
			}
		#endregion

		#region "Funktionen Stammdaten"

		/// <summary>
		/// Merges a row into the 1-based ZeilenFeld array: index 0 is never used because
		/// ZeilenFeldAnzahl is raised before storing.
		/// </summary>
		public void ZeilenFeldErgaenzen( AlleArtikelTyp Zeile )
			{
			bool Enthalten = false;
			// ReSharper disable once UnusedVariable
			int ParentID = Zeile.ParentProduktID;
			if ( ZeilenFeldAnzahl > 0 )
				{
				for ( int i = 1; i <= ZeilenFeldAnzahl; i++ )
					{
					// Key is ProduktID, Charge and PackungsgroesseMeldung. New rows are appended
					// only when no entry matches, so at most one entry has each key.
					if ( ZeilenFeld[i].ProduktID == Zeile.ProduktID )
						if ( ZeilenFeld[i].Charge == Zeile.Charge )
							if ( ZeilenFeld[i].PackungsgroesseMeldung == Zeile.PackungsgroesseMeldung )
								{
								Enthalten = true;
								// Each merge adds one progress dot, and the status call at the end
								// adds another.
								lblMeldungen.Text = lblMeldungen.Text + ".";
								lblMeldungen.Refresh();
								
								// Zeile ist A, ZeilenFeld ist B
								ZeilenFeld[i].Einkauf += Zeile.Einkauf;
								ZeilenFeld[i].Verbrauch += Zeile.Verbrauch;
								if ( ZeilenFeld[i].AblaufDatum < Zeile.AblaufDatum ) ZeilenFeld[i].AblaufDatum = Zeile.AblaufDatum;

								ZeilenFeld[i].InventurMenge = Zeile.InventurMenge;
								}
					}
				}
			if ( !Enthalten )
				{
				ZeilenFeldAnzahl++;
				ZeilenFeld[ZeilenFeldAnzahl] = Zeile;
				}

			GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.Yellow, lblMeldungen.Text + ".", -1, 0, 0, 0, ContentAlignment.MiddleLeft, false );
			}

		#endregion

		#region "Menüs"

		private void medikamentStammdatenToolStripMenuItem_Click ( object sender, EventArgs e )
			{
			// Uses the cell stored by the last right-click, not the current selection.
			if ( dataGridView1.Rows.Count < 1 ) return;
			int SpalteDerMaus = LetzteMausPosition.Spalte;
			int ZeileDerMaus = LetzteMausPosition.Zeile;
			
			// id47307
			if ( SpalteDerMaus == 0 )
				{
				return;
				}
			
			string ProduktID = ( string )dataGridView1[0, ZeileDerMaus].Value;
			// Column 6 is read as the last inventory quantity and is passed on only when not
			// empty.
			string InvMenge = ( string )dataGridView1[6, ZeileDerMaus].Value;
			string Charge = ( string )dataGridView1[4, ZeileDerMaus].Value;
			string Zulassungsnummer = "";

			// Data Source is only the file name, so the database is looked up relative to the
			// current working directory, the folder that OrdnerDerAnwendung checks at start-up.
			string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.UmsatzDBName;

			using ( OleDbConnection myUmsatzVerbindung = new OleDbConnection ( ConnectionString ) )
				{
				myUmsatzVerbindung.Open ();
				string sql = 
					"SELECT Zulassungsnummer " +
					"FROM Produkte " +
					"WHERE ID = ?";
				using ( OleDbCommand myCommand = new OleDbCommand( sql, myUmsatzVerbindung ) )
					{
					// OleDb matches "?" placeholders by position, so the parameter name does not
					// matter; only the order of Add calls does.
					myCommand.Parameters.AddWithValue( "?", MacheTextInLong.TextInLong( ProduktID ) );
					using ( OleDbDataReader myReader = myCommand.ExecuteReader() )
						{
						// If several rows match, the last one wins. With none, the approval number
						// stays empty.
						while ( myReader.Read() )
							{
							Zulassungsnummer = LeseText.FeldLesenString ( myReader, 0, "" );
							}
						myReader.Close();
						}
					}
				myUmsatzVerbindung.Close();

				}
			// The window gets the last inventory quantity, the batch, the product ID and the
			// approval number through properties.
			Form3 medikamentStammdatenfenster = new Form3 ();
			if ( InvMenge != "" ) medikamentStammdatenfenster.LetzteInventur = InvMenge;
			medikamentStammdatenfenster.Charge = Charge;
			medikamentStammdatenfenster.ProduktID = ProduktID;
			medikamentStammdatenfenster.Zulassung = Zulassungsnummer;
			}
		
		private void inventurBeendenToolStripMenuItem_Click ( object sender, EventArgs e )
			{
			AnwendungBeenden ();
			}

		public void AnwendungBeenden ()
			{
			string AnwendungsName = Application.ExecutablePath;	// Das ist der voll qualifizierte Name, ja nicht Application.ExecutablePath.ToString() schreiben!
			// MessageLoop is true on a thread running a WinForms loop. Without one the process
			// ends directly with exit code 1.
			if ( Application.MessageLoop )
				{
				// WinForms.
				Application.Exit();
				}
			else
				{
				// Console.
				Environment.Exit( 1 );
				}

			}

		#endregion

		#region "Prüfungen"

		/// <summary>
		/// The caller supplies an already open connection. The ID is an int, so only digits and a
		/// sign go into the SQL text.
		/// </summary>
		public string ErstesWortDerProduktBezeichnung ( OleDbConnection DB, int ProduktID )
			{
			string ProduktBezeichnung = "";

			string sql = "SELECT Bezeichnung FROM Produkte WHERE ID = " + ProduktID.ToString();
			using ( OleDbCommand myCommand = new OleDbCommand( sql, DB ) )
				{
				using ( OleDbDataReader myReader = myCommand.ExecuteReader() )
					{
					while ( myReader.Read() )
						{
						string Bezeichnung = LeseText.FeldLesenString( myReader, 0, "" );
						// The name goes through Nummerisolieren with "links" and a tab. If no row
						// is found, an empty string is returned.
						ProduktBezeichnung = HoleErstesWort.Nummerisolieren( Bezeichnung, "links", "\t", false );
						}
					myReader.Close();
					}
				}
			return ProduktBezeichnung;
			}

		/// <summary>
		/// Returns a new object even when no product row exists, so callers get default field
		/// values rather than null.
		/// </summary>
		public ParentProduktErmittelnTyp ProduktHolen ( OleDbConnection DB, int ProduktID )
			{
			ParentProduktErmittelnTyp ParentProdukt = new ParentProduktErmittelnTyp();
			string sql = "SELECT Bezeichnung, Einheit, Packungsgroesse, Zulassungsnummer, ParentProduktID, EinheitMeldung, PackungsgroesseMeldung FROM Produkte WHERE ID = " + ProduktID.ToString();
			using ( OleDbCommand myCommand = new OleDbCommand( sql, DB ) )
				{
				using ( OleDbDataReader myReader = myCommand.ExecuteReader() )
					{
					while ( myReader.Read() )
						{
						// Only columns 0, 1, 2, 5 and 6 are copied into the result.
						ParentProdukt.ProduktName = LeseText.FeldLesenString( myReader, 0, "" );
						ParentProdukt.Einheit = LeseText.FeldLesenString( myReader, 1, "" );
						ParentProdukt.Packungsgroesse = LeseDouble.FeldLesenDouble( myReader, 2 );
						ParentProdukt.EinheitMeldung = LeseText.FeldLesenString( myReader, 5, "" );
						ParentProdukt.PackungsgroesseMeldung = LeseDouble.FeldLesenDouble( myReader, 6 );
						}
					myReader.Close();
					}
				}
			return ParentProdukt;
			}

		#endregion

		private void dataGridView1_CellBeginEdit ( object sender, DataGridViewCellCancelEventArgs e )
			{
			// While the progress bar is visible the list is still being filled, so only a warning
			// is shown here.
			if ( progressBar1.Visible )
				{
				GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.IndianRed, "Die Liste wird gerade gefüllt! Bitte warten!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false );
				return;
				}

			int SpalteDerZelle = dataGridView1.CurrentCell.ColumnIndex;
			int ZeileDerZelle = dataGridView1.CurrentCell.RowIndex;
			// Keeps the cell's value from before the edit in AktuelleZelle.Vorher.
			AktuelleZelle.Vorher = ( string )dataGridView1[SpalteDerZelle, ZeileDerZelle].Value;
			string ParentProdukt = ( string )dataGridView1[11, ZeileDerZelle].Value;
			string Bezeichnung = ( string )dataGridView1[12, ZeileDerZelle].Value;
			// Rows without a value in column 11 are left alone, and the value "1" returns early as
			// the existing comment says.
			if ( ParentProdukt == null ) return;
			if ( ParentProdukt.Trim() == "1" ) return;	// Hier wird der Bearbeitungsdialog für den Mittelwert geöffnet
			int lngParentProdukt = MacheTextInLong.TextInLong( ParentProdukt );

			// Keine Parentzuordnung vorhanden
            if ( lngParentProdukt < 1 )
		        {
				GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.IndianRed, "Die Stammdaten des Medikaments sind unvollständig!", 2, 0, 0, 0, ContentAlignment.MiddleCenter, false );
				string ProduktID = ( string )dataGridView1[0, ZeileDerZelle].Value;
				}
			}
		#region "Einstellungen speichern"
		private void Form1_FormClosing ( object sender, FormClosingEventArgs e )
			{
			// Settings are saved first, then the window position is stored with a single space as
			// the second argument.
			EinstellungenSpeichern();
			Fenster FensterEigenschaften = new Fenster();
			FensterEigenschaften.FensterpositionSpeichern( this, " ");
			}
		
		private void EinstellungenSpeichern ()
			{
			// The form's Name is used as the INI section, and each field is written only when it
			// differs from the stored value.
			string INIDatei = this.Name;								// Form1

			string Feldname = "txtSuchen";
			string AktuellerText = HoleIniString.INIStringHolen ( INIDateiname, INIDatei, Feldname, "" ).Trim();		
			string NeuerText = txtSuchen.Text.Trim();
			if ( AktuellerText != NeuerText )
				{
				// Search texts set by the product-ID or approval modes are not saved, so the next
				// normal start keeps the user's last own search. The first test uses the trimmed
				// text, the second the raw text.
				if ( NeuerText.StartsWith( "ProduktID:" ) )		// ReSharper disable once StyleCop.SA1305
					{
				// NOP
					}
				else if ( txtSuchen.Text.StartsWith( "Zulassung:" ) )
					{
				// NOP	
					}
				else
					SpeichereINI.INISpeichern ( INIDateiname, INIDatei, Feldname, NeuerText, false, 0, false, Global.ProgrammKuerzel );
				}

			Feldname = "txtZeitpunkt";
			AktuellerText = HoleIniString.INIStringHolen ( INIDateiname, INIDatei, Feldname, "" ).Trim();
			// A disabled time field is stored as empty text.
			if ( txtZeitpunkt.Enabled == false )
				{
				NeuerText = "";
				}
			else
				{
				NeuerText = txtZeitpunkt.Text.Trim();	
				}
			if ( AktuellerText != NeuerText )
				{
				SpeichereINI.INISpeichern ( INIDateiname, INIDatei, Feldname, NeuerText, false, 0, false, Global.ProgrammKuerzel );
				}

			}
		#endregion

		#region "Druck"

		private void GanzeListeDrucken ( string Drucker = "", bool AlsDateiAusgeben = false )
			{
			// A named printer must exist; otherwise the method stops with a message. An empty name
			// skips this check and uses the default printer.
			if ( Drucker != "" )
				{
				bool DruckerExistiert = ExistiertDerDrucker.AktuellerDruckerExistiert( Drucker );
				if ( !DruckerExistiert )
					{
					GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.IndianRed, "Der Drucker " + Drucker + " wurde nicht gefunden!", 5, 0, 0, 0, ContentAlignment.MiddleCenter, false );
					return;
					}
				}

			// Deklaration des Druckergebnisses
	        string DruckerGedruckt = "";

			// Page and line counters and the end flag are reset once before the loop. Nothing in
			// this method sets the flag to true, so the print path must do it, or Print keeps
			// being called.
			DruckenSeiteGedruckt = 0;
			DruckenZeileGedruckt = 0;
			DruckenEndeIstErreicht = false;
			do
				{
				printDocument1.DefaultPageSettings.Landscape = true;
				// On the first pass an empty name is replaced by the default printer. Later passes
				// keep that name.
				if ( Drucker == "" ) Drucker = HoleStandarddrucker.GetDefaultPrinterName();
				printDocument1.PrinterSettings.PrinterName = Drucker;
				if ( AlsDateiAusgeben )
					{
					string Desktop = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Desktop );
					DruckerGedruckt = Desktop;
					DruckerGedruckt = DruckerGedruckt + "\\Inventur_";
					if ( txtSuchen.Text.Trim() != "" )
						{
						// Spaces, dots and commas become underscores: "Salbe 20, Tb." gives
						// "Salbe_20__Tb_". With the "_" added after it and before the time, the
						// name gets a run of underscores.
						string SearchText = txtSuchen.Text.Trim().Replace( " ", "_" ).Replace( ".", "_" ).Replace( ",", "_" );
						DruckerGedruckt = DruckerGedruckt + SearchText + "_";
						}

					string AkktuellerZeitpunkt = txtZeitpunkt.Text;
					// Spaces in the time text become underscores, and dots and colons are removed,
					// so the file name contains none of them.
					AkktuellerZeitpunkt = AkktuellerZeitpunkt.Replace( " ", "_" ).Replace( ".", "" ).Replace( ":", "" );
					DruckerGedruckt = DruckerGedruckt + "_" + AkktuellerZeitpunkt;
					DruckerGedruckt = DruckerGedruckt + ".pdf";
					// The PDF printer files the document itself; PrintToFile stays off (without a
					// PrintFileName, Mono crashes in cupsPrintFile).
					printDocument1.DocumentName = DruckerGedruckt;
					}
				else
					{
					printDocument1.PrinterSettings.PrintToFile = false;
					}
				printDocument1.Print();
				} while ( DruckenEndeIstErreicht == false );
			}
		
		private void listeDruckenToolStripMenuItem_Click ( object sender, EventArgs e )
			{
			string aktStandarddrucker = HoleStandarddrucker.GetDefaultPrinterName();
			GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.Black, "Die Liste wird auf dem Drucker " + aktStandarddrucker + " gedruckt.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false );

			// Default arguments print to the default printer, so the printer check cannot stop it.
			// The second message appears once GanzeListeDrucken returns.
			GanzeListeDrucken();
			GebeMeldungAus.StatusAusgeben ( lblMeldungen, Color.Black, "Die Liste wurde auf dem Drucker " + aktStandarddrucker + " gedruckt.", 2, 0, 0, 0, ContentAlignment.MiddleCenter, false );

			}

		#endregion


		}
	}
