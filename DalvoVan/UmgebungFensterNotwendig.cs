namespace DalvoVan
{
    public class UmgebungFensterNotwendig
    {
        /// <summary>
        /// Schreibt eine Anzeigezeile in die Zwischenablage, damit diese anschließend woanders eingefügt werden kann.
        /// </summary>
        /// <param name="GanzerText">Text der in die Zwishenablage geschrieben werden soll</param>
        public bool TextInZwischenablageSchreiben(string GanzerText)
        {
            // Clipboard.SetText throws on null or empty text, when the clipboard is busy, or off
            // an STA thread. All of these return false.
            try
            {
                System.Windows.Forms.Clipboard.SetText(GanzerText);
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
