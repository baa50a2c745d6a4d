using System;
using System.Windows.Forms;
namespace DalvoVan
{
    public class Datum
    {
        private ElteVio.ZahlenUmwandeln WandleTextInDatum = new ElteVio.ZahlenUmwandeln();

        /// <summary>
        /// Handeln eines Tastendrucks beim Eingabefeld eines Datum und diesen in ein Datum umwandeln
        /// </summary>
        /// <param name="txt1">Textbox in der die Texteingabe gemacht wird</param>
        /// <param name="eventArgs">Event mit dem festgestellt wird welche Taste gedrückt wurde</param>
        public void DatumEingabeKey(System.Windows.Forms.TextBox txt1, KeyEventArgs eventArgs)
        {
            DateTime datHeute = DateTime.Now;
            DateTime datRueckgabe = DateTime.Now;

            string strVorhandenesDatum = txt1.Text;
            // The current text is used only by Up and Down. The letter keys count from today.
            DateTime datVorhandenesDatum = WandleTextInDatum.TextInDatum(strVorhandenesDatum);

            // H is today, G yesterday, V two days back, and M tomorrow. Up and Down move the date
            // in the box by one day.
            switch (eventArgs.KeyCode)
            {
                case Keys.H:
                    datRueckgabe = datHeute;
                    break;
                case Keys.G:
                    datRueckgabe = datHeute.AddDays(-1);
                    break;
                case Keys.V:
                    datRueckgabe = datHeute.AddDays(-2);
                    break;
                case Keys.M:
                    datRueckgabe = datHeute.AddDays(+1);
                    break;
                case Keys.Up:
                    datRueckgabe = datVorhandenesDatum.AddDays(+1);
                    break;
                case Keys.Down:
                    datRueckgabe = datVorhandenesDatum.AddDays(-1);
                    break;
                default:
                    // Other keys leave the text unchanged.
                    return;
            }

            // Only the date is shown, in dd.MM.yyyy, so any time of day is dropped.
            txt1.Text = datRueckgabe.ToString("dd.MM.yyyy");

        } // void DatumEingabeKey

    } // Class
} // Namespace
