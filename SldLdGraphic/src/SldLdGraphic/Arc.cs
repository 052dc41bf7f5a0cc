/*
 * Draws a circular arc as a WPF shape whose geometry is rebuilt from five dependency properties.
 * The two endpoints come from the center, the radius and the two angles, with Y flipped for the
 * screen, and a single counterclockwise arc segment joins them. The sweep decides whether the long
 * or the short way round is taken, unless SmallAngle forces the short one. The figure is open and
 * unfilled, so only the stroke shows.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SldLdGraphic
{
    /// <summary>
    /// Ein Kreisbogen um Center mit Radius von StartAngle bis EndAngle (Bogenmaß, gegen den
    /// Uhrzeigersinn wie in der DXF). Der Punkt zum Winkel a liegt bei (cx + R cos a, cy - R sin a),
    /// Y zeigt also wie auf dem Bildschirm nach unten. Alle Werte sind schon Canvas-Koordinaten.
    /// </summary>
    public class Arc : Shape
    {
        #region Properties
        /// <summary>
        /// Every property is registered with AffectsRender and AffectsMeasure, so setting any of
        /// them invalidates layout and makes WPF read DefiningGeometry again.
        /// </summary>
        public static readonly DependencyProperty CenterProperty = DependencyProperty.Register("Center", typeof(Point), typeof(Arc),
            new FrameworkPropertyMetadata(new Point(), FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsMeasure));
        public static readonly DependencyProperty StartAngleProperty = DependencyProperty.Register("StartAngle", typeof(double), typeof(Arc),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsMeasure));
        public static readonly DependencyProperty EndAngleProperty = DependencyProperty.Register("EndAngle", typeof(double), typeof(Arc),
            new FrameworkPropertyMetadata(Math.PI / 2, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsMeasure));
        public static readonly DependencyProperty RadiusProperty = DependencyProperty.Register("Radius", typeof(double), typeof(Arc),
            new FrameworkPropertyMetadata(10.0, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsMeasure));
        /// <summary>
        /// Defaults to false, so arcs that sweep more than 180° are drawn the long way round.
        /// </summary>
        public static readonly DependencyProperty SmallAngleProperty = DependencyProperty.Register("SmallAngle", typeof(bool), typeof(Arc),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsMeasure));

        [System.ComponentModel.Category("Eingaben")]
        [System.ComponentModel.Description("Der Mittelpunkt des Bogens")]
        public Point Center { get { return (Point)GetValue(CenterProperty); } set { SetValue(CenterProperty, value); } }

        [System.ComponentModel.Category("Eingaben")]
        [System.ComponentModel.Description("Der Anfangswinkel im Bogenmaß")]
        public double StartAngle { get { return (double)GetValue(StartAngleProperty); } set { SetValue(StartAngleProperty, value); } }

        [System.ComponentModel.Category("Eingaben")]
        [System.ComponentModel.Description("Der Endwinkel im Bogenmaß")]
        public double EndAngle { get { return (double)GetValue(EndAngleProperty); } set { SetValue(EndAngleProperty, value); } }

        [System.ComponentModel.Category("Eingaben")]
        [System.ComponentModel.Description("Der Radius")]
        public double Radius { get { return (double)GetValue(RadiusProperty); } set { SetValue(RadiusProperty, value); } }

        [System.ComponentModel.Category("Eingaben")]
        [System.ComponentModel.Description("true = immer den kleinen Bogen (höchstens 180°) zeichnen")]
        public bool SmallAngle { get { return (bool)GetValue(SmallAngleProperty); } set { SetValue(SmallAngleProperty, value); } }
        #endregion Properties

        /// <summary>
        /// Die Geometrie des Bogens, nie null (bei Radius 0 ein Punkt).
        /// </summary>
        protected override Geometry DefiningGeometry
        {
            get
            {
                // The sweep is the counterclockwise angle from start to end. Example: StartAngle
                // 0.5 and EndAngle 0.2 give -0.3, which becomes 2π - 0.3 ≈ 5.98, so the arc runs
                // almost all the way round instead of backwards.
                double sweep = EndAngle - StartAngle;
                if (sweep < 0) sweep += 2 * Math.PI;                    // über 0° hinweg
                // Subtracting the sine flips Y for screen coordinates. With the defaults (center
                // 0,0, radius 10, angles 0 and π/2), p0 is (10, 0) and p1 is (0, -10), which lies
                // above the center on screen.
                Point p0 = new Point(Center.X + Radius * Math.Cos(StartAngle), Center.Y - Radius * Math.Sin(StartAngle));
                Point p1 = new Point(Center.X + Radius * Math.Cos(EndAngle), Center.Y - Radius * Math.Sin(EndAngle));
                var fig = new PathFigure { StartPoint = p0, IsClosed = false, IsFilled = false };
                // Two endpoints and a radius allow two arcs, so the large-arc flag picks one; it
                // is set only when the sweep exceeds π and SmallAngle is false. The last argument
                // strokes the segment. Example: a sweep of 5.98 sets the flag and draws the long
                // way, while a sweep of π/2 does not.
                fig.Segments.Add(new ArcSegment(p1, new Size(Radius, Radius), 0, sweep > Math.PI && !SmallAngle, SweepDirection.Counterclockwise, true));
                var geo = new PathGeometry();
                geo.Figures.Add(fig);
                return geo;
            }
        }
    }
}
