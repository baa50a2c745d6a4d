namespace Inventur
{
    public class GlobaleEinstellungTyp
    {
        /// <summary>
        /// Separate from the suggestion flags, this one governs counts that have no batch.
        /// </summary>
        public bool InventurOhneChargeIgnorieren;
        public bool StartVorgang;
        /// <summary>
        /// The flags marked as suggestions only shape the article selection list.
        /// </summary>
        public bool VersteckteNicht; // Vorschlag Artikelauswahl
        public bool AbgelaufeneZeigen; // Vorschlag Artikelauswahl
        public bool VerbrauchteZeigen; // Vorschlag Artikelauswahl
        public bool GleicheZusammenlegen; // Vorschlag Artikelauswahl
    }
}
