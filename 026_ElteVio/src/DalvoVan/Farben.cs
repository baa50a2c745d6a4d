/*
 * Picks a text colour that stays readable on a given background colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalvoVan
{
  class Farben
  {
    /// <summary>
    /// Returns white for the listed dark colours, dark green for OrangeRed and black otherwise.
    /// Color equality also compares the named-colour identity, so a colour built with FromArgb that
    /// has Color.Red's value still gets black.
    /// </summary>
    public Color GegenFarbe_sw(Color Farbe)
    {
      Color Gegenfarbe = Color.Black;

      if (Farbe == Color.DarkViolet)
      {
        Gegenfarbe = Color.White;
      }
      if (Farbe == Color.Red)
      {
        Gegenfarbe = Color.White;
      }
      if (Farbe == Color.Blue)
      {
        Gegenfarbe = Color.White;
      }
      if (Farbe == Color.SaddleBrown)
      {
        Gegenfarbe = Color.White;
      }
      if (Farbe == Color.ForestGreen)
      {
        Gegenfarbe = Color.White;
      }
      if (Farbe == Color.Black)
      {
        Gegenfarbe = Color.White;
      }
      if (Farbe == Color.DarkRed)
      {
        Gegenfarbe = Color.White;
      }
      if (Farbe == Color.DarkGreen)
      {
        Gegenfarbe = Color.White;
      }
      if (Farbe == Color.IndianRed)
      {
        Gegenfarbe = Color.White;
      }
      if (Farbe == Color.OrangeRed)
      {
        Gegenfarbe = Color.DarkGreen;
      }
      if (Farbe == Color.Green)
      {
        Gegenfarbe = Color.White;
      }
      if (Farbe == Color.LightGreen)
      {
        Gegenfarbe = Color.Black;
      }
      if (Farbe == Color.LightGray)
      {
        Gegenfarbe = Color.Black;
      }
      return Gegenfarbe;
    }
  }
}
