/*
 * Carries the inputs, intermediate values and outcome of the punching check named VRdct for one
 * dowel or dowel column. Category and Description attributes group and label the properties in a
 * property grid. The properties cover the bars in two directions, distances to neighbouring dowels
 * or edges, effective depths, critical lengths, reinforcement ratios and the resulting capacity
 * compared with the load VEd.
 */
using System.ComponentModel;

namespace SLDLD_calculation
    {
    public class DowelResultVRdct
        {
        [Category("01 Asx"), Description("Durchmesser der Bügel (Asx) in mm")]
        public int DAsx { get; set; }
        [Category("01 Asx"), Description("Anzahl der Bügel (Asx) in Stück")]
        public int NAsx { get; set; }

        [Category("02 Asy"), Description("Durchmesser Stab (Asy) in mm")]
        public int DAsy { get; set; }
        [Category("02 Asy"), Description("Anzahl Stäbe (Asy) in Stück")]
        public int NAsy { get; set; }

        /// <summary>
        /// Each side holds half the distance to the next dowel, or the edge distance when there is
        /// no dowel on that side.
        /// </summary>
        [Category("03 distance"), Description("halber Dornabstand bzw. Randabstand links vom Dorn in mm")]
        public double DistDowelLeft { get; set; }
        [Category("03 distance"), Description("halber Dornabstand bzw. Randabstand rechts vom Dorn in mm")]
        public double DistDowelRight { get; set; }

        [Category("04 dx dy dm"), Description("dx in mm")]
        public double Dx { get; set; }
        [Category("04 dx dy dm"), Description("dy in mm")]
        public double Dy { get; set; }
        [Category("04 dx dy dm"), Description("dm in mm")]
        public double Dm { get; set; }


        [Category("05 crit"), Description("e crit in mm")]
        public double Ecrit { get; set; }
        /// <summary>
        /// Ercrit, UCritLinks and UCritRechts share description text with the properties next to
        /// them, so only their names tell them apart.
        /// </summary>
        [Category("05 crit"), Description("e crit in mm")]
        public double Ercrit { get; set; }
        [Category("05 crit"), Description("u crit in mm")]
        public double UCrit { get; set; }
        [Category("05 crit"), Description("u crit in mm")]
        public double UCritLinks { get; set; }
        [Category("05 crit"), Description("u crit in mm")]
        public double UCritRechts { get; set; }

        [Category("06 active length"), Description("b Asx in mm")]
        public double BAsx { get; set; }
        [Category("06 active length"), Description("b Asy in mm")]
        public double BAsy { get; set; }

        [Category("07 reinforcemant"), Description("erf. Bewehrungsgrad p_req als Wert")]
        public double PReq { get; set; }
        [Category("07 reinforcemant"), Description("vorh. Bewehrungsgrad als Wert")]
        public double PProv { get; set; }
        /// <summary>
        /// Beta stores whichever value was actually applied, for the normal region or for the
        /// corner region.
        /// </summary>
        [Category("07 reinforcemant"), Description("der verwendete beta-Wert (Normal- oder Eckbereich)")]
        public double Beta { get; set; }
        [Category("07 reinforcemant"), Description("der verwendete kappa-Wert")]
        public double Kappa { get; set; }
        [Category("08 capacity"), Description("Durchstantwiderstand VRd,c in kN")]
        public double VRdct { get; set; }
        [Category("08 capacity"), Description("Durchstanzlast in kN/Dorn bzw. kN/Dornspalte")]
        public double VEd { get; set; }
       /// <summary>
       /// Status codes: 0 means not relevant, 1 means the check passed and 2 means it failed.
       /// </summary>
       [Category("08 capacity"), Description("VRdct-Status 0=nicht relevant, 1=Nachweis OK, 2=Nachweis nicht OK")]
        public int VRdctStatus { get; set; }

        /// <summary>
        /// The width is measured centre to centre, so EGroupN dowels at equal spacing s span
        /// (EGroupN - 1) * s. For example, three dowels at 150 mm give 300 mm.
        /// </summary>
        [Category("051 group"), Description("Breite einer Dorngruppe - ist Maß von Mitte erster Dorn bis Mitte letzter Dorn in mm")]
        public double EGroup { get; set; }
        [Category("051 group"), Description("Anzahl Dorne in einer Dorngruppe in Stück (bei Einzellast)")]
        public int EGroupN { get; set; }

        /// <summary>
        /// Ercrit, UCritLinks, UCritRechts, Beta, Kappa and VEd are not assigned here, but as
        /// doubles they already default to 0, so every numeric property starts at zero.
        /// </summary>
        public DowelResultVRdct()
            {
            DAsx = 0;
            NAsx = 0;
            DAsy = 0;
            NAsy = 0;
            DistDowelLeft = 0.00;
            DistDowelRight = 0.00;
            Dx = 0.00;
            Dy = 0.00;
            Dm = 0.00;
            Ecrit = 0.00;
            UCrit = 0.00;
            BAsx = 0.00;
            BAsy = 0.00;
            PReq = 0.00;
            PProv = 0.00;
            VRdct = 0.00;
            VRdctStatus = 0;
            EGroup = 0.00;
            EGroupN = 0;
        }
        }
    }
