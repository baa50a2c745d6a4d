/*
 * Treats a form as visible if any part of its desktop bounds overlaps the screen holding most of
 * it; a null form gives false.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalvoVan
{
  public class WindowVisibilityChecker
  {
    public bool IsWindowVisibleOnScreen(Form window)
    {
      if (window == null)
      {
        return false;
      }
      Rectangle windowRectangle = window.DesktopBounds;
      Rectangle screenRectangle = Screen.FromControl(window).Bounds;
      return Rectangle.Intersect(windowRectangle, screenRectangle).IntersectsWith(windowRectangle);
    }
  }
}
