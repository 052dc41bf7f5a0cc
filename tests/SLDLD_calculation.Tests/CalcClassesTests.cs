using System;
using SLDLD_calculation;
using Xunit;

namespace SLDLD_calculation.Tests
{
  public class CalcClassesTests
  {
    [Theory]
    // n = (int)(250/60 + 0.99) = 5; row of 3 first, then (int)(5/3 + 0.99) = 2 rows: 250/6 = 41.67 per dowel
    [InlineData(true, 3, 3, 3, 2, 41.667)]
    // column first: 3 in y, (int)(5/3 + 0.99) = 2 in x
    [InlineData(false, 3, 3, 2, 3, 41.667)]
    // 5 fit in one row: 250/5 = 50
    [InlineData(true, 6, 1, 5, 1, 50.0)]
    // capped at 2x2 < 5 dowels: 250/4 = 62.5 > VRd
    [InlineData(true, 2, 2, 2, 2, 62.5)]
    public void GridCalc_SingleLoad_GridAndForcePerDowel(bool horFirst, int maxNx, int maxNy, int nx, int ny, double vEd)
    {
      var g = new GridCalc { VEd = 250, VRd = 60, HorFirst = horFirst, MaxNx = maxNx, MaxNy = maxNy };
      g.CalcGrid();
      Assert.Equal((nx, ny), (g.CalcNx, g.CalcNy));
      Assert.Equal(vEd, g.CalcVEd, 3);
    }

    [Theory]
    // min. width 240, height 160, depth 185: 1000/240 = 4, 330/160 = 2
    [InlineData(185, 4, 2)]
    // one element shallower than 185: no dowel fits
    [InlineData(184, 0, 0)]
    public void DowelmaxNhmaxNv_CountsInOverlapOnlyWithMinDepth(int depthRight, int nh, int nv)
    {
      var c = new DowelmaxNhmaxNvCalc { W = 1000, H = 330, Tbt1 = 200, Tbt2 = depthRight, Dowel = new DowelObj() };
      c.CalcMaxNhv();
      Assert.Equal((nh, nv), (c.Nh, c.Nv));
    }

    [Fact]
    public void ReqReinforcement_AreaAndBarCount()
    {
      var r = new ReqReinforcement { VEd = 100, DiaAsx = 12 };
      // 100*1000/(500/1.15) = 230 mm²; 230/(12²*pi/4 = 113.1) = 2.03 -> 3 bars
      Assert.Equal(230.0, r.ReqAsA, 6);
      Assert.Equal(3, r.ReqN);
    }

    [Fact]
    public void ReqReinforcementSpz_AreaAndBarCount()
    {
      var r = new ReqReinforcementSpz { VEd = 100, DiaAsy = 6 };
      // 100/2*1000/(2*500/1.15) = 57.5 mm²; 57.5/(6²*pi/4 = 28.27) = 2.03 -> 3 bars
      Assert.Equal(57.5, r.ReqAsS, 6);
      Assert.Equal(3, r.ReqN);
    }

    [Theory]
    // good bond C30: fbd 3.0; lb = 12/4*(500/1.15)/3.0 = 434.78; lbNet = 0.5*lb = 217.39
    [InlineData(true, 0.5, 3.0, 434.783, 217.391)]
    // poor bond: fbd 0.7*3.0 = 2.1; lb = 3*434.78/2.1 = 621.12; lbNet = 310.56
    [InlineData(false, 0.5, 2.1, 621.118, 310.559)]
    // 0.1*lb = 43.5 < lbmin = max(0.3*434.78, 10*12) = 130.43
    [InlineData(true, 0.1, 3.0, 434.783, 130.435)]
    public void CcBondageAsx_AnchorageLength(bool good, double asRatio, double fbd, double lb, double lbNet)
    {
      var c = new CcBondageAsx { GutVerb = good, ConcreteStrength = 30, DzStab = 12 };
      c.RequiredSteelArea = asRatio * 144 * Math.PI / 4;
      Assert.Equal(fbd, c.BondStrengthResult, 9);
      Assert.Equal(500 / 1.15, c.SteelDesignStress, 9);
      Assert.Equal(lb, c.BasicAnchorageLength, 3);
      Assert.Equal(lbNet, c.LbNet, 3);
    }

    [Theory]
    // below 12 the lowest step applies: good bond 1.6, poor bond 0.7*1.6 = 1.12
    [InlineData(true, 1.6)]
    [InlineData(false, 1.12)]
    public void CcBondageAsx_BelowC12_LowestStep(bool good, double fbd)
    {
      var c = new CcBondageAsx { GutVerb = good, ConcreteStrength = 8 };
      Assert.Equal(fbd, c.BondStrengthResult, 9);
      // an earlier stronger concrete leaves nothing behind
      c.ConcreteStrength = 30;
      Assert.Equal(fbd / 1.6 * 3.0, c.BondStrengthResult, 9);
      c.ConcreteStrength = 8;
      Assert.Equal(fbd, c.BondStrengthResult, 9);
    }
  }
}
