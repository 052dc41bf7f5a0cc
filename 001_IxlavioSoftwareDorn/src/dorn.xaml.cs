using DocumentFormat.OpenXml.Spreadsheet;
using SLDLD_calculation;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Xps.Packaging;
using static SLDLD_calculation.SldLdMain;


namespace Ixlavio.Software.Dorn
{
    public partial class MainWindow
    {
		/// <summary>
		/// Rows of 30 strings: slots 0 to 14 hold text, and slots 15 to 29 hold the matching font
		/// codes.
		/// </summary>
		public List<string[]> PrnList;
        private int _maxWidthPrint;
        private double _printFakY;
        /// <summary>
        /// Localized text table that the page builders read by fixed index.
        /// </summary>
        public static string[] SpList;


    }
}
