/*
 * Loads an Excel workbook embedded as an assembly resource and turns it into per-country lookup
 * tables. The tables hold the available concrete and steel classes with their factors, the norm
 * name, and the ranking lists of steel cross sections for x and y. The constructor parses the
 * workbook once, then picks a default country, concrete and steel and builds Material through
 * computeVariables. Each setter of NormCountry, ConcreteName and SteelName checks its value
 * against the parsed tables, falls back and logs to ErrList if the value is unknown, and then
 * rebuilds Material. The dictionaries filled during parsing are the shared state that all later
 * calls read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using System.Reflection;
using Defaults;

namespace SLDLD_calculation
{
  public class DowelNormData
  {
    /// <summary>
    /// Currently selected country; the NormCountry setter keeps it to a member of Laender, falling
    /// back to de.
    /// </summary>
    private LandesCode myCountry; // keep it private
    private string myConcreteName; // keep it private
    private string mySteelName; // keep it private
    /// <summary>
    /// Collects messages about rejected inputs; this class only ever appends to it.
    /// </summary>
    private List<string> myErrList;

    private DowelMaterial myMaterial; // keep it private

    /// <summary>
    /// Per-country concrete classes in sheet row order; the first entry is the fallback when
    /// ConcreteName receives an unknown name.
    /// </summary>
    public Dictionary<LandesCode, List<Beton>> Betonfestigkeiten
      = new Dictionary<LandesCode, List<Beton>>();

    public Dictionary<LandesCode, List<Betonstahl>> Stahlfestigkeiten
      = new Dictionary<LandesCode, List<Betonstahl>>();

    /// <summary>
    /// Countries found in the header row of the first sheet, in column order; NormCountry accepts
    /// only these.
    /// </summary>
    public List<LandesCode> Laender = new List<LandesCode>();

    public Dictionary<LandesCode, string> Normen
      = new Dictionary<LandesCode, string>();

    /// <summary>
    /// Per-country list of (cross-section value, rank) pairs from the x ranking sheet, holding only
    /// rows where that country's column has a positive integer.
    /// </summary>
    public Dictionary<LandesCode,
      List<KeyValuePair<int, int>>> RangAsx
      = new Dictionary<LandesCode, List<KeyValuePair<int, int>>>();

    public Dictionary<LandesCode,
      List<KeyValuePair<int, int>>> RangAsy
      = new Dictionary<LandesCode, List<KeyValuePair<int, int>>>();

    private string myNorm;

    /// <summary>
    /// The defaults come from StringTable and bypass the setters' checks, so the default names must
    /// parse as Concrete and Steel enum members or computeVariables throws.
    /// </summary>
    public DowelNormData()
    {
      // Created first so that any later step can append messages.
      ErrList = new List<string>();

      myCountry = LandesCode.de;
      myConcreteName = StringTable.TextEntry8();
      mySteelName = StringTable.TextEntry9();
      ParseExcelTableFile();

      // Must run after ParseExcelTableFile, because it reads Normen, RangAsx and RangAsy for
      // myCountry and throws KeyNotFoundException if the sheets did not provide the default
      // country.
      computeVariables();
    }

    /// <summary>
    /// Kürzel für das Land - also de, at, uk ...
    /// </summary>
    [Category("generally")]
    [Description("Kürzel für das Land - also de, at, uk ...")]
    public LandesCode NormCountry
    {
      get { return myCountry; }
      set
      {
        // An unknown country is replaced by de and reported; the current concrete and steel names
        // are kept and are not rechecked against the new country's lists.
        myCountry = value;
        if (!Laender.Contains(myCountry))
        {
          myCountry = LandesCode.de;
          ErrList.Add(StringTable.TextEntry10());
        }

        computeVariables();
      }
    } // de, at, uk ...

    /// <summary>
    /// Bezeichnung der Betongüte z.B. C20/25
    /// </summary>
    [Category("generally")]
    [Description("Bezeichnung der Betongüte z.B. C20/25")]
    public string ConcreteName
    {
      get { return myConcreteName; }
      set
      {
        myConcreteName = value;

        // Exists runs BetonExists on each entry; if no converted Bezeichnung equals the new name,
        // the name becomes the first entry's text and a message is logged.
        if (!Betonfestigkeiten[myCountry].Exists(BetonExists))
        {
          myConcreteName = Betonfestigkeiten[myCountry][0].Bezeichnung.ToString();
          ErrList.Add(StringTable.TextEntry11());
        }

        computeVariables();
      }
    } // Bezeichnung der Betongüte z.B. C20/25

    private bool BetonExists(Beton b)
    {
      // The comparison is exact and case-sensitive against the text produced by the type converter
      // of Bezeichnung.
      var bezeichnung = (string)TypeDescriptor.GetConverter(b.Bezeichnung)
        .ConvertTo(b.Bezeichnung, typeof(string));
      return bezeichnung == myConcreteName;
    }

    /// <summary>
    /// Bezeichnung der Stahlgüte z.B. B500
    /// </summary>
    [Category("generally")]
    [Description("Bezeichnung der Stahlgüte z.B. B500")]
    public string SteelName
    {
      get { return mySteelName; }
      set
      {
        mySteelName = value;

        if (!Stahlfestigkeiten[myCountry].Exists(StahlExists))
        {
          mySteelName = Stahlfestigkeiten[myCountry][0].Bezeichnung.ToString();
          ErrList.Add(StringTable.TextEntry12());
        }


        computeVariables();
      }
    } // Bezeichnung der Stahlgüte z.B. B500

    private bool StahlExists(Betonstahl b)
    {
      return (string)TypeDescriptor.GetConverter(b.Bezeichnung)
               .ConvertTo(b.Bezeichnung, typeof(string)) == mySteelName;
    }

    /// <summary>
    /// Liste mit Fehlern.
    /// </summary>
    [Category("generally")]
    [Description("Liste mit Fehlern.")]
    public List<string> ErrList 
    {
      get => myErrList;
      private set { myErrList = value; }
    }

    /// <summary>
    /// Daten des Material.
    /// </summary>
    [Category("material")]
    [Description("Daten des Material.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public DowelMaterial Material
    {
      get => myMaterial;
      private set => myMaterial = value;
    }

    /// <summary>
    /// excelPath is a manifest resource name, not a file path; any failure while opening it, a
    /// missing resource included, is rethrown as a plain Exception whose message starts with a
    /// StringTable prefix.
    /// </summary>
    internal WorkbookPart LoadWorkbook(string excelPath)
    {
      try
      {
        // The document is opened read-only from the embedded resource; the caller disposes it
        // through the OpenXmlPackage of the returned WorkbookPart.
        return SpreadsheetDocument.Open(
            Assembly.GetExecutingAssembly().GetManifestResourceStream(excelPath), false).WorkbookPart;
      }
      catch (Exception ex)
      {
        throw new Exception(StringTable.TextEntry13() + ex.Message);
      }
    }

    /// <summary>
    /// Cell values of shared-string cells are indices into this table; when no part or table
    /// exists, an empty one is supplied so callers still get an object.
    /// </summary>
    internal SharedStringTable GetSharedStringTable(WorkbookPart workbookPart)
    {
      var maybeSharedStringTablePart = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();

      if (maybeSharedStringTablePart == null)
      {
        maybeSharedStringTablePart = workbookPart.AddNewPart<SharedStringTablePart>();
      }

      var sharedStrings = maybeSharedStringTablePart.SharedStringTable;

      if (sharedStrings == null)
      {
        // The new table is only returned and not attached to the part, so it contains no items to
        // look up.
        sharedStrings = new SharedStringTable();
      }

      return sharedStrings;
    }

    /// <summary>
    /// Reads three sheets in a fixed order; for each sheet, rowIdx maps a country to the child
    /// position of its column within a row.
    /// </summary>
    private void ParseExcelTableFile()
    {
      string excelPath = StringTable.TextEntry14();
      var workbookPart = LoadWorkbook(GetType().Namespace + StringTable.TextEntry15() + excelPath);
      // Disposing the package at the end of the method means all reading has to finish inside it.
      using var document = workbookPart.OpenXmlPackage;
      var sheet = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == StringTable.TextEntry113());
      var worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet?.Id);
      var sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
      var sstable = GetSharedStringTable(workbookPart);
      // The first row holds the country codes as shared-string indices.
      var firstRow = sheetData.GetFirstChild<Row>();

      // get number and name of "Land" and "Norm"
      var rowIdx = new Dictionary<LandesCode, int>();
      int idx = 0;
      // idx counts header cells rather than reading cell references, and later lookups use
      // row.ElementAt with the same count, so both assume the same cell positions in every row.
      foreach (Cell c in firstRow.Elements<Cell>())
      {
        // Exceptions for a single cell are swallowed, so a blank or non-text header cell is
        // skipped and parsing continues.
        try
        {
          // If parsing fails, ssid stays 0 and the first shared string is looked up.
          Int32.TryParse(c.CellValue.InnerText, out var ssid);
          if (Enum.TryParse(sstable.Elements<SharedStringItem>().ElementAt(ssid).InnerText,
            out LandesCode land))
          {
            rowIdx[land] = idx;
            Laender.Add(land);
            // The second row holds the norm name for the country at the same position, again as a
            // shared-string index.
            Int32.TryParse(sheetData.Elements<Row>().ElementAt(1).ElementAt(rowIdx[land]).InnerText, out var sNorm);
            Normen[land] = sstable.ElementAt(sNorm).InnerText;
            Betonfestigkeiten.Add(land, new List<Beton>());
            Stahlfestigkeiten.Add(land, new List<Betonstahl>());
          }
          else
          {
            // no lanuage; do nothing
          }
        }
        catch (Exception)
        {
          // do nothing
        }

        idx++;
      }

      // get normative material constants
      foreach (Row row in sheetData.Elements<Row>())
      {
        Int32.TryParse(row.ElementAt(0).InnerText, out var ssid);
        if (sstable.ElementAt(ssid).InnerText == StringTable.TextEntry16())
        {
          foreach (LandesCode land in rowIdx.Keys)
          {
            Int32.TryParse(row.ElementAt(rowIdx[land]).InnerText, out var ssid1);
            Concrete concreteClass;
            // The concrete text goes through the same replacement pair that computeVariables
            // applies before Enum.Parse; cells that do not parse are skipped, so the lists hold
            // only valid classes.
            if (Enum.TryParse(
              Regex.Replace(sstable.ElementAt(ssid1).InnerText, StringTable.TextEntry17(), StringTable.TextEntry18()), out concreteClass))
            {
              Betonfestigkeiten[land].Add(new Beton(concreteClass));
            }
            else
            {
              // no concreteclass --> nothing to do
            }
          }
        }
        if (sstable.ElementAt(ssid).InnerText == StringTable.TextEntry19())
        {
          foreach (LandesCode land in rowIdx.Keys)
          {
            Int32.TryParse(row.ElementAt(rowIdx[land]).InnerText, out var ssid1);
            Steel steelClass;
            if (Enum.TryParse(sstable.ElementAt(ssid1).InnerText, out steelClass))
            {
              Stahlfestigkeiten[land].Add(new Betonstahl(steelClass));
            }
            else
            {
              // no steelclass --> nothing to do
            }
          }
        }
        if (sstable.ElementAt(ssid).InnerText == StringTable.TextEntry20())
        {
          // A factor row assigns one value to every class already in that country's list, so it
          // has an effect only if it comes after the class rows; a cell that fails to parse gives
          // 0.
          foreach (LandesCode land in rowIdx.Keys)
          {
            // Stored cell values use a dot as the decimal mark, so a factor such as 1.5 is parsed
            // with the invariant culture.
            Double.TryParse(row.ElementAt(rowIdx[land]).InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out var gamma);
            foreach (var b in Betonfestigkeiten[land])
            {
              b.GammaMc = gamma;
            }
          }
        }
        if (sstable.ElementAt(ssid).InnerText == StringTable.TextEntry21())
        {
          foreach (LandesCode land in rowIdx.Keys)
          {
            Double.TryParse(row.ElementAt(rowIdx[land]).InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out var gamma);
            foreach (var s in Stahlfestigkeiten[land])
            {
              s.GammaMs = gamma;
            }
          }
        }
        // The alpha row follows the same rule and applies to concretes listed above it.
        if (sstable.ElementAt(ssid).InnerText == StringTable.TextEntry22())
        {
          foreach (LandesCode land in rowIdx.Keys)
          {
            Double.TryParse(row.ElementAt(rowIdx[land]).InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out var alpha);
            foreach (var b in Betonfestigkeiten[land])
            {
              b.AlphaCc = alpha;
            }
          }
        }
      } // foreach

      // rangierung Stahlquerschnitt x
      sheet = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == StringTable.TextEntry114());
      worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
      sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
      sstable = GetSharedStringTable(workbookPart);
      firstRow = sheetData.GetFirstChild<Row>();

      // get languages and columnidx 
      rowIdx = new Dictionary<LandesCode, int>();
      idx = 0;
  
      int idxAsx = 0;
      int idxRang = 1;
      foreach (Cell c in firstRow.Elements<Cell>())
      {
        try
        {
          Int32.TryParse(c.CellValue.InnerText, out var ssid);
          if (Enum.TryParse(sstable.Elements<SharedStringItem>().ElementAt(ssid).InnerText,
            out LandesCode land))
          {
            rowIdx[land] = idx;
            RangAsx[land] = new List<KeyValuePair<int, int>>();
          }
          else
          {
            // no lanuage; do nothing
          }
        }
        catch (Exception)
        {
          // do nothing
        }

        idx++;
      }

      // get values
      foreach (Row row in sheetData.Elements<Row>())
      {
        // Row 1 is the header. Example: a row with values 10, 3, 1, 0, with de at position 2 and
        // at at position 3, adds (10, 3) to de and nothing to at.
        if (row.RowIndex.Value != 1)
        {
          foreach (LandesCode land in rowIdx.Keys)
          {
            int.TryParse(row.ElementAt(rowIdx[land]).InnerText, out int rang);
            // A missing or non-numeric cell parses to 0 and excludes the row for that country.
            if (rang > 0)
            {
              int.TryParse(row.ElementAt(idxAsx).InnerText, out int asx);
              int.TryParse(row.ElementAt(idxRang).InnerText, out int rangasx);
              RangAsx[land].Add(new KeyValuePair<int, int>(asx, rangasx));
            }
          }
        }
      }

      // rangierung Stahlquerschnitt y
      sheet = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == StringTable.TextEntry115());
      worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
      sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
      sstable = GetSharedStringTable(workbookPart);
      firstRow = sheetData.GetFirstChild<Row>();

      // get languages and columnidx 
      rowIdx = new Dictionary<LandesCode, int>();
      idx = 0;

      int idxAsy = 0;
      idxRang = 1;
      foreach (var c in firstRow.Elements<Cell>())
      {
        try
        {
          Int32.TryParse(c.CellValue.InnerText, out int snr);
          if (Enum.TryParse(sstable.Elements<SharedStringItem>().ElementAt(snr).InnerText, out LandesCode land))
          {
            rowIdx[land] = idx;
            RangAsy[land] = new List<KeyValuePair<int, int>>();
          }
          else
          {
            // no lanuage; do nothing
          }
        }
        catch (Exception)
        {
          // do nothing
        }

        idx++;
      }

      // get values
      foreach (var row in sheetData.Elements<Row>())
      {
        if (row.RowIndex.Value != 1)
        {
          foreach (LandesCode land in rowIdx.Keys)
          {
            Int32.TryParse(row.ElementAt(rowIdx[land]).InnerText, out int rang);
            if (rang > 0)
            {
              Int32.TryParse(row.ElementAt(idxAsy).InnerText, out int asy);
              Int32.TryParse(row.ElementAt(idxRang).InnerText, out int rangasy);
              RangAsy[land].Add(new KeyValuePair<int, int>(asy, rangasy));
            }
          }
        }
      }
    }

    /// <summary>
    /// Needs myCountry to be a key in Normen, RangAsx and RangAsy, and both names to be valid enum
    /// members; otherwise it throws.
    /// </summary>
    private void computeVariables()
    {
      // normen
      myNorm = Normen[myCountry];

      // Beton und Stahl definieren
      var fck = myConcreteName.Replace(StringTable.TextEntry17(), StringTable.TextEntry18());
      // Builds fresh Beton and Betonstahl from the enum rather than taking the parsed list
      // entries, so GammaMc, GammaMs and AlphaCc in Material come from those constructors, not
      // from the spreadsheet rows read in ParseExcelTableFile.
      var beton = new Beton(
        (Concrete)Enum.Parse(typeof(Concrete), fck));

      var stahl = new Betonstahl(
        (Steel)Enum.Parse(typeof(Steel), mySteelName));

      var stahlbeton = new Stahlbeton(beton, stahl);

      // Copies the list into an n×2 array where row i is [value, rank] in sheet order; an empty
      // list gives a 0×2 array.
      int[,] dAsx = new int[RangAsx[myCountry].Count, 2];
      for (int i = 0; i < dAsx.GetLength(0); i++)
      {
        dAsx[i, 0] = RangAsx[myCountry].ElementAt(i).Key;
        dAsx[i, 1] = RangAsx[myCountry].ElementAt(i).Value;
      }

      int[,] dAsy = new int[RangAsy[myCountry].Count, 2];
      for (int i = 0; i < dAsy.GetLength(0); i++)
      {
        dAsy[i, 0] = RangAsy[myCountry].ElementAt(i).Key;
        dAsy[i, 1] = RangAsy[myCountry].ElementAt(i).Value;
      }

      // A new DowelMaterial is built on every call, so references to an earlier Material do not
      // see later changes.
      Material = new DowelMaterial
      {
        Land = myCountry,
        NormName = myNorm,
        // Beton
        ConcreteName = myConcreteName,
        Fck = beton.CharacteristicStrength,
        Fbd = stahlbeton.Fbd,
        AlphaCc = beton.AlphaCc,
        GammaMc = beton.GammaMc,

        // Stahl
        SteelName = mySteelName,
        Fyk = stahl.Fyk,
        GammaMs = stahl.GammaMs,

        // asx, asy
        RangeDAsxN = dAsx,
        CbDAsxDAsy = dAsy
      };
    }
  }
}
