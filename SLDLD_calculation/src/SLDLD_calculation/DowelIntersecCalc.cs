/*
 * Places the two components as rectangles in one plane and returns the centre and size of their
 * overlap. The left rectangle starts at x = -Width/2 with y = 0. The right one is centred on the
 * same axis and offset vertically by Item.ShiftBt. System.Drawing.Rectangle then intersects the
 * two. Item, BtLe and BtRi must be set before calc_Intersec, which overwrites the constructor's
 * defaults.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace SLDLD_calculation
{
  class DowelIntersecCalc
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
    /// der Mittelpunkt der Übergreifungsfläche X-Koordinate
    /// </summary>
    [Category("Übergreifungsfläche")]
    [Description("Der Mittelpunkt der Übergreifungsfläche X-Koordinate")]
    public int X3 { get; private set; }

    /// <summary>
    /// der Mittelpunkt der Übergreifungsfläche Y-Koordinate
    /// </summary>
    [Category("Übergreifungsfläche")]
    [Description("Der Mittelpunkt der Übergreifungsfläche Y-Koordinate")]
    public int Y3 { get; private set; }

    /// <summary>
    /// die Länge der Übergreifungsfläche
    /// </summary>
    [Category("Übergreifungsfläche")]
    [Description("Die Breite (X-Richtung) der Übergreifungsfläche in mm")]
    public int W4{ get; private set; }

    /// <summary>
    /// die Höhe der Übergreifungsfläche
    /// </summary>
    [Category("Übergreifungsfläche")]
    [Description("Die Höhe (Y-Richtung) der Übergreifungsfläche in mm")]
    public int H4 { get; private set; }
    #endregion

    #region Privat

    int _w1;
    int _h1;
    int _w2;
    int _h2;
    int _x1;
    int _y1;

    #endregion

    #region Konstruktor
    public DowelIntersecCalc()
    {
      _w1 = 1000;
      _h1 = 300;
      _w2 = 1000;
      _h2 = 300;
      _x1 = 0;
      _y1 = 0;

    }
    #endregion

    #region Methoden
    /// <summary>
    /// die Berechnung der Überfreifungsfläche
    /// </summary>
    public void calc_Intersec()
    {
      _w1 = BtLe.Width;
      _h1 = BtLe.Height;
      _w2 = BtRi.Width;
      _h2 = BtRi.Height;
      _x1 = 0;
      _y1 = Item.ShiftBt;

      int x1, x2, y1, y2;
      Rectangle kv1;
      Rectangle kv2;
      Rectangle kv;
      
      // Both rectangles are centred on x = 0 because _x1 is 0. -_w1 / 2 is integer division, so an
      // odd width of 1001 starts at -500.
      x1 = -_w1 / 2;
      y1 = 0;
      x2 = -_w2 / 2 + _x1;
      y2 = _y1;

      //ein Rechtecksobjekt mit Position
      kv1 = new Rectangle(x1, y1, _w1, _h1);
      //andere Rechtecksobjekt mit Position
      kv2 = new Rectangle(x2, y2, _w2, _h2);
      kv = new Rectangle();
      // Without overlap, kv stays an empty rectangle and X3, Y3, W4 and H4 all come out as 0.
      if (kv1.IntersectsWith(kv2))
      {
        kv = Rectangle.Intersect(kv1, kv2);
      }

      // Example: widths 1000 and 800, heights 300 and 250, and ShiftBt 100 give an overlap from x
      // -400 to 400 and y 100 to 300. So W4 is 800, H4 is 200, X3 is 0 and Y3 is 200.
      X3 = kv.X + (int)(kv.Width / 2.0);
      Y3 = kv.Y + (int)(kv.Height / 2.0);

      W4 = kv.Width;
      H4 = kv.Height;

    }
    #endregion
  }
}
