/*
 * Builds the WPF shapes for a top-view reinforcement drawing: a rectangle for a reinforcement
 * element, the outline and hook lines of a stirrup, the longitudinal rods inside a stirrup, and
 * the corner rods. Each public method takes a reference point (epZ, epX), works out its corner
 * points in drawing units, then multiplies them by scFak and returns a new list of shapes. The
 * caller places the shapes; no offset is added. The class has no fields, so the methods do not
 * depend on each other and can be called in any order. The input Z coordinate becomes screen X and
 * the input X coordinate becomes screen Y. A links flag sets a factor of -1, which mirrors the Z
 * offsets so a part can be drawn from the right edge. The rod outlines take their rounded ends
 * from DrawGeneral.GetPolylineArc, and two fill colours come from strings in
 * LookupText.LookupTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace SldLdGraphic
{
    /// <summary>
    /// Stateless drawing helper. Every call creates new brushes and shapes, so returned elements
    /// are never shared between calls and can be added to a panel straight away.
    /// </summary>
    public class DrawSldLdTop
    {
        /// <summary>
        /// Punkte für das Bewehrungs-Elements
        /// </summary>
        /// <param name="epZ"></param>
        /// <param name="epX"></param>
        /// <param name="scFak"></param>
        /// <param name="zBsm"></param>
        /// <param name="xBsm"></param>
        /// <param name="thickn"></param>
        /// <returns></returns>
        public List<UIElement> GetElementsBsm(double epZ, double epX, double scFak, double zBsm, double xBsm, double thickn)
        {
            // The list always holds exactly one polygon.
            List<UIElement> elements = new List<UIElement>();

            var regRodFillCol = new SolidColorBrush();

            // The fill colour is parsed from a lookup string. If the conversion yields null, the
            // brush keeps its default colour and the polygon is still added.
            var rBrushReg = ColorConverter.ConvertFromString(LookupText.LookupTable.GetText33());
            if (rBrushReg != null) regRodFillCol.Color = (Color)rBrushReg;

            var regLineCol = new SolidColorBrush();
            regLineCol.Color = Colors.Black;

            var regRodShape = new System.Windows.Shapes.Polygon();
            regRodShape.Stroke = regLineCol;
            regRodShape.Fill = regRodFillCol;
            regRodShape.StrokeThickness = thickn;

            // pt[0] is the centre and is used only to derive the corners. It is never added to the
            // polygon.
            Point[] pt = new Point[5];

            pt[0].X = epZ;
            pt[0].Y = epX;

            // The corners lie half the size away from the centre: pt[1] top-left, pt[2]
            // bottom-left, pt[3] top-right, pt[4] bottom-right. Example: epZ=100, epX=50, zBsm=20,
            // xBsm=10 gives (90,45), (90,55), (110,45) and (110,55).
            pt[1].X = pt[0].X - zBsm / 2;
            pt[1].Y = pt[0].Y - xBsm / 2;
            pt[2].X = pt[1].X;
            pt[2].Y = pt[0].Y + xBsm / 2;
            pt[3].X = pt[0].X + zBsm / 2;
            pt[3].Y = pt[1].Y;
            pt[4].X = pt[3].X;
            pt[4].Y = pt[2].Y;

            // Points are scaled one by one and added in the order 1, 3, 4, 2, so the outline runs
            // clockwise around the rectangle without crossing. With scFak=2 the example becomes
            // (180,90), (220,90), (220,110), (180,110).
            pt[1].X = pt[1].X * scFak;
            pt[1].Y = pt[1].Y * scFak;
            regRodShape.Points.Add(pt[1]);

            pt[3].X = pt[3].X * scFak;
            pt[3].Y = pt[3].Y * scFak;
            regRodShape.Points.Add(pt[3]);

            pt[4].X = pt[4].X * scFak;
            pt[4].Y = pt[4].Y * scFak;
            regRodShape.Points.Add(pt[4]);

            pt[2].X = pt[2].X * scFak;
            pt[2].Y = pt[2].Y * scFak;
            regRodShape.Points.Add(pt[2]);

            elements.Add(regRodShape);

            return elements;
        }

        /// <summary>
        /// Punkte für die Bügel-Darstellung
        /// </summary>
        /// <param name="epZ"></param>
        /// <param name="epX"></param>
        /// <param name="links"></param>
        /// <param name="scFak"></param>
        /// <param name="zBt"></param>
        /// <param name="xBt"></param>
        /// <param name="typ"></param>
        /// <param name="thickn"></param>
        /// <returns></returns>
        public List<UIElement> GetElementsBt(double epZ, double epX, bool links, double scFak, double zBt, double xBt, int typ, double thickn)
        {
            // Returns a filled stirrup body and a solid back edge in every case. The typ value
            // then adds solid or dashed lines; several typ blocks can apply together.
            var elements = new List<UIElement>();
            System.Windows.Shapes.Line btLine;
            System.Windows.Shapes.Polygon btZFillShape;
            Point btPoint;

            // Stays 1 for drawing to the right and becomes -1 for links. It multiplies every Z
            // offset below.
            int fak = 1;
            Point[] pt = new Point[11];                             // Punkte für die Bügel-Zeichnung

            // With links the stirrup extends towards smaller X, mirroring every Z offset. The ±10
            // Y offsets of points 5 and 6 are not mirrored, as the mirror is in X only.
            if (links)
            {                                                       // vom rechten Rand ranfangen ?
                fak = -1;
            }

            // pt[1]/pt[2] are the top and bottom ends of the back edge at epZ. pt[3]/pt[4] are the
            // same ends at the far side, zBt away. Example: epZ=0, epX=0, zBt=100, xBt=40, fak=1
            // gives pt[1]=(0,-20), pt[2]=(0,20), pt[3]=(100,-20), pt[4]=(100,20).
            pt[0].X = epZ;                                          // untere Mitte der Druckfläche
            pt[0].Y = epX;
            pt[1].X = pt[0].X;                                      // auf der x-Achse zurück-Punkt
            pt[1].Y = epX - xBt / 2;                                // oben zurück-Punkt
            pt[2].X = pt[0].X;                                      // auf der x-Achse zurück-Punkt
            pt[2].Y = epX + xBt / 2;                                // unten zurück-Punkt
            pt[3].X = pt[0].X + zBt * fak;                          // oben vor-Punkt
            pt[3].Y = epX - xBt / 2;
            pt[4].X = pt[0].X + zBt * fak;                          // unten vor-Punkt
            pt[4].Y = epX + xBt / 2;
            // pt[5]/pt[6] extend the far edge by 10 units above and below. In the example they are
            // (100,-30) and (100,30).
            pt[5].X = pt[3].X;                                      // oben Punkt für Aufbiegung
            pt[5].Y = pt[3].Y - 10;                                 // 10mm !
            pt[6].X = pt[4].X;                                      // unten Punkt für Aufbiegung
            pt[6].Y = pt[4].Y + 10;                                 // 10mm !
            // pt[7]/pt[8] sit 10 units behind the back edge, against the drawing direction.
            // pt[9]/pt[10] sit 10 units past the far edge. With fak=1 in the example:
            // pt[7]=(-10,-20) and pt[9]=(110,-20). With links, pt[7]=(10,-20) and
            // pt[9]=(-110,-20).
            pt[7].X = pt[0].X - 10 * fak;                           // auf der x-Achse zurück-Punkt
            pt[7].Y = epX - xBt / 2;                                // oben zurück-Punkt
            pt[8].X = pt[0].X - 10 * fak;                           // auf der x-Achse zurück-Punkt
            pt[8].Y = epX + xBt / 2;                                // unten zurück-Punkt
            pt[9].X = pt[3].X + 10 * fak;                           // oben vor-Punkt
            pt[9].Y = pt[3].Y;
            pt[10].X = pt[4].X + 10 * fak;                          // unten vor-Punkt
            pt[10].Y = pt[4].Y;

            // The scaling covers all eleven points, including the fixed 10-unit offsets, so they
            // grow with scFak like everything else. From here on pt holds scaled values.
            for (int i = 0; i < pt.GetLength(0); i++)
            {                                                       // Alle Punkte durch scalieren. Verschieben ist nicht nötig.
                pt[i].X = pt[i].X * scFak;
                pt[i].Y = pt[i].Y * scFak;
            }

            var stbColF = new SolidColorBrush();
            stbColF.Color = Colors.WhiteSmoke;
            var stbColB = new SolidColorBrush();
            stbColB.Color = Colors.Black;

            // The body is drawn first, so the lines added after it paint on top. A StrokeThickness
            // of 0 leaves its border to the separate lines.
            btZFillShape = new System.Windows.Shapes.Polygon();             // Bügelpolygon erstellen
            btZFillShape.Stroke = stbColB;
            btZFillShape.Fill = stbColF;
            btZFillShape.StrokeThickness = 0;
            btPoint = new Point();
            btPoint.X = pt[1].X;
            btPoint.Y = pt[1].Y;
            btZFillShape.Points.Add(btPoint);
            btPoint.X = pt[2].X;
            btPoint.Y = pt[2].Y;
            btZFillShape.Points.Add(btPoint);
            btPoint.X = pt[4].X;
            btPoint.Y = pt[4].Y;
            btZFillShape.Points.Add(btPoint);
            btPoint.X = pt[3].X;
            btPoint.Y = pt[3].Y;
            btZFillShape.Points.Add(btPoint);
            elements.Add(btZFillShape);

            // Endhaken bei Varianten
            btLine = new System.Windows.Shapes.Line();                   // Leerlinie zur Verdeutlichung
            // The back edge pt[1]–pt[2] is drawn as a solid line whatever the typ value.
            btLine.X1 = pt[1].X;
            btLine.Y1 = pt[1].Y;
            btLine.X2 = pt[2].X;
            btLine.Y2 = pt[2].Y;
            btLine.Stroke = System.Windows.Media.Brushes.Black;
            btLine.StrokeThickness = thickn;
            elements.Add(btLine);

            // typ 0 has no solid far edge or long edges. It gets three dashed lines instead: the
            // top and bottom edges, each carried 10 units behind the back edge to pt[7]/pt[8], and
            // the far edge pt[3]–pt[4].
            if (typ == 0)
            {                                                       // Variante früher 4-eckig geschlossen
                btLine = new System.Windows.Shapes.Line();          // die Strich-Linien zum Bügel vorn und hinten 
                btLine.X1 = pt[3].X;
                btLine.Y1 = pt[3].Y;
                btLine.X2 = pt[7].X;
                btLine.Y2 = pt[7].Y;
                btLine.Stroke = System.Windows.Media.Brushes.Black;
                // WPF reads StrokeDashArray entries as multiples of StrokeThickness. This pattern
                // gives a long dash, gap, short dash, gap, and it scales with thickn*0.75.
                btLine.StrokeDashArray = new DoubleCollection() { 10, 2.0, 4, 2.0 };
                btLine.StrokeThickness = thickn * 0.75;
                elements.Add(btLine);

                btLine = new System.Windows.Shapes.Line();          // die Strich-Linien zum Bügel vorn und hinten 
                btLine.X1 = pt[4].X;
                btLine.Y1 = pt[4].Y;
                btLine.X2 = pt[8].X;
                btLine.Y2 = pt[8].Y;
                btLine.Stroke = System.Windows.Media.Brushes.Black;
                btLine.StrokeDashArray = new DoubleCollection() { 10, 2.0, 4, 2.0 };
                btLine.StrokeThickness = thickn * 0.75;
                elements.Add(btLine);

                btLine = new System.Windows.Shapes.Line();          // die Strich-Linien zum Bügel vorn und hinten 
                btLine.X1 = pt[3].X;
                btLine.Y1 = pt[3].Y;
                btLine.X2 = pt[4].X;
                btLine.Y2 = pt[4].Y;
                btLine.Stroke = System.Windows.Media.Brushes.Black;
                btLine.StrokeDashArray = new DoubleCollection() { 10, 2.0, 4, 2.0 };
                btLine.StrokeThickness = thickn * 0.75;
                elements.Add(btLine);
            }

            // Any typ of 3 or more gets solid top and bottom edges. For typ 5, the far-edge block
            // below also applies, so the outline is fully closed.
            if (typ >= 3)
            {                                                       // gebogene Enden
                btLine = new System.Windows.Shapes.Line();          // die Strich-Linien in die Runddung
                btLine.X1 = pt[1].X;
                btLine.Y1 = pt[1].Y;
                btLine.X2 = pt[3].X;
                btLine.Y2 = pt[3].Y;
                btLine.Stroke = System.Windows.Media.Brushes.Black;
                btLine.StrokeThickness = thickn;
                elements.Add(btLine);

                btLine = new System.Windows.Shapes.Line();          // die Strich-Linien in die Runddung
                btLine.X1 = pt[2].X;
                btLine.Y1 = pt[2].Y;
                btLine.X2 = pt[4].X;
                btLine.Y2 = pt[4].Y;
                btLine.Stroke = System.Windows.Media.Brushes.Black;
                btLine.StrokeThickness = thickn;
                elements.Add(btLine);
            }

            // typ 1, 2 and 5 get a solid far edge. typ 1 and 2 have no solid top or bottom edge;
            // the dashed extensions further down stand in for them.
            if (typ == 1 || typ == 2 || typ == 5)
            {
                btLine = new System.Windows.Shapes.Line();          // die Enden
                btLine.X1 = pt[3].X;
                btLine.Y1 = pt[3].Y;
                btLine.X2 = pt[4].X;
                btLine.Y2 = pt[4].Y;
                btLine.Stroke = System.Windows.Media.Brushes.Black;
                btLine.StrokeThickness = thickn;
                elements.Add(btLine);
            }

            // typ 3 and 4 get a dashed cross line along the far edge, running 10 units past each
            // corner (pt[5] to pt[6]).
            if (typ == 3 || typ == 4)
            {                                                       // bei den Aufbiegungen die kurzen Querlinien
                btLine = new System.Windows.Shapes.Line();          
                btLine.X1 = pt[5].X;
                btLine.Y1 = pt[5].Y;
                btLine.X2 = pt[6].X;
                btLine.Y2 = pt[6].Y;
                btLine.Stroke = System.Windows.Media.Brushes.Black;
                btLine.StrokeDashArray = new DoubleCollection() { 10, 2.0, 4, 2.0 };
                btLine.StrokeThickness = thickn * 0.75;
                elements.Add(btLine);
            }

            // typ 1 and 2 get dashed top and bottom lines from 10 units behind the back edge to 10
            // units past the far edge. That adds 20 units to each line's length.
            if (typ == 1 || typ == 2)
            {                                                       // bei den 4- bzw. 2-eckigen Aufbiegungen die gestrichelte Haken-Linien
                btLine = new System.Windows.Shapes.Line();          // die 2 Linien in die Haken-Richtung
                btLine.X1 = pt[7].X;
                btLine.Y1 = pt[7].Y;
                btLine.X2 = pt[9].X;
                btLine.Y2 = pt[9].Y;
                btLine.Stroke = System.Windows.Media.Brushes.Black;
                btLine.StrokeDashArray = new DoubleCollection() { 10, 2.0, 4, 2.0 };
                btLine.StrokeThickness = thickn * 0.75;
                elements.Add(btLine);

                btLine = new System.Windows.Shapes.Line();
                btLine.X1 = pt[8].X;
                btLine.Y1 = pt[8].Y;
                btLine.X2 = pt[10].X;
                btLine.Y2 = pt[10].Y;
                btLine.Stroke = System.Windows.Media.Brushes.Black;
                btLine.StrokeDashArray = new DoubleCollection() { 10, 2.0, 4, 2.0 };
                btLine.StrokeThickness = thickn * 0.75;
                elements.Add(btLine);
            }

            return elements;
        }

        /// <summary>
        /// Punkte für die Längsstäbe der Bügel
        /// </summary>
        /// <param name="epZ"></param>
        /// <param name="epX"></param>
        /// <param name="links"></param>
        /// <param name="scFak"></param>
        /// <param name="zBt"></param>
        /// <param name="cs"></param>
        /// <param name="asx"></param>
        /// <param name="typ"></param>
        /// <param name="thickn"></param>
        /// <returns></returns>
        public List<UIElement> GetAsxRodTop(double epZ, double epX, bool links, double scFak, double zBt, double cs, List<double[]> asx, int typ, double thickn, bool fremdBew = false)
        {
            // Each asx entry is read as [0] = diameter and [1] = offset from epX. Each entry is
            // drawn twice, once at epX - offset and once at epX + offset. The result holds two
            // polygons per entry, or an empty list when asx is empty.
            var drwGenl = new DrawGeneral();
            var elements = new List<UIElement>();
            var asRodBrush = new System.Windows.Media.SolidColorBrush();
            // With fremdBew the rods are filled white. Otherwise the fill colour comes from the
            // lookup string, applied only when the conversion is not null.
            if (!fremdBew)
            {
                var rBrushAsRod = ColorConverter.ConvertFromString(LookupText.LookupTable.GetText30());
                if (rBrushAsRod != null) asRodBrush.Color = (Color)rBrushAsRod;
            }
            else
            {
                asRodBrush.Color = Colors.White;
            }

            var asRodLineBrush = new System.Windows.Media.SolidColorBrush();
            asRodLineBrush.Color = Colors.Black;

            System.Windows.Shapes.Polygon asRodShape;

            // Mirrors every Z offset and also swaps which arc angles are requested below.
            int fak = 1;
            if (links)
            {                                                       // vom rechten Rand ranfangen ?
                fak = -1;
            }

            // First pass: the rods above the reference line (Y = epX - offset).
            for (int i = 0; i < asx.Count; i++)
            {                                                       // obere Längsbewehrung, untere Druckfläche
                Point pt1 = new Point();                            // der Mittelpunkt des Kreises + erste Punkt
                // pt1 is the centre of the near rounded end, inset by cs plus half the diameter.
                // pt2 is the far end's centre, inset the same way from zBt. Example: epZ=0, cs=30,
                // d=12, zBt=300, fak=1 gives pt1.X=36 and pt2.X=264.
                pt1.X = epZ + (cs + asx[i][0] / 2) * fak;
                pt1.Y = epX - asx[i][1];
                Point pt2 = new Point();                            // die nacheste Kreis oben unterer Punkt
                pt2.X = epZ + (zBt - cs - asx[i][0] / 2) * fak;
                pt2.Y = epX - asx[i][1];
                System.Windows.Shapes.Polyline polygonArc;
                // The near arc uses start and end angles 90/270 for right-to-left and 270/90 for
                // links. Its radius is half the diameter. The arc is built in unscaled units; it
                // is scaled with the other points at the end.
                if (links)
                {
                    polygonArc = drwGenl.GetPolylineArc(pt1.X, pt1.Y, 270, 90, asx[i][0] / 2, 1);
                }
                else
                {
                    polygonArc = drwGenl.GetPolylineArc(pt1.X, pt1.Y, 90, 270, asx[i][0] / 2, 1);
                }
                // The arc points are copied so that further outline points can be appended after
                // them.
                var pntLst = new List<Point>();
                for (int j = 0; j < polygonArc.Points.Count; j++)
                {                                                   // Punkte holen
                    Point pnt;
                    pnt = new Point();
                    pnt.X = polygonArc.Points[j].X;
                    pnt.Y = polygonArc.Points[j].Y;
                    pntLst.Add(pnt);
                }

                // typ 0, 3 and 4 run the rod to the stirrup's full length epZ + zBt*fak and end it
                // square. Every other typ ends it with a second rounded end at pt2, so the rod
                // stops cs short of the far side.
                switch (typ)
                {
                    case 0:
                    case 3:
                    case 4:
                    {
                        var pnt = new Point();                      // weiter in der Mitte außen oben
                        pnt.X = epZ + zBt * fak;
                        // The Y offsets here are also multiplied by fak. With links the first far
                        // corner lies below the rod's centre line and the second above it.
                        pnt.Y = pt1.Y - asx[i][0] / 2 * fak;
                        pntLst.Add(pnt);
                        pnt = new Point();                          // weiter in der Mitte außen unten
                        pnt.X = epZ + zBt * fak;
                        pnt.Y = pt1.Y + asx[i][0] / 2 * fak;
                        pntLst.Add(pnt);
                        pnt = new Point();                          // vor außen oben
                        pnt.X = pt1.X;
                        pnt.Y = pt1.Y + asx[i][0] / 2 * fak;
                        pntLst.Add(pnt);
                    }
                    break;
                    default:
                    {
                        // The far arc requests angles in reverse compared with the near arc, so it
                        // bulges the other way and closes the rounded rod outline.
                        if (links)
                        {
                            polygonArc = drwGenl.GetPolylineArc(pt2.X, pt2.Y, 90, 270, asx[i][0] / 2, 1);
                        }
                        else
                        {
                            polygonArc = drwGenl.GetPolylineArc(pt2.X, pt2.Y, 270, 90, asx[i][0] / 2, 1);
                        }

                        for (int j = 0; j < polygonArc.Points.Count; j++)
                        {                                           // Punkte holen
                            Point pnt;
                            pnt = new Point();
                            pnt.X = polygonArc.Points[j].X;
                            pnt.Y = polygonArc.Points[j].Y;
                            pntLst.Add(pnt);
                        }

                        // The last point returns to the near end's X position, which closes the
                        // polygon back towards the start of the first arc.
                        Point pnt2;                                     // vor außen oben
                        pnt2 = new Point();
                        pnt2.X = pt1.X;
                        pnt2.Y = pt1.Y + asx[i][0] / 2 * fak;
                        pntLst.Add(pnt2);
                    }
                    break;
                }

                // Every point is scaled only here, after the whole outline is built, so the arc
                // radius and insets scale along with the positions.
                asRodShape = new System.Windows.Shapes.Polygon();             // der Stab-Rand ist unten
                asRodShape.Stroke = asRodLineBrush;
                asRodShape.Fill = asRodBrush;
                asRodShape.StrokeThickness = thickn;

                foreach (var pnt in pntLst)
                {
                    Point pt;
                    pt = new Point();
                    pt.X = pnt.X * scFak;
                    pt.Y = pnt.Y * scFak;
                    asRodShape.Points.Add(pt);
                }

                elements.Add(asRodShape);
            }

            // Second pass: the same outline built for the rods below the reference line (Y = epX +
            // offset). It uses the same typ rules and fill.
            for (int i = 0; i < asx.Count; i++)
            {
                Point pt1 = new Point();                        // der Mittelpunkt des Kreises + erste Punkt
                pt1.X = epZ + (cs + asx[i][0] / 2) * fak;
                pt1.Y = epX + asx[i][1];
                Point pt2 = new Point();                        // die nacheste Kreis oben unterer Punkt
                pt2.X = epZ + (zBt - cs - asx[i][0] / 2) * fak;
                pt2.Y = epX + asx[i][1];
                System.Windows.Shapes.Polyline polygonArc;
                if (links)
                {
                    polygonArc = drwGenl.GetPolylineArc(pt1.X, pt1.Y, 270, 90, asx[i][0] / 2, 1);
                }
                else
                {
                    polygonArc = drwGenl.GetPolylineArc(pt1.X, pt1.Y, 90, 270, asx[i][0] / 2, 1);
                }
                var pntLst = new List<Point>();
                for (int j = 0; j < polygonArc.Points.Count; j++)
                {                                                       // Punkte holen
                    Point pnt;
                    pnt = new Point();
                    pnt.X = polygonArc.Points[j].X;
                    pnt.Y = polygonArc.Points[j].Y;
                    pntLst.Add(pnt);
                }

                // Same choice as in the first pass: typ 0, 3 and 4 run square to the full length;
                // any other typ gets a rounded far end.
                switch (typ)
                {
                    case 0:
                    case 3:
                    case 4:
                    {                                                   // bei gebogenen Enden(3.4) bzw. ungeschlossenen(0) Bügel, Zurückgehen 
                        Point pnt = new Point();                        // weiter in der Mitte außen oben
                        pnt.X = epZ + zBt * fak;
                        pnt.Y = pt1.Y - asx[i][0] / 2 * fak;
                        pntLst.Add(pnt);
                        pnt = new Point();                              // weiter in der Mitte außen unten
                        pnt.X = epZ + zBt * fak;
                        pnt.Y = pt1.Y + asx[i][0] / 2 * fak;
                        pntLst.Add(pnt);
                        pnt = new Point();                              // vor außen oben
                        pnt.X = pt1.X;
                        pnt.Y = pt1.Y + asx[i][0] / 2 * fak;
                        pntLst.Add(pnt);
                    }
                    break;
                    default:
                    {
                        if (links)
                        {
                            polygonArc = drwGenl.GetPolylineArc(pt2.X, pt2.Y, 90, 270, asx[i][0] / 2, 1);
                        }
                        else
                        {
                            polygonArc = drwGenl.GetPolylineArc(pt2.X, pt2.Y, 270, 90, asx[i][0] / 2, 1);
                        }

                        for (int j = 0; j < polygonArc.Points.Count; j++)
                        {                                           // Punkte holen
                            Point pnt;
                            pnt = new Point();
                            pnt.X = polygonArc.Points[j].X;
                            pnt.Y = polygonArc.Points[j].Y;
                            pntLst.Add(pnt);
                        }

                        Point pnt2;                                 // vor außen oben
                        pnt2 = new Point();
                        pnt2.X = pt1.X;
                        pnt2.Y = pt1.Y + asx[i][0] / 2 * fak;
                        pntLst.Add(pnt2);
                    }
                    break;
                }

                // A new polygon is created for each rod, so the two passes never share shape
                // objects.
                asRodShape = new System.Windows.Shapes.Polygon();         // Stabrand ist oben
                asRodShape.Stroke = asRodLineBrush;
                asRodShape.Fill = asRodBrush;
                asRodShape.StrokeThickness = thickn;

                foreach (var pnt in pntLst)
                {
                    Point pt;
                    pt = new Point();
                    pt.X = pnt.X * scFak;
                    pt.Y = pnt.Y * scFak;
                    asRodShape.Points.Add(pt);
                }

                elements.Add(asRodShape);
            }

            return elements;
        }

        /// <summary>
        /// Die Eckbewehrung in der Ansicht Oben
        /// </summary>
        /// <param name="epZ"></param>
        /// <param name="epX"></param>
        /// <param name="links"></param>
        /// <param name="scFak"></param>
        /// <param name="xBt"></param>
        /// <param name="cx"></param>
        /// <param name="asy"></param>
        /// <param name="thickn"></param>
        /// <returns></returns>
        public List<UIElement> GetElementsAsy(double epZ, double epX, bool links, double scFak, double xBt, double cx, List<double[]> asy, double thickn)
        {
            // Each asy entry is read as [0] = diameter and [1] = distance of the rod centre from
            // epZ. Each rod produces two edge lines and a filled rectangle, plus two arcs when cx
            // > 0.
            int fak = 1;
            double dia = 0;
            Point[] pt = new Point[4];

            if (links)
            {                                                           // vom rechten Rand ranfangen ?
                fak = -1;
            }

            var elements = new List<UIElement>();
            System.Windows.Shapes.Line line;

            // When cx <= 0 the corner rods span the full stirrup height, epX ± xBt/2, and dia
            // stays 0.
            if (cx <= 0)
            {                                                           // zurükgeste Eckstäbe
                pt[0].Y = epX - xBt / 2;
                pt[2].Y = pt[0].Y;
                pt[1].Y = epX + xBt / 2;
                pt[3].Y = pt[1].Y;
            }
            else
            {
                // dia becomes the largest diameter in asy, starting from 0. Every rod's arcs then
                // use this one value, while each rod's width still uses its own diameter.
                for (int j = 0; j < asy.Count; j++)
                {                                                       // bei vorgezogenen mitte des Kreises ermitteln, Durchmesser muss gleich sein
                    dia = Math.Max(asy[j][0], dia);
                }

                // The rod ends are pulled in by cx plus half of dia from each side. Example:
                // epX=0, xBt=200, cx=30, dia=16 gives Y = -62 and Y = 62.
                pt[0].Y = epX - xBt / 2 + cx + dia / 2;
                pt[2].Y = pt[0].Y;
                pt[1].Y = epX + xBt / 2 - cx - dia / 2;
                pt[3].Y = pt[1].Y;
            }

            for (int i = 0; i < asy.Count; i++)
            {
                // pt[0]/pt[1] are the near edge of the rod and pt[2]/pt[3] the far edge, one
                // diameter apart in the drawing direction. Example: epZ=0, asy[i]=[12,50], fak=1
                // gives X = 44 and X = 56. With links these become -44 and -56.
                pt[0].X = epZ + (asy[i][1] - asy[i][0] / 2) * fak;      // unterer Rand links
                pt[1].X = pt[0].X;                                      // oberer Rand links
                pt[2].X = pt[0].X + asy[i][0] * fak;                    // unterer Rand rechts   
                pt[3].X = pt[2].X;                                      // oberer Rand rechts

                // The arcs are computed in scaled units directly, unlike the points, which are
                // scaled only when the shapes are created.
                if (cx > 0)
                {                                                       // bei vorgezogenen Stäben eine Ankekreiskante
                    var rBig = new Arc();
                    Point center;
                    center = new Point();
                    // The arc centre is offset by half of dia from the near edge: towards larger X
                    // when drawing to the right, towards smaller X for links.
                    center.X = pt[0].X * scFak - dia * scFak / 2;
                    if (!links)
                    {
                        center.X = pt[0].X * scFak + dia * scFak / 2;
                    }
                    // The first arc sits at the top end (pt[0].Y) and sweeps from 0 to π. The
                    // second sits at the bottom end (pt[1].Y) and starts at π.
                    center.Y = pt[0].Y * scFak;
                    rBig.Center = center;
                    rBig.StartAngle = 0;
                    rBig.EndAngle = Math.PI;
                    rBig.Radius = dia / 2 * scFak;
                    rBig.Stroke = System.Windows.Media.Brushes.Black;
                    rBig.StrokeThickness = thickn;
                    rBig.SmallAngle = false;

                    elements.Add(rBig);

                    rBig = new Arc();
                    center = new Point();
                    center.X = pt[1].X * scFak - dia * scFak / 2;
                    if (!links)
                    {
                        center.X = pt[0].X * scFak + dia * scFak / 2;
                    }
                    center.Y = pt[1].Y * scFak;
                    rBig.Center = center;
                    rBig.StartAngle = Math.PI;
                    rBig.EndAngle = 6.265732014659642;
                    rBig.Radius = dia / 2 * scFak;
                    rBig.Stroke = System.Windows.Media.Brushes.Black;
                    rBig.StrokeThickness = thickn;
                    rBig.SmallAngle = false;

                    elements.Add(rBig);
                }

                // The two edge lines run from pt[0].Y to pt[1].Y, at the near X and the far X of
                // the rod.
                line = new System.Windows.Shapes.Line();              // erste Kante Eckstab Anker
                line.X1 = pt[0].X * scFak;
                line.Y1 = pt[0].Y * scFak;
                line.X2 = pt[1].X * scFak;
                line.Y2 = pt[1].Y * scFak;
                line.Stroke = System.Windows.Media.Brushes.Black;
                line.StrokeThickness = thickn;
                elements.Add(line);

                line = new System.Windows.Shapes.Line();              // zweite Kante Eckstab Endseite
                line.X1 = pt[2].X * scFak;
                line.Y1 = pt[2].Y * scFak;
                line.X2 = pt[3].X * scFak;
                line.Y2 = pt[3].Y * scFak;
                line.Stroke = System.Windows.Media.Brushes.Black;
                line.StrokeThickness = thickn;
                elements.Add(line);

                // A filled rectangle covers the space between the two edge lines. It is added
                // after the lines, so it paints over them.
                var rectPath = new System.Windows.Shapes.Path();        // das Zeichne des Eckstab-Vordergrundes
                rectPath.Stroke = System.Windows.Media.Brushes.Black;   // schwarzer Rand (hauchdünn)
                rectPath.StrokeThickness = 0;

                var regRodFillCol = new SolidColorBrush();

                // The lookup string is parsed again for every rod. If the result is null, the rod
                // keeps the brush's default colour.
                var rBrushReg = ColorConverter.ConvertFromString(LookupText.LookupTable.GetText30());
                if (rBrushReg != null) regRodFillCol.Color = (Color)rBrushReg;
                rectPath.Fill = regRodFillCol;

                Rect rect;                                              // das Rechteck des Vordergrundes
                rect = new Rect();
                // A Rect needs its left X. With links, pt[2] has the smaller X, so the rectangle
                // starts there; otherwise it starts at pt[0]. The Y value is the same either way.
                if (links)
                {
                    rect.X = pt[2].X * scFak;
                    rect.Y = pt[2].Y * scFak;
                }
                else
                {
                    rect.X = pt[0].X * scFak;
                    rect.Y = pt[0].Y * scFak;
                }
                // Math.Abs keeps the width and height positive whichever way the rod is mirrored.
                // Example: 44 to 56 at scFak=1 gives a width of 12.
                rect.Width = Math.Abs(pt[0].X * scFak - pt[2].X * scFak);
                rect.Height = Math.Abs(pt[0].Y * scFak - pt[1].Y * scFak);

                System.Windows.Media.RectangleGeometry recReg = new System.Windows.Media.RectangleGeometry();
                recReg.Rect = rect;

                var geoGF = new System.Windows.Media.GeometryGroup();
                geoGF.Children.Add(recReg);
                rectPath.Data = geoGF;

                elements.Add(rectPath);
            }

            // The list is empty when asy is empty. Otherwise it holds three or five elements per
            // rod, in the order: arcs, lines, rectangle.
            return elements;
        }
    }
}
