-- Umsatz.mdb (SQLite-Datei für stubs/OleDb; Typnamen wie Jet-DDL, siehe stubs/OleDb/OleDb.cs)
CREATE TABLE Produkte (ID INTEGER PRIMARY KEY AUTOINCREMENT, Bezeichnung TEXT(255) COLLATE NOCASE, Einheit TEXT(50) COLLATE NOCASE,
  EinheitMeldung TEXT(50) COLLATE NOCASE, Zulassungsnummer TEXT(50) COLLATE NOCASE, VerkaufPreis CURRENCY, UmsatzSteuer CURRENCY,
  PreisOhneUmsatzsteuer CURRENCY, EinkaufsPreisOhneUmsatzsteuer CURRENCY, EinkaufsPreisWirklich CURRENCY, Packungsgroesse DOUBLE,
  PackungsgroesseMeldung DOUBLE, Verstecken SHORT, ProduktTyp SHORT, NE YESNO NOT NULL DEFAULT 0, Spezialfall SHORT, ParentProduktID LONG,
  [LetzteÄnderung] DATETIME, [Pharma-Zentralnummer] LONG, Zentralnummer LONG, RichterNummerNeu TEXT(50) COLLATE NOCASE);
CREATE TABLE Lieferungen (ID INTEGER PRIMARY KEY AUTOINCREMENT, Bezeichnung TEXT(255) COLLATE NOCASE, Anzahl DOUBLE, Zeitpunkt DATETIME,
  PersonenID LONG, Preis CURRENCY, ProduktID LONG, [Rechnungsempfänger] LONG, Bemerkungen TEXT(255) COLLATE NOCASE, Behandlungsnummer LONG,
  PatientenID LONG, Tierarzt SHORT, Notiz TEXT(255) COLLATE NOCASE, Rabatt CURRENCY, [MWST-Satz] CURRENCY, [Letzte Aenderung] DATETIME,
  AufServerKopiert SHORT, AmLaptopGeaendert YESNO NOT NULL DEFAULT 0, Charge TEXT(50) COLLATE NOCASE, StierID LONG, Angewandtes SHORT,
  PreisOhneUmsatzsteuer CURRENCY, Zahlungsart TEXT(50) COLLATE NOCASE, DiagnoseID LONG, WievielteBesamung SHORT, VerspAnmeldung SHORT,
  ErinnerungTage SHORT, ZusatzKM DOUBLE, Anzeige TEXT(255) COLLATE NOCASE, BesamerNummer TEXT(50) COLLATE NOCASE, TGDRabattBrutto CURRENCY,
  RabattBrutto CURRENCY, BuchungsZeitpunkt DATETIME, Belegnummer TEXT(50) COLLATE NOCASE, BelegDatum DATETIME, BarBezahltDatum DATETIME,
  BarBezahltTierarzt SHORT, BesamungLaufendeNummer TEXT(50) COLLATE NOCASE, LieferdatumUnterdruecken SHORT, SterilitaetsBehandlung SHORT,
  Hofcontainer SHORT, Vertretung SHORT, ZumKalb SHORT, ZeitVerbrauchID LONG, BehandlungGesendetZeitpunkt DATETIME, Kaskadenregelung LONG,
  PersonenIDAuto LONG, MeldungTierartID LONG, MeldungNutzungsartID LONG, WZBelegNummer TEXT(50) COLLATE NOCASE,
  ADDAgemeldet YESNO NOT NULL DEFAULT 0, TherapieID LONG, Reihung LONG, GMONgemeldet YESNO NOT NULL DEFAULT 0, ErfassungsZeitpunkt DATETIME,
  IDausBestellung LONG, MediRuecknahmeDatum DATETIME, MediZurueckgenommen YESNO NOT NULL DEFAULT 0);
CREATE TABLE ArchivLieferungen (ID INTEGER PRIMARY KEY AUTOINCREMENT, Bezeichnung TEXT(255) COLLATE NOCASE, Anzahl DOUBLE, Zeitpunkt DATETIME,
  PersonenID LONG, Preis CURRENCY, ProduktID LONG, [Rechnungsempfänger] LONG, Bemerkungen TEXT(255) COLLATE NOCASE,
  RechnungsNummerText TEXT(50) COLLATE NOCASE, RechnungsDatum DATETIME, QuittungsNummerText TEXT(50) COLLATE NOCASE, Behandlungsnummer LONG,
  PatientenID LONG, Tierarzt SHORT, Notiz TEXT(255) COLLATE NOCASE, Rabatt CURRENCY, [MWST-Satz] CURRENCY, [Letzte Aenderung] DATETIME,
  AufServerKopiert SHORT, AmLaptopGeaendert YESNO NOT NULL DEFAULT 0, Charge TEXT(50) COLLATE NOCASE, StierID LONG, Angewandtes SHORT,
  PreisOhneUmsatzsteuer CURRENCY, Zahlungsart TEXT(50) COLLATE NOCASE, DiagnoseID LONG, WievielteBesamung SHORT, VerspAnmeldung SHORT,
  ErinnerungTage SHORT, ZusatzKM DOUBLE, Anzeige TEXT(255) COLLATE NOCASE, BesamerNummer TEXT(50) COLLATE NOCASE, TGDRabattBrutto CURRENCY,
  RabattBrutto CURRENCY, BuchungsZeitpunkt DATETIME, Belegnummer TEXT(50) COLLATE NOCASE, BelegDatum DATETIME, BarBezahltDatum DATETIME,
  BarBezahltTierarzt SHORT, BesamungLaufendeNummer TEXT(50) COLLATE NOCASE, LieferdatumUnterdruecken SHORT, SterilitaetsBehandlung SHORT,
  Hofcontainer SHORT, Vertretung SHORT, ZumKalb SHORT, ZeitVerbrauchID LONG, BehandlungGesendetZeitpunkt DATETIME, Kaskadenregelung LONG,
  PersonenIDAuto LONG, MeldungTierartID LONG, MeldungNutzungsartID LONG, WZBelegNummer TEXT(50) COLLATE NOCASE,
  ADDAgemeldet YESNO NOT NULL DEFAULT 0, TherapieID LONG, Reihung LONG, GMONgemeldet YESNO NOT NULL DEFAULT 0, ErfassungsZeitpunkt DATETIME,
  IDausBestellung LONG, MediRuecknahmeDatum DATETIME, MediZurueckgenommen YESNO NOT NULL DEFAULT 0);
CREATE TABLE Einkauf (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProduktID LONG, Charge TEXT(50) COLLATE NOCASE, Anzahl DOUBLE, Datum DATETIME,
  AblaufDatum DATETIME);
CREATE TABLE Schwund (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProduktID LONG, Datum DATETIME, Anzahl DOUBLE, Charge TEXT(50) COLLATE NOCASE);
CREATE TABLE OffeneRechnungen (ID INTEGER PRIMARY KEY AUTOINCREMENT, PersonenID LONG, RechnungsNummerText TEXT(50) COLLATE NOCASE,
  RechnungsDatum DATETIME, Rechnungsbetrag CURRENCY, NormalUmsatzsteuer CURRENCY, FutterUmsatzsteuer CURRENCY, ErmaessigtUmsatzsteuer CURRENCY,
  KeineUmsatzsteuer CURRENCY);
CREATE TABLE Rechnungsnummern (ID INTEGER PRIMARY KEY AUTOINCREMENT, [RechnungsEmpfänger] LONG, RechnungsNummerText TEXT(50) COLLATE NOCASE,
  RechnungsDatum DATETIME);
