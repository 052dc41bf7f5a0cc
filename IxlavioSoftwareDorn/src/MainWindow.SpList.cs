/*
 * Declares the shared text table SpList, which the report page builders index by number.
 */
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
        /// Static, so all MainWindow instances share one 600-slot table.
        /// </summary>
        public static string[] SpList = new string[600];


    }
}
