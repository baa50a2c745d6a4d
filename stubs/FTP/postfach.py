#!/usr/bin/python3
"""Stand-in for the mailbox server (FTP, Postfach/<Nummer>/) and for the program at the practice that answers the
searches PersonenSuchen leaves there; neither is in this repository. Debian's pyftpdlib (run it with /usr/bin/python3)
serves FOLDER on this machine for the user and password that BradaVan.Verbindung sends:

  /usr/bin/python3 postfach.py PORT FOLDER KONTAKT.mdb NUMMER [NUMMER ...]

Each NUMMER gets its mailbox FOLDER/Postfach/NUMMER/ holding Postfach.txt (the existence check takes a mailbox whose listing
is empty for a missing one). When a Suchanfrage.txt (UTF-8, the search text) arrives in a mailbox, the rows of
Namensliste in KONTAKT.mdb (a SQLite file, as stubs/OleDb reads it) whose Namen or Adresse contain the text are
written to Suchantwort.txt in that mailbox, one line per person: ID;Name;Adresse;Telefon;EMail. An answer is dropped
once it has been fetched.
"""
import os
import sqlite3
import sys
from ftpdienst import Dienst, starten


class Postfach(Dienst):
    def on_file_received(self, datei):
        if os.path.basename(datei) != "Suchanfrage.txt":
            return
        with open(datei, encoding="utf-8-sig") as f:
            muster = "%" + f.read().strip() + "%"
        os.remove(datei)
        with sqlite3.connect(kontakt) as db:
            zeilen = db.execute("SELECT ID, Namen, Adresse, Telefon, EMail FROM Namensliste "
                                "WHERE Namen LIKE ? OR Adresse LIKE ? ORDER BY Namen", (muster, muster)).fetchall()
        with open(os.path.join(os.path.dirname(datei), "Suchantwort.txt"), "w", encoding="utf-8") as f:
            f.writelines(";".join("" if wert is None else str(wert) for wert in zeile) + "\n" for zeile in zeilen)

    def on_file_sent(self, datei):
        if os.path.basename(datei) == "Suchantwort.txt":
            os.remove(datei)


port, ordner, kontakt = int(sys.argv[1]), sys.argv[2], sys.argv[3]
for nummer in sys.argv[4:]:
    os.makedirs(os.path.join(ordner, "Postfach", nummer), exist_ok=True)
    with open(os.path.join(ordner, "Postfach", nummer, "Postfach.txt"), "w") as f:
        f.write("Postfach " + nummer + "\n")
starten(Postfach, port, ordner, "postfach_benutzer", "PASSWORT_PLATZHALTER", "elrw")
