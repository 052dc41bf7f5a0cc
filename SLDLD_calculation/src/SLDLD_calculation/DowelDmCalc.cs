/*
 * Works out, for one component and one dowel, the values Al, Dx, Dy, Dm, Ecrit, Ercrit, Bx and By
 * and stores them in a new DowelDmObj. Dx and Dy come from the component height, one cover and the
 * bar diameters Dasx and Dasy. Their mean Dm then feeds the four distance formulas, together with
 * either dowel widths or the stirrup distance. Bt.EVert is read here but written by
 * DowelEVertCalc.GetEvert, so that must run on the same component first. Item, Bt, Dowel, Dasx and
 * Dasy must all be set before DmCalc is called.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace SLDLD_calculation
{
  /// <summary>
  /// All inputs are read inside the single method DmCalc, and DmObj is its only output.
  /// </summary>
  class DowelDmCalc
  {
    #region Eigenschaften

    /// <summary>
    ///  ein Positionobjekt
    /// </summary>
    [Category("Item")]
    [Description("Ein Positionsobjekt")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public ItemObj Item { get; set; }

    /// <summary>
    /// ein Bauteil
    /// </summary>
    [Category("StructuralComponent")]
    [Description("Ein Bauteilobjekt für das Bauteil")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public StructuralComponentObj Bt { get; set; }

    /// <summary>
    /// ein Dorn
    /// </summary>
    [Category("Dorn")]
    [Description("Ein Dornobjekt")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public DowelObj Dowel { get; set; }

    /// <summary>
    /// die Bewehrug in X-Richtung
    /// </summary>
    [Category("Diameter")]
    [Description("Der Durchmesser der Asx-Bewehrung in mm")]
    public int Dasx { get; set; }

    /// <summary>
    /// die Bewehrug in Y-Richtung
    /// </summary>
    [Category("Diameter")]
    [Description("Der Durchmesser der Asy-Bewehrung in mm")]
    public int Dasy { get; set; }

    /// <summary>
    /// das Dorngeometrie-Objekt
    /// </summary>
    [Category("GeoData")]
    [Description("geometrische Daten zum Durchstanzen")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public DowelDmObj DmObj { get; private set; }

    #endregion

    #region Methoden
    /// <summary>
    /// die Berechnung von Abstaenden die von den geometrischen Eigenschaften der Dorne abhaengen
    /// </summary>
    public void DmCalc()
    {
      // Each call creates a fresh result object, so nothing from an earlier call survives.
      // CoverBottom is used below when Item.IsLeftLoad equals Bt.IsLeft, and CoverTop otherwise.
      // Both branches then follow the same steps.
      DmObj = new DowelDmObj();

      //die statische Nutzhohe fuer die Berechnung im SLS in x-Richtung (Zugkraft in der oberen Bewehrung)
      //fuer die Laststellung von außen
      if ((Item.IsLeftLoad && Bt.IsLeft) || (!Item.IsLeftLoad && !Bt.IsLeft))
      {
        //der Hebelarm des inneren Kraftes
        DmObj.Al = Bt.EVert
                   - Math.Max(Dowel.UBarHeight, Dowel.DowelDiam) / 2.0
                   + Dowel.UBarDiam
                   - Bt.CoverBottom
                   - Dasx;
        //die statische Nutzhoehe in x-Richtung
        DmObj.Dx = Bt.Height
                   - Bt.CoverBottom
                   - (Dasx / 2.0);
        //die statische Nutzhoehe in y-Richtung
        if ((Bt.Height >= Dowel.ComponMinHeight && DmObj.Al >= 4 * Dasy) ||
            (Bt.Height >= Dowel.ComponMinHeight * 1.5) ||
            Dowel.DowelName.Contains("120") ||
            Dowel.DowelName.Contains("150") ||
            Dowel.DowelType == "LD-Q" ||
            Dowel.DowelType == "LD")
        {
          // This branch is taken when any one of the listed conditions holds, and places the y
          // layer directly inside the full x layer. Example with Height 250, CoverBottom 30, Dasx
          // 10 and Dasy 8: Dx = 250 - 30 - 5 = 215, and Dy = 250 - 30 - 10 - 4 = 206.
          DmObj.Dy = Bt.Height
                     - Bt.CoverBottom
                     - Dasx
                     - (Dasy / 2.0);
        }
        else
        {

          // Exactly one of these four sleeve/side combinations applies. UBarDiam is used when
          // IsRightSleeve equals Bt.IsLeft, and UBarDiamH when they differ; apart from that the
          // formulas are the same.
          if (Item.IsRightSleeve && Bt.IsLeft)
          {
            // Math.Max keeps the larger of an EVert-based depth and the plain layer depth, so Dy
            // never exceeds the value from the branch above. Example: Height 250, EVert 125,
            // UBarHeight 100, UBarDiam 12, Dasy 8, CoverBottom 30 and Dasx 10 give max(125 - 50 +
            // 12 + 4, 44) = 91, so Dy = 159.
            DmObj.Dy = Bt.Height
                       - Math.Max(((Bt.Height
                       - Bt.EVert)
                       - (Dowel.UBarHeight / 2.0)
                       + Dowel.UBarDiam
                       + (Dasy / 2.0)),
                       Bt.CoverBottom
                       + Dasx
                       + (Dasy / 2.0));
          }
          if (!Item.IsRightSleeve && Bt.IsLeft)
          {
            // Same formula, with UBarDiamH in place of UBarDiam.
            DmObj.Dy = Bt.Height
                       - Math.Max(((Bt.Height
                       - Bt.EVert)
                       - (Dowel.UBarHeight / 2.0)
                       + Dowel.UBarDiamH
                       + (Dasy / 2.0)),
                       Bt.CoverBottom
                       + Dasx
                       + (Dasy / 2.0));
          }
          if (Item.IsRightSleeve && !Bt.IsLeft)
          {
            DmObj.Dy = Bt.Height
                       - Math.Max(((Bt.Height
                       - Bt.EVert)
                       - (Dowel.UBarHeight / 2.0)
                       + Dowel.UBarDiamH
                       + (Dasy / 2.0)),
                       Bt.CoverBottom
                       + Dasx
                       + (Dasy / 2.0));
          }
          if (!Item.IsRightSleeve && !Bt.IsLeft)
          {
            DmObj.Dy = Bt.Height
                       - Math.Max(((Bt.Height
                       - Bt.EVert)
                       - (Dowel.UBarHeight / 2.0)
                       + Dowel.UBarDiam
                       + (Dasy / 2.0)),
                       Bt.CoverBottom
                       + Dasx
                       + (Dasy / 2.0));
          }
        }
      }
      else //die statische Nutzhohe fuer die Berechnung im SLS in x-Richtung (Zugkraft in der oberen Bewehrung)
      {
        //die statische Nutzhohe fuer die unteren Bewehrungen

        //der Hebelarm des inneren Kraftes
        DmObj.Al = Bt.EVert
                   - Math.Max(Dowel.UBarHeight, Dowel.DowelDiam) / 2.0
                   + Dowel.UBarDiam
                   - Bt.CoverTop
                   - Dasx;
        //die statische Nutzhoehe in x-Richtung
        DmObj.Dx = Bt.Height
                   - Bt.CoverTop
                   - (Dasx / 2.0);
        //die statische Nutzhoehe in y-Richtung
        if ((Bt.Height >= Dowel.ComponMinHeight && DmObj.Al >= 4 * Dasy) ||
            (Bt.Height >= Dowel.ComponMinHeight * 1.5) ||
            Dowel.DowelName.Contains("120") ||
            Dowel.DowelName.Contains("150") ||
            Dowel.DowelType == "LD-Q" ||
            Dowel.DowelType == "LD")
        {
          // This is the top-cover counterpart of the plain layer formula. With CoverTop 30 and the
          // numbers above, Dy is again 206.
          DmObj.Dy = Bt.Height
                     - Bt.CoverTop
                     - Dasx
                     - (Dasy / 2.0);
        }
        else
        {

          // Same sleeve/side selection as in the bottom-cover branch, with CoverTop in the layer
          // depth compared by Math.Max.
          if (Item.IsRightSleeve && Bt.IsLeft)
          {
            DmObj.Dy = Bt.Height
                       - Math.Max(((Bt.Height
                       - Bt.EVert)
                       - (Dowel.UBarHeight / 2.0)
                       + Dowel.UBarDiam
                       + (Dasy / 2.0)),
                       Bt.CoverTop
                       + Dasx
                       + (Dasy / 2.0));
          }
          if (!Item.IsRightSleeve && Bt.IsLeft)
          {
            DmObj.Dy = Bt.Height
                       - Math.Max(((Bt.Height
                       - Bt.EVert)
                       - (Dowel.UBarHeight / 2.0)
                       + Dowel.UBarDiamH
                       + (Dasy / 2.0)),
                       Bt.CoverTop
                       + Dasx
                       + (Dasy / 2.0));
          }
          if (Item.IsRightSleeve && !Bt.IsLeft)
          {
            DmObj.Dy = Bt.Height
                       - Math.Max(((Bt.Height
                       - Bt.EVert)
                       - (Dowel.UBarHeight / 2.0)
                       + Dowel.UBarDiamH
                       + (Dasy / 2.0)),
                       Bt.CoverTop
                       + Dasx
                       + (Dasy / 2.0));
          }
          if (!Item.IsRightSleeve && !Bt.IsLeft)
          {
            DmObj.Dy = Bt.Height
                       - Math.Max(((Bt.Height
                       - Bt.EVert)
                       - (Dowel.UBarHeight / 2.0)
                       + Dowel.UBarDiam
                       + (Dasy / 2.0)),
                       Bt.CoverTop
                       + Dasx
                       + (Dasy / 2.0));
          }

        }

      }

      //flache Deckenplatten (da wird nicht mehr bemessen im LaDorBgn)
      if (Bt.Height < Dowel.ComponMinHeight)
      {
        // Below the dowel's minimum component height both depths are forced to 0. Dm then becomes
        // 0, and the distances below shrink to their width, cover or stirrup terms; for example,
        // Bx equals CoverEnd.
        DmObj.Dx = 0;
        DmObj.Dy = 0;
      }

      // Example: Dx 215 and Dy 205 give Dm 210.
      DmObj.Dm = (DmObj.Dx + DmObj.Dy) / 2;

      // Only the types SLD and SLD-Q use the dowel effect width and Dasx. Every other type, LD
      // included, goes to the stirrup-distance formulas.
      if (Dowel.DowelType == "SLD" || Dowel.DowelType == "SLD-Q")
      {
        // As for Dy, the four combinations cover every case. DowelEffectWidth and UBarDiam are
        // used when IsRightSleeve equals Bt.IsLeft, and the H variants when they differ.
        if (Item.IsRightSleeve && Bt.IsLeft)
        {
          // Example: Dm 200, DowelEffectWidth 100 and Dasx 10 give Ecrit = 600 + 100 + 10 = 710.
          DmObj.Ecrit = (3 * DmObj.Dm) + Dowel.DowelEffectWidth + Dasx;

          // With the same numbers and CoverEnd 30, Ercrit = 0.75 * 200 * π + 55 + 30 ≈ 556.2, Bx =
          // 30 + 300 = 330, and By with UBarDiam 12 = 100 + 12 + 10 + 600 = 722.
          DmObj.Ercrit = (0.75 * DmObj.Dm * Math.PI)
                         + ((Dowel.DowelEffectWidth + Dasx) / 2.0)
                         + Bt.CoverEnd;

          DmObj.Bx = Bt.CoverEnd + 1.5 * DmObj.Dm;

          DmObj.By = Dowel.DowelEffectWidth + Dowel.UBarDiam + Dasx + 3 * DmObj.Dm;
        }
        if (!Item.IsRightSleeve && !Bt.IsLeft)
        {
          DmObj.Ecrit = (3 * DmObj.Dm) + Dowel.DowelEffectWidth + Dasx;

          DmObj.Ercrit = (0.75 * DmObj.Dm * Math.PI)
                         + ((Dowel.DowelEffectWidth + Dasx) / 2.0)
                         + Bt.CoverEnd;

          DmObj.Bx = Bt.CoverEnd + 1.5 * DmObj.Dm;

          DmObj.By = Dowel.DowelEffectWidth + Dowel.UBarDiam + Dasx + 3 * DmObj.Dm;
        }
        if (!Item.IsRightSleeve && Bt.IsLeft)
        {
          // The H variants apply here because the sleeve and component side flags differ.
          DmObj.Ecrit = (3 * DmObj.Dm) + Dowel.DowelEffectWidthH + Dasx;

          DmObj.Ercrit = (0.75 * DmObj.Dm * Math.PI)
                         + ((Dowel.DowelEffectWidthH + Dasx) / 2.0)
                         + Bt.CoverEnd;

          DmObj.Bx = Bt.CoverEnd + 1.5 * DmObj.Dm;

          DmObj.By = Dowel.DowelEffectWidthH + Dowel.UBarDiamH + Dasx + 3 * DmObj.Dm;
        }
        if (Item.IsRightSleeve && !Bt.IsLeft)
        {
          DmObj.Ecrit = (3 * DmObj.Dm) + Dowel.DowelEffectWidthH + Dasx;

          DmObj.Ercrit = (0.75 * DmObj.Dm * Math.PI)
                         + ((Dowel.DowelEffectWidthH + Dasx) / 2.0)
                         + Bt.CoverEnd;

          DmObj.Bx = Bt.CoverEnd + 1.5 * DmObj.Dm;

          DmObj.By = Dowel.DowelEffectWidthH + Dowel.UBarDiamH + Dasx + 3 * DmObj.Dm;
        }
      }
      else
      {
        // DistStirrupLc takes the place of the width-plus-Dasx sum, and By has no U-bar term. With
        // Dm 200 and DistStirrupLc 150: Ecrit = 750, Ercrit ≈ 471.2 + 75 + CoverEnd, and By = 750.
        DmObj.Ecrit = (3 * DmObj.Dm) + (Dowel.DistStirrupLc);

        DmObj.Ercrit = (0.75 * DmObj.Dm * Math.PI)
                       + (Dowel.DistStirrupLc / 2.0)
                       + Bt.CoverEnd;

        // Bx uses the same expression in every branch.
        DmObj.Bx = Bt.CoverEnd + 1.5 * DmObj.Dm;

        DmObj.By = Dowel.DistStirrupLc + 3 * DmObj.Dm;
      }

    }
    #endregion

  }
}
