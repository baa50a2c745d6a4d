/*
 * Finds the default printer by testing each installed printer in turn, and checks whether a named
 * printer, or the default one when no name is given, is valid for printing.
 */
using ElteVio;
using System.Drawing.Printing;

namespace LanteVex
{
    public class Drucker
    {
        public string GetDefaultPrinterName()
        {

            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                PrinterSettings ps = new PrinterSettings();
                ps.PrinterName = printer;
              

                if (ps.IsDefaultPrinter)
                    return printer;
            }

            // Reached only when no installed printer reports itself as the default.
            return null; 
        }


        public bool AktuellerDruckerExistiert(string DruckerName = "")
        {
            if (DruckerName == "")
            {
                DruckerName = this.GetDefaultPrinterName();
            }

            bool bolReturnValue = false;
            try
            {
                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = DruckerName;
                bolReturnValue = pd.PrinterSettings.IsValid;
            }
            catch
            {
                // Any exception while setting up the printer counts as not existing.
                bolReturnValue = false;
            }

            return bolReturnValue;
        }
    }
}
