using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace DalvoVan
{
    public class WindowVisibilityChecker
    {
        /// <summary>
        /// Prüfung ob das Form innerhalb des Bildschirms ist.
        /// </summary>
        /// <param name="window">Fensterinstanz, die geprüft werden soll.</param>
        /// <returns>Wahr wenn innerhalb des Bildschirms.</returns>
        public bool IsWindowVisibleOnScreen(Form window )
        {
            if (window == null)
            {
                return false;
            }

            Rectangle windowRectangle = window.DesktopBounds;
            // The screen is the one holding the largest part of the window.
            Rectangle screenRectangle = Screen.FromControl(window).Bounds;

            // True if any part of the window overlaps that screen, not only when it lies fully
            // inside. No overlap gives an empty rectangle, which makes this false.
            return Rectangle.Intersect(windowRectangle, screenRectangle).IntersectsWith(windowRectangle);
        }
    }
}
