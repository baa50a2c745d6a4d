#!/bin/bash
# Legt einen Datenordner mit leeren Datenbanken an: bash schema/datenordner.sh <Ordner>
# Jede schema/<Name>.sql wird mit sqlite3 (Debian) zu <Ordner>/<Name>.mdb (eine SQLite-Datei für stubs/OleDb),
# dazu Kontakt.db für stubs/SqlClient.
set -e
ordner="${1:?Ordner angeben}"
mkdir -p "$ordner"
for s in "$(dirname "$0")"/*.sql; do
  db="$ordner/$(basename "$s" .sql).mdb"
  rm -f "$db"
  sqlite3 "$db" < "$s"
done
# die Datenbank Kontakt des SQL Servers (stubs/SqlClient: Database=Kontakt -> Kontakt.db)
rm -f "$ordner/Kontakt.db"
sqlite3 "$ordner/Kontakt.db" < "$(dirname "$0")/Kontakt.sql"
ls "$ordner"
