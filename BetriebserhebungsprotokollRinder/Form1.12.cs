using Bullzip.PdfWriter;
using System.Windows.Forms;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {
    }
}
