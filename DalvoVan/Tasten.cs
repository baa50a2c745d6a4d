using System.Windows.Forms;
namespace DalvoVan
{
    class Tasten
    {
        /// <summary>
        /// True wenn der Ton unterdrückt werden soll
        /// </summary>
        /// <param name="e">Tastendruck</param>
        /// <returns>True wenn der Ton unterdrückt werden soll</returns>
        public bool PingVerhindern(KeyPressEventArgs e)
        {
            bool tRueckgabe = false;

            string NL = e.KeyChar.ToString();

            // Escape and Enter return true, so the caller can mark the key handled and suppress
            // the beep.
            if (NL == "\u001b")
            {
                tRueckgabe = true;
            }

            if (NL == "\r")
            {
                tRueckgabe = true;
            }

            return tRueckgabe;

        } // bool PingVerhindern
    }
}
