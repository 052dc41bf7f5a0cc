using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SldLdGraphic
{
    /// <summary>
    /// Allgemeine Zeichenhilfen: Maßstab, Bögen, Positionsnummern, Texte und das Lesen und
    /// Schreiben einfacher ASCII-DXF-Dateien (nur LINE, LWPOLYLINE, POLYLINE/VERTEX, ARC, CIRCLE,
    /// TEXT). Eingaben in mm; mal scale ergibt Canvas-Pixel, Y zeigt nach unten. Jeder Aufruf
    /// liefert neue Elemente.
    /// </summary>
    public class DrawGeneral
    {
        public enum ParaView { Top, Side }

        /// <summary>
        /// Richtung der Hinweislinie einer Positionsnummer: Center schräg links oben, Above nach
        /// oben, Below nach unten, Up schräg rechts oben, Down schräg rechts unten, Right nach rechts.
        /// </summary>
        public enum ParaPosition { Center, Above, Below, Up, Down, Right }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Maßstab für Achse 1 (zielX / maxX) bzw. 2 (zielY / maxY)
        /// </summary>
        public double GetScale(double zielX, double zielY, double maxX, double maxY, int axis)
        {
            return axis == 1 ? zielX / maxX : zielY / maxY;
        }

        /// <summary>
        /// Verschiebt und skaliert die Punkte: ((x + offX) * scX, (y + offY) * scY)
        /// </summary>
        public PointCollection ConvPointColl(PointCollection points, double offX, double offY, double scX, double scY)
        {
            return new PointCollection(points.Select(p => new Point((p.X + offX) * scX, (p.Y + offY) * scY)));
        }

        /// <summary>
        /// Kreisbogen als Polylinie um (cx, cy) von startDeg bis endDeg (Grad, auf dem Bildschirm im
        /// Uhrzeigersinn: 0 rechts, 90 unten). endDeg &lt;= startDeg läuft über 360 weiter, (0, 360)
        /// ist ein Vollkreis. Beide Endpunkte sind enthalten, alle 5° ein Punkt.
        /// </summary>
        public Polyline GetPolylineArc(double cx, double cy, double startDeg, double endDeg, double r, double scale)
        {
            if (endDeg <= startDeg) endDeg += 360;
            int n = Math.Max(2, (int)Math.Ceiling((endDeg - startDeg) / 5));
            var polyline = new Polyline();
            for (int i = 0; i <= n; i++)
            {
                double t = (startDeg + (endDeg - startDeg) * i / n) * Math.PI / 180;
                polyline.Points.Add(new Point((cx + r * Math.Cos(t)) * scale, (cy + r * Math.Sin(t)) * scale));
            }
            return polyline;
        }

        /// <summary>
        /// Positionsnummer: Hinweislinie der Länge leaderLen von (x, y), am Ende ein Kreis mit dem
        /// Durchmesser size und darin der Text.
        /// </summary>
        public List<UIElement> GetItemText(double x, double y, double leaderLen, ParaPosition pos, double size, string text, double scale, double thickness)
        {
            double w = Math.Sqrt(0.5);
            double dx = -w;                                             // Center
            double dy = -w;
            switch (pos)
            {
                case ParaPosition.Above:
                    dx = 0;
                    dy = -1;
                    break;
                case ParaPosition.Below:
                    dx = 0;
                    dy = 1;
                    break;
                case ParaPosition.Up:
                    dx = w;
                    dy = -w;
                    break;
                case ParaPosition.Down:
                    dx = w;
                    dy = w;
                    break;
                case ParaPosition.Right:
                    dx = 1;
                    dy = 0;
                    break;
            }
            var elements = new List<UIElement>();
            elements.Add(new Line { X1 = x * scale, Y1 = y * scale, X2 = (x + dx * leaderLen) * scale, Y2 = (y + dy * leaderLen) * scale, Stroke = Brushes.Black, StrokeThickness = thickness });

            double mx = (x + dx * (leaderLen + size / 2)) * scale;      // Kreismitte
            double my = (y + dy * (leaderLen + size / 2)) * scale;
            elements.Add(new Ellipse
            {
                Width = size * scale,
                Height = size * scale,
                Stroke = Brushes.Black,
                Fill = Brushes.White,
                StrokeThickness = thickness,
                RenderTransform = new TranslateTransform(mx - size * scale / 2, my - size * scale / 2)
            });

            var tb = new TextBlock { Text = text, FontSize = size * 0.6 * scale, Foreground = Brushes.Black };
            double[] ts = new Dimensioning().MeasureString(text, tb);
            tb.RenderTransform = new TranslateTransform(mx - ts[0] / 2, my - ts[1] / 2);
            elements.Add(tb);
            return elements;
        }

        /// <summary>
        /// Ein Text mit der linken oberen Ecke bei (x, y) und der Schrifthöhe fontSize (alles mal scale)
        /// </summary>
        public TextBlock GetSomeText(double x, double y, string text, double fontSize, double scale = 1)
        {
            return new TextBlock { Text = text, FontSize = fontSize * scale, Foreground = Brushes.Black, RenderTransform = new TranslateTransform(x * scale, y * scale) };
        }

        /// <summary>
        /// Dateiname der Detailzeichnung im Ordner CAD: Name des Dorns, "_D" für das Dornteil (auf
        /// der Seite mit left == isRightSleeve) bzw. "_H" für das Hülsenteil, "_T" für die Draufsicht
        /// bzw. "_S" für die Seitenansicht, z.B. "Name_D_L_S.dxf". Die Seite ("_L" links, "_R" rechts)
        /// steht im Namen, da die Aufrufer nicht spiegeln.
        /// </summary>
        public string GetDxfName(string dowelName, bool isRightSleeve, bool left, ParaView view)
        {
            string name = string.Join("_", dowelName.Split(System.IO.Path.GetInvalidFileNameChars()));
            string part = left == isRightSleeve ? "_D" : "_H";
            string side = left ? "_L" : "_R";
            string kind = view == ParaView.Top ? "_T" : "_S";
            return name + part + side + kind + ".dxf";
        }

        /// <summary>
        /// Liest LINE, LWPOLYLINE, POLYLINE/VERTEX, ARC, CIRCLE und TEXT aus der ENTITIES-Sektion
        /// einer ASCII-DXF. Der DXF-Ursprung liegt bei (x, y), Y wird gespiegelt, mirror spiegelt
        /// zusätzlich X; alles mal scale. Fehlt die Datei, ist die Liste leer.
        /// </summary>
        public List<UIElement> GetElementsFromDxf(string file, double x, double y, bool mirror, double scale, double thickness)
        {
            var elements = new List<UIElement>();
            if (!System.IO.File.Exists(file)) return elements;

            string[] lines = System.IO.File.ReadAllLines(file, Encoding.Latin1);
            var ents = new List<List<KeyValuePair<int, string>>>();    // je Objekt die Gruppen (Code, Wert)
            bool inEnt = false;
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i].Trim(), Inv);
                string val = lines[i + 1].Trim();
                if (code == 0 && val == "ENDSEC") inEnt = false;
                if (inEnt && code == 0) ents.Add(new List<KeyValuePair<int, string>>());
                if (inEnt) ents[ents.Count - 1].Add(new KeyValuePair<int, string>(code, val));
                if (code == 2 && val == "ENTITIES") inEnt = true;
            }

            double m = mirror ? -1 : 1;
            Point P(double px, double py) => new Point((x + m * px) * scale, (y - py) * scale);
            IEnumerable<double> All(List<KeyValuePair<int, string>> e, int c) => e.Where(k => k.Key == c).Select(k => double.Parse(k.Value, Inv));
            double V(List<KeyValuePair<int, string>> e, int c) => All(e, c).FirstOrDefault();

            for (int k = 0; k < ents.Count; k++)
            {
                var e = ents[k];
                switch (e[0].Value)
                {
                    case "LINE":
                    {
                        Point p1 = P(V(e, 10), V(e, 20));
                        Point p2 = P(V(e, 11), V(e, 21));
                        elements.Add(new Line { X1 = p1.X, Y1 = p1.Y, X2 = p2.X, Y2 = p2.Y, Stroke = Brushes.Black, StrokeThickness = thickness });
                    }
                    break;
                    case "LWPOLYLINE":
                        elements.Add(MakePoly(All(e, 10).Zip(All(e, 20), P), ((int)V(e, 70) & 1) == 1, thickness));
                        break;
                    case "POLYLINE":
                    {
                        var pts = new List<Point>();
                        while (k + 1 < ents.Count && ents[k + 1][0].Value == "VERTEX")
                        {
                            k++;
                            pts.Add(P(V(ents[k], 10), V(ents[k], 20)));
                        }
                        elements.Add(MakePoly(pts, ((int)V(e, 70) & 1) == 1, thickness));
                    }
                    break;
                    case "ARC":
                    {
                        double a0 = V(e, 50) * Math.PI / 180;
                        double a1 = V(e, 51) * Math.PI / 180;
                        if (mirror)
                        {                                               // gespiegelt läuft der Bogen von 180-Ende bis 180-Anfang
                            double t = a0;
                            a0 = Math.PI - a1;
                            a1 = Math.PI - t;
                        }
                        elements.Add(new Arc { Center = P(V(e, 10), V(e, 20)), Radius = V(e, 40) * scale, StartAngle = a0, EndAngle = a1, Stroke = Brushes.Black, StrokeThickness = thickness });
                    }
                    break;
                    case "CIRCLE":
                    {
                        Point c = P(V(e, 10), V(e, 20));
                        double r = V(e, 40) * scale;
                        elements.Add(new Ellipse { Width = 2 * r, Height = 2 * r, Stroke = Brushes.Black, StrokeThickness = thickness, RenderTransform = new TranslateTransform(c.X - r, c.Y - r) });
                    }
                    break;
                    case "TEXT":
                    {                                                   // Einfügepunkt = links unten
                        Point p = P(V(e, 10), V(e, 20));
                        var tb = GetSomeText(0, 0, e.FirstOrDefault(g => g.Key == 1).Value ?? "", V(e, 40), scale);
                        tb.RenderTransform = new TranslateTransform(p.X, p.Y - V(e, 40) * scale);
                        elements.Add(tb);
                    }
                    break;
                }
            }
            return elements;
        }

        /// <summary>
        /// Der Sonderbügel der SLD-Dorne im Abstand e1 von der Fuge bei (x, y): ein Stab mit dem
        /// Durchmesser d, in der Draufsicht b breit, in der Seitenansicht h hoch, links zur
        /// kleineren X hin. Ohne Sonderbügel (d oder Länge 0) ist die Liste leer.
        /// </summary>
        public List<UIElement> GetElementsTopSideRod(double x, double y, bool topView, string dowelName, bool left, double scale, double thickness, double d, double e1, double h, double b)
        {
            var elements = new List<UIElement>();
            double len = topView ? b : h;
            if (d <= 0 || len <= 0) return elements;
            double xm = left ? x - e1 : x + e1;
            var rod = new Polygon { Stroke = Brushes.Black, Fill = Brushes.WhiteSmoke, StrokeThickness = thickness };
            rod.Points.Add(new Point((xm - d / 2) * scale, (y - len / 2) * scale));
            rod.Points.Add(new Point((xm + d / 2) * scale, (y - len / 2) * scale));
            rod.Points.Add(new Point((xm + d / 2) * scale, (y + len / 2) * scale));
            rod.Points.Add(new Point((xm - d / 2) * scale, (y + len / 2) * scale));
            elements.Add(rod);
            return elements;
        }

        /// <summary>
        /// Schreibt die Elemente als ASCII-DXF (R12, nur ENTITIES, Layer 0) mit gespiegeltem Y:
        /// Line als LINE, Polyline/Polygon und Path mit RectangleGeometry als POLYLINE, Arc als ARC,
        /// Ellipse als CIRCLE, TextBlock als TEXT. RenderTransform wird berücksichtigt.
        /// </summary>
        public void MakeDxfFromElements(string file, List<UIElement> elements)
        {
            var sb = new StringBuilder();
            void G(int code, object val) => sb.Append(code).Append("\r\n").Append(Convert.ToString(val, Inv)).Append("\r\n");
            void Pt(int code, Point p)
            {
                G(code, p.X);
                G(code + 10, -p.Y);
            }
            void Poly(IEnumerable<Point> pts, bool closed)
            {
                G(0, "POLYLINE");
                G(8, "0");
                G(66, 1);
                G(10, 0.0);
                G(20, 0.0);
                G(30, 0.0);
                G(70, closed ? 1 : 0);
                foreach (var p in pts)
                {
                    G(0, "VERTEX");
                    G(8, "0");
                    Pt(10, p);
                }
                G(0, "SEQEND");
                G(8, "0");
            }

            G(0, "SECTION");
            G(2, "ENTITIES");
            foreach (var el in elements)
            {
                Transform tf = el.RenderTransform;
                switch (el)
                {
                    case Line l:
                        G(0, "LINE");
                        G(8, "0");
                        Pt(10, tf.Transform(new Point(l.X1, l.Y1)));
                        Pt(11, tf.Transform(new Point(l.X2, l.Y2)));
                        break;
                    case Polyline pl:
                        Poly(pl.Points.Select(tf.Transform), false);
                        break;
                    case Polygon pg:
                        Poly(pg.Points.Select(tf.Transform), true);
                        break;
                    case System.Windows.Shapes.Path pa:
                        foreach (var rg in (pa.Data is GeometryGroup gg ? gg.Children : new GeometryCollection { pa.Data }).OfType<RectangleGeometry>())
                        {
                            Rect r = rg.Rect;
                            Poly(new[] { r.TopLeft, r.TopRight, r.BottomRight, r.BottomLeft }.Select(tf.Transform), true);
                        }
                        break;
                    case Arc a:
                        G(0, "ARC");
                        G(8, "0");
                        Pt(10, tf.Transform(a.Center));
                        G(40, a.Radius);
                        G(50, a.StartAngle * 180 / Math.PI);
                        G(51, a.EndAngle * 180 / Math.PI);
                        break;
                    case Ellipse e:
                        G(0, "CIRCLE");
                        G(8, "0");
                        Pt(10, tf.Transform(new Point(e.Width / 2, e.Height / 2)));
                        G(40, e.Width / 2);
                        break;
                    case TextBlock t:
                        G(0, "TEXT");
                        G(8, "0");
                        Pt(10, tf.Transform(new Point(0, t.FontSize)));
                        G(40, t.FontSize);
                        G(1, t.Text);
                        break;
                }
            }
            G(0, "ENDSEC");
            G(0, "EOF");
            System.IO.File.WriteAllText(file, sb.ToString(), Encoding.Latin1);
        }

        private static Shape MakePoly(IEnumerable<Point> pts, bool closed, double thickness)
        {
            Shape s = closed ? new Polygon { Points = new PointCollection(pts) } : new Polyline { Points = new PointCollection(pts) };
            s.Stroke = Brushes.Black;
            s.StrokeThickness = thickness;
            return s;
        }
    }
}
