using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SldLdGraphic
{
    /// <summary>
    /// Eine Bemaßung zwischen zwei Punkten. GetDimChildren liefert eine neue Bemaßung mit den
    /// Linien und dem Text; der Aufrufer fügt sie dem Canvas hinzu und setzt die Lage des Textes
    /// selbst (über Tp, TbWidth und TbHeight). Eingaben in mm, mal Maßstab ergibt Canvas-Pixel.
    /// </summary>
    public class Dimensioning
    {
        /// <summary>
        /// Lage der Maßlinie zu den Punkten: Down/Up/Vertical messen waagerecht (Hilfslinien
        /// senkrecht, Vertical wie Down), Left/Right/Horizontal senkrecht (Horizontal wie Left).
        /// </summary>
        public enum ParaDirction { Down, Up, Left, Right, Horizontal, Vertical }

        #region Properties
        [System.ComponentModel.Category("Ergebnisse")]
        [System.ComponentModel.Description("Maßhilfslinie am ersten Punkt")]
        public Line Mhl1 { get; set; }

        [System.ComponentModel.Category("Ergebnisse")]
        [System.ComponentModel.Description("Maßhilfslinie am zweiten Punkt")]
        public Line Mhl2 { get; set; }

        [System.ComponentModel.Category("Ergebnisse")]
        [System.ComponentModel.Description("Maßlinie")]
        public Line Ml { get; set; }

        [System.ComponentModel.Category("Ergebnisse")]
        [System.ComponentModel.Description("Maßstrich am ersten Punkt")]
        public Line Ms0 { get; set; }

        [System.ComponentModel.Category("Ergebnisse")]
        [System.ComponentModel.Description("Maßstrich am zweiten Punkt")]
        public Line Ms2 { get; set; }

        [System.ComponentModel.Category("Ergebnisse")]
        [System.ComponentModel.Description("Maßtext")]
        public TextBlock Tb { get; set; }

        [System.ComponentModel.Category("Ergebnisse")]
        [System.ComponentModel.Description("Mitte der Maßlinie in Canvas-Pixel")]
        public Point Tp { get; set; }

        [System.ComponentModel.Category("Ergebnisse")]
        [System.ComponentModel.Description("Breite des Maßtextes in Pixel")]
        public double TbWidth { get; set; }

        [System.ComponentModel.Category("Ergebnisse")]
        [System.ComponentModel.Description("Höhe des Maßtextes in Pixel")]
        public double TbHeight { get; set; }
        #endregion Properties

        /// <summary>
        /// Bemaßung von p1 nach p2. offset = Abstand der Maßlinie vom äußeren Punkt, ext = Überstand
        /// der Hilfslinien über die Maßlinie (beides mm). Leerer text gibt das gemessene Maß ("F0").
        /// scale gilt für X, scaleY für Y und die Schrift (0 = scale).
        /// </summary>
        public Dimensioning GetDimChildren(Point p1, Point p2, double offset, double ext, Brush brush, double scale, string text, ParaDirction dir, double fontSize, double scaleY = 0)
        {
            var dim = new Dimensioning();
            double sx = scale;
            double sy = scaleY == 0 ? scale : scaleY;
            bool hor = dir == ParaDirction.Down || dir == ParaDirction.Up || dir == ParaDirction.Vertical;
            double sign = (dir == ParaDirction.Up || dir == ParaDirction.Left || dir == ParaDirction.Horizontal) ? -1 : 1;
            double t = fontSize * 0.25;                                 // halbe Länge der Maßstriche
            Point a;                                                    // Enden der Maßlinie
            Point b;
            Vector n;                                                   // Richtung der Hilfslinien
            if (hor)
            {
                double yl = (sign > 0 ? Math.Max(p1.Y, p2.Y) : Math.Min(p1.Y, p2.Y)) + sign * offset;
                a = new Point(p1.X, yl);
                b = new Point(p2.X, yl);
                n = new Vector(0, sign);
            }
            else
            {
                double xl = (sign > 0 ? Math.Max(p1.X, p2.X) : Math.Min(p1.X, p2.X)) + sign * offset;
                a = new Point(xl, p1.Y);
                b = new Point(xl, p2.Y);
                n = new Vector(sign, 0);
            }

            dim.Mhl1 = MakeLine(p1, a + n * ext, brush, sx, sy);
            dim.Mhl2 = MakeLine(p2, b + n * ext, brush, sx, sy);
            dim.Ml = MakeLine(a, b, brush, sx, sy);
            dim.Ms0 = MakeLine(a + new Vector(-t, t), a + new Vector(t, -t), brush, sx, sy);
            dim.Ms2 = MakeLine(b + new Vector(-t, t), b + new Vector(t, -t), brush, sx, sy);
            dim.Tp = new Point((a.X + b.X) / 2 * sx, (a.Y + b.Y) / 2 * sy);

            if (string.IsNullOrEmpty(text))
            {
                text = (hor ? Math.Abs(p2.X - p1.X) : Math.Abs(p2.Y - p1.Y)).ToString("F0");
            }
            dim.Tb = new TextBlock { Text = text, FontSize = fontSize * sy, Foreground = brush };
            double[] size = MeasureString(text, dim.Tb);
            dim.TbWidth = size[0];
            dim.TbHeight = size[1];
            return dim;
        }

        /// <summary>
        /// Breite und Höhe eines Textes in der Schrift des TextBlocks, ohne Layout.
        /// </summary>
        public double[] MeasureString(string text, TextBlock tb)
        {
            var ft = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(tb.FontFamily, tb.FontStyle, tb.FontWeight, tb.FontStretch), tb.FontSize, Brushes.Black, 1.0);
            return new[] { ft.WidthIncludingTrailingWhitespace, ft.Height };
        }

        private static Line MakeLine(Point p, Point q, Brush brush, double sx, double sy)
        {
            return new Line { X1 = p.X * sx, Y1 = p.Y * sy, X2 = q.X * sx, Y2 = q.Y * sy, Stroke = brush, StrokeThickness = 0.5 };
        }
    }
}
