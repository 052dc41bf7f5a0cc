using System.Collections.Generic;
using System.Linq;
using SLDLD_calculation;
using Xunit;

namespace SLDLD_calculation.Tests
{
  public class DistCalcTests
  {
    // one load part: length in m, load left/right in kN/m
    static List<LineLoadObj> Part(double l, double left, double right) =>
      new List<LineLoadObj> { new LineLoadObj { LoadLength = l, LoadLeft = left, LoadRight = right } };

    // defaults: ACrit 1, ArCrit 0.8, AMax 2, AMin 0.4, ArMin 0.2
    static DistCalc Calc(List<LineLoadObj> lp, double frd) => new DistCalc { LineLoads = lp, DowelResistance = frd };

    static void AssertRows(DistCalc c, double[] xDowel, double[] vDowel)
    {
      Assert.Equal(xDowel, c.RowLoadList.Select(r => r.XDowel).ToArray());
      Assert.Equal(vDowel.Length, c.RowLoadList.Count);
      for (int i = 0; i < vDowel.Length; i++) Assert.Equal(vDowel[i], c.RowLoadList[i].VDowel, 1);
    }

    [Fact]
    public void Automatic_UniformLoad_SpreadsMinimumCountEvenly()
    {
      var c = Calc(Part(6, 10, 10), 25);
      c.CalcDist(1);
      // MinN = max(ceil(60/25), ceil(6/2)) = 3; a = 6/3 = 2, ar = 1; each dowel takes 2 m * 10 kN/m = 20 kN
      Assert.Equal(3, c.MinN);
      Assert.Equal(60, c.SummF, 6);
      AssertRows(c, new[] { 1.0, 3.0, 5.0 }, new[] { 20.0, 20.0, 20.0 });
    }

    [Fact]
    public void GivenSpacing_CountRoundedDownAndEdgesShareRest()
    {
      var c = Calc(Part(5, 10, 10), 25);
      c.Avorgabe = 1.5;
      c.CalcDist(2);
      // n = (int)(5/1.5) = 3, ar = (5 - 2*1.5)/2 = 1; stretches 0..1.75, 1.75..3.25, 3.25..5 at 10 kN/m
      Assert.Equal(1.0, c.TabDataList.Single().EdgeSpacing, 9);
      AssertRows(c, new[] { 1.0, 2.5, 4.0 }, new[] { 17.5, 15.0, 17.5 });
    }

    [Fact]
    public void GivenCountAndEdge_RestSharedOverSpaces()
    {
      var c = Calc(Part(5, 10, 10), 25);
      c.Nvorgabe = 3;
      c.Arvorgabe = 0.5;
      c.CalcDist(3);
      // a = (5 - 2*0.5)/(3-1) = 2; stretches 0..1.5, 1.5..3.5, 3.5..5 at 10 kN/m
      Assert.Equal(2.0, c.TabDataList.Single().Spacing, 9);
      AssertRows(c, new[] { 0.5, 2.5, 4.5 }, new[] { 15.0, 20.0, 15.0 });
    }

    [Fact]
    public void CornerJoint_SignChange_SplitAtZeroAndOneDowelPerSide()
    {
      // -10 -> +10 kN/m over 4 m: zero at 10*4/20 = 2 m; each side a triangle 10*2/2 = 10 kN, centroid 2/3 m from its high end
      var c = Calc(Part(4, -10, 10), 25);
      c.CalcDist(0);
      Assert.Equal(2, c.RowLoadList.Count);
      Assert.Equal(new[] { 1, 2 }, c.RowLoadList.Select(r => r.No));
      Assert.Equal(0.67, c.RowLoadList[0].XDowel, 2);
      Assert.Equal(3.33, c.RowLoadList[1].XDowel, 2);
      Assert.All(c.RowLoadList, r => Assert.Equal(10.0, r.VDowel, 1));
    }

    [Fact]
    public void CornerJoint_CentreDowel_StretchEndsWhereItsWalkEnds()
    {
      // |q| = 10 on 0..1, 50 on 1..1.4, 10 on 1.4..2.4; frd 8: end stretches 0..0.8 and 1.6..2.4, dowels 1.6 m apart (AMin 0.4 .. ACrit 2)
      var lp = new List<LineLoadObj>
      {
        new LineLoadObj { LoadLength = 1, LoadLeft = -10, LoadRight = -10 },
        new LineLoadObj { LoadLength = 0.4, LoadLeft = 50, LoadRight = 50 },
        new LineLoadObj { LoadLength = 1, LoadLeft = 10, LoadRight = 10 }
      };
      var c = Calc(lp, 8);
      c.ACrit = 2;
      c.CalcDist(0);
      // centre walk from 0.8: 0.2 m * 10 = 2 kN, then 6 kN / 50 kN/m = 0.12 m, so it ends at 1.12 m
      var centre = c.RowLoadList[1];
      Assert.Equal(3, c.RowLoadList.Count);
      Assert.Equal(0.8, centre.XStart, 2);
      Assert.Equal(1.12, centre.XEnd, 2);
    }

    [Fact]
    public void Automatic_SignChange_TooWideSpacingTriesNextCount()
    {
      // -10 -> +10 kN/m over 6 m, frd 40: MinN = ceil(6*20/2/40) = 2 gives a = 3 > AMax 2; 3 dowels give a = 2
      var c = Calc(Part(6, -10, 10), 40);
      c.CalcDist(1);
      // stretches 0..2, 2..4, 4..6: -20 + 20/3 = -13.3, 0, +13.3 kN
      AssertRows(c, new[] { 1.0, 3.0, 5.0 }, new[] { -13.3, 0.0, 13.3 });
    }

    [Theory]
    // given spacing 1.5 on 2 m: n = (int)(2/1.5) = 1
    [InlineData(2, 1.5, 0)]
    // given count 1 without edge distance
    [InlineData(3, 0, 1)]
    public void OneDowel_ListedOnceAndLoadNotDoubled(int caseA, double aVorgabe, int nVorgabe)
    {
      var c = Calc(Part(2, 10, 10), 25);
      c.Avorgabe = aVorgabe;
      c.Nvorgabe = nVorgabe;
      c.CalcDist(caseA);
      // the joint carries 2 m * 10 kN/m = 20 kN
      Assert.Single(c.RowLoadList);
      Assert.True(c.RowLoadList.Sum(r => r.VDowel) <= 20.01);
    }

    [Fact]
    public void CornerJoint_SplitPartsJustBelowWholeMillimetre_RightDowelCarriesLoad()
    {
      // -10 -> +20 kN/m over 4 m splits at 4*10/30 = 1.3333 m; 1333.33 + 2666.67 mm must still sample all 4000 mm
      var c = Calc(Part(4, -10, 20), 30);
      c.CalcDist(0);
      // left 0..2 m: 10*1.333/2 + 5*0.667/2 = 8.3 kN; right 2..4 m: (5 + 20)/2 * 2 = 25 kN
      Assert.Equal(2, c.RowLoadList.Count);
      Assert.Equal(8.3, c.RowLoadList[0].VDowel, 1);
      Assert.Equal(25.0, c.RowLoadList[1].VDowel, 1);
    }

    [Fact]
    public void CornerJoint_TotalLengthJustAboveWholeMillimetre_RightDowelCarriesLoad()
    {
      // 1.1 + 2.2 = 3.3000000000000003 m, |q| = 10; each end walk covers half: 1.65 m * 10 = 16.5 kN
      var lp = new List<LineLoadObj>
      {
        new LineLoadObj { LoadLength = 1.1, LoadLeft = -10, LoadRight = -10 },
        new LineLoadObj { LoadLength = 2.2, LoadLeft = 10, LoadRight = 10 }
      };
      var c = Calc(lp, 30);
      c.CalcDist(0);
      Assert.Equal(2, c.RowLoadList.Count);
      Assert.All(c.RowLoadList, r => Assert.Equal(16.5, r.VDowel, 1));
    }

    [Theory]
    // rising 2 -> 4 kN/m on 1 m: F = (2+4)/2 = 3, centroid 1*(2+2*4)/(3*(2+4)) = 0.556
    [InlineData(2, 4, 0.556)]
    // falling 4 -> 2: centroid 1*(4+2*2)/(3*(4+2)) = 0.444
    [InlineData(4, 2, 0.444)]
    public void UnequalEnds_ForceAndCentroidOfTrapezoid(double left, double right, double xCentroid)
    {
      double[] r = new DistCalc().GetFaXfWaLaR(Part(1, left, right), 100, 0);
      Assert.Equal(3.0, r[1], 2);
      Assert.Equal(xCentroid, r[2], 3);
      Assert.Equal(1.0, r[0], 9);
    }

    [Fact]
    public void LineLoadCalc_Loads_PartsEndToEnd_UniformCase0BecomesAutomatic()
    {
      var llc = NewLineLoadCalc(50, 0);
      llc.LoadParts = new List<LineLoadObj>
      {
        new LineLoadObj { LoadLength = 3, LoadLeft = 10, LoadRight = 10 },
        new LineLoadObj { LoadLength = 3, LoadLeft = 10, LoadRight = 10 }
      };
      llc.Loads();
      // 6 m * 10 kN/m = 60 kN; MinN = max(ceil(60/50), ceil(6/2)) = 3 dowels at 1, 3, 5 m
      Assert.True(llc.IsPossible);
      Assert.Equal(60, llc.LoadSum, 6);
      Assert.Equal(6, llc.LengthSum, 9);
      Assert.Equal(new[] { 1.0, 3.0, 5.0 }, llc.DowelLoad.Select(r => r.XDowel));
    }

    [Theory]
    // automatic: MinN = ceil(2*100/25) = 8, a = 2/8 = 0.25 < ACrit 1
    [InlineData(2, 100, 25, 1, 0, 0, 0)]
    // given spacing: n = (int)(5/1.2) = 4, ar = (5 - 3*1.2)/2 = 0.7 < ArCrit 0.8
    [InlineData(5, 10, 25, 2, 1.2, 0, 0)]
    // given count without edge: a = 5/2 = 2.5 > AMax 2
    [InlineData(5, 10, 25, 3, 0, 2, 0)]
    // given count and edge: a = (5 - 2*0.5)/(3-1) = 2 is fine, but 3 dowels of 10 kN carry 30 < 5*10 = 50 kN
    [InlineData(5, 10, 10, 3, 0, 3, 0.5)]
    public void NotPossible_LoadsReportsNoArrangement(double l, double q, double vEd, int caseA, double favDist, int favN, double favEdge)
    {
      var llc = NewLineLoadCalc(vEd, caseA);
      llc.LoadParts = Part(l, q, q);
      llc.FavDist = favDist;
      llc.FavN = favN;
      llc.FavEdge = favEdge;
      llc.Loads();
      Assert.False(llc.IsPossible);
      Assert.Null(llc.DowelLoad);
      Assert.Equal(0, llc.LoadSum);
    }

    static LineLoadCalc NewLineLoadCalc(double vEd, int caseA) => new LineLoadCalc
    {
      VEd = vEd, CaseA = caseA, MaxDist = 2, MinDistCrit = 1, MinEdgeCrit = 0.8, MinDist = 0.4, MinEdge = 0.2
    };
  }
}
