using System;
using System.Linq;

namespace SLDLD_calculation
{
  enum Nachweise
  {
    Kantenbruch,
    Querkraft,
    Durchstanzen,
    Aufhaengung,
    Spaltzug
  };

  class GridCalc
  {
    #region Eigenschaften

    /// <summary>
    /// die einwirkende Kraft auf eine Übergreifungsfläche
    /// </summary>
    public double VEd { get; set; }

    /// <summary>
    /// der widerstand eines einzelnen Dorns
    /// </summary>
    public double VRd { get; set; }

    /// <summary>
    /// max. Anzahl der Dörner in X-Richtung je Übergreifungsfläche
    /// </summary>
    public int MaxNx { get; set; }

    /// <summary>
    /// max. Anzahl der Dörner in Y-Richtung je Übergreifungsfläche
    /// </summary>
    public int MaxNy { get; set; }

    /// <summary>
    /// die Entscheidungsvariable
    /// </summary>
    public bool HorFirst { get; set; }

    /// <summary>
    /// die Anzahl der Dörner in X-Richtung für eine Übergreifungsfläche
    /// </summary>
    public int CalcNx { get; private set; }

    /// <summary>
    ///  die Anzahl der Dörner in Y-Richtung für eine Übergreifungsfläche
    /// </summary>
    public int CalcNy { get; private set; }

    /// <summary>
    /// die einwirkende Kraft auf einen Dorn
    /// </summary>
    public double CalcVEd { get; private set; }
    #endregion

    #region Privat

    int _anzD;

    #endregion

    #region Methoden


    /// <summary>
    /// constructor der klasse 
    /// </summary>
    public GridCalc()
    {
    }

    /// <summary>
    /// die Berechnung von einem Raster von Dornen in einer Übergreifungsfläche in Form von Zeilen und Spalten
    /// </summary>
    public void CalcGrid()
    {
      // Rounds up except when the fraction is below 0.01. E.g. 250 / 60 = 4.17 gives 5, but 4.005
      // gives 4.
      _anzD = (int)((VEd / VRd) + 0.99);
      // HorFirst fills one row in x first, then adds rows. Otherwise it fills one column in y
      // first.
      if (HorFirst)
      {
        if (_anzD > MaxNx)
        {
          CalcNx = MaxNx;
          // Capped at MaxNy, so the grid can hold fewer dowels than needed. The per-dowel force
          // below then exceeds VRd.
          CalcNy = Math.Min((int)((double)_anzD / CalcNx + 0.99), MaxNy);
        }
        else
        {
          CalcNx = _anzD;
          CalcNy = 1;
        }
      }
      else
      {
        if (_anzD > MaxNy)
        {
          CalcNy = MaxNy;
          CalcNx = Math.Min((int)((double)_anzD / CalcNy + 0.99), MaxNx);
        }
        else
        {
          CalcNy = _anzD;
          CalcNx = 1;
        }
      }
      // The force is shared evenly over the chosen grid, e.g. 250 over 2×3 dowels gives 41.67
      // each.
      CalcVEd = VEd / (CalcNx * CalcNy);
    }
    #endregion
  }

}
