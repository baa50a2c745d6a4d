using System.Windows.Forms;

namespace DalvoVan {
    class Tasten {

        /// <summary>
        /// Returns true for Escape (27) and Enter (13); the caller is expected to set e.Handled
        /// with it so the system beep does not sound.
        /// </summary>
        public bool PingVerhindern(KeyPressEventArgs e) {

            bool functionReturnValue = false;
            string strEingabe;

            strEingabe = "" + e.KeyChar;

            if (strEingabe == ((char)27).ToString()) {

                // Funktionstaste Escape ist nicht erlaubt
                functionReturnValue = true;
            }
            else if (strEingabe == ((char)13).ToString()) {

                // ENTER darf den Ping nicht auslösen, was sofort geschieht; auch, wenn anschließend Messagebox mit Abbruch vorhanden ist
                functionReturnValue = true;
            }

            return functionReturnValue;
        }


    }
}
