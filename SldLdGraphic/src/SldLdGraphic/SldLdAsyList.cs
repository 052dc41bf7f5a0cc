/*
 * Computes where the additional bars around one side of a dowel connection are drawn and how many
 * there are. CalcAsyList reads Item, Component and DornErg and picks the left or right values from
 * DornErg through Component.IsLeft. It derives spacings and offsets in a fixed order, and later
 * steps use the private fields set by earlier ones. It then builds split-tension bars according to
 * the dowel type and layer count. When the Stu1 check holds, it adds punching bars in an upper and
 * a lower row and drops split-tension bars that fall within 25 of a punching bar. All results end
 * up in LageAsy, AnzStanz and AnzSpaltzug.
 */
using SLDLD_calculation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SldLdGraphic
{
    public class SldLdAsyList
    {
        #region Properties
        [System.ComponentModel.Category("0 Position")]
        [System.ComponentModel.Description("Die Position")]
        public ItemObj Item { get; set; }

        [System.ComponentModel.Category("1 Bauteil")]
        [System.ComponentModel.Description("Das Bauteil")]
        public StructuralComponentObj Component { get; set; }

        [System.ComponentModel.Category("1 Bauteil")]
        [System.ComponentModel.Description("Wandüberstand (nur für Darstellung bei Wänden) in mm")]
        public double WandUeberstand { get; set; }

        [System.ComponentModel.Category("2 Dorn")]
        [System.ComponentModel.Description("Die Dorn-Situation")]
        public DowelResultAll DornErg { get; set; }

        /// <summary>
        /// Each entry is a double[4]: [0] bar diameter, [1] horizontal position starting from the
        /// end cover cs, [2] vertical position on the same axis as dtop, [3] a kind code. The code
        /// is 2 or 4 for punching bars (left or right) and 5 or 6 for split-tension bars. Punching
        /// bars come first. Rebuilt from scratch on every CalcAsyList call.
        /// </summary>
        [System.ComponentModel.Category("3 Ergebnisse")]
        [System.ComponentModel.Description("Lage der Asy-Stäbe links")]
        public List<double[]> LageAsy { get; private set; }

        /// <summary>
        /// Count of punching bars in LageAsy. It is 0 whenever the Stu1 check fails.
        /// </summary>
        [System.ComponentModel.Category("3 Ergebnisse")]
        [System.ComponentModel.Description("Anzahl der Stäbe für das Durchstanzen")]
        public int AnzStanz { get; private set; }

        /// <summary>
        /// Count of split-tension bars left after the ones that coincide with punching bars have
        /// been removed.
        /// </summary>
        [System.ComponentModel.Category("3 Ergebnisse")]
        [System.ComponentModel.Description("Anzahl der Stäbe für den Spaltzug")]
        public int AnzSpaltzug { get; private set; }
        #endregion Properties
        private double precision = 0.001;
        /// <summary>
        /// Working values set by CalcAsyList and passed between its stages. They are overwritten on
        /// each call. asyd1 and asyamount keep an earlier call's values when Component.Type is
        /// outside 0 to 2, because no branch assigns them then.
        /// </summary>
        private int asyamount;
        private double asyd1;
        private double asxdia2;
        private double spaltzdistx;
        private int layamount;
        private string dowelname;
        private double barheightU;
        private double minheight;
        private bool towardsL;
        private double eccLz;
        private double vpi;
        private bool longbarisbelow;
        private double tension;
        private bool longbarisabove;
        private double vpit1;
        private double vpit2;

        public SldLdAsyList()
        {
            WandUeberstand = 0;
        }
        /// <summary>
        /// Item, Component and DornErg must be set before calling. The method uses Component and
        /// DornErg without null checks and calls DowelType.Contains and DowelName.Contains.
        /// </summary>
        public void CalcAsyList()
        {
            List<double[]> asystaebeStanzen = new List<double[]>();
            List<double[]> asystaebeSpaltzug = new List<double[]>();
            LageAsy = new List<double[]>();
            // Vertical offset between the first and second dowel layer. It is added to dtop
            // wherever a second layer of bars is placed.
            var layOutVert = DornErg.LayOutVert;
            var co = Component.CoverTop;
            var cu = Component.CoverBottom;
            var cs = Component.CoverEnd;
            double dtop=0;
            double dbot=0;
            double diam = 0;
            // MaxValue means "no limit". Unless the dowel type matches text 31, the 4 * asyd1
            // clause at the vpi and tension tests always passes, and only the height comparison
            // decides.
            double barheightUmin = double.MaxValue;
            double barheightUplus = double.MaxValue;

            // asy stäbe bestimmen
            if (Component.IsLeft)
            {
                dtop = DornErg.DistTopLe;
                dbot = DornErg.DistBottomLe;
                diam = DornErg.DowelUBarDiam;
                // On the left the dowel bar diameter is DowelUBarDiam, switched to DowelUBarDiamH
                // when the item is not a right sleeve. The right side uses the reverse pairing.
                if (!Item.IsRightSleeve) diam = DornErg.DowelUBarDiamH;
                if (Component.Type == 0)
                {
                    // Decke
                    asyd1 = DornErg.ResultVRdctLe.DAsy;
                    asyamount = DornErg.ResultVRdctLe.NAsy;
                    // On the left, ResultVRdctLe is read before this relevance test, so for Type 0
                    // it must be non-null even when Stu1 is not relevant. The right side reads
                    // ResultVRdctRi only inside the test.
                    if (!SldLdMain.IsRelevant(Component, Item, SldLdMain.RelevanceType.Stu1))
                    {
                        asyd1 = DornErg.DdAsSle;
                        asyamount = 1;
                    }
                }
                // For Type 1 and Type 2 there is no bar at all (diameter and count 0) unless Stu3
                // is relevant, and then there is a single bar of DdAsSle. With asyamount 0 the
                // punching loops add nothing.
                if (Component.Type == 1)
                {
                    // Plattenbalken
                    asyd1 = 0;
                    asyamount = 0;
                    if (SldLdMain.IsRelevant(Component, Item, SldLdMain.RelevanceType.Stu3))
                    {
                        asyd1 = DornErg.DdAsSle;
                        asyamount = 1;
                    }
                }
                if (Component.Type == 2)
                {
                    // Vollplatte
                    asyd1 = 0;
                    asyamount = 0;
                    if (SldLdMain.IsRelevant(Component, Item, SldLdMain.RelevanceType.Stu3))
                    {
                        asyd1 = DornErg.DdAsSle;
                        asyamount = 1;
                    }
                }

                // asx (vertikale Ringbügel Abstützung Spaltzugbereich)
                if (DornErg.ResultVRdcLe != null && DornErg.ResultVRdcLe.NAsx > 0)
                    asxdia2 = DornErg.ResultVRdcLe.DAsx;
                else if (SldLdMain.IsRelevant(Component, Item, SldLdMain.RelevanceType.Stu2))
                    asxdia2 = DornErg.DAsxAle;
                else
                    asxdia2 = 10;
            }
            else
            {
                dtop = DornErg.DistTopRi;
                dbot = DornErg.DistBottomRi;
                diam = DornErg.DowelUBarDiamH;
                if (!Item.IsRightSleeve) diam = DornErg.DowelUBarDiam;

                if (Component.Type == 0)
                {
                    // Decke
                    if (SldLdMain.IsRelevant(Component, Item, SldLdMain.RelevanceType.Stu1))
                    {
                        asyd1 = DornErg.ResultVRdctRi.DAsy;
                        asyamount = DornErg.ResultVRdctRi.NAsy;
                    }
                    else
                    {
                        asyd1 = DornErg.DdAsSri;
                        asyamount = 1;
                    }
                }
                if (Component.Type == 1)
                {
                    // Plattenbalken
                    asyd1 = 0;
                    asyamount = 0;
                    if (SldLdMain.IsRelevant(Component, Item, SldLdMain.RelevanceType.Stu3))
                    {
                        asyd1 = DornErg.DdAsSri;
                        asyamount = 1;
                    }
                }
                if (Component.Type == 2)
                {
                    // Vollplatte
                    asyd1 = 0;
                    asyamount = 0;
                    if (SldLdMain.IsRelevant(Component, Item, SldLdMain.RelevanceType.Stu3))
                    {
                        asyd1=DornErg.DdAsSri;
                        asyamount = 1;
                    }
                }

                if (DornErg.ResultVRdcRi != null && DornErg.ResultVRdcRi.NAsx > 0)
                    asxdia2 = DornErg.ResultVRdcRi.DAsx;
                else if (SldLdMain.IsRelevant(Component, Item, SldLdMain.RelevanceType.Stu2))
                    asxdia2 = DornErg.DAsxAri;
                else
                    asxdia2 = 10;
            }
            // A diameter under 20 gives a factor of 2 instead of 3.5. For example, 10 gives 4 * 10
            // / 2 = 20, while 20 gives 7 * 20 / 2 = 70.
            spaltzdistx = 7 * asxdia2 / 2;
            if (asxdia2 < 20 )
                spaltzdistx = 4 * asxdia2 / 2;
            layamount = DornErg.ExistNumberV;
            dowelname = DornErg.DowelName;
            barheightU = DornErg.DowelUBarHeight;
            minheight = DornErg.MinHeight;
            towardsL =false;
            // Default offset of a split-tension bar from the dowel line. For example, MinHeight
            // 200 gives 200 / 2 - 30 = 70.
            eccLz = DornErg.MinHeight / 2 - 30 ;
            // For Type 1 with a shifted item, the offset is limited by the room left on the side
            // the shift points to, but never exceeds the default. For example, dbot 150, cu 30,
            // asxdia2 10, spaltzdistx 20 give 150 - (30 + 10 + 10) = 110, and Math.Min with 70
            // keeps 70.
            if (Component.Type == 1 && Item.ShiftBt != 0)
            {
                if (Component.IsLeft
                    && Item.ShiftBt > 0
                    || !Component.IsLeft
                    && Item.ShiftBt < 0
                    )
                    eccLz = Math.Min(dbot - (cu + asxdia2 + spaltzdistx / 2), DornErg.MinHeight / 2 - 30);
                if (Component.IsLeft
                    && Item.ShiftBt < 0
                    || !Component.IsLeft
                    && Item.ShiftBt > 0
                    )
                    eccLz = Math.Min(dtop - (co + asxdia2 + spaltzdistx / 2), DornErg.MinHeight / 2 - 30);
            }

            // abstand von unten
            if (DornErg.DowelType.Contains(LookupText.LookupTable.GetText31()))
            {
                towardsL = true;
                barheightUmin = dtop - co - asxdia2 - barheightU / 2 + diam;
                barheightUplus = dbot - cu - asxdia2 - barheightU / 2 + diam;
                eccLz = barheightU/2-diam-asyd1/2;
                // Names containing text 14 or 25 use an offset outside the dowel bar height, 200 /
                // 2 + 6 = 106 in the example above. They also lift the bottom limit back to
                // MaxValue. These names also skip the general split-tension block and get their
                // own block further down.
                if (DornErg.DowelName.Contains(LookupText.LookupTable.GetText14())
                    || DornErg.DowelName.Contains(LookupText.LookupTable.GetText25()))
                {
                    towardsL = false;
                    barheightUplus = double.MaxValue;
                    eccLz = barheightU/2+asyd1/2;
                }
            }
            // The upper row sits just below the top cover when there is room, when the component
            // is at least 1.5 times MinHeight, or for the special names. With co 30, asxdia2 10
            // and asyd1 12 that gives vpi = 46. Otherwise the row is tied to the dowel bar and the
            // long bar is below it.
            if ((barheightUmin > asyd1 * 4 && Component.Height > DornErg.MinHeight)
                || Component.Height >= 1.5 * DornErg.MinHeight
                || (DornErg.DowelName.Contains(LookupText.LookupTable.GetText14())
                    || DornErg.DowelName.Contains(LookupText.LookupTable.GetText25())))
            {
                vpi = co + asxdia2 + asyd1 / 2;
                longbarisbelow = false;
            }
            else
            {
                // For example, dtop 150, barheightU 200, diam 12, asyd1 12 give 150 - 100 + 12 + 6
                // = 68.
                vpi = dtop - barheightU / 2 + diam + asyd1 / 2 ;
                longbarisbelow = true;
            }
            // Same test for the lower row, measured from the bottom cover cu. The punching loop
            // later converts tension to Component.Height - tension.
            if ((barheightUplus > asyd1 * 4 && Component.Height > DornErg.MinHeight)
                || Component.Height >= 1.5 * DornErg.MinHeight
                || (DornErg.DowelName.Contains(LookupText.LookupTable.GetText14())
                    || DornErg.DowelName.Contains(LookupText.LookupTable.GetText25())))
            {
                tension = cu + asxdia2 + asyd1 / 2;
                longbarisabove = false;
            }
            else
            {
                tension = dbot -barheightU / 2 + diam + asyd1 / 2 ;
                longbarisabove = true;
            }
            // Horizontal start of the upper punching row. For example, cs 30, asxdia2 10 and
            // spaltzdistx 20 give 60. The start moves in to 30 + 10 + 6 = 46 when the long bar is
            // below or vpi (for example 68) lies deeper than co + asxdia2 + spaltzdistx.
            vpit1 = cs + asxdia2 + spaltzdistx;
            if (longbarisbelow || vpi > co + asxdia2 + spaltzdistx)
                vpit1 = cs + asxdia2 + asyd1 / 2;
            // Same rule for the lower row, tested against tension and the bottom cover.
            vpit2 = cs + asxdia2 + spaltzdistx;
            if (longbarisabove || tension > cu + asxdia2 + spaltzdistx)
                vpit2 = cs + asxdia2 + asyd1 / 2;
            double pos2;

            #region Stützstäbe
            // Split-tension bars are placed symmetrically at dtop - eccLz and dtop + eccLz. A
            // second layer adds layOutVert to pos2 before its pair is built.
            pos2 = dtop;
            #endregion Stützstäbe
            #region Spaltzugstäbe
            if (!(DornErg.DowelName.Contains(LookupText.LookupTable.GetText14())
                    || DornErg.DowelName.Contains(LookupText.LookupTable.GetText25())))
            {
                // For dowel types equal to text 34 or 35, the pattern depends on layamount and
                // Component.Type. A layamount other than 1 or 2 adds no bar in this branch.
                if (DornErg.DowelType == LookupText.LookupTable.GetText34() ||
                    DornErg.DowelType == LookupText.LookupTable.GetText35())
                {
                    // For Type 0 with one layer, bars are added only for a bearing item. A
                    // left-hand load on the left component gets only the upper bar. Every other
                    // load and side combination gets both.
                    if (layamount == 1 && Component.Type == 0 && Item.IsBearing)
                    {
                        if (Item.IsLeftLoad && Component.IsLeft)
                        {
                            var l = new double[4];
                            l[0] = asyd1;
                            l[1] = cs + asxdia2 + asyd1 / 2 ;
                            l[2] = pos2 - (eccLz);
                            l[3] = 5;
                            if (!Component.IsLeft) l[3] = 6;
                            asystaebeSpaltzug.Add(l);
                        }
                        if (Item.IsLeftLoad && !Component.IsLeft)
                        {
                            var l = new double[4];
                            l[0] = asyd1;
                            l[1] = cs + asxdia2 + asyd1 / 2 ;
                            l[2] = pos2 - (eccLz);
                            l[3] = 5;
                            if (!Component.IsLeft) l[3] = 6;
                            asystaebeSpaltzug.Add(l);
                            l = new double[4];
                            l[0] = asyd1;
                            l[1] = cs + asxdia2 + asyd1 / 2 ;
                            l[2] = pos2 + (eccLz);
                            l[3] = 5;
                            if (!Component.IsLeft) l[3] = 6;
                            asystaebeSpaltzug.Add(l);
                        }
                        if (!Item.IsLeftLoad && Component.IsLeft)
                        {
                            var l = new double[4];
                            l[0] = asyd1;
                            l[1] = cs + asxdia2 + asyd1 / 2 ;
                            l[2] = pos2 - (eccLz);
                            l[3] = 5;
                            if (!Component.IsLeft) l[3] = 6;
                            asystaebeSpaltzug.Add(l);
                            l = new double[4];
                            l[0] = asyd1;
                            l[1] = cs + asxdia2 + asyd1 / 2 ;
                            l[2] = pos2 + (eccLz);
                            l[3] = 5;
                            if (!Component.IsLeft) l[3] = 6;
                            asystaebeSpaltzug.Add(l);
                        }
                        if (!Item.IsLeftLoad && !Component.IsLeft)
                        {
                            var l = new double[4];
                            l[0] = asyd1;
                            l[1] = cs + asxdia2 + asyd1 / 2 ;
                            l[2] = pos2 - (eccLz);
                            l[3] = 5;
                            if (!Component.IsLeft) l[3] = 6;
                            asystaebeSpaltzug.Add(l);
                            l = new double[4];
                            l[0] = asyd1;
                            l[1] = cs + asxdia2 + asyd1 / 2 ;
                            l[2] = pos2 + (eccLz);
                            l[3] = 5;
                            if (!Component.IsLeft) l[3] = 6;
                            asystaebeSpaltzug.Add(l);
                        }
                    }
                    // Two layers: a pair around the first dowel line, then pos2 moves down by
                    // layOutVert for a second pair. pos2 is not used after this, because the
                    // punching rows reset it.
                    if (layamount == 2 && Component.Type == 0)
                    {
                        var l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2 ;
                        l[2] = pos2 - (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2 ;
                        l[2] = pos2 + (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        pos2 += layOutVert;
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2 ;
                        l[2] = pos2 - (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2 ;
                        l[2] = pos2 + (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                    }
                    if (layamount == 1 && Component.Type == 2)
                    {
                        var l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2 ;
                        l[2] = pos2 - (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2 ;
                        l[2] = pos2 + (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                    }
                    if (layamount == 2 && Component.Type == 2)
                    {
                        var l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2;
                        l[2] = pos2 - (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2;
                        l[2] = pos2 + (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        pos2 += layOutVert;
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2;
                        l[2] = pos2 - (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2;
                        l[2] = pos2 + (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                    }
                    // Type 1 with one layer puts the bars at the covers, not around the dowel
                    // line, and further in by spaltzdistx. With pos2 = dtop the upper height
                    // reduces to co + asxdia2 + asyd1 / 2, and the lower one to dtop + dbot minus
                    // the bottom cover terms.
                    if (layamount == 1 && Component.Type == 1)
                    {
                        var l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + spaltzdistx + asxdia2 + asyd1 / 2;
                        l[2] = pos2 - dtop + co + asxdia2 + asyd1 / 2;
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + spaltzdistx + asxdia2 + asyd1 / 2;
                        l[2] = pos2 + dbot - cu - asxdia2 - asyd1 / 2;
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                    }
                    // Type 1 with two layers mixes both rules. The outermost bars (top of layer
                    // one, bottom of layer two) sit at the covers, indented by spaltzdistx. The
                    // two inner bars sit at eccLz from their dowel line.
                    if (layamount == 2 && Component.Type == 1)
                    {
                        var l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + spaltzdistx + asxdia2 + asyd1 / 2;
                        l[2] = pos2 - dtop + co + asxdia2 + asyd1 / 2;
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2;
                        l[2] = pos2 + (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        pos2 += layOutVert;
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2;
                        l[2] = pos2 - (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + spaltzdistx + asxdia2 + asyd1 / 2;
                        l[2] = pos2 + dbot - cu - asxdia2 - asyd1 / 2;
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                    }
                }
                else
                {
                    // Ringbügel
                    var l = new double[4];
                    // Any other dowel type gets a pair at ±eccLz around the first line and, with
                    // two layers, a second pair around dtop + layOutVert.
                    l[0] = asyd1;
                    l[1] = cs + asxdia2 + asyd1 / 2 ;
                    l[2] = pos2 - (eccLz);
                    l[3] = 5;
                    if (!Component.IsLeft) l[3] = 6;
                    asystaebeSpaltzug.Add(l);
                    l = new double[4];
                    l[0] = asyd1;
                    l[1] = cs + asxdia2 + asyd1 / 2 ;
                    l[2] = pos2 + (eccLz);
                    l[3] = 5;
                    if (!Component.IsLeft) l[3] = 6;
                    asystaebeSpaltzug.Add(l);
                    if (layamount == 2)
                    {
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2 ;
                        l[2] = pos2 + layOutVert - (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                        l = new double[4];
                        l[0] = asyd1;
                        l[1] = cs + asxdia2 + asyd1 / 2 ;
                        l[2] = pos2 + layOutVert + (eccLz);
                        l[3] = 5;
                        if (!Component.IsLeft) l[3] = 6;
                        asystaebeSpaltzug.Add(l);
                    }
                }
            }
            // Special names (text 14 or 25) use this side's DdAsS diameter and an offset taken
            // from the dowel bar height. For example, barheightU 200, diam 12 and dAsS 12 give
            // (200 - 24 - 12) / 2 = 82. This overwrites eccLz, which nothing reads afterwards.
            if (DornErg.DowelName.Contains(LookupText.LookupTable.GetText14())
                    || DornErg.DowelName.Contains(LookupText.LookupTable.GetText25()))
            {
                int dAsS = DornErg.DdAsSle;
                if (!Component.IsLeft) dAsS = DornErg.DdAsSri;
                eccLz = (barheightU - diam * 2 - dAsS) / 2;
                var n = new double[4];
                n[0] = dAsS;
                // Moved inward by three quarters of the spacing. The diameter is the one of this
                // side (DdAsSle left, DdAsSri right).
                n[1] = cs + asxdia2 + spaltzdistx * 0.75;
                // Mirrors the pair about dtop, just like the general branch. Horizontally they sit
                // at cs + asxdia2 + 0.75 * spaltzdistx, for example 30 + 10 + 15 = 55.
                n[2] = dtop - eccLz;
                n[3] = 5;
                if (!Component.IsLeft) n[3] = 6;
                asystaebeSpaltzug.Add(n);
                n = new double[4];
                n[0] = dAsS;
                n[1] = cs + asxdia2 + spaltzdistx * 0.75;
                n[2] = dtop + eccLz;
                n[3] = 5;
                if (!Component.IsLeft) n[3] = 6;
                asystaebeSpaltzug.Add(n);
                if (layamount == 2)
                {
                    n = new double[4];
                    n[0] = dAsS;
                    n[1] = cs + asxdia2 + spaltzdistx * 0.75;
                    n[2] = dtop + layOutVert - eccLz;
                    n[3] = 5;
                    if (!Component.IsLeft) n[3] = 6;
                    asystaebeSpaltzug.Add(n);
                    n = new double[4];
                    n[0] = dAsS;
                    n[1] = cs + asxdia2 + spaltzdistx * 0.75;
                    n[2] = dtop + layOutVert + eccLz;
                    n[3] = 5;
                    if (!Component.IsLeft) n[3] = 6;
                    asystaebeSpaltzug.Add(n);
                }
            }
                #endregion Spaltzugstäbe
            #region Durchstanzstäbe
            // Punching bars exist only when Stu1 is relevant. Otherwise LageAsy holds only the
            // split-tension bars and no overlap removal is done.
            if (SldLdMain.IsRelevant(Component, Item, SldLdMain.RelevanceType.Stu1))
            {
                pos2 = vpit1;
                // Upper row of asyamount bars at height vpi. Each bar steps right by a clear gap
                // of max(asyd1, 20) plus one diameter. For example, asyd1 12 from 46 gives 46, 78,
                // 110.
                for (var y = 0; y < asyamount; y++)
                {
                    var l = new double[4];
                    l[0] = asyd1;
                    l[1] = pos2;
                    l[2] = vpi;
                    l[3] = 2;
                    if (!Component.IsLeft) l[3] = 4;
                    asystaebeStanzen.Add(l);
                    pos2 = pos2 + Math.Max(asyd1, 20) + asyd1;
                }
                pos2 = vpit2;
                for (var y = 0; y < asyamount; y++)
                {
                    var l = new double[4];
                    l[0] = asyd1;
                    l[1] = pos2;
                    // The lower row uses the same spacing from vpit2, at the height tension
                    // measured back from Component.Height.
                    l[2] = Component.Height - tension ;
                    l[3] = 2;
                    if (!Component.IsLeft) l[3] = 4;
                    asystaebeStanzen.Add(l);
                    pos2 = pos2 + Math.Max(asyd1, 20) + asyd1;
                }
                // Nachbearbeitung: Spaltzugstäbe entfernen, die mit Durchstanzstäben zusammenfallen
                for (var l1 = 0;l1 <asystaebeStanzen.Count;l1++)
                    for (var l2 = asystaebeSpaltzug.Count-1; l2 >= 0; l2--)
                    {
                        // A split-tension bar is dropped when it lies less than 25 from any
                        // punching bar in both directions. The inner loop runs backwards so
                        // RemoveAt does not skip the element that moves into the freed index.
                        if(Math.Abs(asystaebeStanzen[l1][1]-asystaebeSpaltzug[l2][1])<1*25
                            &&  Math.Abs(asystaebeStanzen[l1][2] - asystaebeSpaltzug[l2][2])< 1 * 25)
                        { 
                            asystaebeSpaltzug.RemoveAt(l2);
                        }
                    }
                // The counts are taken after the removal, so AnzSpaltzug matches the split-tension
                // entries actually added to LageAsy.
                AnzStanz=asystaebeStanzen.Count;
                AnzSpaltzug = asystaebeSpaltzug.Count;
                LageAsy.AddRange(asystaebeStanzen);
                LageAsy.AddRange(asystaebeSpaltzug);
            }
            else
            {
                // No punching bars here, so AnzStanz is reset to 0 and every split-tension bar is
                // kept.
                LageAsy.AddRange(asystaebeSpaltzug);
                AnzStanz=0;
                AnzSpaltzug = asystaebeSpaltzug.Count;
            }
            #endregion Durchstanzstäbe
        }

    }
}
