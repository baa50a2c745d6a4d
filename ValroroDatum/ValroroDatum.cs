using System;
using System.Globalization;

namespace ValroroDatum
{
    /// <summary>
    /// Datumseingaben aus Textfeldern und von der Konsole
    /// </summary>
    class DatumEingabe
    {
        /// <summary>
        /// Wandelt eine Eingabe wie "1.2.25", "1,2,2025", "010225", "01022025", "1.2." oder "0102" in "dd.MM.yyyy" um;
        /// ohne Jahr gilt das laufende, zweistellige Jahre nach der Kalenderregel (bis 49 = 20xx, ab 50 = 19xx)
        /// </summary>
        /// <param name="Eingabe">eingegebener Text, auch null</param>
        /// <param name="EingabeBehalten">true: kein Datum bleibt als Text stehen (Textfeld), false: kein Datum gibt ""</param>
        /// <returns>Datum als Text dd.MM.yyyy</returns>
        public string TextInDatumText(string Eingabe, bool EingabeBehalten)
        {
            string Text = (Eingabe ?? "").Trim();
            string Zeile = Text.Split(' ')[0];
            string[] Teile = Zeile.Split('.', ',', '-', '/');
            if (Teile.Length == 1 && (Zeile.Length == 4 || Zeile.Length == 6 || Zeile.Length == 8))
            {
                Teile = new string[] { Zeile.Substring(0, 2), Zeile.Substring(2, 2), Zeile.Substring(4) };
            }
            int Tag = 0, Monat = 0, Jahr = DateTime.Today.Year;
            bool OK = (Teile.Length == 2 || Teile.Length == 3) && Teile[0].Length <= 2 && Teile[1].Length <= 2
                && int.TryParse(Teile[0], NumberStyles.None, null, out Tag) && int.TryParse(Teile[1], NumberStyles.None, null, out Monat);
            if (OK && Teile.Length == 3 && Teile[2] != "")
            {
                OK = (Teile[2].Length <= 2 || Teile[2].Length == 4) && int.TryParse(Teile[2], NumberStyles.None, null, out Jahr);
                if (Teile[2].Length <= 2) Jahr = CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(Jahr);
            }
            if (OK && Jahr >= 1 && Monat >= 1 && Monat <= 12 && Tag >= 1 && Tag <= DateTime.DaysInMonth(Jahr, Monat))
            {
                return new DateTime(Jahr, Monat, Tag).ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
            }
            return EingabeBehalten ? Text : "";
        }

        /// <summary>
        /// Überarbeitet den Text während der Eingabe: H = heute, G = gestern, V = vorgestern, M = morgen
        /// (als letztes Zeichen getippt); sonst bleibt der Text unverändert
        /// </summary>
        public string DatumEingabeKeyUp(string Eingabe)
        {
            if (string.IsNullOrEmpty(Eingabe)) return Eingabe;
            int Tage = "VGHM".IndexOf(char.ToUpper(Eingabe[Eingabe.Length - 1])) - 2;
            if (Tage < -2) return Eingabe;
            return DateTime.Today.AddDays(Tage).ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Datumstext in ein Datum; ist es kein Datum, kommt DateTime.MinValue (liegt vor jeder Grenze der Aufrufer)
        /// </summary>
        public DateTime TextInDatum(string Eingabe)
        {
            string Text = TextInDatumText(Eingabe, false);
            if (Text == "") return DateTime.MinValue;
            return DateTime.ParseExact(Text, "dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Prüft, ob der Text ein gültiges Datum ist
        /// </summary>
        public bool DatumOK(string Eingabe)
        {
            return TextInDatumText(Eingabe, false) != "";
        }
    }

    class DatumtextInDateTime
    {
        /// <summary>
        /// "dd.MM.yy" oder "dd.MM.yyyy" (und die anderen Eingaben von DatumEingabe) in ein Datum um Mitternacht;
        /// leer oder kein Datum gibt DateTime.MinValue
        /// </summary>
        public DateTime TagMonatJahrInDateTime(string Datumtext)
        {
            return new DatumEingabe().TextInDatum(Datumtext);
        }
    }

    class DatumFormatieren
    {
        /// <summary>
        /// Datum als Jet-Literal #MM/dd/yyyy#
        /// </summary>
        public string SQLDatum(DateTime Datum)
        {
            return new TorreMex.Datenbanken().SQLDatum(Datum);
        }

        /// <summary>
        /// Datum mit Uhrzeit als Jet-Literal #MM/dd/yyyy HH:mm:ss#
        /// </summary>
        public string SQLDatumUndUhrzeit(DateTime Datum)
        {
            return new TorreMex.Datenbanken().SQLDatumUhrzeit(Datum);
        }
    }

    class ZeitEingabe
    {
        /// <summary>
        /// "dd.MM.yy HH:mm" oder "dd.MM.yy HH:mm:ss" in ein Datum mit Uhrzeit; ohne Uhrzeit Mitternacht,
        /// ist der Datumsteil kein Datum, gilt jetzt
        /// </summary>
        public DateTime DatumUndZeitEingabeInDateTime(string Eingabe)
        {
            string Text = (Eingabe ?? "").Trim();
            DateTime Datum = new DatumEingabe().TextInDatum(Text);
            if (Datum == DateTime.MinValue) return DateTime.Now;
            int Leerzeichen = Text.IndexOf(' ');
            TimeSpan Uhrzeit;
            if (Leerzeichen > 0 && TimeSpan.TryParseExact(Text.Substring(Leerzeichen + 1).Trim(), new[] { @"h\:m", @"h\:m\:s" }, CultureInfo.InvariantCulture, out Uhrzeit))
            {
                Datum = Datum.Add(Uhrzeit);
            }
            return Datum;
        }
    }
}
