/*
 * Picks a text color to contrast with a given background: white for three specific colors, black
 * for all others.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ElteVio
{
    class Farben
    {
        #region =========================== public =============================
        /// <summary>
        /// Gibt Schwarz oder White abhängig vom Hintergrund zurück
        /// </summary>
        public Color GegenFarbe_sw(Color Farbe)
        {           
            // Any background not matched below, even another dark shade, falls through to black.
            if (Farbe == Color.DarkRed)
                return Color.White;
            if (Farbe == Color.IndianRed)
                return Color.White;
            if (Farbe == Color.Green)
                return Color.White;
            return Color.Black;
        }
        #endregion

    }
}
