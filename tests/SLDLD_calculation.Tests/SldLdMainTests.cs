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
      Assert.Equal(15.0, sum[0], 6);
      Assert.Equal(30.0, sum[1], 6);
      Assert.Equal(2.0, sum[2], 6);
      Assert.Equal(new double[3], main.GetSumFL(null));
    }

    [Fact]
    public void CalcAll_WithoutWorkbook_EndsWithLibraryExceptionAndNoResults()
    {
      var main = new SldLdMain { Project = new ProjectObj(), Item = new ItemObj() };
      Assert.Throws<Exception>(() => main.CalcAll());
      Assert.Null(main.ListDowelResultAll);
    }
  }
}
