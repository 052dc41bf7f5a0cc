/*
 * Sets EVert and the top, inner and bottom distances on both components. The inputs are their
 * heights, the vertical shift Item.ShiftBt, the row count Ndu, the load side, and whether any load
 * part is negative. The values are written straight into the BtLe and BtRi objects, so later
 * readers of EVert, such as DowelDmCalc, see them. GetEvert first sorts the geometry into one of
 * five cases and applies that case's formulas. It then overrides EVert for wall sides and columns,
 * and clears DistInner for a single row.
 */
using System;
using System.ComponentModel;

namespace SLDLD_calculation
{
  class DowelEVertCalc
  {
    #region Eigenschaften

    /// <summary>
    /// ein Positionsobjekt
    /// </summary>
    [Category("Item")]
    [Description("Ein Positionsobjekt")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public ItemObj Item { get; set; }

    /// <summary>
    /// das linke Bauteil
    /// </summary>
    [Category("StructuralComponent")]
    [Description("Ein Bauteilobjekt für das linke Bauteil")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public StructuralComponentObj BtLe { get; set; }

    /// <summary>
    /// das rechte Bauteil
    /// </summary>
    [Category("StructuralComponent")]
    [Description("Ein Bauteilobjekt für das rechte Bauteil")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public StructuralComponentObj BtRi { get; set; }

    /// <summary>
    /// die Anzahl der Ausgleichschlitze in vertikaler Richtung
    /// </summary>
    [Category("Eingaben")]
    [Description("Die Anzahl von Dornen in vertikaler Richtung (Dornreihen) in Stück")]
    public int Ndu { get; set; }

    #endregion

    /// <summary>
    /// der Toleranzwert
    /// </summary>
    double toleranz = 0.001;

    /// <summary>
    /// Case index set by GetEvert. For any ShiftBt and pair of heights exactly one of the five
    /// conditions holds, so every call assigns it.
    /// </summary>
    int _eCase;

    #region Kontruktor
    public DowelEVertCalc()
    {
      // Defaults to one row. Ndu is a divisor in every case, so it must stay above 0.
      Ndu = 1;
    }
    #endregion

    #region Methoden

    /// <summary>
    /// das Messen vom Abstand der Dornschlitzmittelachse zur Bauteilkante bei vertikalen Unstetigkeiten
    /// </summary>
    public void GetEvert()
    {
      // Set when some load part has a negative left or right value. In cases 1 to 4 this switches
      // EVert to the smaller of two alternatives.
      bool singleloadneg = false; //Betragmaessig größte Einzellast ist negativ

      // A null LoadParts list, or a SingleLoad within toleranz, leaves the flag false.
      if ((Math.Abs(Item.SingleLoad) > toleranz) && Item.LoadParts != null)
      {   //unter eine Tonnen an Einzelkräften wird ignoriert
        for (int i = 0; i < Item.LoadParts.Count; i++)
        {
          if ((Item.LoadParts[i].LoadLeft < 0) || (Item.LoadParts[i].LoadRight < 0))
          {
            singleloadneg = true;
          }
        }
      }

      // Case 0: no shift and equal heights. Case 1 or 2: the right or the left component reaches
      // past the other by more than the shift, including a shift of 0. Cases 3 and 4 cover the
      // remaining positive and negative shifts.
      if (Item.ShiftBt == 0 && BtLe.Height == BtRi.Height) { _eCase = 0; }
      if (Item.ShiftBt <= 0 && BtRi.Height > BtLe.Height + Math.Abs(Item.ShiftBt)) { _eCase = 1; }
      if (Item.ShiftBt >= 0 && BtLe.Height > BtRi.Height + Item.ShiftBt) { _eCase = 2; }
      if (Item.ShiftBt > 0 && BtLe.Height <= BtRi.Height + Item.ShiftBt) { _eCase = 3; }
      if (Item.ShiftBt < 0 && BtRi.Height <= BtLe.Height + Math.Abs(Item.ShiftBt)) { _eCase = 4; }

      BtLe.EVert = 0;
      BtRi.EVert = 0;
      // gleiche Bauteilhöhen
      if (_eCase == 0)
      {
        // Example: Height 300 and Ndu 2 give EVert 75, DistTop 75, DistInner 150 and DistBottom
        // 75.
        BtLe.EVert = BtLe.Height / (Ndu * 2);
        BtRi.EVert = BtRi.Height / (Ndu * 2);
        BtLe.DistTop = (int)(BtLe.Height / (2.0 * Ndu));
        BtLe.DistInner = BtLe.Height / Ndu;
        BtLe.DistBottom = (int)(BtLe.Height / (2.0 * Ndu));
        BtRi.DistTop = (int)(BtRi.Height / (2.0 * Ndu));
        BtRi.DistInner = BtRi.Height / Ndu;
        BtRi.DistBottom = (int)(BtRi.Height / (2.0 * Ndu));
      }
      // rechtes Bauteil niedriger
      if (_eCase == 1)
      {
        if (Item.IsLeftLoad)
        {
          // Example with ShiftBt -50, left height 200, right height 400 and Ndu 1: the left EVert
          // is 100. With left load the right EVert = 400 - (50 + 200 - 100) = 250, otherwise 100 +
          // 50 = 150. The negative-load variant takes min(250, 150) = 150.
          BtLe.EVert = BtLe.Height / (Ndu * 2);
          BtRi.EVert = BtRi.Height - (Math.Abs(Item.ShiftBt) + BtLe.Height - BtLe.EVert);
        }
        else
        {
          BtLe.EVert = BtLe.Height / (Ndu * 2);
          BtRi.EVert = BtLe.EVert + Math.Abs(Item.ShiftBt);
        }
        BtLe.DistTop = (int)(BtLe.Height / (2.0 * Ndu));
        BtLe.DistInner = BtLe.Height / Ndu;
        BtLe.DistBottom = (int)(BtLe.Height / (2.0 * Ndu));
        // The right distances follow the left ones, offset by the shift. With the numbers above,
        // DistTop is 150 and DistBottom is 400 - 50 - 200 + 100 = 250.
        BtRi.DistTop = BtLe.DistTop + Math.Abs(Item.ShiftBt);
        BtRi.DistInner = BtLe.DistInner;
        BtRi.DistBottom = BtRi.Height - Math.Abs(Item.ShiftBt) - BtLe.Height + BtLe.DistBottom;
        if (singleloadneg)
        { //besondere Anordnung bei großen neg. Einzellasten
          BtLe.EVert = BtLe.Height / (Ndu * 2);
          BtRi.EVert = Math.Min(BtRi.Height - (Math.Abs(Item.ShiftBt) + BtLe.Height - BtLe.EVert), BtLe.EVert + Math.Abs(Item.ShiftBt));
        }
      }
      // linkes Bauteil niedriger
      if (_eCase == 2)
      {
        if (Item.IsLeftLoad)
        {
          // Mirror of case 1, with left and right swapped and ShiftBt zero or positive.
          BtRi.EVert = BtRi.Height / (Ndu * 2);
          BtLe.EVert = BtRi.EVert + Math.Abs(Item.ShiftBt);
        }
        else
        {
          BtRi.EVert = BtRi.Height / (Ndu * 2);
          BtLe.EVert = BtLe.Height - (Item.ShiftBt + BtRi.Height - BtRi.EVert);
        }
        BtRi.DistTop = (int)(BtRi.Height / (2.0 * Ndu));
        BtRi.DistInner = BtRi.Height / Ndu;
        BtRi.DistBottom = (int)(BtRi.Height / (2.0 * Ndu));
        BtLe.DistTop = BtRi.DistTop + Math.Abs(Item.ShiftBt);
        BtLe.DistInner = BtRi.DistInner;
        BtLe.DistBottom = BtLe.Height - Math.Abs(Item.ShiftBt) - BtRi.Height + BtRi.DistBottom;
        if (singleloadneg)
        {
          BtRi.EVert = BtRi.Height / (Ndu * 2);
          BtLe.EVert = Math.Min(BtLe.Height - (Item.ShiftBt + BtRi.Height - BtRi.EVert), BtRi.EVert + Math.Abs(Item.ShiftBt));
        }
      }

      // linkes Bauteil höher
      if (_eCase == 3)
      {
        // Integer division. Example: left height 250, ShiftBt 50 and Ndu 1 give j = 100.
        int j = (BtLe.Height - Item.ShiftBt) / (Ndu * 2); //der minimale hoehe Abstand
        if (Item.IsLeftLoad)
        {
          // Continuing with right height 300: left load gives a left EVert of 150 and a right
          // EVert of 50 + 300 - 250 + 100 = 200; otherwise both are 100.
          BtLe.EVert = Item.ShiftBt + j;
          BtRi.EVert = Item.ShiftBt + BtRi.Height - BtLe.Height + j;
        }
        else
        {
          BtLe.EVert = j;
          BtRi.EVert = j;
        }
        BtLe.DistTop = j + Item.ShiftBt;
        BtLe.DistInner = (BtLe.Height - Item.ShiftBt) / Ndu;
        BtLe.DistBottom = j;
        BtRi.DistTop = j;
        BtRi.DistInner = BtLe.DistInner;
        BtRi.DistBottom = BtRi.Height + Item.ShiftBt - BtLe.Height + j;
        if (singleloadneg)
        { //besondere Anordnung bei großen neg. Einzellasten
          // Because ShiftBt is above 0 and the left height is at most the right height plus
          // ShiftBt, both minima come out at j.
          BtLe.EVert = Math.Min(Item.ShiftBt + j, j);
          BtRi.EVert = Math.Min(Item.ShiftBt + BtRi.Height - BtLe.Height + j, j);
        }
      }
      // rechtes Bauteil höher
      if (_eCase == 4)
      {
        // ShiftBt is negative here, so j uses the right height reduced by the shift. Example:
        // right height 250, ShiftBt -50 and Ndu 1 give j = 100. With left height 300 and no left
        // load, the left EVert is 50 + 300 - 250 + 100 = 200 and the right EVert is 150.
        int j = (BtRi.Height + Item.ShiftBt) / (Ndu * 2); //der minimale hoehe Abstand
        if (Item.IsLeftLoad)
        {
          BtLe.EVert = j;
          BtRi.EVert = j;
        }
        else
        {
          BtLe.EVert = Math.Abs(Item.ShiftBt) + BtLe.Height - BtRi.Height + j;
          BtRi.EVert = Math.Abs(Item.ShiftBt) + j;
        }
        BtLe.DistTop = j;
        BtLe.DistInner = (BtRi.Height + Item.ShiftBt) / Ndu;
        BtLe.DistBottom = BtLe.Height - Item.ShiftBt - BtRi.Height + j;
        BtRi.DistTop = j - Item.ShiftBt;
        BtRi.DistInner = BtLe.DistInner;
        BtRi.DistBottom = j;
        if (singleloadneg)
        { //besondere Anordnung bei großen negativen Einzellasten
          // Under this case's conditions both minima equal j.
          BtLe.EVert = Math.Min(Math.Abs(Item.ShiftBt) + BtLe.Height - BtRi.Height + j, j);
          BtRi.EVert = Math.Min(Math.Abs(Item.ShiftBt) + j, j);
        }
      }

      //für die Stützen
      if (BtLe.Type == (int)Bauteile.WandSeite || BtLe.Type == (int)Bauteile.Stuetze)
      {
        // Wall sides and columns get this fixed EVert whatever the case produced; their Dist
        // values keep the case results.
        BtLe.EVert = 1250;
      }

      if (BtRi.Type == (int)Bauteile.WandSeite || BtRi.Type == (int)Bauteile.Stuetze)
      {
        BtRi.EVert = 1250;
      }

      if(Ndu <= 1)
      {
        // A single row has no inner spacing.
        BtLe.DistInner = 0;
        BtRi.DistInner = 0;
      }

    }

    #endregion
  }
}
