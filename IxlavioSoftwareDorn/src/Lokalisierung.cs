/*
 * Picks the program's country standard and interface language and loads that language's text
 * lines. Construction starts from UK and en_UK, then looks up the current UI culture's LCID in an
 * embedded spreadsheet to choose a standard and a language code. Every assignment to Sprache reads
 * the matching embedded .slang resource into MainWindow.SpList, and keeps the previous code if
 * that load throws. After that, the constructor records which language codes have an embedded file
 * and fills the per-country web link tables.
 */
namespace Ixlavio.Software.Dorn
{
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using SLDLD_calculation;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    public class Lokalisierung
    {
        /// <summary>
        /// Country standard chosen from the spreadsheet row for the UI culture; stays LandesCode.uk
        /// when no row matches or the sheet cannot be read.
        /// </summary>
        public LandesCode Norm { get; set; }
        private SprachCode _sprache;
        /// <summary>
        /// Assigning a language code is what loads its strings, so the value only sticks once its
        /// resource has been read without an exception.
        /// </summary>
        public SprachCode Sprache
        {
            get
            {
                return _sprache;
            }
            set
            {
                // Kept so a failed load can fall back to the previous code.
                SprachCode alteSprache = _sprache;
                _sprache = value;
                try
                {
                    InterpretiereSprachDatei();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    // The previous code comes back without its file being read again, and any
                    // lines copied into SpList before the failure stay there.
                    _sprache = alteSprache;
                }
            }
        }

        /// <summary>
        /// Country to home page; both link tables are filled only in the constructor, so a country
        /// missing here makes an indexer lookup throw.
        /// </summary>
        public Dictionary<LandesCode, string> WebIxlavioLink = new Dictionary<LandesCode, string>();
        public Dictionary<LandesCode, string> WebLinkZulassung = new Dictionary<LandesCode, string>();
        /// <summary>
        /// True for each language code whose .slang resource is embedded in the assembly, false
        /// otherwise; every enum value gets an entry.
        /// </summary>
        public Dictionary<SprachCode, bool> VorhandeneSprachen = new Dictionary<SprachCode, bool>();

        /// <summary>
        /// Order matters: SetzeSpracheNorm already assigns Sprache, which loads a language file,
        /// before the availability table below is built.
        /// </summary>
        public Lokalisierung()
        {
            SetzeSpracheNorm();
            SetzeVorhandeneSprachen();

            //Setze Weblink
            WebIxlavioLink.Add(LandesCode.at, "https://www.manufacturer.example/de-at/");
            WebIxlavioLink.Add(LandesCode.de, "https://www.manufacturer.example/de/");
            WebIxlavioLink.Add(LandesCode.be, "https://www.manufacturer.example/nl-be/home/");
            WebIxlavioLink.Add(LandesCode.ch, "https://www.manufacturer.example/de-ch/home/");
            WebIxlavioLink.Add(LandesCode.cz, "https://www.manufacturer.example/cs/home/");
            WebIxlavioLink.Add(LandesCode.dk, "https://www.manufacturer.example/da/home/");
            WebIxlavioLink.Add(LandesCode.fi, "https://www.manufacturer.example/fi/home/");
            WebIxlavioLink.Add(LandesCode.fr, "https://www.manufacturer.example/fr/home/");
            WebIxlavioLink.Add(LandesCode.hr, "https://www.manufacturer.example/hr/home/");
            WebIxlavioLink.Add(LandesCode.hu, "https://www.manufacturer.example/hu/home/");
            WebIxlavioLink.Add(LandesCode.it, "https://www.manufacturer.example/it/home/");
            WebIxlavioLink.Add(LandesCode.nl, "https://www.manufacturer.example/nl/home/");
            WebIxlavioLink.Add(LandesCode.no, "https://www.manufacturer.example/no/home/");
            WebIxlavioLink.Add(LandesCode.pl, "https://www.manufacturer.example/pl/home/");
            WebIxlavioLink.Add(LandesCode.se, "https://www.manufacturer.example/sv/home/");
            WebIxlavioLink.Add(LandesCode.si, "https://www.manufacturer.example/sl/home/");
            WebIxlavioLink.Add(LandesCode.uk, "https://www.manufacturer.example/en-gb/home/");
            // Australia reuses the UK page; the approval links below do the same.
            WebIxlavioLink.Add(LandesCode.au, "https://www.manufacturer.example/en-gb/home/");

            WebLinkZulassung.Add(LandesCode.at, "https://www.manufacturer.example/de-at/downloads/eyJjYXRlZ29yeSI6eyI3IjoiNyIsIjEiOiIxIiwiOSI6IjkiLCI1MCI6IjUwIn0sInByb2R1Y3QiOiI2In0");
            WebLinkZulassung.Add(LandesCode.be, "https://www.manufacturer.example/nl-be/download/eyJwcm9kdWN0IjoiNiJ9");
            WebLinkZulassung.Add(LandesCode.de, "https://www.manufacturer.example/de/downloads/eyJjYXRlZ29yeSI6eyI3IjoiNyIsIjEiOiIxIiwiOSI6IjkiLCI1MCI6IjUwIn0sInByb2R1Y3QiOiI2In0");
            WebLinkZulassung.Add(LandesCode.ch, "https://www.manufacturer.example/de-ch/home");
            WebLinkZulassung.Add(LandesCode.cz, "https://www.manufacturer.example/cs/download-cz/eyJwcm9kdWN0IjoiNiJ9");
            WebLinkZulassung.Add(LandesCode.dk, "https://www.manufacturer.example/da/download");
            WebLinkZulassung.Add(LandesCode.fi, "https://www.manufacturer.example/fi/home");
            WebLinkZulassung.Add(LandesCode.fr, "https://www.manufacturer.example/fr/home");
            WebLinkZulassung.Add(LandesCode.hr, "https://www.manufacturer.example/hr/podloge-za-projektiranje/eyJwcm9kdWN0IjoiNiJ9");
            WebLinkZulassung.Add(LandesCode.hu, "https://www.manufacturer.example/hu/letoeltesek");
            WebLinkZulassung.Add(LandesCode.it, "https://www.manufacturer.example/it/download/eyJjYXRlZ29yeSI6eyI3IjoiNyIsIjQiOiI0IiwiOSI6IjkiLCI1MCI6IjUwIn0sInByb2R1Y3QiOiI2In0");
            WebLinkZulassung.Add(LandesCode.nl, "https://www.manufacturer.example/nl/download/eyJwcm9kdWN0IjoiNiJ9");
            WebLinkZulassung.Add(LandesCode.no, "https://www.manufacturer.example/no/home");
            WebLinkZulassung.Add(LandesCode.pl, "https://www.manufacturer.example/pl/do-pobrania/eyJjYXRlZ29yeSI6eyI3IjoiNyIsIjEiOiIxIiwiOSI6IjkiLCI1MCI6IjUwIn0sInByb2R1Y3QiOiI2In0");
            WebLinkZulassung.Add(LandesCode.se, "https://www.manufacturer.example/sv/home");
            WebLinkZulassung.Add(LandesCode.si, "https://www.manufacturer.example/sl/dokumenti-o-nacrtovanju/eyJwcm9kdWN0IjoiNiJ9");
            WebLinkZulassung.Add(LandesCode.uk, "https://www.manufacturer.example/en-gb/download/eyJjYXRlZ29yeSI6eyI3IjoiNyIsIjEiOiIxIiwiOSI6IjkiLCI1MCI6IjUwIn0sInByb2R1Y3QiOiI2In0");
            WebLinkZulassung.Add(LandesCode.au, "https://www.manufacturer.example/en-gb/download/eyJjYXRlZ29yeSI6eyI3IjoiNyIsIjEiOiIxIiwiOSI6IjkiLCI1MCI6IjUwIn0sInByb2R1Y3QiOiI2In0");
        }

        /// <summary>
        /// The defaults are set first, so every early exit leaves a usable UK/en_UK setup, and
        /// assigning en_UK already loads that file.
        /// </summary>
        public void SetzeSpracheNorm()
        {
            Norm = LandesCode.uk;
            Sprache = SprachCode.en_UK;
            try
            {
                var filename = "CodeNormSprachLand.xlsx";
                // Resource names are the namespace plus ".res.lang." plus the file name, the same
                // scheme the .slang files use.
                using var spreadsheetOpenXmlFile = Assembly.GetExecutingAssembly().GetManifestResourceStream(this.GetType().Namespace + ".res.lang." + filename);

                // reads the Excel file
                using var spreadsheet = SpreadsheetDocument.Open(spreadsheetOpenXmlFile, false);

                //Gets the workbookpart
                var workbookPart = spreadsheet.WorkbookPart;

                //Gets the first Worksheet
                var firstSheet = spreadsheet.WorkbookPart.Workbook.Descendants<Sheet>().FirstOrDefault();

                //Gets the worksheet
                var worksheet = (workbookPart.GetPartById(firstSheet.Id) as WorksheetPart).Worksheet;

                //Gets the sheetdata
                var sheetData = worksheet.GetFirstChild<SheetData>();

                //Initializes a sharredStrings table
                SharedStringTablePart shareStringPart;
                // Text cells in the sheet store an index into this shared string table instead of
                // the text itself.
                if (workbookPart.GetPartsOfType<SharedStringTablePart>().Count() > 0)
                {
                    shareStringPart = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                }
                else
                {
                    shareStringPart = workbookPart.AddNewPart<SharedStringTablePart>();
                }

                SharedStringTable ssTable = shareStringPart.SharedStringTable;
                // With an empty table every header lookup below throws and is skipped, so the LCID
                // key is never stored and the row loop fails into the outer catch.
                if (ssTable == null)
                {
                    ssTable = new SharedStringTable();
                }

                // get the first child from sheet data
                Row firstRow = sheetData.GetFirstChild<Row>();

                //find out the location of informationen
                Dictionary<string, int> location = new Dictionary<string, int>();
                // Column index of the current header cell, counted from 0.
                int i = 0;
                foreach (Cell c in firstRow.Elements<Cell>())
                {
                    // A header cell that is empty or points outside the string table is skipped
                    // instead of aborting the load.
                    try
                    {
                        int id = 0;
                        int.TryParse(c.CellValue.InnerText, out id);
                        switch (ssTable.Elements<SharedStringItem>().ElementAt(id).InnerText)
                        {
                            case "LCID":
                                location["LCID"] = i;
                                break;
                            case "Norm":
                                location["Norm"] = i;
                                break;
                            case "Sprache":
                                location["Sprache"] = i;
                                break;
                            case "Land":
                                location["Land"] = i;
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception)
                    { }
                    // Advanced for every header cell, including unknown or failed ones, so the
                    // stored positions match child order within each row.
                    i++;
                }

                //find the right information
                foreach (Row r in sheetData.Elements<Row>())
                {                    
                    // ElementAt takes the row's child element at the header position, so rows need
                    // a cell in every column up to this one. The LCID cell holds a plain number,
                    // such as 1031 for German (Germany). The header row is scanned too and is
                    // compared like any data row.
                    int.TryParse(r.ElementAt(location["LCID"]).InnerText, out int lcid);
                    if (CultureInfo.CurrentUICulture.LCID == lcid)
                    {
                        // Unlike LCID, the Norm and Sprache cells are shared-string indices; their
                        // text must spell an enum member name.
                        int.TryParse(r.ElementAt(location["Norm"]).InnerText, out int norm);
                        int.TryParse(r.ElementAt(location["Sprache"]).InnerText, out int sprache);
                        // A text that names no member leaves the enum's default value, and that
                        // value is still applied.
                        Enum.TryParse(ssTable.Elements<SharedStringItem>().ElementAt(norm).InnerText, out LandesCode landesNorm);
                        Enum.TryParse(ssTable.Elements<SharedStringItem>().ElementAt(sprache).InnerText, out SprachCode sprachCode);

                        Norm = landesNorm;
                        // This setter call loads the language file; the first matching row wins
                        // because of the break.
                        Sprache = sprachCode;
                        break;
                    }
                }
            }
            catch (System.Exception)
            {
                // Reached on a missing resource, a missing header column or a bad row; the
                // UK/en_UK defaults stay in effect.
                Console.WriteLine("Land Code File could not be loaded!");
            }
        }

        private void InterpretiereSprachDatei()
        {
            // The language code's enum name becomes the resource name, so en_UK maps to
            // "<namespace>.res.lang.en_UK.slang".
            string strName = this.GetType().Namespace + ".res.lang." + Sprache.ToString() + ".slang";
            try
            {
                // Line n of the file goes to SpList[n], so line numbers double as text indices and
                // slot 0 is set separately.
                int i = 1;
                string line;
                // A missing resource gives a null stream, which the StreamReader constructor
                // rejects; that lands in the catch below. Bytes are decoded with Encoding.Default,
                // so the files must match the platform's default encoding.
                using var textStream = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(strName), encoding: Encoding.Default);
                while ((line = textStream.ReadLine()) != null)
                {
                    MainWindow.SpList[i] = line;
                    i++;
                }
                // Slot 0 copies the file's first line.
                MainWindow.SpList[0] = MainWindow.SpList[1];
            }
            catch (Exception e)
            {
                // Any failure here, including an index past the end of SpList, is rethrown as a
                // plain Exception carrying only the message; the Sprache setter catches it.
                throw new Exception("Language file could not be loaded. Exception: " + e.Message);
            }
        }

        /// <summary>
        /// Only probes whether each resource stream exists; no file content is read.
        /// </summary>
        private void SetzeVorhandeneSprachen()
        {
            foreach (SprachCode s in Enum.GetValues(typeof(SprachCode)))
            {
                string strName = this.GetType().Namespace + ".res.lang." + s.ToString() + ".slang";
                using var textStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(strName);
                VorhandeneSprachen.Add(s, textStream != null);
            }
        }
    }
}
