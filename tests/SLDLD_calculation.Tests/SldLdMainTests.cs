/*
 * Unit tests for SldLdMain covering four behaviours: line-load summation, CalcAll failing without
 * a workbook, Distribute with a zero single load, and filtering of the chosen dowel variant. Each
 * test builds its own SldLdMain with only the Project or Item data it needs.
 */
using System;
using System.Collections.Generic;
using SLDLD_calculation;
using Xunit;

namespace SLDLD_calculation.Tests
{
  public class SldLdMainTests
  {
    [Fact]
    public void GetSumFL_TrapezoidAndNoLoad()
    {
      var main = new SldLdMain();
      // 2 m rising 10 -> 20 kN/m: F = (10+20)/2*2 = 30 kN, F/L = 15 kN/m
      var sum = main.GetSumFL(new List<LineLoadObj> { new LineLoadObj { LoadLength = 2, LoadLeft = 10, LoadRight = 20 } });
      // The result array holds load per length, total force and length, in that order.
      Assert.Equal(15.0, sum[0], 6);
      Assert.Equal(30.0, sum[1], 6);
      Assert.Equal(2.0, sum[2], 6);
      // A null list is expected to give three zeros rather than throw.
      Assert.Equal(new double[3], main.GetSumFL(null));
    }

    [Fact]
    public void CalcAll_WithoutWorkbook_EndsWithLibraryExceptionAndNoResults()
    {
      var main = new SldLdMain { Project = new ProjectObj(), Item = new ItemObj() };
      // Assert.Throws needs the exact Exception type, so a derived exception type would fail this
      // test.
      Assert.Throws<Exception>(() => main.CalcAll());
      Assert.Null(main.ListDowelResultAll);
    }

    [Fact]
    public void Distribute_ZeroSingleLoad_NoDowelAndLayoutKept()
    {
      var main = new SldLdMain { Item = new ItemObj { SingleLoad = 0 } };
      var r = new DowelResultAll();
      bool ok = main.Distribute(r, new DowelObj(), 5, 1000, 1, 50.0, true, out double[] xs, out double[] veds, out double len);
      Assert.False(ok);
      Assert.False(r.StatusArrangement);
      Assert.Equal(0, r.ExistNumberH);
      // die Dornlage bleibt ein freier Dorn, das Durchstanzen danach hat einen Dorn
      Assert.Single(xs);
      Assert.Single(veds);
    }

    [Fact]
    public void IsChosenVariant_KeepsTheIndexedVariantOnly()
    {
      var main = new SldLdMain { Item = new ItemObj { DowelLdVariant = "1" } };
      var d = new DowelObj { DowelName = "D" };
      d.Variante.AddRange(new[] { "a", "b", "c" });
      // The product name joins the dowel name, a separator text and variant "b", which is index 1
      // in Variante.
      d.ProductName = d.DowelName + Defaults.StringTable.TextEntry60() + "b";
      Assert.True(main.IsChosenVariant(d));
      main.Item.DowelLdVariant = "0";
      Assert.False(main.IsChosenVariant(d));
      // kein Index: alle Varianten bleiben; Produkte ohne Varianten immer
      main.Item.DowelLdVariant = "x";
      Assert.True(main.IsChosenVariant(d));
      main.Item.DowelLdVariant = "0";
      // Without the separator the product counts as having no variant, so it is kept even for
      // index 0.
      d.ProductName = d.DowelName;
      Assert.True(main.IsChosenVariant(d));
    }
  }
}
