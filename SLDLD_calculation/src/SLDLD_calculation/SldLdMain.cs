using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Defaults;

namespace SLDLD_calculation
{
  /// <summary>
  /// Die Gesamtberechnung einer Position: steuert die *Calc-Klassen für alle Dornprodukte
  /// </summary>
  public class SldLdMain
  {
    /// <summary>
    /// die Nachweise, für die IsRelevant gefragt wird (Reihenfolge wie enum Nachweise; 1 = Querkraft fragt niemand ab)
    /// </summary>
    public enum RelevanceType { Side = (int)Nachweise.Kantenbruch, Stu1 = (int)Nachweise.Durchstanzen, Stu2 = (int)Nachweise.Aufhaengung, Stu3 = (int)Nachweise.Spaltzug }

    #region Eigenschaften

    [Category("Eingaben")]
    [Description("Das Projekt")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public ProjectObj Project { get; set; }

    [Category("Eingaben")]
    [Description("Die Position")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public ItemObj Item { get; set; }

    [Category("Eingaben")]
    [Description("Das linke Bauteil")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public StructuralComponentObj ElementLeft { get; set; }

    [Category("Eingaben")]
    [Description("Das rechte Bauteil")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public StructuralComponentObj ElementRight { get; set; }

    [Category("Berechnet")]
    [Description("Die Ergebnisse je Dornprodukt, nach PriceId sortiert (null vor der ersten Berechnung)")]
    public List<DowelResultAll> ListDowelResultAll { get; private set; }

    [Category("Eingaben")]
    [Description("Der maximale Dornabstand in m")]
    public double MaxDowelDist { get; set; }

    [Category("Berechnet")]
    [Description("Die Breite der Übergreifungsfläche in mm")]
    public int OlLx { get; private set; }

    #endregion

    #region Privat

    /// <summary>
    /// der Toleranzwert (Einzellasten darunter gelten als nicht vorhanden)
    /// </summary>
    const double Toleranz = 0.001;

    /// <summary>
    /// ein Dorn ohne Nachbarn und Rand (1. Durchgang bzw. keine Anordnung): Lage, Länge in mm, VEd
    /// </summary>
    static readonly double[] FreeX = { 1e6 };
    static readonly double[] FreeV = { 0.0 };
    const double FreeL = 2e6;

    /// <summary>
    /// die größte Dornanzahl in X der beiden Bauteiltypen (CheckDimension)
    /// </summary>
    int _maxNxDim;

    #endregion

    /// <summary>
    /// ctor: die Workbook-Klassen (DowelNormData, DowelProductData) entstehen erst in CalcAll
    /// </summary>
    public SldLdMain()
    {
      MaxDowelDist = 2.0;                     // wie DistCalc.AMax
    }

    #region Relevanz

    /// <summary>
    /// Ist der Nachweis für das Bauteil relevant? (0 Kantenbruch, 2 Durchstanzen, 3 Aufhängung, 4 Spaltzug)
    /// </summary>
    public static bool IsRelevant(StructuralComponentObj c, ItemObj item, int nw)
    {
      switch (nw)
      {
        case (int)Nachweise.Kantenbruch:   // CcEdgeFailCalc: Typ 2/5 ohne Kantenbruch
          return c.Type == (int)Bauteile.Platte || c.Type == (int)Bauteile.UnterzugSeite || c.Type == (int)Bauteile.UnterzugStirn || c.Type == (int)Bauteile.WandStirn;
        case (int)Nachweise.Durchstanzen:  // Durchstanzen nur bei Platten
          return c.Type == (int)Bauteile.Platte;
        case (int)Nachweise.Aufhaengung:   // lastnehmend und nicht aufgelagert
          return c.IsLeft != item.IsLeftLoad && !item.IsBearing;
        case (int)Nachweise.Spaltzug:      // seitlicher Anschluss
          return c.Type == (int)Bauteile.UnterzugSeite || c.Type == (int)Bauteile.WandSeite;
        default: return false;
      }
    }

    public static bool IsRelevant(StructuralComponentObj c, ItemObj item, RelevanceType nw)
    {
      return IsRelevant(c, item, (int)nw);
    }

    #endregion

    #region Methoden

    /// <summary>
    /// die Summe der Linienlasten: {ΣF/ΣL in kN/m, ΣF in kN, ΣL in m}
    /// </summary>
    public double[] GetSumFL(List<LineLoadObj> lp)
    {
      if (lp == null || lp.Count == 0) return new double[3];
      // wie DistCalc.CalcDist: Teile bis 1 mm zählen nicht, Summe auf 0.1 kN gerundet
      double f = Math.Round(new DistCalc().GetFaXfWaLaR(lp, 25000, 0, 50.0)[1], 1);
      double l = lp.Where(p => p.LoadLength > 0.001).Sum(p => p.LoadLength);
      return new[] { l > 0 ? f / l : 0, f, l };
    }

    /// <summary>
    /// die Gesamtberechnung: Material, Abmessungen, Übergreifungsfläche und alle Dornprodukte
    /// </summary>
    public void CalcAll()
    {
      CalcMaterial();
      var ic = new DowelIntersecCalc { Item = Item, BtLe = ElementLeft, BtRi = ElementRight };
      ic.calc_Intersec();
      OlLx = ic.W4;
      bool single = Math.Abs(Item.SingleLoad) > Toleranz || Item.LoadParts == null;
      var pd = new DowelProductData { NormCountry = Project.NormId, DowelProductQ = Item.IsQDowel };
      var list = new List<DowelResultAll>();
      foreach (var name in pd.DornBezeichnungen)
      {
        pd.DowelProductName = name;
        if (IsChosenVariant(pd.Dowel))
          list.Add(CalcDowel(name, pd.Dowel, ic.W4, ic.H4, single));
      }
      ListDowelResultAll = list.OrderBy(r => r.PriceId).ToList();
    }

    /// <summary>
    /// Ist der Dorn die gewählte Materialvariante (Item.DowelLdVariant = Index in Variante)? Produkte ohne Varianten immer
    /// </summary>
    internal bool IsChosenVariant(DowelObj d)
    {
      if (d.ProductName == d.DowelName)
        return true;
      if (!int.TryParse(Item.DowelLdVariant, out int idx) || idx < 0 || idx >= d.Variante.Count)
        return true;
      return d.ProductName == d.DowelName + StringTable.TextEntry60() + d.Variante[idx];
    }

    /// <summary>
    /// Materialdaten je Bauteil aus der Norm, maßgebende Betondeckung und Abmessungsprüfung
    /// </summary>
    private void CalcMaterial()
    {
      var nd = new DowelNormData { NormCountry = Project.NormId };
      _maxNxDim = int.MaxValue;
      foreach (var el in new[] { ElementLeft, ElementRight })
      {
        nd.ConcreteName = el.ConcreteName;
        nd.SteelName = el.SteelName;
        el.Material = nd.Material;
        // Deckung am Rand in Kraftrichtung, wie DowelDmCalc (lastgebend: unten)
        el.CoverNominal = el.IsLeft == Item.IsLeftLoad ? el.CoverBottom : el.CoverTop;
        var cd = new CheckDimension { Component = el };
        cd.CheckDim();
        el.StatusDim = cd.CheckDimRes[0] == 0 && cd.CheckDimRes[1] == 0 && cd.CheckDimRes[2] == 0;
        _maxNxDim = Math.Min(_maxNxDim, cd.CheckDimRes[3]);
      }
    }

    /// <summary>
    /// die Berechnung eines Dornprodukts
    /// </summary>
    private DowelResultAll CalcDowel(string name, DowelObj d, int w4, int h4, bool single)
    {
      var r = new DowelResultAll
      {
        DowelName = name,
        DowelType = d.DowelType,
        DowelDiam = d.DowelDiam,
        DowelPrice = d.PrIdx,
        DowelUBarHeight = d.UBarHeight,
        DowelUBarDiam = d.UBarDiam,
        DowelUBarDiamH = d.UBarDiamH,
        MinHeight = d.ComponMinHeight,
        MinWidth = d.ComponMinWidth,
        MinDepth = d.ComponMinDepth,
        StatusMinHeightLe = ElementLeft.Height >= d.ComponMinHeight,
        StatusMinHeightRi = ElementRight.Height >= d.ComponMinHeight,
        StatusMinWidthLe = ElementLeft.Width >= d.ComponMinWidth,
        StatusMinWidthRi = ElementRight.Width >= d.ComponMinWidth,
        StatusMinDepthLe = ElementLeft.Depth >= d.ComponMinDepth,
        StatusMinDepthRi = ElementRight.Depth >= d.ComponMinDepth
      };
      // max. Dornanzahl in der Übergreifungsfläche
      var nc = new DowelmaxNhmaxNvCalc { W = w4, H = h4, Tbt1 = ElementLeft.Depth, Tbt2 = ElementRight.Depth, Dowel = d };
      nc.CalcMaxNhv();
      r.MaxNumberX = nc.Nh;
      r.MaxNumberY = nc.Nv;
      r.StatusUfWidth = nc.Nh > 0;
      r.StatusUfHeight = nc.Nv > 0;
      // Stahltragfähigkeit bei der max. Fugenöffnung (10-mm-Stufen)
      double[] vrds = { d.VrdS10, d.VrdS20, d.VrdS30, d.VrdS40, d.VrdS50, d.VrdS60 };
      int js = Math.Max(0, (Item.MaxJoint + 9) / 10 - 1);
      r.VRds = Item.MaxJoint <= d.JointMaxWidth && js < vrds.Length ? vrds[js] : 0;
      r.StatusVRds = r.VRds > 0;

      int ndu = Item.IsMultiVert && nc.Nv >= 2 ? 2 : 1;
      Design(r, d, nc.Nh, w4, ndu, single);
      // Raster mit nur einer Zeile: vertikale Lage für eine Dornreihe neu
      if (single && r.ResultGrid.Ny > 0 && r.ResultGrid.Ny < ndu)
        Design(r, d, nc.Nh, w4, r.ResultGrid.Ny, single);

      bool ok = r.StatusVRds && r.StatusArrangement && r.StatusUfWidth && r.StatusUfHeight
        && r.StatusMinHeightLe && r.StatusMinHeightRi && r.StatusMinWidthLe && r.StatusMinWidthRi && r.StatusMinDepthLe && r.StatusMinDepthRi
        && r.ResultVRdcLe.VRdcStatus != 2 && r.ResultVRdcRi.VRdcStatus != 2 && r.ResultVRdctLe.VRdctStatus != 2 && r.ResultVRdctRi.VRdctStatus != 2
        && r.StatusSpaltzLe && r.StatusSpaltzRi;
      // nicht ausführbare Dorne ab 100000 (werden nicht gezeichnet und stehen am Ende)
      r.PriceId = ok ? d.PrIdx * r.ExistNumberH * r.ExistNumberV : 100000 + d.PrIdx;
      return r;
    }

    /// <summary>
    /// vertikale Lage, Widerstände, Verteilung und Bewehrung für ndu Dornreihen
    /// </summary>
    private void Design(DowelResultAll r, DowelObj d, int nh, int w4, int ndu, bool single)
    {
      var ev = new DowelEVertCalc { Item = Item, BtLe = ElementLeft, BtRi = ElementRight, Ndu = ndu };
      ev.GetEvert();
      r.ExistEvertLe = ElementLeft.EVert;
      r.ExistEvertRi = ElementRight.EVert;
      r.DistTopLe = ElementLeft.DistTop;
      r.DistInnerLe = ElementLeft.DistInner;
      r.DistBottomLe = ElementLeft.DistBottom;
      r.DistTopRi = ElementRight.DistTop;
      r.DistInnerRi = ElementRight.DistInner;
      r.DistBottomRi = ElementRight.DistBottom;
      // Lage in der Übergreifungsfläche (die GUI addiert den Versatz ShiftBt auf einer Seite)
      r.LayOutTop = Math.Min(r.DistTopLe, r.DistTopRi);
      r.LayOutVert = r.DistInnerLe;
      r.LayOutBot = Math.Min(r.DistBottomLe, r.DistBottomRi);
      r.ExistNumberV = ndu;
      r.MinNumberY = ndu;

      // 1. Durchgang: größte Bewehrung, Dorn ohne Nachbarn
      var els = new[] { ElementLeft, ElementRight };
      var asx = new int[2][];
      var asy = new int[2][];
      double vrd = r.VRds;
      double ecrit = 0;
      double ercrit = 0;
      for (int s = 0; s < 2; s++)
      {
        var el = els[s];
        asx[s] = Reinf(el, true).MaxBy(c => EdgeFail(el, d, c, 0).VRdc);
        if (IsRelevant(el, Item, RelevanceType.Side)) vrd = Math.Min(vrd, EdgeFail(el, d, asx[s], 0).VRdc);
        if (!IsRelevant(el, Item, RelevanceType.Stu1)) continue;
        asy[s] = Reinf(el, false).MaxBy(c => Punching(el, d, asx[s], c, FreeX, FreeL, FreeV, out _).VRdct);
        var p = Punching(el, d, asx[s], asy[s], FreeX, FreeL, FreeV, out _);
        vrd = Math.Min(vrd, p.VRdct);
        ecrit = Math.Max(ecrit, p.Ecrit);
        ercrit = Math.Max(ercrit, p.Ercrit);
      }
      r.CritDist = (int)Math.Ceiling(ecrit);
      r.CritEdge = (int)Math.Ceiling(ercrit);
      r.MinDist = Math.Max(r.CritDist / 1000.0, d.MinAbstandHorizontal);
      r.MinEdgeDist = Math.Max(r.CritEdge / 1000.0, d.MinRandAbstand);

      // Verteilung; bei Durchstanzversagen mit der tatsächlichen Dornlage kleineres VRd (begrenzt)
      double[] xs = FreeX;
      double[] veds = FreeV;
      double len = FreeL;
      for (int it = 0; it < 4; it++)
      {
        if (!Distribute(r, d, nh, w4, ndu, vrd, single, out xs, out veds, out len)) break;
        double rMin = vrd;
        for (int s = 0; s < 2; s++)
          if (IsRelevant(els[s], Item, RelevanceType.Stu1) && Punching(els[s], d, asx[s], asy[s], xs, len, veds, out double rs).VRdctStatus == 2)
            rMin = Math.Min(rMin, rs);
        if (rMin >= vrd) break;
        vrd = rMin;
      }

      // 2. Durchgang mit VedMax: kleinste ausreichende Bewehrung
      var vrdc = new[] { new DowelResultVRdc(), new DowelResultVRdc() };
      var vrdct = new[] { new DowelResultVRdct(), new DowelResultVRdct() };
      for (int s = 0; s < 2; s++)
      {
        var el = els[s];
        bool stu1 = IsRelevant(el, Item, RelevanceType.Stu1);
        var ax = asx[s];
        if (IsRelevant(el, Item, RelevanceType.Side))
        {
          ax = Reinf(el, true).FirstOrDefault(c => EdgeFail(el, d, c, r.VedMax).VRdcStatus == 1
                 && (!stu1 || Punching(el, d, c, asy[s], xs, len, veds, out _).VRdctStatus == 1)) ?? asx[s];
          vrdc[s] = EdgeFail(el, d, ax, r.VedMax);
        }
        if (stu1)
        {
          var ay = Reinf(el, false).FirstOrDefault(c => Punching(el, d, ax, c, xs, len, veds, out _).VRdctStatus == 1) ?? asy[s];
          vrdct[s] = Punching(el, d, ax, ay, xs, len, veds, out _);
        }
      }
      r.ResultVRdcLe = vrdc[0];
      r.ResultVRdcRi = vrdc[1];
      r.ResultVRdctLe = vrdct[0];
      r.ResultVRdctRi = vrdct[1];
      // kleinster Widerstand wie in der GUI: VRds und die erfüllten VRdc/VRdct
      r.VrdMin = new[] { r.VRds, vrdc[0].VRdcStatus == 1 ? vrdc[0].VRdc : double.MaxValue, vrdc[1].VRdcStatus == 1 ? vrdc[1].VRdc : double.MaxValue,
        vrdct[0].VRdctStatus == 1 ? vrdct[0].VRdct : double.MaxValue, vrdct[1].VRdctStatus == 1 ? vrdct[1].VRdct : double.MaxValue }.Min();
      CalcReinforcement(r, ElementLeft, vrdc[0], ndu);
      CalcReinforcement(r, ElementRight, vrdc[1], ndu);
    }

    /// <summary>
    /// die Dornverteilung: Linienlast über LineLoadCalc, Einzellast über GridCalc;
    /// liefert die Dornlagen (mm), die Last je Dorn (kN) und die Länge (mm)
    /// </summary>
    internal bool Distribute(DowelResultAll r, DowelObj d, int nh, int w4, int ndu, double vrd, bool single,
      out double[] xs, out double[] veds, out double len)
    {
      xs = FreeX;
      veds = FreeV;
      len = FreeL;
      r.ResultLoadRow = null;
      r.ResultGrid = single ? new DowelResultGrid() : null;
      r.ExistNumberH = 0;
      r.VedMax = 0;
      r.StatusArrangement = false;
      if (vrd <= 0 || nh <= 0) return false;
      if (single)
      {
        var g = new GridCalc { VEd = Math.Abs(Item.SingleLoad), VRd = vrd, MaxNx = Math.Min(nh, _maxNxDim), MaxNy = ndu, HorFirst = true };
        g.CalcGrid();
        r.ResultGrid = new DowelResultGrid { Nx = g.CalcNx, Ny = g.CalcNy, VEd = g.CalcVEd };
        r.ExistNumberH = g.CalcNx;
        r.ExistNumberV = g.CalcNy;
        r.VedMax = g.CalcVEd;
        // keine Last bzw. unter 1 % von VRd: kein Dorn im Raster
        if (g.CalcNx <= 0)
          return false;
        // gleichmäßig über die Übergreifungsfläche, Randabstand = halber Abstand
        r.LayOutHor = (double)w4 / g.CalcNx;
        r.LayOutLe = r.LayOutHor / 2;
        xs = Enumerable.Range(0, g.CalcNx).Select(i => r.LayOutLe + i * r.LayOutHor).ToArray();
        veds = xs.Select(x => g.CalcVEd).ToArray();
        len = w4;
        r.StatusArrangement = g.CalcVEd <= vrd + Toleranz;
        return r.StatusArrangement;
      }
      var ll = new LineLoadCalc
      {
        LoadParts = Item.LoadParts,
        VEd = vrd * ndu,
        MaxDist = MaxDowelDist,
        MinDistCrit = r.MinDist,
        MinEdgeCrit = r.MinEdgeDist,
        MinDist = d.MinAbstandHorizontal,
        MinEdge = d.MinRandAbstand,
        FavDist = Item.PreDist,
        FavEdge = Item.PreEdge,
        FavN = Item.PreNo,
        CaseA = Item.ArrDowelId
      };
      ll.Loads();
      if (!ll.IsPossible) return false;
      r.ResultLoadRow = ll.DowelLoad;
      r.ExistNumberH = ll.DowelLoad.Count;
      xs = ll.DowelLoad.Select(l => l.XDowel * 1000).ToArray();
      veds = ll.DowelLoad.Select(l => Math.Abs(l.VDowel) / ndu).ToArray();
      len = ll.LengthSum * 1000;
      r.VedMax = veds.Max();
      r.StatusArrangement = true;
      return true;
    }

    /// <summary>
    /// die Bewehrungsvarianten {Durchmesser, Anzahl}: automatisch nach Rangliste, sonst die Vorgabe der Position
    /// </summary>
    private List<int[]> Reinf(StructuralComponentObj el, bool isAsx)
    {
      var list = new List<int[]>();
      var rang = isAsx ? el.Material.RangeDAsxN : el.Material.CbDAsxDAsy;
      if (Item.ReinfAuto && rang != null)
      {
        var dias = Enumerable.Range(0, rang.GetLength(0)).OrderBy(i => rang[i, 1]).Select(i => rang[i, 0]).ToList();
        foreach (int n in isAsx ? new[] { 2, 4, 6, 8 } : new[] { 1, 2, 3, 4 })
          list.AddRange(dias.Select(dia => new[] { dia, n }));
      }
      if (list.Count == 0)
        list.Add(isAsx ? new[] { el.IsLeft ? Item.DasxLe : Item.DasxRi, el.IsLeft ? Item.NasxLe : Item.NasxRi }
                       : new[] { el.IsLeft ? Item.DasyLe : Item.DasyRi, el.IsLeft ? Item.NasyLe : Item.NasyRi });
      return list;
    }

    /// <summary>
    /// der Kantenbruch (CcEdgeFailCalc) mit Asx {Durchmesser, Anzahl}
    /// </summary>
    private DowelResultVRdc EdgeFail(StructuralComponentObj el, DowelObj d, int[] asx, double maxLoad)
    {
      var ef = new CcEdgeFailCalc { Item = Item, Component = el, Dowel = d, Evert = el.EVert, AsxDiameter = asx[0], AsxBarCount = asx[1] };
      ef.calc_BKB(maxLoad);
      return ef.VRdcData;
    }

    /// <summary>
    /// das Durchstanzen (CcPunchingShearCalc) für alle Dorne einer Reihe; Ergebnis des am stärksten
    /// ausgenutzten Dorns, rMin = kleinster Widerstand aller Dorne
    /// </summary>
    private DowelResultVRdct Punching(StructuralComponentObj el, DowelObj d, int[] asx, int[] asy, double[] xs, double len, double[] veds, out double rMin)
    {
      var dm = new DowelDmCalc { Item = Item, Bt = el, Dowel = d, Dasx = asx[0], Dasy = asy[0] };
      dm.DmCalc();
      int gov = 0;
      double eta = -1;
      rMin = double.MaxValue;
      for (int i = 0; i < xs.Length; i++)
      {
        double vr = PunchingAt(el, d, asx, asy, dm.DmObj, xs, len, i, 0).VRdct;   // VEd = 0: Widerstand
        rMin = Math.Min(rMin, vr);
        if (veds[i] / vr > eta)
        {
          eta = veds[i] / vr;
          gov = i;
        }
      }
      return PunchingAt(el, d, asx, asy, dm.DmObj, xs, len, gov, veds[gov]);
    }

    /// <summary>
    /// das Durchstanzen am Dorn i: Abstand zum Nachbarn bzw. Randabstand am ersten/letzten Dorn in mm
    /// </summary>
    private DowelResultVRdct PunchingAt(StructuralComponentObj el, DowelObj d, int[] asx, int[] asy, DowelDmObj dm, double[] xs, double len, int i, double ved)
    {
      var ps = new CcPunchingShearCalc
      {
        Item = Item,
        Component = el,
        Dowel = d,
        DmObj = dm,
        VEd = ved,
        DAsx = asx[0],
        NAsx = asx[1],
        DAsy = asy[0],
        NAsy = asy[1],
        Eckdorn = i == 0 ? Seite.Links : i == xs.Length - 1 ? Seite.Rechts : Seite.Keine,
        AdLe = i == 0 ? xs[0] : xs[i] - xs[i - 1],
        AdRi = i == xs.Length - 1 ? len - xs[i] : xs[i + 1] - xs[i]
      };
      ps.calc_DSZ();
      ps.VRdct.VEd = ved;
      return ps.VRdct;
    }

    /// <summary>
    /// Verankerungslänge Asx, Aufhängebewehrung (Stu2) und Spaltzugbewehrung (Stu3 oder mehrere Dornreihen)
    /// </summary>
    private void CalcReinforcement(DowelResultAll r, StructuralComponentObj el, DowelResultVRdc vrdc, int ndu)
    {
      var m = el.Material;
      double lb = 0;
      double reqA = 0;
      double reqS = 0;
      int dax = 0;
      int nax = 0;
      int das = 0;
      bool spz = true;
      if (vrdc.NAsx > 0)
      {
        // erforderliche Fläche je Stab, CcBondageAsx setzt sie ins Verhältnis zur vorhandenen
        lb = new CcBondageAsx
        {
          ConcreteStrength = m.Fck,
          SteelYieldStrength = m.Fyk,
          GammaS = m.GammaMs,
          DzStab = vrdc.DAsx,
          RequiredSteelArea = r.VedMax * 1000 / (m.Fyk / m.GammaMs) / vrdc.NAsx
        }.LbNet;
      }
      if (IsRelevant(el, Item, RelevanceType.Stu2))
      {
        // je Dornspalte, mit den Asx-Stäben des Kantenbruchs
        var ra = new ReqReinforcement { VEd = r.VedMax * ndu, Fyk = m.Fyk, GammaMs = m.GammaMs, DiaAsx = vrdc.DAsx > 0 ? vrdc.DAsx : Reinf(el, true)[0][0] };
        dax = (int)ra.DiaAsx;
        nax = ra.ReqN;
        reqA = ra.ReqAsA;
      }
      if (IsRelevant(el, Item, RelevanceType.Stu3) || ndu > 1)
      {
        // je ein Stab oberhalb und unterhalb des Dorns: kleinster Durchmesser der Rangliste mit einem Stab
        var sp = Reinf(el, false).Select(c => c[0]).Distinct()
          .Select(dia => new ReqReinforcementSpz { VEd = r.VedMax, Fyk = m.Fyk, GammaMs = m.GammaMs, DiaAsy = dia }).ToList();
        var ss = sp.FirstOrDefault(x => x.ReqN <= 1) ?? sp.Last();
        das = (int)ss.DiaAsy;
        reqS = ss.ReqAsS;
        spz = ss.ReqN <= 1;
      }
      if (el.IsLeft)
      {
        r.LbNetAsxLe = lb;
        r.ReqAsxAle = reqA;
        r.DAsxAle = dax;
        r.NAsxAle = nax;
        r.ReqAsSle = reqS;
        r.DdAsSle = das;
        r.StatusSpaltzLe = spz;
      }
      else
      {
        r.LbNetAsxRi = lb;
        r.ReqAsxAri = reqA;
        r.DAsxAri = dax;
        r.NAsxAri = nax;
        r.ReqAsSri = reqS;
        r.DdAsSri = das;
        r.StatusSpaltzRi = spz;
      }
    }

    #endregion
  }
}
