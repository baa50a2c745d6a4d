/*
 * Plain record holding a stock value before and after a change, both as text.
 */
namespace Inventur
{
    public class BestandAenderungTyp
    {
        public string Vorher;
        public string Nachher;
    }
}
