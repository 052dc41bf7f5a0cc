using System.Collections.Generic;




namespace SLDLD_calculation
{
  enum Bauteile
  {
    Platte,
    UnterzugSeite,
    WandSeite,
    UnterzugStirn,
    WandStirn,
    Stuetze
  }

  /// <summary>
  /// die Klasse macht die Lastenberechnung
  /// </summary>
  class LineLoadCalc
  {
    #region Eigenschaften

    /// <summary>
    /// die Lastabschnitte
    /// </summary>
    public List<LineLoadObj> LoadParts { get; set; }

    /// <summary>
    /// die von den Diänen aufzunehmende Querkraft
    /// </summary>
    public double VEd { get; set; }

    /// <summary>
    /// die minimale Anzahl von Dornen
    /// </summary>
    public int MinDowel { get; set; }

    /// <summary>
    /// der kritischer Abstand zwischen den Dornen vom Nachbarn
    /// </summary>
    public double MinDistCrit { get; set; }

    /// <summary>
    /// der kritischer Rand-Abstand von Dornen
    /// </summary>
    public double MinEdgeCrit { get; set; }

    /// <summary>
    /// der max. Abstand zwischen den Dornen vom Nachbarn
    /// </summary>
    public double MaxDist { get; set; }

    /// <summary>
    /// der min. Abstand zwischen den Dornen vom Nachbarn
    /// </summary>
    public double MinDist { get; set; }

    /// <summary>
    /// der min. Rand-Abstand von den Dornen
    /// </summary>
    public double MinEdge { get; set; }

    /// <summary>
    /// der vorgegebener Abstand zwischen den Dornen
    /// </summary>
    public double FavDist { get; set; }

    /// <summary>
    /// der vorgegebener Rand-Abstand der Dornen
    /// </summary>
    public double FavEdge { get; set; }

    /// <summary>
    /// die vorgegebene Anzahl von Dornen
    /// </summary>
    public int FavN { get; set; }

    /// <summary>
    /// der Fälle von Abstände
    /// </summary>
    public int CaseA { get; set; }

    /// <summary>
    /// die Dorn-Informationenlist
    /// </summary>
    public List<DowelResultRowLoad> DowelLoad { get; private set; }

    /// <summary>
    /// die Summe der Lasten
    /// </summary>
    public double LoadSum { get; private set; }

    /// <summary>
    /// die Summe der Längen
    /// </summary>
    public double LengthSum { get; private set; }

    /// <summary>
    /// ob eine Anordnung mit gegeben wiederstand möglich ist 
    /// </summary>
    public bool IsPossible { get; private set; }
    #endregion

    #region Privat

    /// <summary>
    /// die Abstandsberechnung
    /// </summary>
    private DistCalc _arrangeCalc;
    
    #endregion

    #region Methoden

    /// <summary>
    /// die Methode rechnet die Loads zu Dörnen um und verteilt die Dorne aufeinder in den Übergreifungsflächen
    /// </summary>
    public void Loads()
    {
      // A new DistCalc is built on every call so no state from a previous arrangement remains.
      _arrangeCalc = new DistCalc();

      //Eigenschaften setzen für die Klasse DistCalc anhand die Eigenschaften dieser Klasse

      _arrangeCalc.LineLoads = LoadParts;
      _arrangeCalc.DowelResistance = VEd;
      _arrangeCalc.AMax = MaxDist;
      _arrangeCalc.ACrit = MinDistCrit;
      _arrangeCalc.ArCrit = MinEdgeCrit;
      _arrangeCalc.AMin = MinDist;
      _arrangeCalc.ArMin = MinEdge;
      _arrangeCalc.Avorgabe = FavDist;
      _arrangeCalc.Arvorgabe = FavEdge;
      _arrangeCalc.Nvorgabe = FavN;

      // CaseA chooses which spacing rule DistCalc applies. All limits must be set before this
      // call.
      _arrangeCalc.CalcDist(CaseA);

      // An arrangement counts as possible only with at least two result rows. A single row or none
      // is reported as impossible, with zero sums and a null list.
      if (_arrangeCalc.RowLoadList != null && _arrangeCalc.RowLoadList.Count > 1)
      {
        DowelLoad = _arrangeCalc.RowLoadList;
        LoadSum = _arrangeCalc.SummF;
        LengthSum = _arrangeCalc.SummL;
        IsPossible = true;
      }
      else
      {
        DowelLoad = null;
        LoadSum = 0;
        LengthSum = 0;
        IsPossible = false;
      }

    }
    #endregion
  }
}
