using System.ComponentModel;


namespace SLDLD_calculation
{

  class DowelmaxNhmaxNvCalc
  {
    #region Eigenschaften

    /// <summary>
    /// die Länge der Überfreifungsfläche
    /// </summary>
    [Category("Eingaben")]
    [Description("Die Länge der Überfreifungsfläche in mm")]
    public int W { get; set; }

    /// <summary>
    /// die Höhe der Überfreifungsfläche
    /// </summary>
    [Category("Eingaben")]
    [Description("Die Höhe der Überfreifungsfläche in mm")]
    public int H { get; set; }

    /// <summary>
    /// die vorhorhandene Tiefe des Bauteil 1
    /// </summary>
    [Category("Eingaben")]
    [Description("Die vorhorhandene Tiefe des Bauteil 1 in mm")]
    public int Tbt1 { get; set; }

    /// <summary>
    /// die vorhorhandene Tiefe des Bauteil 2
    /// </summary>
    [Category("Eingaben")]
    [Description("Die vorhorhandene Tiefe des Bauteil 2 in mm")]
    public int Tbt2 { get; set; }

    /// <summary>
    /// ein Dorn-Objekt
    /// </summary>
    [Category("Eingaben")]
    [Description("Ein bestimmter Dorn")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public DowelObj Dowel { get; set; }

    /// <summary>
    /// die maximale Anzahl der Dorne in horizontaler Richtung
    /// </summary>
    [Category("Eingaben")]
    [Description("Die max. Anzahl der Dorne in horizontaler Richtung in Stück")]
    public int Nh { get; private set; }

    /// <summary>
    /// die maximale Anzahl der Dorne in vertikaler Richtung
    /// </summary>
    [Category("Eingaben")]
    [Description("Die max. Anzahl der Dorne in vertikaler Richtung in Stück")]
    public int Nv { get; private set; }
    #endregion

    #region Methoden
    /// <summary>
    /// die max. Anzahl der Dörner in Horizontal und Vertikal Richtung
    /// </summary>
    public void CalcMaxNhv()
    {
      // Dowels are placed only if both members reach the minimum depth. Otherwise no dowel fits
      // and both counts are 0.
      if (Tbt1 >= Dowel.ComponMinDepth && Tbt2 >= Dowel.ComponMinDepth)
      {
        // Integer division rounds down: W = 1000 and minimum width 300 give Nh = 3. The minimum
        // width and height must not be 0.
        Nh = W / Dowel.ComponMinWidth;
        Nv = H / Dowel.ComponMinHeight;
      }
      else
      {
        Nh = 0;
        Nv = 0;
      }
    }
    #endregion
  }
}
