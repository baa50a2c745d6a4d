// Stand-in für Bullzip.PdfWriter (die .NET-Schnittstelle des Bullzip PDF Printers, nur unter Windows zu haben):
// PdfSettings hält die Werte, die der Code setzt, und schreibt sie wie Bullzip als [PDF Printer]-Abschnitt in
// ~/.config/PDF Writer/<Druckername>/settings.ini (WriteSettings()) bzw. defaults.ini (UserDefault).
// Der Drucker dazu ist die CUPS-Warteschlange Bullzip_PDF_Printer (.ci/drucker); deren Nachbearbeitung
// (stubs/Bullzip/bullzip-ausgabe) legt das PDF unter "Output" ab. CUPS-Namen haben keine Leerzeichen: '_' statt ' '.
using System;
using System.Collections.Generic;
using System.IO;

namespace Bullzip.PdfWriter
{
    public enum PdfSettingsFileType { Settings, UserDefault }

    public class PdfSettings
    {
        private readonly Dictionary<string, string> Werte = new Dictionary<string, string>();

        public string PrinterName { get; set; } = "Bullzip PDF Printer";

        public void SetValue(string name, string wert)
        {
            Werte[name] = wert;
        }

        public void WriteSettings()
        {
            WriteSettings(PdfSettingsFileType.Settings);
        }

        public void WriteSettings(PdfSettingsFileType typ)
        {
            string ordner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PDF Writer", PrinterName.Replace(' ', '_'));
            Directory.CreateDirectory(ordner);
            var zeilen = new List<string> { "[PDF Printer]" };
            foreach (var wert in Werte) zeilen.Add(wert.Key + "=" + wert.Value);
            File.WriteAllLines(Path.Combine(ordner, typ == PdfSettingsFileType.UserDefault ? "defaults.ini" : "settings.ini"), zeilen);
        }
    }
}
