/*
 * Computes the punching shear resistance VRdct of one dowel, or of one dowel group, from the
 * inputs set on the public properties. calc_DSZ first takes an effective width k from the dowel
 * data. It then builds the left and right parts of the critical perimeter from the edge distances,
 * works out the required and the provided reinforcement ratio, and compares them. Each call writes
 * a new DowelResultVRdct with status 1 (pass) or 2 (fail). The private fields hold intermediate
 * values of the current call only.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace SLDLD_calculation
{
    public class CcPunchingShearCalc
    {
        #region Attributes

        [Category("Item"), Description("Ein Positionsobjekt")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ItemObj Item { get; set; }

        [Category("StructuralComponent"), Description("Ein Bauteilobjekt für das linke/rechte Bauteil")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public StructuralComponentObj Component { get; set; }

        [Category("Dowel"), Description("Ein Dornobjekt")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DowelObj Dowel { get; set; }

        [Category("Asx"), Description("Durchmesser der Bügelbewehrung (Asx) in mm")]
        public int DAsx { get; set; }

        [Category("Asx"), Description("Anzahl der Bügelbewehrung (Asx) in Stück (2,4,6,8)")]
        public int NAsx { get; set; }

        [Category("Asy"), Description("Durchmesser der Längsbewehrung (Asy) in mm")]
        public int DAsy { get; set; }

        [Category("Asy"), Description("Anzahl der Längsstäbe (Asy) in Stück (1,2,3,4)")]
        public int NAsy { get; set; }

        [Category("Distance"), Description("ist der Dorn im Eckbereich - link | rechts | nein")]
        public Seite Eckdorn { get; set; }

        [Category("Distance"), Description("halber Dornabstand links oder Randabstand in mm")]
        public double AdLe { get; set; }

        [Category("Distance"), Description("halber Dornabstand rechts oder Randabstand in mm")]
        public double AdRi { get; set; }

        [Category("Capacity"), Description("Durchstanzlast in kN/Dorn bzw. kN/Dornspalte")]
        public double VEd { get; set; }

        [Category("Group"), Description("Breite einer Dorngruppe - ist Maß von Mitte erster Dorn bis Mitte letzter Dorn in mm")]
        public double EGroup { get; set; }

        [Category("Group"), Description("Anzahl Dorne in einer Dorngruppe in Stück (bei Einzellast)")]
        public int EGroupN { get; set; }

        [Category("GeoData"), Description("geometrische Daten zum Durchstanzen")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DowelDmObj DmObj { get; set; }

        [Category("VRdc"), Description("Liste VRdct")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DowelResultVRdct VRdct { get; private set; }
        #endregion

        /// <summary>
        /// Intermediate values of one calc_DSZ run, copied into the result object at its end.
        /// </summary>
        private double Kappa, BetaU, PReq, PProv, UCrit, VRdct0, Dx, Dy, Dm, k;
        private double Ul, Ur;
        private bool status;

        /// <summary>
        /// Construktor
        /// </summary>
        public CcPunchingShearCalc()
        {

        }

        //-------------------------------

        #region Methoden
        /// <summary>
        /// durchstanzen
        /// </summary>
        public void calc_DSZ()
        {
            status = true;

            // Without geometry, or with a non-positive Dm, the calculation stops with an all-zero
            // result and status 2; this also keeps Dm away from the divisions below.
            if (DmObj == null || DmObj.Dm <= 0)
            {
                VRdct = new DowelResultVRdct();
                VRdct.DAsx = 0; VRdct.NAsx = 0;
                VRdct.DAsy = 0; VRdct.NAsy = 0;

                // Only when DmObj exists are the rebar inputs echoed back; a null DmObj leaves
                // them at 0.
                if (DmObj != null && DmObj.Dm <= 0)
                {
                    VRdct.DAsx = DAsx; VRdct.NAsx = NAsx;
                    VRdct.DAsy = DAsy; VRdct.NAsy = NAsy;
                }

                VRdct.Ecrit = 0; VRdct.UCrit = 0;
                VRdct.DistDowelLeft = 0; VRdct.DistDowelRight = 0;
                VRdct.BAsx = 0; VRdct.BAsy = 0;
                VRdct.Dx = 0; VRdct.Dy = 0; VRdct.Dm = 0;
                VRdct.PReq = 0; VRdct.PProv = 0;
                VRdct.VRdct = 0;
                // Here the raw EGroup is reported, not the capped width used in the main path.
                VRdct.EGroup = EGroup;
                VRdct.EGroupN = EGroupN;

                this.status = false;
                VRdct.VRdctStatus = 2;

                return;
            }

            // For these two dowel types, k is the effect width plus the U-bar diameter plus DAsx.
            // The H variants are used when IsRightSleeve differs from IsLeft. The four branches
            // cover every combination, so k is always set.
            if ((Dowel.DowelType == Defaults.StringTable.TextEntry2()) || (Dowel.DowelType == Defaults.StringTable.TextEntry1()))
            {
                if (Item.IsRightSleeve && Component.IsLeft) { k = Dowel.DowelEffectWidth + Dowel.UBarDiam + DAsx; }
                if (!Item.IsRightSleeve && Component.IsLeft) { k = Dowel.DowelEffectWidthH + Dowel.UBarDiamH + DAsx; }
                if (Item.IsRightSleeve && !Component.IsLeft) { k = Dowel.DowelEffectWidthH + Dowel.UBarDiamH + DAsx; }
                if (!Item.IsRightSleeve && !Component.IsLeft) { k = Dowel.DowelEffectWidth + Dowel.UBarDiam + DAsx; }
            }
            else
            {
                // All other dowel types take the stirrup distance directly as k.
                k = Dowel.DistStirrupLc;
            }

            Dx = DmObj.Dx;
            Dy = DmObj.Dy;
            Dm = DmObj.Dm;

            // A Seite value not handled here leaves Ul, Ur and BetaU as they were after any
            // earlier call.
            switch (Eckdorn)
            {
                case Seite.Keine:

                    // A side farther away than Ecrit adds the full part CoverEnd + k/2 +
                    // 0.75·π·Dm. For example, 30 + 50 + 471.2 = 551.2 mm for CoverEnd 30, k 100
                    // and Dm 200. A nearer side adds half of its distance, e.g. 150 for AdLe 300.
                    Ul = AdLe > DmObj.Ecrit ? Component.CoverEnd + k / 2 + 0.75 * Math.PI * Dm : AdLe / 2.0;
                    Ur = AdRi > DmObj.Ecrit ? Component.CoverEnd + k / 2 + 0.75 * Math.PI * Dm : AdRi / 2.0;
                    BetaU = 1.4;
                    break;

                case Seite.Links:
                    // On the corner side the limit is Ercrit and the whole distance counts, not
                    // half of it. BetaU rises to 1.5 when the corner dowel lies within Ercrit.
                    Ul = AdLe > DmObj.Ercrit ? Component.CoverEnd + k / 2 + 0.75 * Math.PI * Dm : AdLe;
                    Ur = AdRi > DmObj.Ecrit ? Component.CoverEnd + k / 2 + 0.75 * Math.PI * Dm : AdRi / 2.0;
                    BetaU = AdLe > DmObj.Ercrit ? 1.4 : 1.5;
                    break;

                case Seite.Rechts:
                    Ul = AdLe > DmObj.Ecrit ? Component.CoverEnd + k / 2 + 0.75 * Math.PI * Dm : AdLe / 2.0;
                    Ur = AdRi > DmObj.Ercrit ? Component.CoverEnd + k / 2 + 0.75 * Math.PI * Dm : AdRi;
                    BetaU = AdRi > DmObj.Ercrit ? 1.4 : 1.5;
                    break;
            }

            // A group width is capped at (3 * Dm + k) per gap, e.g. Dm 200, k 100, 4 dowels gives
            // at most 700 * 3 = 2100 mm; with no count the group adds nothing. The input EGroup
            // itself stays unchanged for a later run.
            double EGroupB = EGroupN > 0 ? Math.Min(EGroup, (Dm * 3 + k) * (EGroupN - 1)) : 0;

            UCrit = Ul + Ur;

            // Size factor 1 + √(200/Dm), capped at 2. Dm 200 gives 2, and Dm 400 gives 1.707.
            double Faktork = Math.Min(1 + Math.Pow(200 / Dm, 0.5), 2);
            Kappa = Faktork;

            double FaktorA = 1.0;
            // Solves the resistance formula below for the ratio: VEd in kN becomes N, the quotient
            // is cubed and then divided by 100·fck. Abs makes the sign of the load irrelevant.
            PReq = Math.Pow(Math.Abs(VEd) * 1000 / (0.14 * FaktorA * Faktork * Dm * (UCrit + EGroupB) / BetaU), 3) / (Component.Material.Fck * 100);

            // Total stirrup area n·π·d²/4, e.g. four bars of 10 mm give 314.2 mm².
            double AsxB = DAsx * DAsx * Math.PI / 4 * NAsx;

            // The x area is related to Dx and the width By, and the y area below to Dy and Bx.
            double RoX = AsxB / (Dx * DmObj.By);

            double AsyB = DAsy * DAsy * Math.PI / 4 * NAsy;

            double RoY = AsyB / (Dy * DmObj.Bx);

            // The provided ratio is the geometric mean √(ρx·ρy). It is capped by
            // 0.5·(αcc·fck/γc)/(fyk/γs) and then by 0.02.
            PProv = Math.Min(Math.Pow(RoX * RoY, 0.5), 0.5 * (Component.Material.AlphaCc * Component.Material.Fck / Component.Material.GammaMc) / (Component.Material.Fyk / Component.Material.GammaMs));

            PProv = Math.Min(PProv, 0.02);

            // Fails when the provided ratio falls below the required one. VRdct0 is then 0 and
            // status 2 follows.
            if ((PProv > 0.5 * (Component.Material.AlphaCc * Component.Material.Fck / Component.Material.GammaMc) / (Component.Material.Fyk / Component.Material.GammaMs)) || (PProv > 0.02) || (PProv < PReq))
            {
                this.status = false;
                VRdct0 = 0;
            }
            else
            {
                // VRdct in kN: 0.14·κ·(100·ρ·fck)^(1/3)·Dm·(UCrit + group width)/β, divided by
                // 1000.
                VRdct0 = 0.14 * FaktorA * Faktork * Math.Pow(100 * PProv * Component.Material.Fck, 1.0 / 3.0) * Dm * (UCrit + EGroupB) / BetaU / 1000;
            }


            this.VRdct = new DowelResultVRdct();
            this.VRdct.DAsx = DAsx; this.VRdct.NAsx = NAsx;
            this.VRdct.DAsy = DAsy; this.VRdct.NAsy = NAsy;
            this.VRdct.Ecrit = DmObj.Ecrit;
            this.VRdct.Ercrit = DmObj.Ercrit;
            // The reported perimeter includes the capped group width, and EGroup below reports
            // that capped width too.
            this.VRdct.UCrit = UCrit + EGroupB;
            this.VRdct.UCritLinks = Ul;
            this.VRdct.UCritRechts = Ur;
            this.VRdct.DistDowelLeft = AdLe;
            this.VRdct.DistDowelRight = AdRi;
            this.VRdct.BAsy = DmObj.By; this.VRdct.BAsx = DmObj.Bx;
            this.VRdct.Dx = Dx; this.VRdct.Dy = Dy; this.VRdct.Dm = Dm;
            this.VRdct.PReq = PReq; this.VRdct.PProv = PProv;
            this.VRdct.Beta = BetaU;
            this.VRdct.Kappa = Faktork;
            this.VRdct.EGroup = EGroupB;
            this.VRdct.EGroupN = EGroupN;
            if (this.status)
            {
                this.VRdct.VRdct = VRdct0;
                this.VRdct.VRdctStatus = 1;
            }
            else
            {
                this.VRdct.VRdct = 0;
                this.VRdct.VRdctStatus = 2;
            }
        }
        #endregion
    }
}
