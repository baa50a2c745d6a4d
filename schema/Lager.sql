-- Lager.mdb (SQLite-Datei für stubs/OleDb; Typnamen wie Jet-DDL, siehe stubs/OleDb/OleDb.cs)
CREATE TABLE Inventur (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProduktID LONG, Datum DATETIME, Menge DOUBLE, Charge TEXT(50) COLLATE NOCASE,
  Ort TEXT(50) COLLATE NOCASE, Bemerkung LONGTEXT COLLATE NOCASE, AblaufDatum DATETIME);
