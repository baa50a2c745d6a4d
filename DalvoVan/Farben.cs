using AldaDor;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace DalvoVan
{
    class Farben
    {
        /// <summary>
        /// Ergibt schwarz oder weiß je nach übermgebender Hintergrundfarbe
        /// Bessere Lesbarkeit mit Labelfarben
        /// </summary>
        /// <param name="Farbe">Farbe die der Prüfung unterzogen werden soll</param>
        /// <returns>Schwarz oder weiß</returns>
        public Color GegenFarbe_sw(Color Farbe)
        {
            // Black is the default. The dark colours listed get white, and OrangeRed gets
            // DarkGreen.
            Color GegenFarbe = Color.Black;

            // Each check compares against named colours only, so an equal RGB value given as a
            // different Color is not matched.
            if (Farbe == Color.DarkViolet) { GegenFarbe = Color.White; }
            if (Farbe == Color.Blue) { GegenFarbe = Color.White; }
            if (Farbe == Color.SaddleBrown) { GegenFarbe = Color.White; }
            if (Farbe == Color.ForestGreen) { GegenFarbe = Color.White; }
            if (Farbe == Color.Black) { GegenFarbe = Color.White; }
            if (Farbe == Color.DarkRed) { GegenFarbe = Color.White; }
            if (Farbe == Color.DarkGreen) { GegenFarbe = Color.White; }
            if (Farbe == Color.IndianRed) { GegenFarbe = Color.White; }
            if (Farbe == Color.OrangeRed) { GegenFarbe = Color.DarkGreen; }
            if (Farbe == Color.Green) { GegenFarbe = Color.White; }
            if (Farbe == Color.LightGreen) { GegenFarbe = Color.Black; }
            if (Farbe == Color.LightGray) { GegenFarbe = Color.Black; }

            return GegenFarbe;

        } // GegenFarbe_sw

    } // class
} // namespace
