/*
 * Builds WPF shapes for a side-view drawing: centered rectangles, rectangular bodies whose edges
 * can be solid or dash-dot, a band with rounded or straight form laid inside such a body, and
 * circles with crosshairs at listed positions. Each method computes its points in unscaled units
 * from the reference point (epZ, epY), multiplies them by scFak, and returns newly created Polygon
 * and Line objects in a fresh list for the caller to place. The flag links sets a multiplier m to
 * -1 so a shape grows toward smaller X, mirroring it about the reference point. Fill colors come
 * from LookupText.LookupTable strings parsed by ColorConverter or from fixed WPF colors, and arc
 * outlines come from DrawGeneral.GetPolylineArc. The class keeps no state, so its methods can be
 * called in any order.
 */
using SLDLD_calculation;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;

namespace SldLdGraphic
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls, and each call returns its own
    /// new shapes.
    /// </summary>
    public class DrawSldLdSide
    {
        /// <summary>
        /// Returns one Polygon: an axis-aligned rectangle of size zBsm by yBsm centered on (epZ,
        /// epY), scaled by scFak and outlined in black with thickness thickn. Example: center (100,
        /// 200), zBsm 40, yBsm 20, scFak 2 gives corners (80,190), (120,190), (120,210), (80,210),
        /// drawn at (160,380), (240,380), (240,420), (160,420).
        /// </summary>
        public List<UIElement> GetElementsBsm(double epZ, double epY, double scFak, double zBsm, double yBsm, double thickn)
        {
            List<UIElement> elements = new List<UIElement>();

            SolidColorBrush colorBsm = new SolidColorBrush();
            // Parses the fill color from a lookup string; when the conversion yields null the
            // brush keeps its default color, and a string ColorConverter cannot parse makes this
            // call throw.
            object col = ColorConverter.ConvertFromString(LookupText.LookupTable.GetText33());
            if (col != null) colorBsm.Color = (Color)col;
            SolidColorBrush colorStrokeBsm = new SolidColorBrush();
            colorStrokeBsm.Color = Colors.Black;
            Polygon polygon = new Polygon();
            polygon.Stroke = colorStrokeBsm;
            polygon.Fill = colorBsm;
            polygon.StrokeThickness = thickn;
            // All corners are derived from unscaled values before any is scaled, because corners 2
            // to 4 reuse coordinates of corners 1 and 3; points[0] is only the center and is never
            // drawn.
            Point[] points = new Point[5];
            points[0].X = epZ; points[0].Y = epY;
            points[1].X = points[0].X - zBsm / 2;
            points[1].Y = points[0].Y - yBsm / 2;

            points[2].X = points[1].X; points[2].Y = points[0].Y + yBsm / 2;
            points[3].X = points[0].X + zBsm / 2;
            points[3].Y = points[1].Y;
            points[4].X = points[3].X; points[4].Y = points[2].Y;

            // Each corner is scaled just before it is added; the add order 1, 3, 4, 2 walks
            // top-left, top-right, bottom-right, bottom-left (Y grows downward in WPF), so the
            // outline does not cross itself.
            points[1].X = points[1].X * scFak;
            points[1].Y = points[1].Y * scFak;
            polygon.Points.Add(points[1]);

            points[3].X = points[3].X * scFak;
            points[3].Y = points[3].Y * scFak;
            polygon.Points.Add(points[3]);

            points[4].X = points[4].X * scFak;
            points[4].Y = points[4].Y * scFak;
            polygon.Points.Add(points[4]);

            points[2].X = points[2].X * scFak;
            points[2].Y = points[2].Y * scFak;
            polygon.Points.Add(points[2]);

            elements.Add(polygon);

            return elements;
        }


        /// <summary>
        /// Draws a rectangle with one corner at (epZ, epY), height yBt downward and width zBt
        /// toward larger X, or toward smaller X when links is true. The fill polygon has no stroke;
        /// each edge is a separate Line so it can be solid or dash-dot: abSchnittVert decides
        /// whether top and bottom are solid, abSchnittHor whether the far edge is, and the near
        /// edge is always solid. The fixed 50-unit overruns of dash-dot lines are added before
        /// scaling, so they grow with scFak.
        /// </summary>
        public List<UIElement> GetElementsBt(double epZ, double epY, bool links, double scFak, double zBt, double yBt, bool abSchnittHor, bool abSchnittVert, double thickn)
        {
            List<UIElement> elements = new List<UIElement>();

            Point[] points;

            // m mirrors every horizontal offset: 1 draws toward larger X, -1 toward smaller X.
            int m = 1;
            if (links) m = -1;
            // Not cut vertically: top and bottom are solid; points 4 and 5 sit 50 units above the
            // top far corner and 50 below the bottom far corner, for the extended far edge used
            // when cut horizontally.
            if (!abSchnittVert)
            {
                points = new Point[6];

                points[0].X = epZ; points[0].Y = epY;
                points[1].X = epZ; points[1].Y = epY + yBt;
                points[2].X = points[0].X + zBt * m; points[2].Y = points[0].Y;
                points[3].X = points[2].X; points[3].Y = points[1].Y;
                points[4].X = points[2].X; points[4].Y = points[2].Y - 50;
                points[5].X = points[3].X; points[5].Y = points[3].Y + 50;

                // Scales every point in place; from here on the array holds only drawing
                // coordinates.
                for (int i = 0; i < points.GetLength(0); i++)
                {
                    points[i].X = points[i].X * scFak;
                    points[i].Y = points[i].Y * scFak;
                }

                SolidColorBrush colorBt = new SolidColorBrush();
                colorBt.Color = Colors.WhiteSmoke;
                SolidColorBrush colorStrokeBt = new SolidColorBrush();
                colorStrokeBt.Color = Colors.Black;
                // Fill only: StrokeThickness 0 hides the polygon's own outline, and the visible
                // edges are the Lines added below. Vertex order 0, 1, 3, 2 runs around the
                // rectangle rather than across its diagonal.
                Polygon polygon = new Polygon();
                polygon.Stroke = colorStrokeBt;
                polygon.Fill = colorBt;
                polygon.StrokeThickness = 0;
                Point point = new Point();
                point.X = points[0].X; point.Y = points[0].Y;
                polygon.Points.Add(point);
                point.X = points[1].X; point.Y = points[1].Y;
                polygon.Points.Add(point);
                point.X = points[3].X; point.Y = points[3].Y;
                polygon.Points.Add(point);
                point.X = points[2].X; point.Y = points[2].Y;
                polygon.Points.Add(point);

                elements.Add(polygon);

                // The near edge from point 0 to point 1 is solid in all three cases.
                Line line = new Line();
                line.X1 = points[0].X; line.Y1 = points[0].Y; line.X2 = points[1].X; line.Y2 = points[1].Y;
                line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
                elements.Add(line);

                line = new Line();
                line.X1 = points[0].X; line.Y1 = points[0].Y; line.X2 = points[2].X; line.Y2 = points[2].Y;
                line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
                elements.Add(line);

                line = new Line();
                line.X1 = points[1].X; line.Y1 = points[1].Y; line.X2 = points[3].X; line.Y2 = points[3].Y;
                line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
                elements.Add(line);

                // Far edge: solid when not cut horizontally, otherwise a thinner dash-dot line
                // running 50 units past both ends.
                if (!abSchnittHor)
                {
                    line = new Line();
                    line.X1 = points[2].X; line.Y1 = points[2].Y; line.X2 = points[3].X; line.Y2 = points[3].Y;
                    line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
                    elements.Add(line);
                }
                else
                {
                    line = new Line();
                    line.X1 = points[4].X; line.Y1 = points[4].Y; line.X2 = points[5].X; line.Y2 = points[5].Y;
                    // WPF measures StrokeDashArray values in multiples of StrokeThickness, so the
                    // 10-2-4-2 dash-dot pattern stretches with the line's thickness.
                    line.Stroke = Brushes.Black; line.StrokeDashArray = new DoubleCollection() { 10, 2, 4, 2 }; line.StrokeThickness = thickn * 0.75;
                    elements.Add(line);
                }
            }
            else if (!abSchnittHor)
            {
                points = new Point[8];
                points[0].X = epZ; points[0].Y = epY;
                points[1].X = epZ; points[1].Y = epY + yBt;
                points[2].X = points[0].X + zBt * m; points[2].Y = points[0].Y;
                points[3].X = points[2].X; points[3].Y = points[1].Y;
                // Points 4 and 5 extend the top edge 50 units past the far and near corners,
                // points 6 and 7 the bottom edge. Example with epZ 0, zBt 300, m 1: the top line
                // runs from X 350 to X -50 before scaling.
                points[4].X = points[2].X + 50 * m; points[4].Y = points[2].Y;
                points[5].X = points[0].X - 50 * m; points[5].Y = points[0].Y;
                points[6].X = points[3].X + 50 * m; points[6].Y = points[3].Y;
                points[7].X = points[1].X - 50 * m; points[7].Y = points[1].Y;

                for (int i = 0; i < points.GetLength(0); i++)
                {
                    points[i].X = points[i].X * scFak;
                    points[i].Y = points[i].Y * scFak;
                }

                SolidColorBrush colorBt = new SolidColorBrush();
                colorBt.Color = Colors.WhiteSmoke;
                SolidColorBrush colorStrokeBt = new SolidColorBrush();
                colorStrokeBt.Color = Colors.Black;
                Polygon polygon = new Polygon();
                polygon.Stroke = colorStrokeBt;
                polygon.Fill = colorBt;
                polygon.StrokeThickness = 0;
                Point point = new Point();
                point.X = points[0].X; point.Y = points[0].Y;
                polygon.Points.Add(point);
                point.X = points[1].X; point.Y = points[1].Y;
                polygon.Points.Add(point);
                point.X = points[3].X; point.Y = points[3].Y;
                polygon.Points.Add(point);
                point.X = points[2].X; point.Y = points[2].Y;
                polygon.Points.Add(point);
                elements.Add(polygon);

                Line line = new Line();
                line.X1 = points[0].X; line.Y1 = points[0].Y; line.X2 = points[1].X; line.Y2 = points[1].Y;
                line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
                elements.Add(line);

                line = new Line();
                line.X1 = points[2].X; line.Y1 = points[2].Y; line.X2 = points[3].X; line.Y2 = points[3].Y;
                line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
                elements.Add(line);

                line = new Line();
                line.X1 = points[4].X; line.Y1 = points[4].Y; line.X2 = points[5].X; line.Y2 = points[5].Y;
                line.Stroke = Brushes.Black; line.StrokeDashArray = new DoubleCollection() { 10, 2, 4, 2 }; line.StrokeThickness = thickn * 0.5;
                elements.Add(line);

                line = new Line();
                line.X1 = points[6].X; line.Y1 = points[6].Y; line.X2 = points[7].X; line.Y2 = points[7].Y;
                line.Stroke = Brushes.Black; line.StrokeDashArray = new DoubleCollection() { 10, 2, 4, 2 }; line.StrokeThickness = thickn * 0.5;
                elements.Add(line);
            }
            else
            {
                points = new Point[6];

                points[0].X = epZ; points[0].Y = epY;
                points[1].X = epZ; points[1].Y = epY + yBt;
                points[2].X = points[0].X + zBt * m; points[2].Y = points[0].Y;
                points[3].X = points[2].X; points[3].Y = points[1].Y;

                // Points 4 and 5 lie 50 units outside the near edge, at top and bottom height, as
                // the ends of the top and bottom dash-dot lines.
                points[4].X = points[0].X - 50 * m; points[4].Y = points[0].Y;
                points[5].X = points[1].X - 50 * m; points[5].Y = points[1].Y;

                for (int i = 0; i < points.GetLength(0); i++)
                {
                    points[i].X = points[i].X * scFak;
                    points[i].Y = points[i].Y * scFak;
                }

                SolidColorBrush colorBt = new SolidColorBrush();
                colorBt.Color = Colors.WhiteSmoke;
                SolidColorBrush colorStrokeBt = new SolidColorBrush();
                colorStrokeBt.Color = Colors.Black;
                Polygon polygon = new Polygon();
                polygon.Stroke = colorStrokeBt;
                polygon.Fill = colorBt;
                polygon.StrokeThickness = 0;
                Point point = new Point();
                point.X = points[0].X; point.Y = points[0].Y;
                polygon.Points.Add(point);
                point.X = points[1].X; point.Y = points[1].Y;
                polygon.Points.Add(point);
                point.X = points[3].X; point.Y = points[3].Y;
                polygon.Points.Add(point);
                point.X = points[2].X; point.Y = points[2].Y;
                polygon.Points.Add(point);
                elements.Add(polygon);

                Line line = new Line();
                line.X1 = points[0].X; line.Y1 = points[0].Y; line.X2 = points[1].X; line.Y2 = points[1].Y;
                line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
                elements.Add(line);

                line = new Line();
                line.X1 = points[2].X; line.Y1 = points[2].Y; line.X2 = points[3].X; line.Y2 = points[3].Y;
                line.Stroke = Brushes.Black;
                line.StrokeDashArray = new DoubleCollection() { 10, 2, 4, 2 }; line.StrokeThickness = thickn * 0.5;
                elements.Add(line);

                line = new Line();
                line.X1 = points[2].X; line.Y1 = points[2].Y; line.X2 = points[4].X; line.Y2 = points[4].Y;
                line.Stroke = Brushes.Black; line.StrokeDashArray = new DoubleCollection() { 10, 2, 4, 2 }; line.StrokeThickness = thickn * 0.5;
                elements.Add(line);

                line = new Line();
                line.X1 = points[3].X; line.Y1 = points[3].Y; line.X2 = points[5].X; line.Y2 = points[5].Y;
                line.Stroke = Brushes.Black; line.StrokeDashArray = new DoubleCollection() { 10, 2, 4, 2 }; line.StrokeThickness = thickn * 0.5;
                elements.Add(line);

            }

            return elements;
        }

        /// <summary>
        /// Same rectangle as the uncut case of GetElementsBt (corner at (epZ, epY), yBt downward,
        /// zBt in direction m), but with a LightGray fill and all four edges as solid Lines, with
        /// no cut variants or overruns.
        /// </summary>
        public List<UIElement> GetElementsBtSupp(double epZ, double epY, bool links, double scFak, double zBt, double yBt, double thickn)
        {
            List<UIElement> elements = new List<UIElement>();

            Point[] points;

            int m = 1;
            if (links) m = -1;

            points = new Point[4];

            points[0].X = epZ; points[0].Y = epY;
            points[1].X = epZ; points[1].Y = epY + yBt;
            points[2].X = points[0].X + zBt * m; points[2].Y = points[0].Y;
            points[3].X = points[2].X; points[3].Y = points[1].Y;

            for (int i = 0; i < points.GetLength(0); i++)
            {
                points[i].X = points[i].X * scFak;
                points[i].Y = points[i].Y * scFak;
            }

            SolidColorBrush colorBt = new SolidColorBrush();
            colorBt.Color = Colors.LightGray;
            SolidColorBrush colorStrokeBt = new SolidColorBrush();
            colorStrokeBt.Color = Colors.Black;
            Polygon polygon = new Polygon();
            polygon.Stroke = colorStrokeBt;
            polygon.Fill = colorBt;
            // As in the other rectangles, the polygon only fills; the four Lines below draw the
            // whole outline.
            polygon.StrokeThickness = 0;
            Point point = new Point();
            point.X = points[0].X; point.Y = points[0].Y;
            polygon.Points.Add(point);
            point.X = points[1].X; point.Y = points[1].Y;
            polygon.Points.Add(point);
            point.X = points[3].X; point.Y = points[3].Y;
            polygon.Points.Add(point);
            point.X = points[2].X; point.Y = points[2].Y;
            polygon.Points.Add(point);
            elements.Add(polygon);

            Line line = new Line();
            line.X1 = points[0].X; line.Y1 = points[0].Y; line.X2 = points[1].X; line.Y2 = points[1].Y;
            line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
            elements.Add(line);

            line = new Line();
            line.X1 = points[0].X; line.Y1 = points[0].Y; line.X2 = points[2].X; line.Y2 = points[2].Y;
            line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
            elements.Add(line);

            line = new Line();
            line.X1 = points[1].X; line.Y1 = points[1].Y; line.X2 = points[3].X; line.Y2 = points[3].Y;
            line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
            elements.Add(line);

            line = new Line();
            line.X1 = points[2].X; line.Y1 = points[2].Y; line.X2 = points[3].X; line.Y2 = points[3].Y;
            line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
            elements.Add(line);

            return elements;
        }

        /// <summary>
        /// Draws a band of thickness dAsx inside the rectangle set by (epZ, epY), zBt, yBt and m,
        /// held off the near and far sides by cs, the top by co and the bottom by cu. With a
        /// positive dbrAsx the band is a closed loop with rounded corners of inner radius dbrAsx,
        /// or, when abSchnitt is set, an open U rounded only on the near side whose legs run to the
        /// far edge; otherwise it is a straight vertical strip over the full height. The fill is
        /// the lookup color, or white when fremdBew is true.
        /// </summary>
        public List<UIElement> GetElementsAsx(double epZ, double epY, bool links, double scFak, double zBt, double yBt, double dAsx, double dbrAsx, double co, double cu, double cs, bool abSchnitt, double thickn, bool fremdBew = false)
        {
            DrawGeneral drawGeneral = new DrawGeneral();
            int m = 1;
            Point[] points;
            List<UIElement> elements = new List<UIElement>();
            if (links) m = -1;
            // A dbrAsx of zero or below takes the straight-strip branch, because the rounded
            // outlines need a corner radius.
            if (dbrAsx > 0)
            {
                // Reference points before scaling: 1, 6, 11 and 16 are the arc centers at the
                // top-near, bottom-near, bottom-far and top-far corners, each set in by its offset
                // plus dAsx plus dbrAsx; the others mark where the band's outer and inner edges
                // meet a center's X or the far edge. Example with epZ 0, epY 0, m 1, cs and co 30,
                // dAsx 10, dbrAsx 20: center 1 is (60, 60), so the outer radius 30 touches X 30
                // and Y 30, the inner radius 20 reaches X 40 and Y 40, and points 5 and 4 are (60,
                // 30) and (60, 40).
                points = new Point[25];

                points[0].X = epZ; points[0].Y = epY;
                points[1].X = epZ + (cs + dAsx + dbrAsx) * m; points[1].Y = epY + co + dAsx + dbrAsx;
                points[2].X = epZ + (cs + dAsx) * m; points[2].Y = points[1].Y;
                points[3].X = epZ + cs * m; points[3].Y = points[1].Y;
                points[4].X = points[1].X; points[4].Y = epY + co + dAsx;
                points[5].X = points[1].X; points[5].Y = epY + co;
                points[6].X = points[1].X; points[6].Y = epY + yBt - cu - dAsx - dbrAsx;
                points[7].X = points[2].X; points[7].Y = points[6].Y;
                points[8].X = points[3].X; points[8].Y = points[6].Y;
                points[9].X = points[1].X; points[9].Y = epY + yBt - cu - dAsx;
                points[10].X = points[1].X; points[10].Y = epY + yBt - cu;
                points[11].X = epZ + (zBt - cs - dAsx - dbrAsx) * m; points[11].Y = points[6].Y;
                points[12].X = epZ + (zBt - cs - dAsx) * m; points[12].Y = points[6].Y;
                points[13].X = epZ + (zBt - cs) * m; points[13].Y = points[6].Y;
                points[14].X = points[11].X; points[14].Y = points[9].Y;
                points[15].X = points[11].X; points[15].Y = points[10].Y;
                points[16].X = points[11].X; points[16].Y = points[1].Y;
                points[17].X = points[12].X; points[17].Y = points[1].Y;
                points[18].X = points[13].X; points[18].Y = points[1].Y;
                points[19].X = points[11].X; points[19].Y = points[4].Y;
                points[20].X = points[11].X; points[20].Y = points[5].Y;
                points[21].X = epZ + zBt * m; points[21].Y = points[5].Y;
                points[22].X = epZ + zBt * m; points[22].Y = points[4].Y;
                points[23].X = epZ + zBt * m; points[23].Y = points[9].Y;
                points[24].X = epZ + zBt * m; points[24].Y = points[10].Y;

                // Scales all 25 points in place; the arc calls below divide by scFak again to hand
                // GetPolylineArc the unscaled centers, while single points are added already
                // scaled.
                for (int i = 0; i < points.GetLength(0); i++)
                {
                    points[i].X = points[i].X * scFak;
                    points[i].Y = points[i].Y * scFak;
                }

                List<Point> asxPoints = new List<Point>();
                // Closed loop: the outer contour (radius dbrAsx + dAsx) passes all four corners,
                // then a short step along one center's X leads from the outer to the inner edge,
                // and the inner contour (radius dbrAsx) ends back at that step. This joins both
                // contours into one polygon; under the polygon's default even-odd fill the area
                // inside the inner contour stays empty, leaving only the band filled.
                if (!abSchnitt)
                {
                    // The left side visits the centers in the order 1, 6, 11, 16 and places the
                    // step at center 1's X (points 5 and 4); the right side below uses 16, 11, 6,
                    // 1 with the step at points 20 and 19, matching the mirrored positions.
                    if (links)
                    {
                        Polyline polyline = drawGeneral.GetPolylineArc(points[1].X / scFak, points[1].Y / scFak, 270, 360, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[6].X / scFak, points[6].Y / scFak, 0, 90, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[11].X / scFak, points[11].Y / scFak, 90, 180, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[16].X / scFak, points[16].Y / scFak, 180, 270, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        Point point = new Point(points[5].X, points[5].Y);
                        asxPoints.Add(point);
                        point = new Point(points[4].X, points[4].Y);
                        asxPoints.Add(point);

                        polyline = drawGeneral.GetPolylineArc(points[1].X / scFak, points[1].Y / scFak, 270, 360, dbrAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[6].X / scFak, points[6].Y / scFak, 0, 90, dbrAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[11].X / scFak, points[11].Y / scFak, 90, 180, dbrAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[16].X / scFak, points[16].Y / scFak, 180, 270, dbrAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        point = new Point(points[4].X, points[4].Y);
                        asxPoints.Add(point);
                    }
                    else
                    {
                        Polyline polyline = drawGeneral.GetPolylineArc(points[16].X / scFak, points[16].Y / scFak, 270, 360, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[11].X / scFak, points[11].Y / scFak, 0, 90, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[6].X / scFak, points[6].Y / scFak, 90, 180, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[1].X / scFak, points[1].Y / scFak, 180, 270, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        Point point = new Point(points[20].X, points[20].Y);
                        asxPoints.Add(point);
                        point = new Point(points[19].X, points[19].Y);
                        asxPoints.Add(point);

                        polyline = drawGeneral.GetPolylineArc(points[16].X / scFak, points[16].Y / scFak, 270, 360, dbrAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[11].X / scFak, points[11].Y / scFak, 0, 90, dbrAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[6].X / scFak, points[6].Y / scFak, 90, 180, dbrAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[1].X / scFak, points[1].Y / scFak, 180, 270, dbrAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        point = new Point(points[19].X, points[19].Y);
                        asxPoints.Add(point);
                    }
                }
                else
                {
                    // Open U: only the two near-side corners are rounded. The outline follows the
                    // outer edge, goes out to the far edge at points 24 and 23 (outer then inner
                    // bottom), comes back along the inner edge, reaches 22 and 21 at the far edge
                    // (inner then outer top) and closes at point 5.
                    if (links)
                    {
                        Polyline polyline = drawGeneral.GetPolylineArc(points[1].X / scFak, points[1].Y / scFak, 270, 360, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[6].X / scFak, points[6].Y / scFak, 0, 90, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        Point point = new Point(points[24].X, points[24].Y);
                        asxPoints.Add(point);
                        point = new Point(points[23].X, points[23].Y);
                        asxPoints.Add(point);

                        // The inner arcs are added in reverse, both in arc order (6 before 1) and
                        // point by point within each arc, because the outline must return along
                        // the inner edge in the opposite sense to the outer pass.
                        polyline = drawGeneral.GetPolylineArc(points[6].X / scFak, points[6].Y / scFak, 0, 90, dbrAsx, scFak);
                        Polyline polylineReversed = new Polyline();
                        for (int i = polyline.Points.Count - 1; i >= 0; i--)
                        {
                            polylineReversed.Points.Add(polyline.Points[i]);
                        }
                        asxPoints.AddRange(polylineReversed.Points);
                        polyline = drawGeneral.GetPolylineArc(points[1].X / scFak, points[1].Y / scFak, 270, 360, dbrAsx, scFak);
                        polylineReversed = new Polyline();
                        for (int i = polyline.Points.Count - 1; i >= 0; i--)
                        {
                            polylineReversed.Points.Add(polyline.Points[i]);
                        }
                        asxPoints.AddRange(polylineReversed.Points);
                        point = new Point(points[22].X, points[22].Y);
                        asxPoints.Add(point);
                        point = new Point(points[21].X, points[21].Y);
                        asxPoints.Add(point);
                        point = new Point(points[5].X, points[5].Y);
                        asxPoints.Add(point);

                    }
                    else
                    {
                        // Right-side version: outer arcs at 6 then 1, out along the top to 21 and
                        // 22, the inner arcs at 1 then 6 reversed, out along the bottom to 23 and
                        // 24, and closed at point 10, the outer bottom edge at center 1's X.
                        Polyline polyline = drawGeneral.GetPolylineArc(points[6].X / scFak, points[6].Y / scFak, 90, 180, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        polyline = drawGeneral.GetPolylineArc(points[1].X / scFak, points[1].Y / scFak, 180, 270, dbrAsx + dAsx, scFak);
                        asxPoints.AddRange(polyline.Points);
                        Point point = new Point(points[21].X, points[21].Y);
                        asxPoints.Add(point);
                        point = new Point(points[22].X, points[22].Y);
                        asxPoints.Add(point);

                        polyline = drawGeneral.GetPolylineArc(points[1].X / scFak, points[1].Y / scFak, 180, 270, dbrAsx, scFak);
                        Polyline polylineReversed = new Polyline();
                        for (int i = polyline.Points.Count - 1; i >= 0; i--)
                        {
                            polylineReversed.Points.Add(polyline.Points[i]);
                        }
                        asxPoints.AddRange(polylineReversed.Points);
                        polyline = drawGeneral.GetPolylineArc(points[6].X / scFak, points[6].Y / scFak, 90, 180, dbrAsx, scFak);
                        polylineReversed = new Polyline();
                        for (int i = polyline.Points.Count - 1; i >= 0; i--)
                        {
                            polylineReversed.Points.Add(polyline.Points[i]);
                        }
                        asxPoints.AddRange(polylineReversed.Points);
                        point = new Point(points[23].X, points[23].Y);
                        asxPoints.Add(point);
                        point = new Point(points[24].X, points[24].Y);
                        asxPoints.Add(point);
                        point = new Point(points[10].X, points[10].Y);
                        asxPoints.Add(point);
                    }
                }
                // The polygon is both filled and stroked, so its stroke also traces the step
                // between contours and the ends at the far edge.
                Polygon polygon = new Polygon();
                foreach (Point p in asxPoints)
                {
                    polygon.Points.Add(p);
                }
                polygon.Stroke = Brushes.Black; polygon.StrokeThickness = thickn;

                SolidColorBrush colorAsx = new SolidColorBrush();
                // Setting fremdBew replaces the lookup color with white; a null conversion result
                // leaves the brush at its default color.
                if (!fremdBew)
                {
                    object col = ColorConverter.ConvertFromString(LookupText.LookupTable.GetText30());
                    if (col != null) colorAsx.Color = (Color)col;
                }
                else colorAsx.Color = Colors.White;
                polygon.Fill = colorAsx;

                elements = new List<UIElement>();
                elements.Add(polygon);
            }
            else
            {
                // Straight strip: it spans from cs to cs + dAsx away from the near side in
                // direction m, over the full height yBt, and co and cu play no part here. Example
                // with epZ 0, m 1, cs 30, dAsx 10, yBt 500: corners at X 30 and 40, Y 0 and 500,
                // before scaling.
                elements = new List<UIElement>();
                points = new Point[5];
                points[0].X = epZ; points[0].Y = epY;

                points[1].X = epZ + cs * m; points[1].Y = points[0].Y;
                points[2].X = points[1].X; points[2].Y = epY + yBt;
                points[3].X = epZ + (cs + dAsx) * m; points[3].Y = points[0].Y;
                points[4].X = points[3].X; points[4].Y = points[2].Y;

                for (int i = 0; i < points.GetLength(0); i++)
                {
                    points[i].X = points[i].X * scFak;
                    points[i].Y = points[i].Y * scFak;
                }

                SolidColorBrush colorAsx = new SolidColorBrush();
                if (!fremdBew)
                {
                    object col = ColorConverter.ConvertFromString(LookupText.LookupTable.GetText30());
                    if (col != null) colorAsx.Color = (Color)col;
                }
                else colorAsx.Color = Colors.White;
                SolidColorBrush colorStrokeBt = new SolidColorBrush();
                colorStrokeBt.Color = Colors.Black;
                // The polygon has no stroke and only the two long sides get Lines below, so the
                // strip's top and bottom ends carry no outline.
                Polygon polygon = new Polygon();
                polygon.Stroke = colorStrokeBt;
                polygon.Fill = colorAsx;
                polygon.StrokeThickness = 0;
                Point point = new Point();
                point.X = points[1].X; point.Y = points[1].Y;
                polygon.Points.Add(point);
                point.X = points[2].X; point.Y = points[2].Y;
                polygon.Points.Add(point);
                point.X = points[4].X; point.Y = points[4].Y;
                polygon.Points.Add(point);
                point.X = points[3].X; point.Y = points[3].Y;
                polygon.Points.Add(point);

                elements.Add(polygon);

                Line line = new Line();
                line.X1 = points[1].X; line.Y1 = points[1].Y; line.X2 = points[2].X; line.Y2 = points[2].Y;
                line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
                elements.Add(line);

                line = new Line();
                line.X1 = points[3].X; line.Y1 = points[3].Y; line.X2 = points[4].X; line.Y2 = points[4].Y;
                line.Stroke = Brushes.Black; line.StrokeThickness = thickn;
                elements.Add(line);
            }

            return elements;
        }

        /// <summary>
        /// Draws one filled circle with a crosshair for each entry of asy whose first value, the
        /// diameter, is above zero; other entries are skipped. Each entry needs at least three
        /// values: diameter, horizontal offset from epZ (mirrored by m) and vertical offset from
        /// epY. An empty list yields an empty result.
        /// </summary>
        public List<UIElement> GetElementsAsy(double epZ, double epY, bool links, double scFak, List<double[]> asy, double thickn)
        {
            DrawGeneral drawGeneral = new DrawGeneral();
            int m = 1;
            Point[] points = new Point[asy.Count];
            if (links) m = -1;
            // Centers stay unscaled in this array; scaling is applied at each use below.
            for (int i = 0; i < asy.Count; i++)
            {
                points[i].X = epZ + asy[i][1] * m; points[i].Y = epY + asy[i][2];
            }
            List<UIElement> elements = new List<UIElement>();
            for (int i = 0; i < points.GetLength(0); i++)
            {
                if (asy[i][0] > 0)
                {
                    Point point = new Point();
                    point.X = points[i].X * scFak; point.Y = points[i].Y * scFak;

                    // Unlike in GetElementsAsx, the center is passed as it stands, since points[i]
                    // was never scaled; the full 0 to 360 range closes the circle.
                    Polyline polyline = drawGeneral.GetPolylineArc(points[i].X, points[i].Y, 0, 360, asy[i][0] / 2, scFak);
                    Polygon polygonArc = new Polygon();
                    polygonArc.Points = polyline.Points;
                    SolidColorBrush colorArc = new SolidColorBrush();
                    SolidColorBrush colorStrokeArc = new SolidColorBrush();
                    colorStrokeArc.Color = Colors.Black;
                    // The color string is looked up and parsed again for every circle drawn.
                    object col = ColorConverter.ConvertFromString(LookupText.LookupTable.GetText30());
                    if (col != null) colorArc.Color = (Color)col;
                    polygonArc.Fill = colorArc;
                    polygonArc.Stroke = colorStrokeArc;
                    polygonArc.StrokeThickness = thickn;
                    elements.Add(polygonArc);
                    // Crosshair arms reach 5 units past the radius, counted in unscaled units and
                    // then scaled. Example: diameter 20, center (150, 40), scFak 2: scaled center
                    // (300, 80), horizontal arm from X 270 to 330, vertical arm from Y 50 to 110.
                    Line line = new Line();
                    line.X1 = point.X - (asy[i][0] / 2 + 5) * scFak;
                    line.Y1 = point.Y; line.X2 = point.X + (asy[i][0] / 2 + 5) * scFak;
                    line.Y2 = point.Y; line.Stroke = Brushes.Black; line.StrokeThickness = thickn * 0.75;
                    elements.Add(line);
                    line = new Line();
                    line.X1 = point.X;
                    line.Y1 = point.Y - (asy[i][0] / 2 + 5) * scFak;
                    line.X2 = point.X;
                    line.Y2 = point.Y + (asy[i][0] / 2 + 5) * scFak; line.Stroke = Brushes.Black; line.StrokeThickness = thickn * 0.75;
                    elements.Add(line);
                }
            }
            return elements;
        }


    }
}
