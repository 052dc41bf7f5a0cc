/*
 * Writes the intermediate-results workbook for an SldLdMain holding two dowels, then reads it back
 * with the Open XML SDK. It checks the sheet count, that every sheet id is positive, and that each
 * sheet lists both dowels in order under its header row. The finally block removes the file and
 * the temporary directory even when an assertion fails.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Ixlavio.Software.Dorn;
using Xunit;

namespace SLDLD_calculation.Tests
{
  public class LogTests
  {
    [Fact]
    public void SchreibeSldLdMain_EveryDowelInItsRowUnderTheHeaders()
    {
      var main = new SldLdMain { Item = new ItemObj { Name = "T" } };
      // die Ergebnisliste füllt sonst nur CalcAll, das die Produktdaten braucht
      var dowels = new[] { "A", "B" }.Select(n => new DowelResultAll { DowelName = n, ResultLoadRow = new List<DowelResultRowLoad>() }).ToList();
      typeof(SldLdMain).GetProperty(nameof(SldLdMain.ListDowelResultAll)).SetValue(main, dowels);
      var dir = Directory.CreateTempSubdirectory().FullName;
      // The expected path joins the directory, a fixed prefix and the item name T with a
      // backslash, so the test assumes Windows path separators.
      var file = dir + "\\Zwischenergebnisse-T.xlsx";
      try
      {
        new Log().SchreibeSldLdMain(main, dir);
        using var doc = SpreadsheetDocument.Open(file, false);
        var sheets = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().ToList();
        Assert.Equal(5, sheets.Count);
        foreach (var sheet in sheets)
        {
          Assert.True(sheet.SheetId.Value > 0);
          var rows = ((WorksheetPart)doc.WorkbookPart.GetPartById(sheet.Id)).Worksheet.Descendants<Row>()
            .Select(r => r.Elements<Cell>().Select(c => c.InnerText).ToList()).ToList();
          // Kopfzeile, dann je Dorn eine Zeile so lang wie die Kopfzeile
          Assert.Equal(3, rows.Count);
          Assert.All(rows, r => Assert.Equal(rows[0].Count, r.Count));
          // The Gesamt sheet names dowels in its DowelName column and the other sheets in Name.
          // Looking the index up in the header row makes the check independent of column order.
          int col = rows[0].IndexOf(sheet.Name == "Gesamt" ? "DowelName" : "Name");
          Assert.Equal(new[] { "A", "B" }, new[] { rows[1][col], rows[2][col] });
        }
      }
      finally
      {
        // The file is deleted first because a non-recursive Directory.Delete only succeeds on an
        // empty directory.
        File.Delete(file);
        Directory.Delete(dir);
      }
    }
  }
}
