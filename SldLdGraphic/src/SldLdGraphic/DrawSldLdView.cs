using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace SldLdGraphic
{
    /// <summary>
    /// Builds the plan outline of two components placed left and right of each other. Each is
    /// clipped to a window around their overlap and moved so the window's top-left corner is the
    /// origin. Y grows downward, in line with Hv (positive = right component lower).
    /// </summary>
    public class DrawSldLdView
    {
        /// <summary>
        /// Länge des linken Bauteils in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("Länge des linken Bauteils in mm")]
        public double Lle { get; set; }

        /// <summary>
        /// Höhe des linken Bauteils in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("Höhe des linken Bauteils in mm")]
        public double Hle { get; set; }

        /// <summary>
        /// Länge des rechten Bauteils in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("Länge des rechten Bauteils in mm")]
        public double Lri { get; set; }

        /// <summary>
        /// Höhe des rechten Bauteils in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("Höhe des rechten Bauteils in mm")]
        public double Hri { get; set; }

        /// <summary>
        /// Ein Höhenversatz des rechten Bauteils zum linken Bauteil in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("Ein Höhenversatz des rechten Bauteils zum linken Bauteil in mm (nach unten + und nach oben -)")]
        public double Hv { get; set; }

        /// <summary>
        /// Schnittbegrenzung horizontal in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("Schnittbegrenzung horizontal in mm")]
        public double CutHor { get; set; }

        /// <summary>
        /// Schnittbegrenzung vertikal in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("Schnittbegrenzung vertikal in mm")]
        public double CutVert { get; set; }

        /// <summary>
        /// Einen Offset für die X-Richtung in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("Einen Offset für die X-Richtung in mm")]
        public double OffsetX { get; set; }

        /// <summary>
        /// Einen Offset für die Y-Richtung in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("Einen Offset für die Y-Richtung in mm")]
        public double OffsetY { get; set; }

        /// <summary>
        /// Eine Liste mit Punkten zum Zeichnen der Gesamtansicht linkes Bauteil
        /// </summary>
        [Category("Eingaben")]
        [Description("Eine Liste mit Punkten zum Zeichnen der Gesamtansicht linkes Bauteil")]
        public PointCollection PointCollLe { get; private set; }

        /// <summary>
        /// Eine Liste mit Punkten zum Zeichnen der Gesamtansicht rechtes Bauteil
        /// </summary>
        [Category("Eingaben")]
        [Description("Eine Liste mit Punkten zum Zeichnen der Gesamtansicht rechtes Bauteil")]
        public PointCollection PointCollRi { get; private set; }

        /// <summary>
        /// Eine Liste mit Punkten zum Zeichnen der Übergreifungsfläche
        /// </summary>
        [Category("Eingaben")]
        [Description("Eine Liste mit Punkten zum Zeichnen der Übergreifungsfläche")]
        public PointCollection PointCollRel { get; private set; }

        /// <summary>
        /// max. X-Ausdehnung View in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("max. X-Ausdehnung View in mm")]
        public double MaxX { get; private set; }

        /// <summary>
        /// max. Y-Ausdehnung View in mm
        /// </summary>
        [Category("Eingaben")]
        [Description("max. Y-Ausdehnung View in mm")]
        public double MaxY { get; private set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DrawSldLdView()
        {
        }

        /// <summary>
        /// zeichnet eine Gesamtansicht von oben, links nach rechts
        /// </summary>
        public void DrawSldLdGeneralView()
        {
            PointCollLe = new PointCollection();
            PointCollRi = new PointCollection();
            PointCollRel = new PointCollection();

            var ptLe = new Point[4];
            var ptRi = new Point[4];
            var ptRel = new Point[4];
            var ptCut = new Point[4];
            Point pt;
            pt = new Point();

            double hleC;
            // The vertical start is shifted so that neither component starts above 0. Example: Hv
            // −50 makes the left start 50 and the right start 0, while Hv +50 gives 0 and 50.
            if (Hv >= 0)
            {
                hleC = 0;
            }
            else
            {
                hleC = System.Math.Abs(Hv);     // in großen Klammern anfangen, Wert i.A.: 0
            }

            var hleE = hleC + Hle;              // in großen Klammern enden

            var hriC = hleC + Hv;
            var hriE = hriC + Hri;

            // höhen intersection der beiden Bauteile
            var hC = System.Math.Max(hleC, hriC);
            var hE = System.Math.Min(hleE, hriE);

            var hCut = hC - CutVert;
            var hCutEnd = hE + CutVert;

            double lleC;
            double lleE;
            double lriC;
            double lriE;
            // The shorter component is centred on the longer one. Example: Lle 1000, Lri 600 gives
            // the right component 200..800, so the overlap always equals the shorter length.
            if (Lle >= Lri)
            {                                   // linkes Element größer gleich, rechts verschieben
                lleC = 0;
                lleE = Lle;
                lriC = Lle / 2 - Lri / 2;
                lriE = Lle / 2 + Lri / 2;
            }
            else
            {                                   // rechtes Element größer, links verschieben
                lriC = 0;
                lriE = Lri;
                lleC = Lri / 2 - Lle / 2;
                lleE = Lri / 2 + Lle / 2;
            }


            // in der Mitte, top intersection
            var lmiC = System.Math.Max(lleC, lriC);
            var lmiE = System.Math.Min(lleE, lriE);

            // The clip window is the overlap widened by CutHor on each side and by CutVert above
            // and below.
            var lmiCCut = lmiC - CutHor;
            var lmiCEnd = lmiE + CutHor;

            // Corners go start/start, end/start, end/end, start/end, which traces round the
            // rectangle for a polygon.
            pt.X = lmiC;
            pt.Y = hC;
            ptRel[0] = pt;
            pt.X = lmiE;
            pt.Y = hC;
            ptRel[1] = pt;
            pt.X = lmiE;
            pt.Y = hE;
            ptRel[2] = pt;
            pt.X = lmiC;
            pt.Y = hE;
            ptRel[3] = pt;

            pt.X = lmiCCut;
            pt.Y = hCut;
            ptCut[0] = pt;
            pt.X = lmiCEnd;
            pt.Y = hCut;
            ptCut[1] = pt;
            pt.X = lmiCEnd;
            pt.Y = hCutEnd;
            ptCut[2] = pt;
            pt.X = lmiCCut;
            pt.Y = hCutEnd;
            ptCut[3] = pt;

            // Each corner is clamped into the clip window, so parts of the components outside it
            // are cut off. A component fully inside keeps its own corners.
            pt.X = lleC < lmiCCut ? lmiCCut : lleC;
            pt.Y = hleC < hCut ? hCut : hleC;
            ptLe[0] = pt;
            pt.X = lleE > lmiCEnd ? lmiCEnd : lleE;
            pt.Y = hleC < hCut ? hCut : hleC;
            ptLe[1] = pt;
            pt.X = lleE > lmiCEnd ? lmiCEnd : lleE;
            pt.Y = hleE > hCutEnd ? hCutEnd : hleE;
            ptLe[2] = pt;
            pt.X = lleC < lmiCCut ? lmiCCut : lleC;
            pt.Y = hleE > hCutEnd ? hCutEnd : hleE;
            ptLe[3] = pt;

            pt.X = lriC < lmiCCut ? lmiCCut : lriC;
            pt.Y = hriC < hCut ? hCut : hriC;
            ptRi[0] = pt;
            pt.X = lriE > lmiCEnd ? lmiCEnd : lriE;
            pt.Y = hriC < hCut ? hCut : hriC;
            ptRi[1] = pt;
            pt.X = lriE > lmiCEnd ? lmiCEnd : lriE;
            pt.Y = hriE > hCutEnd ? hCutEnd : hriE;
            ptRi[2] = pt;
            pt.X = lriC < lmiCCut ? lmiCCut : lriC;
            pt.Y = hriE > hCutEnd ? hCutEnd : hriE;
            ptRi[3] = pt;

            // Every point is moved by the window's top-left corner, so the window starts at (0,
            // 0). MaxX/MaxY take only the two clipped components into account, since the overlap
            // lies inside them.
            MaxX = 0;
            MaxY = 0;
            for (int i = 0; i < 4; i++)
            {
                ptRel[i].X -= ptCut[0].X;
                ptRel[i].Y -= ptCut[0].Y;
                PointCollRel.Add(ptRel[i]);
                ptLe[i].X -= ptCut[0].X;
                ptLe[i].Y -= ptCut[0].Y;
                PointCollLe.Add(ptLe[i]);
                ptRi[i].X -= ptCut[0].X;
                ptRi[i].Y -= ptCut[0].Y;
                PointCollRi.Add(ptRi[i]);
                MaxX = System.Math.Max(MaxX, ptLe[i].X);
                MaxY = System.Math.Max(MaxY, ptLe[i].Y);
                MaxX = System.Math.Max(MaxX, ptRi[i].X);
                MaxY = System.Math.Max(MaxY, ptRi[i].Y);
            }
        }
    }
}
