-- Arbeit.mdb (SQLite-Datei für stubs/OleDb; Typnamen wie Jet-DDL, siehe stubs/OleDb/OleDb.cs)
CREATE TABLE AktuelleLieferung (ID INTEGER PRIMARY KEY AUTOINCREMENT, PersonenID LONG, ProduktID LONG, PatientenID LONG, DiagnoseID LONG,
  [Rechnungsempfänger] LONG, Reihung LONG, Preis CURRENCY, PreisOhneUmsatzsteuer CURRENCY, [MWST-Satz] CURRENCY, Angewandtes SHORT,
  Bezeichnung TEXT(255) COLLATE NOCASE, Anzeige TEXT(255) COLLATE NOCASE, Anzahl DOUBLE);
