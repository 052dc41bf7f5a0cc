/*
 * Writes the intermediate results of an SldLdMain calculation to an .xlsx workbook with the Open
 * XML SDK, one row per entry of calc.ListDowelResultAll. Each of the two public methods creates
 * the file, builds a first sheet named "Gesamt", then calls private helpers that add more sheets
 * to the same workbook through the shared arbeitsmappe field, and saves last. The columns of the
 * result sheets come from reflection over the properties of DowelResultAll, DowelResultVRdc and
 * DowelResultVRdct. The input sheet instead uses a fixed list of 37 labels. Every cell is made by
 * one of the two static cell factories at the end.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using SLDLD_calculation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// Holds the workbook part of the file being written, so the private sheet helpers can add to
    /// it. Each public call sets that part anew, so one instance can write several files one after
    /// another.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// The counter is static, so sheet ids keep rising across every Log instance and every
        /// workbook written in this process. It starts at 1, the lowest id spreadsheet programs
        /// accept, and is never reset.
        /// </summary>
        static int sheetId = 1;
        /// <summary>
        /// Set only by the public methods inside their using block. SchreibeNeueTabelle and
        /// SchreibeEingaben read it and need it already set, with its Sheets element present.
        /// </summary>
        WorkbookPart arbeitsmappe;
        public Log()
        {

        }

        /// <summary>
        /// Writes one sheet of all DowelResultAll properties, then four sheets that each show one
        /// result object per dowel. The finished sheet order is Gesamt, VRdc - links, VRdc -
        /// rechts, VRdct - links, VRdct - rechts.
        /// </summary>
        public void SchreibeSldLdMain (SldLdMain calc, string filePath)
        {
            // The name is built from filePath and calc.Item.Name; a folder "out" and name "A1"
            // give out\Zwischenergebnisse-A1.xlsx. Both public methods target this same name.
            using (SpreadsheetDocument spreadsheet = SpreadsheetDocument.Create(filePath + "\\Zwischenergebnisse-" + calc.Item.Name + ".xlsx", SpreadsheetDocumentType.Workbook))
            {
                arbeitsmappe = spreadsheet.WorkbookPart;
                // A newly created package has no workbook part yet, so this branch adds one with
                // an empty Workbook.
                if (arbeitsmappe == null)
                {
                    arbeitsmappe = spreadsheet.AddWorkbookPart();
                    arbeitsmappe.Workbook = new Workbook();
                }

                WorksheetPart worksheetPart = arbeitsmappe.AddNewPart<WorksheetPart>();

                SheetData sheetData = new SheetData();
                worksheetPart.Worksheet = new Worksheet(sheetData);

                // Sheets must exist before this sheet is appended below and before the helpers
                // append theirs.
                if (arbeitsmappe.Workbook.Sheets == null)
                {
                    arbeitsmappe.Workbook.AppendChild<Sheets>(new Sheets());
                }

                // Add Sheet to the Workbook.
                Sheet sheet = new Sheet()
                {
                    Id = arbeitsmappe.GetIdOfPart(worksheetPart),
                    SheetId = (uint)sheetId,
                    Name = "Gesamt",
                };
                // Advanced right after use, so the next sheet, whether here or in a helper, gets a
                // different id.
                sheetId++;
                // Get the worksheet of the new part.
                _ = ((WorksheetPart)arbeitsmappe.GetPartById(sheet.Id)).Worksheet;




                // Trace: the first dowel's header takes index 1 and bumps it to 2, its data row
                // gets 2, and the loop end makes it 3 for the second dowel. With an empty list no
                // rows are written, but the sheet is still added.
                int rowIndex = 1;


                // The property order returned here sets the column order for header and data
                // alike.
                var properties = typeof(DowelResultAll).GetProperties();
                foreach (var dowel in calc.ListDowelResultAll)
                {
                    // The first dowel also supplies the header row, which goes in front of its
                    // own data row.
                    Row kopf = null;
                    if (rowIndex == 1)
                        kopf = new Row() { RowIndex = (uint)rowIndex++ };
                    Row row = new Row();
                    row.RowIndex = (uint)rowIndex;
                    foreach (var prop in properties)
                    {
                        // Generic types (lists) get neither a header nor a value cell, in every
                        // row alike, so the columns stay aligned.
                        if (prop.PropertyType.ToString().Contains("`"))
                            continue;
                        if (kopf != null)
                        {
                            //kopfzeile schreiben
                            kopf.AppendChild(AddCellWithText(prop.Name));
                        }
                        // A null property is written as the literal text "null". Other values go
                        // through ToString, so decimals follow the current culture's format and
                        // are stored as text.
                        if (prop.GetValue(dowel) != null)
                            row.AppendChild(AddCellWithText(prop.GetValue(dowel).ToString()));
                        else
                            row.AppendChild(AddCellWithText("null"));
                    }
                    if (kopf != null)
                        sheetData.AppendChild(kopf);
                    sheetData.AppendChild(row);
                    rowIndex++;
                }

                // Append a new worksheet and associate it with the workbook.

                arbeitsmappe.Workbook.Sheets.AppendChild(sheet);

                // Each call adds one sheet. The last argument picks which per-dowel result object
                // that sheet shows.
                SchreibeNeueTabelle(calc, typeof(DowelResultVRdc), "VRdc - links", "ResultVRdcLe");
                SchreibeNeueTabelle(calc, typeof(DowelResultVRdc), "VRdc - rechts", "ResultVRdcRi");
                SchreibeNeueTabelle(calc, typeof(DowelResultVRdct), "VRdct - links", "ResultVRdctLe");
                SchreibeNeueTabelle(calc, typeof(DowelResultVRdct), "VRdct - rechts", "ResultVRdctRi");

                // Saves the workbook XML. Leaving the using block then closes the package file.
                arbeitsmappe.Workbook.Save();
            }
        }

        /// <summary>
        /// Builds one sheet whose columns are resType's properties, headed by a "Name" column, with
        /// one row per dowel. It may only run while SchreibeSldLdMain holds the document open.
        /// </summary>
        void SchreibeNeueTabelle(SldLdMain calc, Type resType, string sheetName, string fieldName)
        {
            SheetData sheetData = new SheetData();
            WorksheetPart worksheetPart = arbeitsmappe.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new Worksheet(sheetData);

            // Add Sheet to the Workbook.
            Sheet sheet = new Sheet()
            {
                Id = arbeitsmappe.GetIdOfPart(worksheetPart),
                SheetId = (uint)sheetId,
                Name = sheetName,
            };
            sheetId++;
            // Get the worksheet of the new part.
            _ = ((WorksheetPart)arbeitsmappe.GetPartById(sheet.Id)).Worksheet;




            int rowIndex = 1;


            var properties = resType.GetProperties();
            foreach (var dowel in calc.ListDowelResultAll)
            {
                // A fieldName with no matching case leaves res a bare object. Reading resType's
                // properties from it through reflection would then throw.
                object res = new object();
                switch (fieldName)
                {
                    case "ResultVRdcLe":
                        res = dowel.ResultVRdcLe;
                        break;
                    case "ResultVRdcRi":
                        res = dowel.ResultVRdcRi;
                        break;
                    case "ResultVRdctLe":
                        res = dowel.ResultVRdctLe;
                        break;
                    case "ResultVRdctRi":
                        res = dowel.ResultVRdctRi;
                        break;
                }
                // The first dowel also supplies the header row, which goes in front of its own
                // data row.
                Row kopf = null;
                if (rowIndex == 1)
                    kopf = new Row() { RowIndex = (uint)rowIndex++ };
                Row row = new Row();
                row.RowIndex = (uint)rowIndex;
                // Counts the non-generic properties seen so far, so that the name cells go in only
                // once, before the first value. Example: properties A and B give the header Name,
                // A, B and the row DowelName, a, b.
                var propCount = 1;
                foreach (var prop in properties)
                {
                    // Generic types (lists) get neither a header nor a value cell, in every row
                    // alike. The skip comes before propCount is advanced, so a skip at the start
                    // still leaves "Name" first.
                    if (prop.PropertyType.ToString().Contains("`"))
                        continue;
                    if (kopf != null)
                    {
                        //kopfzeile schreiben
                        if (propCount == 1)
                            kopf.AppendChild(AddCellWithText("Name"));
                        kopf.AppendChild(AddCellWithText(prop.Name));
                    }
                    // Written in every row, not only when a header is built, so each data row
                    // starts with the dowel name.
                    if (propCount == 1)
                        row.AppendChild(AddCellWithText(dowel.DowelName));

                    if (prop.GetValue(res) != null)
                        row.AppendChild(AddCellWithText(prop.GetValue(res).ToString()));
                    else
                        row.AppendChild(AddCellWithText("null"));
                    propCount++;
                }
                if (kopf != null)
                    sheetData.AppendChild(kopf);
                sheetData.AppendChild(row);
                rowIndex++;
            }

            // Append a new worksheet and associate it with the workbook.

            arbeitsmappe.Workbook.Sheets.AppendChild(sheet);
        }

        /// <summary>
        /// Puts everything on one "Gesamt" sheet and adds an "Eingaben" sheet. Each row holds all
        /// DowelResultAll properties, then four blocks, each made of a label cell and that result
        /// type's properties. Unlike SchreibeSldLdMain, properties of generic type are not skipped
        /// here. They get a header and a value cell holding whatever their ToString returns.
        /// </summary>
        public void SchreibeSldldMainAllesInEinem(SldLdMain calc, string filePath)
        {
            using (SpreadsheetDocument spreadsheet = SpreadsheetDocument.Create(filePath + "\\Zwischenergebnisse-" + calc.Item.Name + ".xlsx", SpreadsheetDocumentType.Workbook))
            {
                arbeitsmappe = spreadsheet.WorkbookPart;
                if (arbeitsmappe == null)
                {
                    arbeitsmappe = spreadsheet.AddWorkbookPart();
                    arbeitsmappe.Workbook = new Workbook();
                }

                WorksheetPart worksheetPart = arbeitsmappe.AddNewPart<WorksheetPart>();

                SheetData sheetData = new SheetData();
                worksheetPart.Worksheet = new Worksheet(sheetData);

                if (arbeitsmappe.Workbook.Sheets == null)
                {
                    arbeitsmappe.Workbook.AppendChild<Sheets>(new Sheets());
                }

                // Add Sheet to the Workbook.
                Sheet sheet = new Sheet()
                {
                    Id = arbeitsmappe.GetIdOfPart(worksheetPart),
                    SheetId = (uint)sheetId,
                    Name = "Gesamt",
                };
                sheetId++;
                // Get the worksheet of the new part.
                _ = ((WorksheetPart)arbeitsmappe.GetPartById(sheet.Id)).Worksheet;




                // Maps each result property name to its type. The header loop and the data loop
                // both walk these keys, so the blocks line up. Each key must equal a switch case
                // below, or its block gets no label cell and res stays a bare object.
                Dictionary<string, Type> resProps = new Dictionary<string, Type>()
                { {"ResultVRdcLe", typeof(DowelResultVRdc) },
                {"ResultVRdcri", typeof(DowelResultVRdc) },
                {"ResultVRdctLe", typeof(DowelResultVRdct) },
                {"ResultVRdctRi", typeof(DowelResultVRdct) }
                };

                // A single header row at index 1 covers every block, since all data sits on this
                // one sheet.
                Row row = new Row();
                    int rowIndex = 1;
                row.RowIndex = (uint)rowIndex;

                var properties = typeof(DowelResultAll).GetProperties();
                foreach(var prop in properties)
                {
                    row.AppendChild(AddCellWithText( prop.Name));
                }
                // The header of each block starts with its label cell. The data rows repeat the
                // same label in that column, so the block's property names sit above their values.
                foreach(var fieldName in resProps.Keys)
                {
                    var resProperties = resProps[fieldName].GetProperties();
                    switch (fieldName)
                    {
                        case "ResultVRdcLe":
                            row.AppendChild(AddCellWithText("VRdc - links"));
                            break;
                        case "ResultVRdcri":
                            row.AppendChild(AddCellWithText("VRdc - rechts"));
                            break;
                        case "ResultVRdctLe":
                            row.AppendChild(AddCellWithText("VRdct - links"));
                            break;
                        case "ResultVRdctRi":
                            row.AppendChild(AddCellWithText("VRdct - rechts"));
                            break;
                    }
                    foreach (var prop in resProperties)
                    {
                        row.AppendChild(AddCellWithText(prop.Name));
                    }
                }
                sheetData.AppendChild(row);
                rowIndex++;


                // Builds one data row per dowel, with the cells in the same order as the header:
                // the DowelResultAll values first, then the four blocks.
                foreach (var dowel in calc.ListDowelResultAll)
                {
                    row = new Row();
                    foreach (var prop in properties)
                    {
                        if (prop.GetValue(dowel) != null)
                        {
                            // Only text that int.TryParse accepts becomes a number cell. "12" is
                            // stored as a number, while "12.5", "12,5" or "True" stay text.
                            if (int.TryParse(prop.GetValue(dowel).ToString(), out _))
                                row.AppendChild(AddCellWithNumber(prop.GetValue(dowel).ToString()));
                            else
                                row.AppendChild(AddCellWithText(prop.GetValue(dowel).ToString()));
                        }
                        else
                            row.AppendChild(AddCellWithText("null"));
                    }

                    foreach (var fieldName in resProps.Keys)
                    {
                        var resProperties = resProps[fieldName].GetProperties();
                        // Replaced in every switch case. The placeholder object is read only if a
                        // key has no matching case.
                        object res = new object();
                        switch (fieldName)
                        {
                            case "ResultVRdcLe":
                                res = dowel.ResultVRdcLe;
                                row.AppendChild(AddCellWithText("VRdc - links"));
                                break;
                            case "ResultVRdcri":
                                res = dowel.ResultVRdcRi;
                                row.AppendChild(AddCellWithText("VRdc - rechts"));
                                break;
                            case "ResultVRdctLe":
                                res = dowel.ResultVRdctLe;
                                row.AppendChild(AddCellWithText("VRdct - links"));
                                break;
                            case "ResultVRdctRi":
                                res = dowel.ResultVRdctRi;
                                row.AppendChild(AddCellWithText("VRdct - rechts"));
                                break;
                        }
                        foreach (var prop in resProperties)
                        {
                            // A null result value becomes the text "null", the same as in the
                            // DowelResultAll columns.
                            if (prop.GetValue(res) != null)
                            {
                                if (int.TryParse(prop.GetValue(res).ToString(), out _))
                                    row.AppendChild(AddCellWithNumber(prop.GetValue(res).ToString()));
                                else
                                    row.AppendChild(AddCellWithText(prop.GetValue(res).ToString()));
                            }
                            else
                                row.AppendChild(AddCellWithText("null"));
                        }
                    }
                    sheetData.AppendChild(row);
                    rowIndex++;
                }

                // Append a new worksheet and associate it with the workbook.

                arbeitsmappe.Workbook.Sheets.AppendChild(sheet);

                // Added after Gesamt, so the input sheet is the second tab and takes the next
                // sheet id.
                SchreibeEingaben(calc, "Eingaben");

                arbeitsmappe.Workbook.Save();
            }
        }


        /// <summary>
        /// Writes a header row of 37 labels and then one row per dowel. The cells in each row must
        /// follow the header order. Every row repeats the same calc.Item and element values; only
        /// the first cell, the dowel name, changes.
        /// </summary>
        void SchreibeEingaben(SldLdMain calc, string sheetName)
        {
            SheetData sheetData = new SheetData();
            WorksheetPart worksheetPart = arbeitsmappe.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new Worksheet(sheetData);

            // Add Sheet to the Workbook.
            Sheet sheet = new Sheet()
            {
                Id = arbeitsmappe.GetIdOfPart(worksheetPart),
                SheetId = (uint)sheetId,
                Name = sheetName,
            };
            sheetId++;
            // Get the worksheet of the new part.
            _ = ((WorksheetPart)arbeitsmappe.GetPartById(sheet.Id)).Worksheet;

            int rowIndex = 1;

            // The keys are the header texts. The empty key gives a blank header above the spacer
            // column written at the " " cell further down.
            Dictionary<string, int> headers = new Dictionary<string, int>();

            headers["Genaue Bezeichnung des Produkts"] = 1;
            headers["Hülse im rechten Bauteil = 1"] = 2;
            headers["Die Länge der Fuge in m"] = 3;
            headers["Die maximale Fugeböffnung in mm"] = 4;
            headers["Die minimale Fugenöffnung in mm"] = 5;
            headers["Ist das Lastnehmende Bauteil aufgelagert?, 1=ja 0=nein"] = 6;
            headers["Sollen Q-Dorne verwendet werden?, 1=ja 0=nein"] = 7;
            headers["Einen Höhenversatz des rechten Bauteils zum linken Bauteil imm (nach unten + nach oben -)"] = 8;
            headers["Ist das Bauteil links lastgebend?, 1=ja 0=nein"] = 9;
            headers["Hier erst mal nur 0 oder 1(gleichmäßige Verteilung)"] = 10;
            headers["Abstand: Hier erst mal nur 0 ( nicht bei Stirnseiten und Stützen)"] = 11;
            headers["Anzahl: Hier erst mal nur 0 ( nicht bei Stirnseiten und Stützen)"] = 12;
            headers["Eine Einzellast in kN für den gesamten Anschluss ( nur bei Stirnseiten und Stützen)"] = 13;
            headers["Eine Gleichstreckenlast in kN/m ( nicht bei Stirnseiten und Stützen)"] = 14;
            headers["Anzahl der Dornreihen untereinander ( nicht bei Stirnseiten und Stützen) nur 1 oder 2"] = 15;
            headers[""] = 16;
            headers["Links: Typ, Platte=0, UZ seitlich=1, Wand seitlich=2, UZ stirn=3, Wand stirn=4, Stütze=5"] = 17;
            headers["Links: Betongüte"] = 18;
            headers["Links: Güte Betonstahl"] = 19;
            headers["Links: Länge in mm"] = 20;
            headers["Links: Höhe in mm"] = 21;
            headers["Links: Tiefe in mm"] = 22;
            headers["Links: Betondeckung unten in mm"] = 23;
            headers["Links: Betondeckung oben in mm"] = 24;
            headers["Links: Betondeckung seitlich in mm"] = 25;
            headers["Der vertikale Randabstand unterster Dorn in mm"] = 26;
            headers["Der vertikale, innere Abstand zw. den Dornen in mm"] = 27;
            headers["Der vertikale Randabstand oberster Dorn in mm"] = 28;
            headers["Rechts: Typ, Platte=0, UZ seitlich=1, Wand seitlich=2, UZ stirn=3, Wand stirn=4, Stütze=5"] = 29;
            headers["Rechts: Betongüte"] = 30;
            headers["Rechts: Güte Betonstahl"] = 31;
            headers["Rechts: Länge in mm"] = 32;
            headers["Rechts: Höhe in mm"] = 33;
            headers["Rechts: Tiefe in mm"] = 34;
            headers["Rechts: Betondeckung unten in mm"] = 35;
            headers["Rechts: Betondeckung oben in mm"] = 36;
            headers["Rechts: Betondeckung seitlich in mm"] = 37;

            Row row = new Row();
            row.RowIndex = (uint)rowIndex;


                // The header cells follow the order in which the keys are enumerated. The data
                // cells below are written in the matching fixed order.
                foreach (var prop in headers.Keys)
                {
                    row.AppendChild(AddCellWithText(prop));
                }
            sheetData.AppendChild(row);
            rowIndex++;

            // Each data row must produce exactly 37 cells. Adding or dropping a header label means
            // adding or dropping the matching cell here.
            foreach (var dowel in calc.ListDowelResultAll)
            {
                row = new Row();
                row.RowIndex = (uint)rowIndex;

                row.AppendChild(AddCellWithText(dowel.DowelName));
                // Flags are written as 1 or 0 through BoolToNumString, which matches the "1=ja
                // 0=nein" style of the labels.
                row.AppendChild(AddCellWithNumber(BoolToNumString(calc.Item.IsRightSleeve)));
                // Width is taken in mm and divided by 1000.0 for the joint length in m, so a width
                // of 2500 gives 2.5. Invariant culture keeps a dot as the decimal separator.
                row.AppendChild(AddCellWithNumber((calc.ElementLeft.Width / 1000.0).ToString(CultureInfo.InvariantCulture)));
                // The number strings converted without InvariantCulture follow the current
                // culture's format.
                row.AppendChild(AddCellWithNumber(calc.Item.MaxJoint.ToString()));
                row.AppendChild(AddCellWithNumber(calc.Item.MinJoint.ToString()));
                row.AppendChild(AddCellWithNumber(BoolToNumString(calc.Item.IsBearing)));
                row.AppendChild(AddCellWithNumber(BoolToNumString(calc.Item.IsQDowel)));
                row.AppendChild(AddCellWithNumber(calc.Item.ShiftBt.ToString(CultureInfo.InvariantCulture)));
                row.AppendChild(AddCellWithNumber(BoolToNumString(calc.Item.IsLeftLoad)));
                // Goes in column 10, whose label allows only 0 or 1.
                row.AppendChild(AddCellWithNumber(calc.Item.ArrDowelId.ToString()));
                row.AppendChild(AddCellWithNumber(calc.Item.PreDist.ToString(CultureInfo.InvariantCulture)));
                row.AppendChild(AddCellWithNumber(calc.Item.PreNo.ToString()));
                row.AppendChild(AddCellWithNumber(calc.Item.SingleLoad.ToString(CultureInfo.InvariantCulture)));
                // Fills the column under the uniform-load label with the first entry that GetSumFL
                // returns for calc.Item.LoadParts.
                row.AppendChild(AddCellWithNumber(calc.GetSumFL(calc.Item.LoadParts)[0].ToString(CultureInfo.InvariantCulture)));
                // Written as 2 when IsMultiVert is set and 1 otherwise, which fits the label's
                // "nur 1 oder 2".
                row.AppendChild(AddCellWithNumber(calc.Item.IsMultiVert ? 2.ToString() : 1.ToString()));
                // Spacer cell under the empty header, column 16.
                row.AppendChild(AddCellWithText(" "));
                // Left-element columns 17 to 25 run in the same order as their labels: type,
                // concrete, steel, length, height, depth and the three covers.
                row.AppendChild(AddCellWithNumber(calc.ElementLeft.Type.ToString()));
                row.AppendChild(AddCellWithText(calc.ElementLeft.ConcreteName));
                row.AppendChild(AddCellWithText(calc.ElementLeft.SteelName));
                row.AppendChild(AddCellWithNumber(calc.ElementLeft.Width.ToString()));
                row.AppendChild(AddCellWithNumber(calc.ElementLeft.Height.ToString()));
                row.AppendChild(AddCellWithNumber(calc.ElementLeft.Depth.ToString()));
                row.AppendChild(AddCellWithNumber(calc.ElementLeft.CoverBottom.ToString()));
                row.AppendChild(AddCellWithNumber(calc.ElementLeft.CoverTop.ToString()));
                row.AppendChild(AddCellWithNumber(calc.ElementLeft.CoverEnd.ToString()));
                // Three blank cells fill columns 26 to 28, the vertical distance labels, so the
                // right-element values start in column 29.
                row.AppendChild(AddCellWithText(" "));
                row.AppendChild(AddCellWithText(" "));
                row.AppendChild(AddCellWithText(" "));
                // Right-element columns 29 to 37 mirror the left ones in the same order.
                row.AppendChild(AddCellWithNumber(calc.ElementRight.Type.ToString()));
                row.AppendChild(AddCellWithText(calc.ElementRight.ConcreteName));
                row.AppendChild(AddCellWithText(calc.ElementRight.SteelName));
                row.AppendChild(AddCellWithNumber(calc.ElementRight.Width.ToString()));
                row.AppendChild(AddCellWithNumber(calc.ElementRight.Height.ToString()));
                row.AppendChild(AddCellWithNumber(calc.ElementRight.Depth.ToString()));
                row.AppendChild(AddCellWithNumber(calc.ElementRight.CoverBottom.ToString()));
                row.AppendChild(AddCellWithNumber(calc.ElementRight.CoverTop.ToString()));
                row.AppendChild(AddCellWithNumber(calc.ElementRight.CoverEnd.ToString()));

                sheetData.AppendChild(row);
                rowIndex++;
            }
            // Append a new worksheet and associate it with the workbook.

            arbeitsmappe.Workbook.Sheets.AppendChild(sheet);
        }

        /// <summary>
        /// Turns a flag into the text "1" or "0" for a number cell.
        /// </summary>
        private string BoolToNumString(bool trueFalse)
        {
            if (trueFalse == false)
                return 0.ToString();
            return 1.ToString();
        }

        /// Create an inline string cell with the specified text.
        public static Cell AddCellWithText(string text)
        {
            // An inline string keeps the text in the cell itself, so the workbook needs no shared
            // string table. No cell reference is set, so a cell's column comes from its position
            // within the row.
            Cell cell = new Cell();
            cell.DataType = CellValues.InlineString;
            InlineString inlineString = new InlineString();
            DocumentFormat.OpenXml.Spreadsheet.Text t = new DocumentFormat.OpenXml.Spreadsheet.Text();
            t.Text = text;
            inlineString.AppendChild(t);
            cell.AppendChild(inlineString);
            return cell;
        }

        /// Create a number cell with the specified value.
        public static Cell AddCellWithNumber(string number)
        {
            // The string is stored unchanged as the cell value. It has to be in a form spreadsheet
            // readers take as a number, such as "2.5" with a dot.
            Cell cell = new Cell();
            cell.DataType = CellValues.Number;
            cell.CellValue = new CellValue(number);
            return cell;
        }
    }
}
