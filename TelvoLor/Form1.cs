/*
 * Sends one prepared e-mail to a list of recipients, one address per tick of EineMailSendenTimer,
 * using SMTP settings kept in the application settings. The constructor first loads those settings
 * into the text boxes. It then reads a job from MailDat.txt or MailDat.xml in the working
 * directory (recipients, subject, body file, attachments and flags), which may start the timer on
 * its own. Each tick calls MailAnNaechsteAdresseSenden, which sends to the first list entry and
 * removes it on success; the tick re-arms itself until the list is empty, then writes the answer
 * file, deletes the job files and closes the program. When InternetVerbindungOK reports false, the
 * job can instead be stored as an XML file in the SpaeterSenden folder. StartVorgang is true while
 * the constructor fills the controls, which keeps the TextChanged handlers from writing those
 * values back into the settings.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using AldaDor;
using DalvoVan;
using ElteVio;
using TelvoLor.Properties;
using BradaVan;
using System.Xml;
using System.Globalization;

namespace TelvoLor
{
	public partial class Form1 : Form
	{
		#region Globale Variablen
		/// <summary>
		/// Shared static values. ProgrammKuerzel is the first argument of every
		/// ProtokollEintragSchreiben call, ProgrammBezeichnung becomes the title bar text,
		/// K_Homepage is opened on F1, and VersendeteMails counts successful sends for the title
		/// text.
		/// </summary>
		public static class Global {
			public static Int16 VersendeteMails = 0;
			public static string ProgrammKuerzel = "E";
			public static string ProgrammBezeichnung = "Valroro-Mail: E-Mails versenden.";
			public static string K_Homepage = "https://www.mailsender.example/F1/Kontakt/VieleMailsSenden.htm";
			public static string INIDateiname = "TelvoLor.ini";
		}

		/// <summary>
		/// Helper instances used across the form. AdresseStimmt.MailAdresseOK decides whether the
		/// sender, reply-to and BCC addresses are accepted.
		/// </summary>
		BradaVan.AdressenInternet AdresseStimmt = new BradaVan.AdressenInternet();
		AldaDor.Dateien ExistiertDieDatei = new AldaDor.Dateien();
		AldaDor.Dateien SchreibeTextdatei = new AldaDor.Dateien();
		AldaDor.Protokolle Prot = new Protokolle();
		/// <summary>
		/// These two are used only in SpeichereEMailAuftrag, to encrypt the password written into a
		/// job stored for later.
		/// </summary>
		ElteVio.Texte EntschluessleText = new ElteVio.Texte();
		ElteVio.Texte VerschluessleText = new ElteVio.Texte();
		BradaVan.Verbindung InternetOK = new BradaVan.Verbindung();

		/// <summary>
		/// Result of EinstellungenEinlesen at start. AdressenEinlesen reads it to decide whether to
		/// lock the settings panels in answer mode, so it must be set before AdressenEinlesen runs.
		/// </summary>
		bool EinstellungenOK = false;

		int MaxBreite = 782;
		/// <summary>
		/// Passed to FensterPositionieren in the constructor.
		/// </summary>
		int MinBreite = 782;
		int MinHoehe = 519;

		/// <summary>
		/// Flags taken from the job file. They hold "ja" or an empty string, and AntwortGeben
		/// becomes null when the XML job has no AntwortGeben attribute.
		/// </summary>
		string AntwortGeben = "";
		string NichtSchliessen = "";
		string NichtSofortSenden = "";
		#endregion

		/// <summary>
		/// Set by the timer tick once the last address has been sent, which triggers the finishing
		/// sequence. MailAnNaechsteAdresseSenden resets it to false when an attachment file is
		/// missing.
		/// </summary>
		private bool GleichBeenden = false;

		//Verhindert, dass die Events beim Start des Programmes aktiv werden.
		private bool StartVorgang = false;

		/// <summary>
		/// The order is fixed: StartVorgang goes true, then settings are read, then recipients are
		/// read, then StartVorgang goes false. Without this order the TextChanged handlers would
		/// save values back while the controls are being filled.
		/// </summary>
		public Form1()
		{
			InitializeComponent();

			string Mitteilung = "TelvoLor gestartet";
			bool Prot1 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														Mitteilung,
														0,
														10,
														"");

			Fenster FensterAlsSpalte = new Fenster();
			FensterAlsSpalte.FensterPositionieren(this, MinBreite, MinHoehe);

			// From here until StartVorgang is reset, the TextChanged handlers skip their settings
			// writes.
			StartVorgang = true;

			//Einlesen der Einstellungen
			EinstellungenOK = EinstellungenEinlesen(false, false);
			// Incomplete settings are shown in lblUmgeleitet, the same label that later reports
			// redirection and server errors.
			if (!EinstellungenOK) {
				lblUmgeleitet.Text = "Einstellungen sind unvollständig!";
				lblUmgeleitet.Visible = true;
				bool Prot3 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"Einstellungen sind nicht vollständig!",
															0,
															10,
															"");
			}

			//Einlesen der E-Mail-Adressen
			AdressenEinlesen();
			bool Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"Alle Adressen wurden eingelesen.",
															0,
															10,
															"");
			// From here on, every text change counts as a user edit and is saved to the settings.
			StartVorgang = false;

			//Datum in der Kopfzeile extrahieren.
			string ProgrammPfad = Application.ExecutablePath;
			DateiTyp tpInfo = ExistiertDieDatei.DateiExistiert(ProgrammPfad);
			DateTime Datum = tpInfo.Erzeugt;

			//Kopfzeile setzen.
			Fenster KopfzeileSetzen = new Fenster();
			// MailAnNaechsteAdresseSenden later replaces this title with the running count of sent
			// messages.
			this.Text = KopfzeileSetzen.KopfzeileErstellen(Global.ProgrammBezeichnung);

			// Runs once more now that both the settings and the recipient list are loaded, since
			// its checks depend on both.
			TastenSchalten();
		}

		#region Globale Funktionen

		/// <summary>
		/// The button caption doubles as a state: "Senden" means normal sending, and "später
		/// senden" means the job will be stored for later. The first press without a connection
		/// only switches modes; a second press performs the action.
		/// </summary>
		private void cmdSenden_Click(object sender, EventArgs e)
		{
			panel3.Visible = false;
			bool InternetVorhanden = InternetOK.InternetVerbindungOK();
			// No connection in normal mode: switch to later mode, colour the form orange and keep
			// the button enabled for a second press.
			if(!InternetVorhanden && cmdSenden.Text == "Senden")
			{
				cmdSenden.Text = "später senden";
				this.BackColor = System.Drawing.Color.Orange;
				panel1.BackColor = System.Drawing.Color.Orange;
				panel2.BackColor = System.Drawing.Color.Orange;
				panel4.BackColor = System.Drawing.Color.Orange;
				panel3.Visible = true;
			}
			else if(InternetVorhanden && cmdSenden.Text == "später senden")
			{
				cmdSenden.Text = "Senden";
				this.BackColor = System.Drawing.Color.Yellow;
				panel1.BackColor = System.Drawing.Color.Yellow;
				panel2.BackColor = System.Drawing.Color.Yellow;
				panel4.BackColor = System.Drawing.Color.Yellow;
				panel3.Visible = true;
			}
			else if(!InternetVorhanden && cmdSenden.Text == "später senden" && lstEmpfaenger.Items.Count == 1)
			{
				//Ohne Internetverbindung wird der Auftrag für später gespeichert.
				string Anhang1 = "";
				string Anhang2 = "";
				string Anhang3 = "";

				// Copies the first three attachment paths and uses empty strings for slots that
				// have no file.
				if (lstAnhang.Items.Count >= 1)
				{
					Anhang1 = lstAnhang.Items[0].ToString();
				}
				if (lstAnhang.Items.Count >= 2)
				{
					Anhang2 = lstAnhang.Items[1].ToString();
				}
				if (lstAnhang.Items.Count >= 3)
				{
					Anhang3 = lstAnhang.Items[2].ToString();
				}

				Daten KlasseDatenSichern = new Daten();
				SpeichereEMailAuftrag(txtMeineEMail.Text,
									  txtMeinName.Text,
									  lstEmpfaenger.Items[0].ToString(),
									  txtBetreff.Text,
									  txtMessage.Text,
									  Anhang1,
									  Anhang2,
									  Anhang3);
			}
			else
			{
				// Yellow on panel1 marks answer mode or a switch back from later mode. In that
				// state more than one recipient turns the form red and aborts without sending.
				if(panel1.BackColor == System.Drawing.Color.Yellow)
				{
					if(lstEmpfaenger.Items.Count > 1)
					{
						this.BackColor = System.Drawing.Color.IndianRed;
						return;
					}
				}
				// MailAnNaechsteAdresseSenden attaches only the first three list entries, so
				// longer lists are refused here.
				if(lstAnhang.Items.Count > 3)
				{
					MessageBox.Show("Hier sind derzeit nur maximal drei Anhänge möglich! Senden wird nicht ausgeführt!"
					                ,"Senden nicht möglich!"
					                ,MessageBoxButtons.OK
					                ,MessageBoxIcon.Hand);
				}
				else
				{
					// Normalises the interval before sending: "" and "3" both become "20", while
					// "12" is kept. The tick later multiplies the value by 1000 to get
					// milliseconds.
					string Intervall = txtIntervall.Text;
					if(Intervall == "")
					{
						txtIntervall.Text = "20";
					}
					else
					{
						int iIntervall = int.Parse(Intervall);
						if(iIntervall < 5)
						{
							txtIntervall.Text = "20";
						}
					}
					// Locks subject, body, interval and attachments while sending. The first tick
					// follows after 100 ms.
					cmdSenden.Enabled = false;
					txtBetreff.Enabled = false;
					txtMessage.Enabled = false;
					EineMailSendenTimer.Interval = 100;
					EineMailSendenTimer.Enabled = true;
					txtIntervall.Enabled = false;
					lstAnhang.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Imports SMTP data when the settings have none. It tries Kontakt.ini, then Umsatz.ini,
		/// then Geld.ini in the working directory, and stops at the first file that
		/// SMTPvollstaendigInIni accepts. It then copies the server, sender, organisation and
		/// reply-to values from that file into both the controls and the settings.
		/// </summary>
		public void EinstellungenUebernehmen()
		{
			//Wenn die Einstellungen nicht alle funktionieren, dann wird versucht, andere INI-Dateien aus anderen Programmen zu übernehmen.
			//Übernehmen aus Kontakt.ini
			bool Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"EinstellungenUebernehmen aufgerufen, weil bisher keine vorhanden waren.",
														0,
														10,
														"");

			bool SMTPdatenVorhanden = false;
			bool DateiVorhanden = false;

			//Prüfen, ob in Kontakt.ini die SMTP-Daten vollständig vorhanden sind.
			string INIUebertragungsDatei = "Kontakt.ini";
			DateiVorhanden = File.Exists(INIUebertragungsDatei);
			if(DateiVorhanden)
			{
				MehrereWerteAusINI fIni1 = new MehrereWerteAusINI();
				SMTPdatenVorhanden = fIni1.SMTPvollstaendigInIni(INIUebertragungsDatei);
			}

			//Prüfen, ob in Umsatz.ini die SMTP-Daten vollständig vorhanden sind.
			if(!SMTPdatenVorhanden)
			{
				INIUebertragungsDatei = "Umsatz.ini";
				DateiVorhanden = File.Exists(INIUebertragungsDatei);
				if(DateiVorhanden)
				{
					MehrereWerteAusINI fIni1 = new MehrereWerteAusINI();
					SMTPdatenVorhanden = fIni1.SMTPvollstaendigInIni(INIUebertragungsDatei);
				}
			}

			//Prüfen, ob in Geld.ini die SMTP-Daten vollständig vorhanden sind.
			if(!SMTPdatenVorhanden)
			{
				INIUebertragungsDatei = "Geld.ini";
				DateiVorhanden = File.Exists(INIUebertragungsDatei);
				if(DateiVorhanden)
				{
					MehrereWerteAusINI fIni1 = new MehrereWerteAusINI();
					SMTPdatenVorhanden = fIni1.SMTPvollstaendigInIni(INIUebertragungsDatei);
				}
			}

			if(!SMTPdatenVorhanden)
			{
				SMTPdatenVorhanden = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"Keine vollständigen SMTP-Daten in einer INI-Datei gefunden!",
															0,
															10,
															"");
			}
			else
			{
				SMTPdatenVorhanden = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"Vollständiger SMTP-Bereich in INI gefunden.",
															0,
															10,
															"");
				//FuncIni übernehmen
				FunktionenFuerIni fIni1 = new FunktionenFuerIni();

				// The Sender and SMTP sections of the chosen INI supply these values; each one is
				// written to a control and to its setting, and everything is saved once at the
				// end.
				txtSMTPServer.Text = fIni1.INIStringHolen(INIUebertragungsDatei, "SMTP", "ServerName", "");
				TelvoLor.Properties.Settings.Default.SMTPServer = txtSMTPServer.Text;

				//Anmeldedaten übernehmen.
				string DateiName = "SMTP.txt";
				string Lesen = "";
				string[] werte;

				string Benutzername = "";
				string Passwort = "";

				bool DateiExistiert = File.Exists(DateiName);
				if(DateiExistiert)
				{
					Dateien fVarTxt = new Dateien();
					Lesen = fVarTxt.TextDateiEinlesen(DateiName,false);
					werte = Lesen.Split(';');
					Benutzername = werte[0];
					Passwort = werte[1];
					txtBenutzername.Text = Benutzername;
					TelvoLor.Properties.Settings.Default.Benutzername = Benutzername;
					txtPasswort.Text = Passwort;
					// The setting stores the encoded form produced by TextVerschluesseln, which is
					// the same form that EinstellungenEinlesen decodes.
					TelvoLor.Properties.Settings.Default.Passwort = TextVerschluesseln(Passwort);
				}

				txtMeinName.Text = fIni1.INIStringHolen(INIUebertragungsDatei, "Sender", "Name", "");
				TelvoLor.Properties.Settings.Default.MeinName = txtMeinName.Text;
				txtMeineEMail.Text = fIni1.INIStringHolen(INIUebertragungsDatei, "Sender", "Email", "");
				TelvoLor.Properties.Settings.Default.MeineEMail = txtMeineEMail.Text;
				txtMeineFirmaOrganisation.Text = fIni1.INIStringHolen(INIUebertragungsDatei, "Sender", "Organization", "");
				TelvoLor.Properties.Settings.Default.MeineFirmaOrganisation = txtMeineFirmaOrganisation.Text;
				txtReplyTo.Text = fIni1.INIStringHolen(INIUebertragungsDatei, "Sender", "ReplyTo", "");
				TelvoLor.Properties.Settings.Default.ReplyTo = txtReplyTo.Text;
				TelvoLor.Properties.Settings.Default.Save();

				//Übertragungsdatei löschen. Stört nur beim nächsten Starten.
				Dateien fDatei = new Dateien();
				bool Loeschen = fDatei.DateiLoeschen(DateiName, false, "");
				if(!Loeschen)
				{
					SMTPdatenVorhanden = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															DateiName+" konnte nicht gelöscht werden!",
															0,
															10,
															"");
				}
			}
		}


		/// <summary>
		/// Copies every setting into its control. It returns true only when the server, user name
		/// and decoded password are all non-empty, and it falls back to EinstellungenUebernehmen
		/// when all three are empty.
		/// </summary>
		public bool EinstellungenEinlesen(bool InINIschreiben = false, bool InProtokollSchreiben = false)
		{
			string SMTPServer = TelvoLor.Properties.Settings.Default.SMTPServer;
			txtSMTPServer.Text = SMTPServer;
			string bName = TelvoLor.Properties.Settings.Default.Benutzername;
			txtBenutzername.Text = bName;
			// The setting holds Base64 text. An empty setting decodes to an empty password.
			string Kennwort = TextEntschluesseln(TelvoLor.Properties.Settings.Default.Passwort);
			txtPasswort.Text = Kennwort;
			string mName = TelvoLor.Properties.Settings.Default.MeinName;
			txtMeinName.Text = mName;
			string mMail = TelvoLor.Properties.Settings.Default.MeineEMail;
			txtMeineEMail.Text = mMail;
			string mFirm = TelvoLor.Properties.Settings.Default.MeineFirmaOrganisation;
			txtMeineFirmaOrganisation.Text = mFirm;
			string mAntw = TelvoLor.Properties.Settings.Default.ReplyTo;
			txtReplyTo.Text = mAntw;
			string SMTPPort = TelvoLor.Properties.Settings.Default.Port;
			txtPort.Text = SMTPPort;
			string mVerschl = TelvoLor.Properties.Settings.Default.verschuesseln;
			// Only the exact string "true" checks the box; any other stored value leaves it
			// unchecked.
			if(mVerschl!="true")
			{
				chkVerschluesseln.Checked = false;
			}
			else
			{
				chkVerschluesseln.Checked = true;
			}
			string oBCC = TelvoLor.Properties.Settings.Default.BCC;
			txtBCC.Text = oBCC;
			string intv = TelvoLor.Properties.Settings.Default.Intervall;
			txtIntervall.Text = intv;

			bool Prot2 = false;
			// Optional dump of the loaded values. The password appears only as asterisks, or as
			// nothing when it is empty.
			if(InProtokollSchreiben)
			{
				Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"Einstellungen wurden gelesen:",
														0,
														10,
														"");

				Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"SMTP-Server   : "+SMTPServer,
														4,
														10,
														"");
				Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"Benutzername  : "+bName,
														4,
														10,
														"");
				Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"Passwort      : "+(Kennwort.Length > 0 ? "********" : ""),
														4,
														10,
														"");
				Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"Verschluesseln: "+mVerschl,
														4,
														10,
														"");
				Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"Mein Name     : "+mName,
														4,
														10,
														"");
				Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"Meine E-Mail  : "+mMail,
														4,
														10,
														"");
				Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"Firma/Org.    : "+mFirm,
														4,
														10,
														"");
				Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"Antwort-Adr.  : "+mAntw,
														4,
														10,
														"");
				Prot2 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"Intervall     : "+intv,
														4,
														10,
														"");
			}

			// An empty concatenation means all three values are empty. Example: a server set but
			// no user name and no password gives a length above zero, so no import happens and the
			// check at the end returns false.
			string komplett = SMTPServer+bName+Kennwort;
			int iKomplett = komplett.Length;
			if(iKomplett==0)
			{
				//User- und Passwörter nachsehen.
				EinstellungenUebernehmen();
				// The import wrote into the settings, so they are read again before the result is
				// decided.
				SMTPServer = TelvoLor.Properties.Settings.Default.SMTPServer;
				bName = TelvoLor.Properties.Settings.Default.Benutzername;
				Kennwort = TextEntschluesseln(TelvoLor.Properties.Settings.Default.Passwort);
				komplett = SMTPServer+bName+Kennwort;
				iKomplett = komplett.Length;
				if(iKomplett==0)
				{
					return false;
				}
			}

			if((SMTPServer=="")||(bName=="")||(Kennwort==""))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Decides whether sending may start. The button is disabled first and is enabled only if
		/// user name and password have at least six characters, the sender address passes
		/// MailAdresseOK, subject and body are non-empty, and at least one recipient exists. Each
		/// early return leaves the button disabled and panel3 hidden.
		/// </summary>
		public void TastenSchalten()
		{
			bool Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"TastenSchalten beginnt.",
														0,
														10,
														"");
			panel3.Visible = false;
			cmdSenden.Enabled = false;
			if(txtBenutzername.TextLength<6)
			{
				return;
			}
			if(txtPasswort.TextLength<6)
			{
				return;
			}
			if(txtBenutzername.TextLength<3)
			{
				return;
			}
			bool MailOK = AdresseStimmt.MailAdresseOK(txtMeineEMail.Text);
			if(!MailOK)
			{
				return;
			}
			if(txtBetreff.Text.Length == 0)
			{
				return;
			}
			if (txtMessage.Text.Length == 0)
			{
				return;
			}
			// The interval panel is shown only when several recipients remain. With three
			// addresses the button is enabled and panel3 shown; with one, panel3 stays hidden. The
			// timer tick relies on this visibility.
			int iDieEMailAdressen = lstEmpfaenger.Items.Count;
			if(iDieEMailAdressen > 0)
			{
				cmdSenden.Enabled = true;
				if (iDieEMailAdressen > 1)
				{
					panel3.Visible = true;
				}
				else
				{
					panel3.Visible = false;
				}
			}
			bool Prot4 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														"Tastenschalten beendet. cmdSenden = true",
														0,
														10,
														"");
		}
		#endregion

		#region Hilfsfunktion
		/// <summary>
		/// Loads the job from the working directory. MailDat.txt takes precedence, and MailDat.xml
		/// is read only when the text file is absent. Both fill the recipient list, subject, body,
		/// BCC and attachments, and may set the answer, keep-open and no-immediate-send flags.
		/// </summary>
		public void AdressenEinlesen()
		{
			string currentDir = Directory.GetCurrentDirectory();
			//Der Auftrag steht in der Datei MailDat.txt oder MailDat.xml.
			bool DateiExistiert = false;
			string DateiName = "MailDat.txt";
			if(File.Exists(DateiName))
			{
				bool Prot6 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 DateiName+" ist vorhanden.",
														 0,
														 10,
														 "");
				DateiExistiert = true;
			}
			DateiName = "MailDat.xml";
			if(File.Exists(DateiName))
			{
				bool Prot6 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 DateiName+" ist vorhanden.",
														 0,
														 10,
														 "");
				DateiExistiert = true;
			}
			// With neither file present, one fixed address is put in the list. No read block below
			// runs in that case, so the address stays.
			if(!DateiExistiert)
			{
				//EMail-Adresse für niemand eintragen.
				string Mitteilung = "Die Datei "+DateiName+" wurde nicht gefunden!";
				bool Prot1 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 Mitteilung,
														 0,
														 10,
														 "");
				lstEmpfaenger.Items.Add("testpostfach@mailsender.example");
			}

			// Fragment conformance lets the reader accept several top-level elements instead of
			// exactly one root.
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ConformanceLevel = ConformanceLevel.Fragment;
			settings.IgnoreWhitespace = false;
			settings.IgnoreComments = false;


			// Clearing the list first discards anything added before the file is read.
			if(File.Exists("MailDat.txt"))
			{
				lstEmpfaenger.Items.Clear();
				// Each line is split at its first "=". Example: "Betreff=Rechnung 12=3" gives the
				// attribute Betreff and the content "Rechnung 12=3". Lines without "=" are
				// skipped, and unknown attributes are ignored.
				foreach(string line in System.IO.File.ReadLines("MailDat.txt", System.Text.Encoding.UTF7))
				{
					int iTrenner = line.IndexOf("=");
					if(iTrenner < 0)
					{
						continue;
					}
					string sAttribut = line.Substring(0,iTrenner);
					string sInhalt = line.Substring(iTrenner+1);

					if(sAttribut == "EMailAdresse")
					{
						lstEmpfaenger.Items.Add(sInhalt);
					}
					if(sAttribut == "Betreff")
					{
						txtBetreff.Text = sInhalt.ToString();
					}
					// The content is a file path whose whole text, decoded as UTF-7, becomes the
					// body.
					if(sAttribut == "Nachricht")
					{
						//Der Nachrichteninhalt steht in der angegebenen Datei.
						string cMSG = sInhalt;

						StreamReader stream = new StreamReader(cMSG, System.Text.Encoding.UTF7);
						string cRechnungsNachricht = stream.ReadToEnd();
						stream.Close();

						txtMessage.Text = cRechnungsNachricht;

					}
					if(sAttribut == "ImmerImVordergrund")
					{
						if(sInhalt == "ja")
						{
							TopMost = true;
							panel3.Visible = false;
						}
					}
					// Answer mode colours the form yellow. If the settings were complete, it locks
					// the settings panels so the job is sent without edits.
					if(sAttribut == "AntwortGeben")
					{
						if(sInhalt == "ja")
						{
							AntwortGeben = "ja";
							this.BackColor = System.Drawing.Color.Yellow;
							panel1.BackColor = System.Drawing.Color.Yellow;
							panel2.BackColor = System.Drawing.Color.Yellow;
							panel4.BackColor = System.Drawing.Color.Yellow;
							if(EinstellungenOK)
							{
								panel1.Enabled = false;
								panel2.Enabled = false;
								panel4.Enabled = false;
							}
						}

					}
					if(sAttribut == "NichtSchliessen")
					{
						if(sInhalt == "ja")
						{
							NichtSchliessen = "ja";
						}
					}
					// Disables the timer at once; the check after the loop keeps it off.
					if(sAttribut == "NichtSofortSenden")
					{
						if(sInhalt == "ja")
						{
							NichtSofortSenden = "ja";
							EineMailSendenTimer.Enabled = false;
						}
					}

					if(sAttribut == "Dateiname")
					{
						lstAnhang.Items.Add(sInhalt);
					}
					if(sAttribut == "BCC")
					{
						txtBCC.Text = sInhalt;
					}
					if(sAttribut == "CC")
					{
						//Wird noch nicht unterstützt
					}

				}

				// Unless NichtSofortSenden is "ja", the first send happens two seconds after
				// loading.
				if (NichtSofortSenden == "ja")
				{
					bool Prot8 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"EineMailSendenTimer NICHT aktiviert.",
															0,
															10,
															"");
				}
				else
				{
					EineMailSendenTimer.Interval = (2) * 1000;
					EineMailSendenTimer.Enabled = true;
					bool Prot8 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"EineMailSendenTimer aktiviert.",
															0,
															10,
															"");
				}


			}
			else
			{
				// In the XML job the timer starts automatically only when AntwortGeben is "ja";
				// otherwise the user has to press Senden.
				if(File.Exists("MailDat.xml"))
				{
				bool Prot6 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 "Der Auftrag ist gefunden.",
														 0,
														 10,
														 "");
				XmlReader xmlReader = XmlReader.Create("MailDat.xml", settings);
				lstEmpfaenger.Items.Clear();
				while(xmlReader.Read())
				{
					//Empfänger
					if(xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name=="Empfaenger")
					{
						if(xmlReader.HasAttributes)
						{
							lstEmpfaenger.Items.Add(xmlReader.GetAttribute("EMailAdresse"));
							bool Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"Zur Empfängerliste hinzugefügt: "+xmlReader.GetAttribute("EMailAdresse"),
															0,
															10,
															"");
						}
					}

					//Sonstige Daten
					if(xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name=="WeitereInformationen")
					{
						bool Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"Weitere Informationen wurden gefunden.",
															0,
															10,
															"");
						if(xmlReader.HasAttributes)
						{
							txtBetreff.Text = xmlReader.GetAttribute("Betreff");
							string Immer = xmlReader.GetAttribute("ImmerImVordergrund");
							if(Immer == "ja")
							{
								TopMost = true;
								panel3.Visible = false;
								Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
																"WeitereInformationen: ImmerImVordergrund == ja",
																4,
																10,
																"");
							}
							string BCC = xmlReader.GetAttribute("BCC");
							// The BCC attribute is taken only if MailAdresseOK accepts it, and it
							// then overwrites the saved BCC text.
							if(AdresseStimmt.MailAdresseOK(BCC))
							{
								txtBCC.Text = BCC;
							}
							string Msg = xmlReader.GetAttribute("Nachricht");
							AntwortGeben = xmlReader.GetAttribute("AntwortGeben");
							if(AntwortGeben == "ja")
							{
								Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
																"WeitereInformationen: AntwortGeben == ja",
																4,
																10,
																"");
								this.BackColor = System.Drawing.Color.Yellow;
								panel1.BackColor = System.Drawing.Color.Yellow;
								panel2.BackColor = System.Drawing.Color.Yellow;
								panel4.BackColor = System.Drawing.Color.Yellow;
								if(EinstellungenOK)
								{
									panel1.Enabled = false;
									panel2.Enabled = false;
									panel4.Enabled = false;
								}
								EineMailSendenTimer.Interval = (2) * 1000;
								EineMailSendenTimer.Enabled = true;
								Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
																"EineMailSendenTimer aktiviert.",
																0,
																10,
																"");
							}

							// The Nachricht attribute names a file whose text, decoded as UTF-7,
							// becomes the body.
							System.IO.StreamReader stream = new System.IO.StreamReader(Msg, System.Text.Encoding.UTF7);
							string EinlesenText = stream.ReadToEnd();
							stream.Close();

							txtMessage.Text = EinlesenText;
							Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
																"Nachricht übernommen: "+EinlesenText,
																0,
																10,
																"");
						}
					}

					//Anhang
					if(xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name=="Datei")
					{
						bool Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"Element Datei gefunden",
															0,
															10,
															"");
						if(xmlReader.HasAttributes)
						{
							// Each Datei element with attributes adds its Dateiname as an
							// attachment path.
							lstAnhang.Items.Add(xmlReader.GetAttribute("Dateiname"));
							Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"Element Dateiname gefunden: "+xmlReader.GetAttribute("Dateiname"),
															0,
															10,
															"");
						}
					}

				}
					xmlReader.Close();
					bool Prot8 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														    "xmlReader wurde geschlossen.",
															0,
															10,
															"");
				}
			}

			// Singular only for exactly one address: 1 gives "1 Adresse:", while 0 or 5 give "0
			// Adressen:" or "5 Adressen:".
			if(lstEmpfaenger.Items.Count == 1)
			{
				label2.Text = lstEmpfaenger.Items.Count+" Adresse:";
			}
			else
			{
				label2.Text = lstEmpfaenger.Items.Count+" Adressen:";
			}


			TastenSchalten();
		}

		/// <summary>
		/// Encodes the string as Base64 of its UTF-8 bytes, or UTF-7 bytes when chkUTF7 is checked.
		/// Example: "abc" becomes "YWJj". chkUTF7 starts hidden and unchecked, and no code in the
		/// form sets it, so the UTF-8 branch is the one taken.
		/// </summary>
		public string TextVerschluesseln(String Unverschluesselt)
		{
			//Passwort wird verschlüsselt folgendermaßen gespeichert:
			string TextVerschluesselt = "";
			if(chkUTF7.Checked)
			{
				TextVerschluesselt = Convert.ToBase64String(System.Text.Encoding.UTF7.GetBytes(Unverschluesselt));
			}
			else
			{
				TextVerschluesselt = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Unverschluesselt));
			}
			return TextVerschluesselt;
		}

		/// <summary>
		/// Reverses TextVerschluesseln using the same encoding choice. The input has to be valid
		/// Base64, and an empty string gives an empty result.
		/// </summary>
		public string TextEntschluesseln(String Verschluesselt)
		{
			//Passwort wird entschlüsselt
			string TextEntschluesselt = "";
			if(chkUTF7.Checked)
			{
				TextEntschluesselt = System.Text.Encoding.UTF7.GetString(Convert.FromBase64String(Verschluesselt));
			}
			else
			{
				TextEntschluesselt = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(Verschluesselt));
			}
			return TextEntschluesselt;
		}

		/// <summary>
		/// Returns a string of the given number of spaces, so 3 gives "   ".
		/// </summary>
		private static string _Space(int intNumberOfSpaces)
		{
			return new string(' ', intNumberOfSpaces);
		}
		#endregion

		#region Formular-Ereignisse

		/// <summary>
		/// Wired to txtMessage; each edit of the body re-checks whether sending is allowed.
		/// </summary>
		private void textBox2_TextChanged(object sender, EventArgs e)
		{
			TastenSchalten();
		}

		/// <summary>
		/// Centres the window on the primary screen. Example: a 1920x1080 screen and a 782x519
		/// window give the location (569, 280), using integer halves.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			int BildschirmBreite = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			int BildschirmHoehe  = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
			int FensterBreite    = BildschirmBreite - this.Width;
			int FensterHoehe     = BildschirmHoehe - this.Height;
			this.Location = new Point(FensterBreite / 2, FensterHoehe / 2);

		}

		private void lstEmpfaenger_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// On Delete, removes the item at SelectedIndex; with MultiExtended selection that is the
		/// first selected entry. A negative index means nothing is selected, and nothing is
		/// removed.
		/// </summary>
		private void lstEmpfaenger_KeyUp(object sender, KeyEventArgs e)
		{
			int index = lstEmpfaenger.SelectedIndex;
			index = index--;
			lstEmpfaenger.SelectedIndex = index;

			if(e.KeyCode== Keys.Delete)
			{
				if(index < 0)
				{
					//Kein Eintrag markiert.
					return;
				}

				int Anzahl = lstEmpfaenger.Items.Count;
				lstEmpfaenger.Items.RemoveAt(index);
				// The label always uses the plural form here, unlike AdressenEinlesen.
				label2.Text = lstEmpfaenger.Items.Count+" Adressen:";


				//Wenn nur noch die BCC-Adresse vorhanden ist, soll diese in EMpfänger-Liste kommen.
				int Anzahl1 = lstEmpfaenger.Items.Count;
				// If the list becomes empty, a valid BCC address is moved in as the only
				// recipient; otherwise sending is disabled.
				if(Anzahl1==0)
				{
					bool BCCOK = AdresseStimmt.MailAdresseOK(txtBCC.Text);
					if(BCCOK)
					{
						lstEmpfaenger.Items.Add(txtBCC.Text);
					}
					else
					{
						cmdSenden.Enabled = false;
					}
				}
			}

		}


		/// <summary>
		/// Sends to one address per tick. It stops at once when user name or password is empty,
		/// finishes and closes once the list is empty, and otherwise re-arms itself with the
		/// interval from txtIntervall.
		/// </summary>
		public void EineMailSendenTimer_Tick(object sender, EventArgs e)
		{

				bool Prot3 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 "EineMailSendenTimer erreicht.",
														 0,
														 10,
														 "");
			bool EsFehltWas = false;
			// Disabled immediately so each arming fires only once. The code below re-arms it
			// explicitly.
			EineMailSendenTimer.Enabled = false;
			if(txtBenutzername.Text.Length==0)
			{
				txtBenutzername.BackColor = Color.IndianRed;
				EsFehltWas = true;
			}
			if(txtPasswort.Text.Length==0)
			{
				txtPasswort.BackColor = Color.IndianRed;
				EsFehltWas = true;
			}

			// Missing credentials unlock the settings panels and leave the timer off, so sending
			// stops until the user starts it again.
			if(EsFehltWas)
			{
				panel1.Enabled = true;
				panel2.Enabled = true;
				panel4.Enabled = true;
				bool Prot4 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 "EsFehltWas = true",
														 0,
														 10,
														 "");
			}
			else
			{
				if(lstEmpfaenger.Items.Count > 0)
				{
					bool Prot6 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 "Empfänger in der Liste: "+lstEmpfaenger.Items.Count,
														 0,
														 10,
														 "");
					string ProgSpeicherort = Application.ExecutablePath;
					// On success the first address is removed. On failure it stays at index 0 and
					// is tried again on the next tick.
					MailAnNaechsteAdresseSenden();

					// TastenSchalten inside the send hides panel3 once one address or fewer
					// remains, so an empty list at that point means the run is finished.
					if(!panel3.Visible)
					{
						if(lstEmpfaenger.Items.Count == 0)
						{
							//Das Eingabefenster schließen.
							GleichBeenden = true;
						}
					}
					if(!GleichBeenden)
					{
						string Inter = txtIntervall.Text;
						// Seconds become milliseconds: "20" gives 20000.
						int iInter = int.Parse(Inter);
						EineMailSendenTimer.Interval = (iInter) * 1000;
						EineMailSendenTimer.Enabled = true;
					}
					else
					{
						// Finishing sequence: write the answer line, show green for two seconds,
						// delete the job files, then close unless NichtSchliessen or a missing
						// attachment keeps the form open.
						string Betreff = txtBetreff.Text;
						AntwortDateiSchreiben(Betreff);
						FensterEinfaerben(Color.LightGreen);

						AuftragsdateiLoeschen();

						AnwendungBeenden();
					}
				}
				else
				{
					// A red attachment list marks a file that was missing during a send; the form
					// stays open instead of closing.
					bool Anhang = lstAnhang.BackColor == Color.IndianRed;
					if (Anhang)
					{
						MessageBox.Show("Mindestens ein Anhang scheint nicht mehr zu existieren und konnte nicht versendet werden.");
					}
					else
					{
						// Shows green for two seconds, then deletes only MailDat.xml before
						// closing.
						this.BackColor = Color.Green;
						this.Refresh();
						System.Threading.Thread.Sleep(2000);
						Application.DoEvents();

						string DisposFile = "MailDat.xml";
						if(File.Exists(DisposFile))
						{
							//Die Datei MailDat.xml liegt im Arbeitsorder
							Dateien fDatei = new Dateien();
							bool Loeschen = fDatei.DateiLoeschen(DisposFile, false, "");
							if(!Loeschen)
							{
								MessageBox.Show("Der Auftrag konnte nicht gelöscht werden!");
							}
						}
						AnwendungBeenden();
					}
				}
			}
		}

		private void Form1_KeyUp(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so F1 reaches the form even when a child control has focus.
			if(e.KeyCode == Keys.F1)
			{
				System.Diagnostics.Process.Start(Global.K_Homepage);

			}
		}

		private void panel2_Paint(object sender, PaintEventArgs e)
		{

		}

		private void txtIntervall_TextChanged(object sender, EventArgs e)
		{
			// Outside the start phase, every edit of the interval is saved immediately.
			if(!StartVorgang)
			{
				TelvoLor.Properties.Settings.Default.Intervall = txtIntervall.Text;
				TelvoLor.Properties.Settings.Default.Save();
			}
		}

		/// <summary>
		/// Enforces a minimum of five seconds when focus leaves the box: "2" or "ab" become "5",
		/// and "30" stays. MaxLength 2 caps the value at 99.
		/// </summary>
		private void txtIntervall_Leave(object sender, EventArgs e)
		{
			string intervall = txtIntervall.Text;
			int liIntervall;
			if(!int.TryParse(intervall, out liIntervall) || liIntervall < 5)
			{
				txtIntervall.Text = "5";
			}
		}

		private void txtBetreff_TextChanged(object sender, EventArgs e)
		{
			TastenSchalten();
		}

		private void panel4_Paint(object sender, PaintEventArgs e)
		{

		}

		private void txtBCC_TextChanged(object sender, EventArgs e)
		{
			// Outside the start phase the BCC text is saved. This also happens when
			// MailAnNaechsteAdresseSenden replaces it during a redirected send.
			if(!StartVorgang)
			{
				TelvoLor.Properties.Settings.Default.BCC = txtBCC.Text;
				TelvoLor.Properties.Settings.Default.Save();
			}
		}

		private void lstAnhang_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Adds every dropped file path. The list itself accepts any number of entries, but the
		/// send path refuses more than three.
		/// </summary>
		private void lstAnhang_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[]arrFilePaths = (string[])e.Data.GetData(DataFormats.FileDrop);
				if(arrFilePaths != null)
				{
					foreach(string loop in arrFilePaths)lstAnhang.Items.Add(loop);
				}
			}
		}

		private void lstAnhang_DragEnter(object sender, DragEventArgs e)
		{
			// Offers Copy for any dragged data; DragDrop then keeps only file drops.
			e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// Opens the selected attachment with the program associated with its file type, or reports
		/// that the file is missing.
		/// </summary>
		private void lstAnhang_DoubleClick(object sender, EventArgs e)
		{
			if(lstAnhang.SelectedItem == null)
			{
				return;
			}
			string DieAngehaengteDatei = lstAnhang.SelectedItem.ToString();
			bool DateiExistiert = File.Exists(DieAngehaengteDatei);
			if(DateiExistiert)
			{
				System.Diagnostics.Process.Start(DieAngehaengteDatei);
			}
			else
			{
				MessageBox.Show("Die Datei "+lstAnhang.SelectedItem.ToString()+" wurde nicht gefunden!");
			}
		}

		private void lstAnhang_KeyUp(object sender, KeyEventArgs e)
		{
			// Delete removes the selected attachment path from the list.
			if(e.KeyCode== Keys.Delete)
			{
				lstAnhang.Items.Remove(lstAnhang.SelectedItem);
			}
		}

		private void chkVerschluesseln_CheckStateChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Shows the message of the error carried by the completion event arguments.
		/// </summary>
		void compEvent(object sender, AsyncCompletedEventArgs e)
		{
		MessageBox.Show(e.Error.Message.ToString());
		}


		/// <summary>
		/// Asks before closing while a job is still pending, and always stores the window position.
		/// </summary>
		public void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			string currentDir = Directory.GetCurrentDirectory();
			string InhaltsTxtDatei = currentDir+@"\MailDat.txt";
			string InhaltsXmlDatei = currentDir+@"\MailDat.xml";
			string NachrichtsTxtDatei = currentDir+@"\MailNachricht.txt";
			bool Vorhanden = File.Exists(InhaltsTxtDatei);
			bool XmlVorhanden = File.Exists(InhaltsXmlDatei);
			bool NachrichtVorhanden = File.Exists(NachrichtsTxtDatei);

			// Asks only when MailDat.txt, MailDat.xml and MailNachricht.txt all exist in the
			// working directory.
			if(Vorhanden && XmlVorhanden != false && NachrichtVorhanden)
			{
				DialogResult Cancel = MessageBox.Show("Soll das Fenster wirklich geschlossen werden, ohne die Nachricht zu versenden?"					                     ,"Funktion beenden?",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// Yes deletes the three files and records "Abgebrochen: " plus the subject in the
				// answer file. No cancels the close.
				if (Cancel == DialogResult.Yes)
				{
					//Alle Dateien löschen
					Dateien fDatei = new Dateien();
					fDatei.DateiLoeschen(InhaltsTxtDatei, false, "");
					fDatei.DateiLoeschen(InhaltsXmlDatei, false, "");
					fDatei.DateiLoeschen(NachrichtsTxtDatei, false, "");

					//'Die rsponsAH-Antwort wird mit Informationen über die gelöschte E-Mail beschrieben.
					string Betreff = txtBetreff.Text;
					AntwortDateiSchreiben("Abgebrochen: "+Betreff);
				}
				else
				{
					e.Cancel = true;
				}
			}

			// Runs even when the close was cancelled above.
			Fenster fWindow = new Fenster();
			fWindow.FensterpositionSpeichern(this," ");//Kopfzeile wird gleich neu geschrieben, es reicht ein Leerzeichen.

		}

		/// <summary>
		/// Appends one line to ValroroMailGesendet.txt in the working directory, creating the file
		/// if needed. Nothing is written unless AntwortGeben is "ja".
		/// </summary>
		private void AntwortDateiSchreiben(string Inhalt)
		{
			if(AntwortGeben=="ja")
			{
				//Varible für die 24-Stunden angabe
				System.Globalization.CultureInfo culinfo = new System.Globalization.CultureInfo("de-DE");

				// DateTimeInfo mit aktueller Systemzeit füllen
				DateTime theTime = DateTime.Now;

				string File = "ValroroMailGesendet.txt";
				string Antwort = Inhalt;

				using (StreamWriter sw = System.IO.File.AppendText(File))
				{
					sw.WriteLine(Antwort);
				}

			}
		}

		private void txtPort_TextChanged(object sender, EventArgs e)
		{
			// Outside the start phase, saves the port and re-checks the send button.
			if(!StartVorgang)
			{
				TelvoLor.Properties.Settings.Default.Port = txtPort.Text;
				TelvoLor.Properties.Settings.Default.Save();
				TastenSchalten();
			}
		}

		/// <summary>
		/// Fills an empty port from the encryption choice: 465 when checked, 587 otherwise. A port
		/// already entered is kept.
		/// </summary>
		private void PortEinstellen()
		{
			if(txtPort.Text == "")
			{
				if(chkVerschluesseln.Checked)
				{
					txtPort.Text = "465";
				}
				else
				{
					txtPort.Text = "587";
				}
			}
		}

		private void txtPort_Leave(object sender, EventArgs e)
		{
			PortEinstellen();
		}

		/// <summary>
		/// The TextChanged handler the designer attaches to txtPort; it saves the port outside the
		/// start phase.
		/// </summary>
		private void txtPort_TextChanged_1(object sender, EventArgs e)
		{
			if(!StartVorgang)
			{
				TelvoLor.Properties.Settings.Default.Port = txtPort.Text;
				TelvoLor.Properties.Settings.Default.Save();
				TastenSchalten();
			}
		}

		private void txtSMTPServer_TextChanged_2(object sender, EventArgs e)
		{
			// The designer turns TabStop off for the settings fields. Typing a server name turns
			// it back on, so tabbing reaches those fields only after that.
			if(!StartVorgang)
			{
				TelvoLor.Properties.Settings.Default.SMTPServer = txtSMTPServer.Text;
				TelvoLor.Properties.Settings.Default.Save();
				//Erst wenn hier was geschrieben wird, kann weitergehen auf dem Form.
				txtSMTPServer.TabStop = true;
				txtBenutzername.TabStop = true;
				txtPasswort.TabStop = true;
				txtPort.TabStop = true;
				chkVerschluesseln.TabStop = true;
				txtMeinName.TabStop = true;
				txtMeineEMail.TabStop = true;
				txtMeineFirmaOrganisation.TabStop = true;
				txtReplyTo.TabStop = true;
				txtBCC.TabStop = true;
				TastenSchalten();
			}
		}

		private void txtMeinName_TextChanged_3(object sender, EventArgs e)
		{
			if(!StartVorgang)
			{
				TelvoLor.Properties.Settings.Default.MeinName = txtMeinName.Text;
				TelvoLor.Properties.Settings.Default.Save();
				TastenSchalten();
			}
		}

		private void txtMeineEMail_TextChanged_3(object sender, EventArgs e)
		{
			if(!StartVorgang)
			{
				TelvoLor.Properties.Settings.Default.MeineEMail = txtMeineEMail.Text;
				TelvoLor.Properties.Settings.Default.Save();
				TastenSchalten();
			}
		}

		private void txtMeineFirmaOrganisation_TextChanged_3(object sender, EventArgs e)
		{
			if(!StartVorgang)
			{
				TelvoLor.Properties.Settings.Default.MeineFirmaOrganisation = txtMeineFirmaOrganisation.Text;
				TelvoLor.Properties.Settings.Default.Save();
			}
		}

		private void txtReplyTo_TextChanged_2(object sender, EventArgs e)
		{
			if(!StartVorgang)
			{
				TelvoLor.Properties.Settings.Default.ReplyTo = txtReplyTo.Text;
				TelvoLor.Properties.Settings.Default.Save();
			}
		}

		/// <summary>
		/// The password is stored in the settings in the encoded form, never as typed.
		/// </summary>
		private void txtPasswort_TextChanged_3(object sender, EventArgs e)
		{
			if(!StartVorgang)
			{
				string PasswortVerschluesselt = TextVerschluesseln(txtPasswort.Text);
				TelvoLor.Properties.Settings.Default.Passwort = PasswortVerschluesselt;
				TelvoLor.Properties.Settings.Default.Save();
				TastenSchalten();
			}
		}

		private void txtBenutzername_TextChanged_2(object sender, EventArgs e)
		{
			if(!StartVorgang)
			{
				TelvoLor.Properties.Settings.Default.Benutzername = txtBenutzername.Text;
				TelvoLor.Properties.Settings.Default.Save();
				TastenSchalten();
			}
		}

		/// <summary>
		/// Stores "true" or "false" as text, which EinstellungenEinlesen compares later. This also
		/// fires when the catch block in MailAnNaechsteAdresseSenden ticks the box.
		/// </summary>
		private void chkVerschluesseln_CheckedChanged_2(object sender, EventArgs e)
		{
			if(!StartVorgang)
			{
				if(!chkVerschluesseln.Checked)
				{
					TelvoLor.Properties.Settings.Default.verschuesseln = "false";
				}
				else
				{
					TelvoLor.Properties.Settings.Default.verschuesseln = "true";
				}
				TelvoLor.Properties.Settings.Default.Save();
			}
		}

		/// <summary>
		/// Sends the form's message to the first recipient over SMTP. When the program path
		/// contains "vs" or "vb6", the mail goes to a fixed address instead and BCC is replaced as
		/// well. On success it removes the recipient, updates the title and colours the form green;
		/// on failure it shows the server message and may retry with encryption.
		/// </summary>
		public void MailAnNaechsteAdresseSenden()
		{

			bool Prot6 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
													 "MailAnNaechsteAdresseSenden aufgerufen",
													 0,
													 10,
													 "");
			string From = "";
			string Replyto = "";
			string Password = "";
			try
			{
				// Shows the wait cursor during the blocking send; the cursor is reset at the end.
				this.Cursor = Cursors.WaitCursor;
			}
			catch
			{
			}

			string MailTo = "";
			string Body = "";
			Body = txtMessage.Text.ToString();

			System.Net.Mail.MailMessage Message = new System.Net.Mail.MailMessage();
			bool Umgeleitet = false;
			//Wenn der Pfad vs oder vb6 enthält, soll diese Mail an die Testadresse gesendet werden.
			string ProgSpeicherort = Application.ExecutablePath;
			// Searching from index 1 with a culture-sensitive, case-sensitive match, a result
			// above zero means "vs" occurs somewhere in the path. Example: a path containing
			// "\vs\" is redirected, while "\VS\" is not.
			int toTest = ProgSpeicherort.IndexOf("vs",1);
			if (toTest>0)
			{
				MailTo = "umleitung@mailsender.example";
				lstEmpfaenger.BackColor = Color.IndianRed;
				Umgeleitet = true;
				bool Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 "bolUmgeleitet = true weil vs im Pfad "+ProgSpeicherort+" enthalten ist.",
														 0,
														 10,
														 "");
				Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 "bolUmgeleitet = true: Hier auf der Programmierumgebung wird die Nachricht umgeleitet!",
														 0,
														 10,
														 "");
				cmdSenden.Enabled = false;
			}

			if (!Umgeleitet)
			{
				toTest = ProgSpeicherort.IndexOf("vb6",1);
				if (toTest>0)
				{
					MailTo = "umleitung@mailsender.example";
					lstEmpfaenger.BackColor = Color.IndianRed;
					Umgeleitet = true;
					bool Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															 "bolUmgeleitet = true weil vb6 im Pfad "+ProgSpeicherort+" enthalten ist.",
															 0,
															 10,
															 "");
					cmdSenden.Enabled = false;
					Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															 "Hier auf der Programmierumgebung wird die Nachricht an "+MailTo+" umgeleitet!",
															 0,
															 10,
															 "");
				}
			}
			// The label stays up and the thread sleeps three seconds so the redirection is seen
			// before the send.
			if(Umgeleitet)
			{
				lblUmgeleitet.Text = "Umgeleitet auf "+MailTo;
				lblUmgeleitet.Visible = true;
				lblUmgeleitet.Refresh();
				System.Threading.Thread.Sleep(3 * 1000);
				bool Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 "Hier auf der Programmierumgebung wird die Nachricht an "+MailTo+" umgeleitet!",
														 0,
														 10,
														 "");
			}
			if(!Umgeleitet)
			{
				MailTo = lstEmpfaenger.Items[0].ToString();
			}
			//Empfängeradresse
			Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
													 "bolUmgeleitet: "+Umgeleitet.ToString(),
													 0,
													 10,
													 "");
			Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
													 "message.To.Add: "+MailTo,
													 0,
													 10,
													 "");
			Message.To.Add(MailTo);

			//Antwort an Adresse '--> ReplyTo       txtReplyTo.Text
			bool MailOK = AdresseStimmt.MailAdresseOK(txtReplyTo.Text);
			if (MailOK)
			{
				Message.ReplyToList.Add(txtReplyTo.Text);
				bool Prot7 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 "Empfängeradresse OK: "+MailTo,
														 0,
														 10,
														 "");
			}
			//An Admin-BCC
			if(txtBCC.Text=="")
			{
			}
			else
			{
				bool Prot8 = false;
				// Under redirection the textbox itself is overwritten, so txtBCC_TextChanged saves
				// the replacement into the settings.
				if(Umgeleitet)
				{
					txtBCC.Text = "bcc-test@mailsender.example";
					Prot8 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 "Hier auf der Programmierumgebung wird BCC an "+txtBCC.Text+" umgeleitet!",
														 0,
														 10,
														 "");
				}
				Message.Bcc.Add(txtBCC.Text);
				if(Umgeleitet)
				{
					txtBCC.BackColor = Color.IndianRed;
					cmdSenden.Enabled = false;
					System.Threading.Thread.Sleep(3 * 1000);
					Prot8 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															 "Hier auf der Programmierumgebung wird BCC an "+txtBCC.Text+" umgeleitet!",
															 0,
															 10,
															 "");
				}

				Prot8 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
													"BCC: "+txtBCC.Text,
													0,
													10,
													"");
			}
			System.Threading.Thread.Sleep(200);

			//AccountDaten
			Password = txtPasswort.Text;
			From = txtMeineEMail.Text;
			Replyto = txtReplyTo.Text;
			Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
													 "Übernehme Account-Daten aus Tab1",
													 0,
													 10,
													 "");

			Message.From = new System.Net.Mail.MailAddress(From);

			Body = Body.Replace("[EMailAdresse]", MailTo);

			Message.Body = Body;
			Message.Subject = txtBetreff.Text;
			// Only the first three list entries are attached. A missing file colours the list red,
			// disables the button and clears GleichBeenden; the mail is still sent without it, and
			// AnwendungBeenden later refuses to close.
			if (lstAnhang.Items.Count >= 1)
			{
				string fileAnhang1 = lstAnhang.Items[0].ToString();
				bool DateiExistiert = File.Exists(fileAnhang1);
				if (DateiExistiert)
				{
					Message.Attachments.Add(new System.Net.Mail.Attachment(fileAnhang1));
				}
				else
				{
					//Problem beim Anhang: Die Datei existiert nicht.
					lstAnhang.BackColor = Color.IndianRed;
					cmdSenden.Enabled = false;
					GleichBeenden = false;
				}
			}
			if (lstAnhang.Items.Count >= 2)
			{
				string fileAnhang2 = lstAnhang.Items[1].ToString();
				bool DateiExistiert = File.Exists(fileAnhang2);
				if (DateiExistiert)
				{
					Message.Attachments.Add(new System.Net.Mail.Attachment(fileAnhang2));
				}
				else
				{
					//Problem beim Anhang: Die Datei existiert nicht.
					lstAnhang.BackColor = Color.IndianRed;
					cmdSenden.Enabled = false;
					GleichBeenden = false;
				}
			}

			if (lstAnhang.Items.Count >= 3)
			{
				string fileAnhang3 = lstAnhang.Items[2].ToString();
				bool DateiExistiert = File.Exists(fileAnhang3);
				if (DateiExistiert)
				{
					Message.Attachments.Add(new System.Net.Mail.Attachment(fileAnhang3));
				}
				else
				{
					//Problem beim Anhang: Die Datei existiert nicht.
					lstAnhang.BackColor = Color.IndianRed;
					cmdSenden.Enabled = false;
					GleichBeenden = false;
				}
			}


			System.Net.Mail.SmtpClient Client = new System.Net.Mail.SmtpClient();

			Client = new System.Net.Mail.SmtpClient(txtSMTPServer.Text);

			//Ob SSL benutzt wird
			if(!chkVerschluesseln.Checked)
			{
				Client.EnableSsl = false;
			}
			else
			{
				Client.EnableSsl = true;
			}

			// An empty port falls back to 587. MaxLength 3 keeps the value at 999 or below, within
			// Int16.
			if(txtPort.Text == "")
			{
				txtPort.Text = "587";
				txtPort.Refresh();
			}
			Int16 SMTPPort = Int16.Parse(txtPort.Text);
			Client.Port = SMTPPort;

			Client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
			// The account credentials are used (the Windows logon, UseDefaultCredentials, would be
			// replaced by them anyway, and Mono's SmtpClient throws on it).
			Client.Credentials = new System.Net.NetworkCredential(txtBenutzername.Text, Password);

			try
			{
				// The label is painted before the blocking Send on the UI thread, so it shows
				// which host and port are awaited.
				lblUmgeleitet.BackColor = Color.LightSlateGray;
				lblUmgeleitet.Text = "Auf "+Client.Host+" an Port "+Client.Port+" wird gewartet.";
				lblUmgeleitet.Refresh();
				Client.Send(Message);

				// The counter appears in the title, for example "3. Nachricht an ... erfolgreich
				// versendet."
				Global.VersendeteMails = (short)(Global.VersendeteMails+ 1);
				string NachrichtInTitel = Global.VersendeteMails+". Nachricht an "+MailTo+" erfolgreich versendet.";
				this.Text = NachrichtInTitel;
				bool Prot9 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 NachrichtInTitel,
														 0,
														 10,
														 "");

				//Aus der Empfaengerliste raus damit sie nicht ein zweites Mal angesprochen wird.
				lstEmpfaenger.Items.RemoveAt(0);

				// Recomputes panel3 visibility from the shortened list; the timer tick uses that
				// to detect the end of the run.
				TastenSchalten();
				label2.Text = lstEmpfaenger.Items.Count+" Adressen:";
				if (Umgeleitet)
				{
					lblUmgeleitet.Visible = false;
				}
				this.BackColor = Color.LightGreen;
				panel1.BackColor = Color.LightGreen;
				panel2.BackColor = Color.LightGreen;
				panel4.BackColor = Color.LightGreen;
				this.Refresh();
			}
			catch(Exception e2)
			{
				lblUmgeleitet.BackColor = Color.OrangeRed;
				lblUmgeleitet.Text = e2.Message;
				lblUmgeleitet.Refresh();
				string Fehlermeldung = e2.Message;
				string Passwortsuche = "Only authorised users may use";
				// Adds a password hint only when the phrase is found after the first character of
				// the message.
				int Postition = Fehlermeldung.IndexOf(Passwortsuche);
				if(Postition>0)
				{
					Fehlermeldung = Fehlermeldung+Environment.NewLine+Environment.NewLine+"Erklärung des Programmierers: Wahrscheinlich ist das Passwort falsch.";
				}
				panel1.Enabled = true;
				panel2.Enabled = true;
				MessageBox.Show(Fehlermeldung, "Fehlermeldung vom Server!");
				//'Nachricht wird nicht gelöscht, damit dieser Fehler erkannt wird und die Nachricht nochmal gesendet wird.

				Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 Fehlermeldung,
														 0,
														 10,
														 "");
				//Wenn der Server "STARTTLS" erwartet wird die Verschlüsselung angeschaltet.
				bool StarttlsVorhanden = Fehlermeldung.Contains("5.7.0");
				if(StarttlsVorhanden)
				{
					//Verschlüsselung anschalten.
					if(!chkVerschluesseln.Checked)
					{
						chkVerschluesseln.Checked = true;
						chkVerschluesseln.Refresh();
						MessageBox.Show("Wahrscheinlich muss ein Haken bei verschlüsseln gesetzt werden. Haken wird gesetzt, ich Probiere es nochmal.");
						tmrNochmalProbieren.Enabled = true;
					}
				}

			}
			// Releases the client created for this send.
			Client.Dispose();
			this.Cursor = Cursors.Default;
		}


		#endregion

		/// <summary>
		/// Toggles the password mask on double-click. Unmasking asks first, with No as the default,
		/// and is recorded through ProtokollEintragSchreiben.
		/// </summary>
		private void panel1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			//Denn Text in den Passwortfeldern wieder lesbar machen.
			if(txtPasswort.PasswordChar == ('*'))
			{
				DialogResult Aufheben = MessageBox.Show("Die Maskierung der verborgenen Daten aufheben?"
				                     ,"Maskierung aufheben?"
				                     ,MessageBoxButtons.YesNo
				                     ,MessageBoxIcon.Question
				                     ,MessageBoxDefaultButton.Button2);
				if (Aufheben == DialogResult.Yes)
				{
					bool Prot9 = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
															"Kennwort für Mail-Account wird im Klartext gezeigt.",
															0,
															10,
															"");
					txtPasswort.PasswordChar = '\0';
					txtPasswort.Refresh();
					// Reloading the settings sets the control texts again; the TextChanged
					// handlers then run and save the same values back.
					EinstellungenEinlesen(false,false);
				}
			}
			else
			{
				txtPasswort.PasswordChar = ('*');
				txtPasswort.Refresh();
			}

		}

		/// <summary>
		/// One-shot retry after the encryption switch: re-enables the button and fires
		/// EineMailSendenTimer after 500 ms.
		/// </summary>
		private void tmrNochmalProbieren_Tick(object sender, EventArgs e)
		{
			tmrNochmalProbieren.Stop();
			tmrNochmalProbieren.Enabled = false;
			cmdSenden.Enabled = true;
			EineMailSendenTimer.Interval = (1) * 500;
			EineMailSendenTimer.Enabled = true;
		}

		/// <summary>
		/// A right-click stores the job for later whatever the connection state. It needs at least
		/// one recipient, because it reads the first list entry.
		/// </summary>
		private void cmdSenden_MouseDown(object sender, MouseEventArgs e)
		{
			//Testen mit der rechten Maustaste
			if (e.Button == MouseButtons.Right)
			{
				string Anhang1 = "";
				string Anhang2 = "";
				string Anhang3 = "";

				if (lstAnhang.Items.Count >= 1)
				{
					Anhang1 = lstAnhang.Items[0].ToString();
				}
				if (lstAnhang.Items.Count >= 2)
				{
					Anhang2 = lstAnhang.Items[1].ToString();
				}
				if (lstAnhang.Items.Count >= 3)
				{
					Anhang3 = lstAnhang.Items[2].ToString();
				}

				Daten KlasseDatenSichern = new Daten();
				SpeichereEMailAuftrag(txtMeineEMail.Text,
									  txtMeinName.Text,
									  lstEmpfaenger.Items[0].ToString(),
									  txtBetreff.Text,
									  txtMessage.Text,
									  Anhang1,
									  Anhang2,
									  Anhang3);
			}

		}

		/// <summary>
		/// Die Nachricht wird als eml-Datei im Ordner SpaeterSenden gespeichert.
		/// </summary>
		/// <param name="from">E-Mail-Adresse des Absenders</param>
		/// <param name="fromName">Name des Absenders</param>
		/// <param name="Empfaenger">E-Mail-Adressen der Empfänger</param>
		/// <param name="Betreff">Betreff</param>
		/// <param name="Nachricht">Nachricht</param>
		/// <param name="Anhang1">Anhangsdatei 1</param>
		/// <param name="Anhang2">Anhangsdatei 2</param>
		/// <param name="Anhang3">Anhangsdatei3</param>
		public void CreateEmlFile(string from,
		                          string fromName,
		                          string Empfaenger,
		                          string Betreff,
		                          string Nachricht,
		                          string Anhang1 = "",
		                          string Anhang2 = "",
		                          string Anhang3 = "")
		{
			// Writes the message as an .eml file through the SMTP pickup directory instead of
			// sending it. The file goes into SpaeterSenden under the working directory, and the
			// folder is created first if missing.
			string currentDir = Directory.GetCurrentDirectory();
			currentDir+= @"\SpaeterSenden";

			//Ordner für den späteren Versand anlegen, falls er fehlt.
			Ordner OrdnerPruefen = new Ordner();
			bool OrdnerVorhanden = OrdnerPruefen.OrdnerExistiert(currentDir);
			if(!OrdnerVorhanden)
			{
				Ordner OrdnerErstellen = new Ordner();
				bool Angelegt = OrdnerErstellen.OrdnerAnlegen(currentDir);
			}

			using (System.Net.Mail.MailMessage Message = new System.Net.Mail.MailMessage())
			{
				Message.From = new System.Net.Mail.MailAddress(from, fromName);
				Message.To.Add(Empfaenger);
				Message.Subject = Betreff;
				Message.Body = Nachricht;
				Message.IsBodyHtml = false;
				if(Anhang1 != "")
				{
					System.Net.Mail.Attachment Datei1 = new System.Net.Mail.Attachment(Anhang1);
					Message.Attachments.Add(Datei1);
				}
				if(Anhang2 != "")
				{
					System.Net.Mail.Attachment Datei2 = new System.Net.Mail.Attachment(Anhang2);
					Message.Attachments.Add(Datei2);
				}
				if(Anhang3 != "")
				{
					System.Net.Mail.Attachment Datei3 = new System.Net.Mail.Attachment(Anhang3);
					Message.Attachments.Add(Datei3);
				}

				using (System.Net.Mail.SmtpClient Client = new System.Net.Mail.SmtpClient())
				{
					// With SpecifiedPickupDirectory, Send writes the message file into
					// PickupDirectoryLocation and opens no network connection.
					Client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory;
					Client.PickupDirectoryLocation = currentDir;
					Client.Send(Message);

					// Looks in the parent of SpaeterSenden, which is the working directory, for
					// .eml files written within the last five seconds, and moves the first one
					// found.
					string[] EmlDateien = Directory.GetFiles(Path.GetDirectoryName(currentDir), "*.eml");
					foreach(string EmlDatei in EmlDateien)
					{
						if(File.GetLastWriteTime(EmlDatei) > DateTime.Now.AddSeconds(-5))
						{
							File.Move(EmlDatei, currentDir);
							break;
						}
					}

					// Ends with the same sequence as a finished send: colour, delete the job
					// files, close.
					FensterEinfaerben(Color.LightGreen);

					AuftragsdateiLoeschen();

					AnwendungBeenden();
				}
			}
		}

		/// <summary>
		/// Serialises any object with XmlSerializer, using its runtime type, into the named file.
		/// StreamWriter overwrites an existing file.
		/// </summary>
		public class SaveData
		{
			public static void SaveDaten(Object obj,String filename)
			{
				System.Xml.Serialization.XmlSerializer xs = new
				System.Xml.Serialization.XmlSerializer(obj.GetType());
				TextWriter tw = new StreamWriter(filename);
				xs.Serialize(tw, obj);
				tw.Close();
			}
		}

		/// <summary>
		/// Stores the current job as SpaeterSenden\MailDat_&lt;timestamp&gt;.xml. The timestamp is
		/// precise to the second, so two jobs saved within the same second get the same file name.
		/// On success the form closes like after a send.
		/// </summary>
		public void SpeichereEMailAuftrag(String meineEMail,
		                                  String meinName,
		                                  String empfaenger,
		                                  String betreff,
		                                  String nachricht,
		                                  String anhang1,
		                                  String anhang2,
		                                  String anhang3)
		{
			//Arbeitsverzeichnis
			string currentDir = Directory.GetCurrentDirectory();

			//Ordner für den verzögerten Versand durch das Programm
			currentDir+= @"\SpaeterSenden";

			//Dateinamensvorbereitung
			string LogFileName = currentDir+@"\MailDat_"+DateTime.Now.ToString("yyyyMMdd_HHmmss")+".xml";
			Ordner OrdnerPruefen = new Ordner();
			// Makes sure the SpaeterSenden folder exists before the file is written into it.
			OrdnerPruefen.OrdnerFindenOderAnlegen(currentDir);

			//Erstellen der xml-Datei im Ordner SpaeterSenden
			string strDatenInhalt = "";
			// The XML is built by string concatenation, and the values are inserted exactly as
			// typed.
			strDatenInhalt = "<?xml version=\"1.0\" encoding=\"iso-8859-15\"?>\r\n";
			strDatenInhalt+= "<MailAuftrag>\r\n";

			strDatenInhalt+= "  <SMTP>"+txtSMTPServer.Text+"</SMTP>\r\n";
			strDatenInhalt+= "  <Port>"+txtPort.Text+"</Port>\r\n";
			strDatenInhalt+= "  <Benutzername>"+txtBenutzername.Text+"</Benutzername>\r\n";
			// The password is the only value passed through VerschluessleText before it is
			// written; the other fields are written as they stand.
			string txtPWverschlusselt = VerschluessleText.Verschluesseln(txtPasswort.Text,"<SCHLUESSEL-PLATZHALTER>");
			strDatenInhalt+= "  <Passwort>"+txtPWverschlusselt+"</Passwort>\r\n";
			string pwPasswortEntschuesselt = EntschluessleText.Entschluesseln(txtPWverschlusselt,"<SCHLUESSEL-PLATZHALTER>");
			strDatenInhalt+= "  <Verschluesseln>"+chkVerschluesseln.Checked.ToString().ToLower()+"</Verschluesseln>\r\n";
			strDatenInhalt+= "  <ReplyTo>"+txtReplyTo.Text+"</ReplyTo>\r\n";
			strDatenInhalt+= "  <BCC>"+txtBCC.Text+"</BCC>\r\n";
			strDatenInhalt+= "  <MeineFirmaOrganisation>"+txtMeineFirmaOrganisation.Text+"</MeineFirmaOrganisation>\r\n";
			strDatenInhalt+= "  <MeineEMail>"+meineEMail+"</MeineEMail>\r\n";
			strDatenInhalt+= "  <MeinName>"+meinName+"</MeinName>\r\n";
			strDatenInhalt+= "  <Empfaenger>"+empfaenger+"</Empfaenger>\r\n";
			strDatenInhalt+= "  <Betreff>"+betreff+"</Betreff>\r\n";
			strDatenInhalt+= "  <Nachricht>"+nachricht+"</Nachricht>\r\n";
			strDatenInhalt+= "  <Anhang1>"+anhang1+"</Anhang1>\r\n";
			strDatenInhalt+= "  <Anhang2>"+anhang2+"</Anhang2>\r\n";
			strDatenInhalt+= "  <Anhang3>"+anhang3+"</Anhang3>\r\n";

			strDatenInhalt+= "</MailAuftrag>\r\n";

			// On a failed write the form turns red and stays open. On success it turns light
			// yellow, then deletes the job files and closes.
			bool WriteOK = SchreibeTextdatei.TextDateiSchreiben(LogFileName, strDatenInhalt, false,false,"");
			if(!WriteOK)
			{
				FensterEinfaerben(Color.Red);
			}
			else
			{
				FensterEinfaerben(Color.LightGoldenrodYellow);

				AuftragsdateiLoeschen();

				AnwendungBeenden();
			}
		}

		/// <summary>
		/// Deletes MailDat.xml, MailDat.txt and MailNachricht.txt from the working directory when
		/// present, and shows a message box for each file that could not be deleted.
		/// </summary>
		public void AuftragsdateiLoeschen()
		{
			string DisposFile = "MailDat.xml";
			if(File.Exists(DisposFile))
			{
				//Die Datei liegt im Arbeitsordner
				Dateien fDatei = new Dateien();
				bool Loeschen = fDatei.DateiLoeschen(DisposFile, false, "");
				if(!Loeschen)
				{
					MessageBox.Show("Der Auftrag konnte nicht gelöscht werden!");
				}
			}
			DisposFile = "MailDat.txt";
			if(File.Exists(DisposFile))
			{
				//Die Datei liegt im Arbeitsordner
				Dateien fDatei = new Dateien();
				bool Loeschen = fDatei.DateiLoeschen(DisposFile, false, "");
				if(!Loeschen)
				{
					MessageBox.Show(DisposFile+" konnte nicht gelöscht werden!");
				}
			}

			DisposFile = "MailNachricht.txt";
			if(File.Exists(DisposFile))
			{
				//Die Datei liegt im Arbeitsordner
				Dateien fDatei = new Dateien();
				bool Loeschen = fDatei.DateiLoeschen(DisposFile, false, "");
				if(!Loeschen)
				{
					MessageBox.Show(DisposFile+" konnte nicht gelöscht werden!");
				}
			}
		}

		/// <summary>
		/// Colours the form and three panels, then blocks the UI thread for two seconds. Refresh
		/// comes first so the colour is painted before the sleep; DoEvents afterwards handles input
		/// that queued up meanwhile.
		/// </summary>
		public void FensterEinfaerben(Color Farbe)
		{
			this.BackColor = Farbe;
			panel1.BackColor = Farbe;
			panel2.BackColor = Farbe;
			panel4.BackColor = Farbe;
			this.Refresh();
			System.Threading.Thread.Sleep(2 * 1000);       //2 sekunden
			Application.DoEvents();

		}

		public void AnwendungBeenden()
		{
			// NichtSchliessen "ja" from the job file keeps the program open after every run.
			if(NichtSchliessen=="ja")
			{
			}
			else
			{
				// A red attachment list means a file was missing during a send, so the form stays
				// open.
				bool Problem = lstAnhang.BackColor == Color.IndianRed;
				if(Problem)
				{
					//Die Anwendung wird nicht geschlossen, weil ein Problem bestand.
					return;
				}
				string PfadDerEXE = Application.ExecutablePath;
				Protokolle ProtEnde = new Protokolle();
				bool Prot6 = ProtEnde.ProtokollEintragSchreiben(Global.ProgrammKuerzel,
														 "Anwendung wird beendet: "+PfadDerEXE,
														 0,
														 10,
														 "");
				if(Application.MessageLoop)//For Winforms: Kills current Thread only i.e. the Main application Thread
				{
					Application.Exit();
				}
				else //For Console & Win  are: Will kill all threads i.e. will exit the application
				{
					Environment.Exit(1);
				}
			}
		}


	}  //Form1
}
