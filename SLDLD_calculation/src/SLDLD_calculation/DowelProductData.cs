/*
 * Loads dowel product records from a spreadsheet embedded as an assembly resource and exposes the
 * one whose name matches the current selection. The constructor reads the workbook once and fills
 * two parallel lists, one of record objects and one of their display names, and then resolves the
 * selected record. Each of the three property setters re-runs that resolution, which looks records
 * up by product name alone. Text cells are resolved through the workbook's shared string table,
 * and numeric cells are parsed with the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using Defaults;

#pragma warning disable 1591
namespace SLDLD_calculation
{
    public class DowelProductData
    {
        /// <summary>
        /// Chooses which half of the name list DornBezeichnungen returns. The constructor starts it
        /// as false.
        /// </summary>
        private bool _qProduct;
        private LandesCode _normCountry;
        private string _productName;
        /// <summary>
        /// Holds the current selection, replaced on every refresh. It is either the first stored
        /// record with the selected name, the same instance kept in _dowelData, or a fresh object
        /// reset with ZurueckSetzen when the name is unknown.
        /// </summary>
        private DowelObj _dowelProduct;

        #region Properties

        /// <summary>
        /// Setting the country triggers a refresh, but the lookup itself compares only product
        /// names.
        /// </summary>
        [Category("generally"),
         Description("Kürzel für das Land - also de, at, uk ...")]
        public LandesCode NormCountry
        {
            get { return _normCountry; }
            set
            {
                _normCountry = value;
                RefreshDowelProductData();
            }
        }
        [Category("generally"),
         Description("genaue Bezeichnung des Dorns")]
        public string DowelProductName
        {
            get { return _productName; }
            set
            {
                _productName = value;
                RefreshDowelProductData();
            }
        }
        [Category("generally"),
         Description("Q-Dorn")]
        public bool DowelProductQ
        {
            get { return _qProduct; }
            set
            {
                _qProduct = value;
                RefreshDowelProductData();
            }
        }
        [Category("material"),
         Description("Der Dorn mit allen Eigenschaften")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DowelObj Dowel => _dowelProduct;
        [Category("material"),
         Description("Textarray mit den lieferbaren Dornen und dem Berechnungstyp")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public List<string> DornBezeichnungen
        {
            get
            {
                // The two branches split the full list by whether a name contains one fixed
                // marker, so the Q and non-Q results together cover every name once. Each call
                // builds a new list.
                if (_qProduct == true)
                {
                    return _dornBezeichnungen.Where(c => c.Contains(StringTable.TextEntry76())).ToList();
                }
                return _dornBezeichnungen.Where(c => c.Contains(StringTable.TextEntry76()) == false).ToList();
            }
        }
        /// <summary>
        /// Filled together with _dowelData in GetDowelProductData, so the name at index i equals
        /// the ProductName of the record at index i.
        /// </summary>
        private readonly List<string> _dornBezeichnungen = new List<string>();
        private readonly List<DowelObj> _dowelData = new List<DowelObj>();

        #endregion

        public DowelProductData()
        {
            _qProduct = false;
            _normCountry = LandesCode.de;
            // The default name is set before loading, so the refresh after the load can find it if
            // the sheet provides it.
            _productName = StringTable.TextEntry23();
            // Loading must come before the refresh, because the refresh checks the name against
            // the loaded list.
            GetDowelProductData();
            RefreshDowelProductData();
        }

        internal WorkbookPart OpenWorkbook(string excelXmlFilePath)
        {
            try
            {
                // The embedded resource is opened read-only. Any failure is rethrown as a plain
                // Exception whose message puts a fixed text before the original message, and the
                // original exception is not attached as the inner exception.
                return SpreadsheetDocument.Open(Assembly.GetExecutingAssembly().GetManifestResourceStream(excelXmlFilePath), false).WorkbookPart;
            }
            catch (Exception e)
            {
                throw new Exception(StringTable.TextEntry13() + e.Message);
            }
        }

        internal SharedStringTable GetSharedStringTable(WorkbookPart workbook)
        {
            // If the workbook has no shared string part, one is added, and the method then hands
            // back an empty table.
            SharedStringTablePart shareStringPart = workbook.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
            if (shareStringPart == null)
            {
                shareStringPart = workbook.AddNewPart<SharedStringTablePart>();
            }
            var sharedStringTable = shareStringPart.SharedStringTable;
            if (sharedStringTable == null)
            {
                // This table is not attached to any part and is used only for lookups.
                sharedStringTable = new SharedStringTable();
            }
            return sharedStringTable;
        }

        private void GetDowelProductData()
        {
            string excelXmlFilePath = StringTable.TextEntry14();
            // The resource name is the class's namespace followed by two fixed texts, matching how
            // embedded resources are named.
            WorkbookPart wbPart = OpenWorkbook(GetType().Namespace + StringTable.TextEntry15() + excelXmlFilePath);
            // The using declaration disposes the package when the method ends, so every read of
            // the sheet has to happen inside this method.
            using var document = wbPart.OpenXmlPackage;
            Sheet theSheet = wbPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == StringTable.TextEntry116());
            WorksheetPart worksheetPart = (WorksheetPart)(wbPart.GetPartById(theSheet?.Id));
            SheetData sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
            SharedStringTable sharedStringTable = GetSharedStringTable(wbPart);
            // The sheet is laid out transposed. The first row holds one product per column, and
            // the first cell of each row holds a property label.
            Row headerRow = sheetData.GetFirstChild<Row>();
            // j is the zero-based position of the current header cell. It is increased before any
            // skip, so it stays aligned with the column even for skipped headers. The code assumes
            // every row writes its cells in the same positions.
            int j = -1;
            foreach (Cell cell in headerRow.Elements<Cell>())
            {
                // An exception anywhere while reading one column drops that column, and the loop
                // goes on to the next header cell.
                try
                {
                    j++;
                    int idValue;
                    // The header cell's value is taken as a shared string index. If it fails to
                    // parse, it stays 0 and points at the first shared string.
                    int.TryParse(cell.CellValue.InnerText, out idValue);
                    var text = sharedStringTable.Elements<SharedStringItem>().ElementAt(idValue).InnerText;
                    // Only columns whose header text contains a fixed marker are read as products.
                    if (!text.Contains(StringTable.TextEntry3()))
                    {
                        continue;
                    }
                    DowelObj productObj = new DowelObj();
                    productObj.DowelName = text;
                    // Every row, the header row included, is compared against the known property
                    // labels. A row whose label matches none of them is ignored.
                    foreach (Row item in sheetData.Elements<Row>())
                    {
                        int id;
                        int.TryParse(item.GetFirstChild<Cell>().InnerText, out id);
                        var header = sharedStringTable.Elements<SharedStringItem>().ElementAt(id).InnerText;
                        // Takes the child at the same position j as the header cell, which is this
                        // product's value for the row's property.
                        var it = item.ElementAt(j);
                        if (header == StringTable.TextEntry25())
                        {
                            productObj.DowelType = GetSharedStringText(it, sharedStringTable);
                        }
                        else if (header == StringTable.TextEntry26())
                        {
                            // Three different labels all append to Variante, so a product gathers
                            // one variant text per such row, in row order.
                            productObj.Variante.Add(GetSharedStringText(it, sharedStringTable));
                        }
                        else if (header == StringTable.TextEntry27())
                        {
                            productObj.Variante.Add(GetSharedStringText(it, sharedStringTable));
                        }
                        else if (header == StringTable.TextEntry28())
                        {
                            productObj.Variante.Add(GetSharedStringText(it, sharedStringTable));
                        }
                        else if (header == StringTable.TextEntry29())
                        {
                            // The int cast truncates, so a cell reading 12.7 gives 12. A cell that
                            // does not parse gives 0.
                            productObj.DowelDiam = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry30())
                        {
                            productObj.DowelLength = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry31())
                        {
                            productObj.EmbeddingLength = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry32())
                        {
                            productObj.SleeveLength = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry33())
                        {
                            productObj.UBarHeight = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry34())
                        {
                            productObj.UBarDiam = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry35())
                        {
                            productObj.UBarDiamH = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry36())
                        {
                            productObj.DowelEffectWidth = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry37())
                        {
                            productObj.DowelEffectWidthH = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry38())
                        {
                            productObj.ComponMinHeight = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry39())
                        {
                            productObj.ComponMinDepth = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry40())
                        {
                            productObj.ComponMinWidth = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry41())
                        {
                            // These distance values keep their fractional part as doubles.
                            productObj.MinAbstandHorizontal = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry42())
                        {
                            productObj.MinAbstandVertikal = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry43())
                        {
                            productObj.MinRandAbstand = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry44())
                        {
                            productObj.JointMaxWidth = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry45())
                        {
                            productObj.CcAngleEdgeFailure = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry46())
                        {
                            productObj.CcEmbeddingPrefactor = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry47())
                        {
                            productObj.DistStirrupLc = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry48())
                        {
                            productObj.DistStirrupLscDowel = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry49())
                        {
                            productObj.DistStirrupLscSleeve = (int)(GetDouble(it));
                        }
                        else if (header == StringTable.TextEntry50())
                        {
                            productObj.CcMaxStrength = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry51())
                        {
                            productObj.CcMinStrength = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry52())
                        {
                            productObj.CcEmbeddingReducedStrength = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry53())
                        {
                            productObj.VrdS10 = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry54())
                        {
                            productObj.VrdS20 = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry55())
                        {
                            productObj.VrdS30 = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry56())
                        {
                            productObj.VrdS40 = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry57())
                        {
                            productObj.VrdS50 = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry58())
                        {
                            productObj.VrdS60 = GetDouble(it);
                        }
                        else if (header == StringTable.TextEntry59())
                        {
                            productObj.PrIdx = GetDouble(it);
                        }
                    }
                    // Variant texts equal to the fallback text from GetSharedStringText come from
                    // cells without a string index, and they are ignored here. If any real variant
                    // remains, one record is stored per variant. For example, name A with variants
                    // x and y stores A plus the joiner plus x, and A plus the joiner plus y.
                    if(productObj.Variante.Any(vari => vari != StringTable.TextEntry18()))
                    {
                        foreach (var vari in productObj.Variante.Where(vari => vari != StringTable.TextEntry18()))
                        {
                            productObj.ProductName = productObj.DowelName + StringTable.TextEntry60() + vari;
                            // A new DowelObj is built from productObj after each ProductName
                            // assignment, so each stored record carries its own variant name.
                            _dowelData.Add(new DowelObj(productObj));
                            _dornBezeichnungen.Add(productObj.DowelName + StringTable.TextEntry60() + vari);
                        }
                        // Skips the plain entry, so a product with real variants is never stored
                        // under its bare header text.
                        continue;
                    }
                    // Without real variants, the header text itself becomes the product name.
                    productObj.ProductName = text;
                    _dowelData.Add(productObj);
                    _dornBezeichnungen.Add(text);
                }
                catch (Exception)
                {
                }
            }
        }

        private void RefreshDowelProductData()
        {
            // A name missing from the list leaves a fresh, reset object. For a known name, only
            // the first stored record with that name can ever be selected.
            _dowelProduct = new DowelObj();
            if (!_dornBezeichnungen.Contains(_productName))
            {
                _dowelProduct.ZurueckSetzen();
                return;
            }
            _dowelProduct = _dowelData.FirstOrDefault(c => c.ProductName == _productName);
        }

        private string GetSharedStringText(OpenXmlElement element, SharedStringTable sharedStringTable)
        {
            int idValue;
            // The element text is read as a shared string index. A non-integer value returns the
            // fallback text, which the variant handling treats as no variant. An index past the
            // end of the table throws from ElementAt.
            var result = int.TryParse(element.InnerText, out idValue);
            if (!result)
            {
                return StringTable.TextEntry18();
            }
            return sharedStringTable.Elements<SharedStringItem>().ElementAt(idValue).InnerText;
        }

        private double GetDouble(OpenXmlElement element)
        {
            double doubleValue;
            // Float style with the invariant culture accepts text such as 3.5 or 1e3, which gives
            // 1000, but rejects 3,5. A rejected value returns 0.0.
            var result = double.TryParse(element.InnerText, NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out doubleValue);
            if (!result)
            {
                return 0.0;
            }
            return doubleValue;
        }
    }
}
#pragma warning restore 1591
