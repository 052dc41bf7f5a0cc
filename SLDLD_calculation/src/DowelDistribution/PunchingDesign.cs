/*
 * Derives the geometry of one component at a dowel: the distance Al, the effective depths Dx and
 * Dy with their mean Dm, and the widths Ecrit, Ercrit, Bx and By. Calculate stores a new Geometry
 * object on each run and fills it from Item, Component, Dowel and the two reinforcement diameters,
 * all of which must be set first. Component.EVert, as written by DowelLayout.Distribute, enters Al
 * and Dy. The cover used, the U-bar diameter and the effect width depend on how the load side, the
 * sleeve side and the component side compare.
 */
using System;
using System.ComponentModel;

namespace DowelDistribution
{
    class PunchingDesign
    {
        #region StructuralComponentAttributes

        private SLDLD_calculation.ItemObj _ItemObj;

        [CategoryAttribute("Item"),
        DescriptionAttribute("Ein Positionsobjekt")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SLDLD_calculation.ItemObj Item
        {
            get { return _ItemObj; }
            set { _ItemObj = value; }
        }

        private SLDLD_calculation.StructuralComponentObj _StructuralComponentObj;

        [CategoryAttribute("StructuralComponent"),
        DescriptionAttribute("Ein Bauteilobjekt für das Bauteil")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SLDLD_calculation.StructuralComponentObj Component
        {
            get { return _StructuralComponentObj; }
            set { _StructuralComponentObj = value; }
        }

        private SLDLD_calculation.DowelObj _DowelObj;

        [CategoryAttribute("Dorn"),
        DescriptionAttribute("Ein Dornobjekt")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SLDLD_calculation.DowelObj Dowel
        {
            get { return _DowelObj; }
            set { _DowelObj = value; }
        }


        /// <summary>
        /// Enters Al, Dx and Dy, and, for the two dowel types with effect widths, Ecrit, Ercrit and
        /// By.
        /// </summary>
        private int _AsxDiameter;

        [CategoryAttribute("Diameter"),
        DescriptionAttribute("Der Durchmesser der Asx-Bewehrung in mm")]
        public int AsxDiameter
        {
            get
            {
                return _AsxDiameter;
            }
            set
            {
                _AsxDiameter = value;
            }
        }


        /// <summary>
        /// Used only for Dy and for the 4·AsyDiameter threshold that Al is tested against.
        /// </summary>
        private int _AsyDiameter;

        [CategoryAttribute("Diameter"),
        DescriptionAttribute("Der Durchmesser der Asy-Bewehrung in mm")]
        public int AsyDiameter
        {
            get
            {
                return _AsyDiameter;
            }
            set
            {
                _AsyDiameter = value;
            }
        }

        /// <summary>
        /// Output of Calculate. Each run assigns a new object, so a reference kept from an earlier
        /// run still holds the earlier values.
        /// </summary>
        private SLDLD_calculation.DowelDmObj _DowelDmObj;

        [CategoryAttribute("GeoData"),
        DescriptionAttribute("geometrische Daten zum Durchstanzen")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SLDLD_calculation.DowelDmObj Geometry
        {
            get { return _DowelDmObj; }
            private set { _DowelDmObj = value; }
        }
        #endregion StructuralComponentAttributes

        public PunchingDesign()
        {
        }

        // Main calculation method for dowel
        public void Calculate()
        {
            this.Geometry = new SLDLD_calculation.DowelDmObj();

            // && binds tighter than ||, so this is true exactly when IsLeftLoad equals
            // Component.IsLeft; that case measures from CoverBottom and the other from CoverTop,
            // with otherwise identical formulas.
            if (Item.IsLeftLoad && Component.IsLeft || (Item.IsLeftLoad == false && Component.IsLeft == false))
            {
                // Example: Height 250, EVert 125, UBarHeight 100, DowelDiam 30, UBarDiam 10, cover
                // 30 and AsxDiameter 12 give Al = 125 - 50 + 10 - 30 - 12 = 43 and Dx = 250 - 30 -
                // 6 = 214.
                Geometry.Al = Component.EVert - Math.Max(Dowel.UBarHeight, Dowel.DowelDiam) / 2.0 + Dowel.UBarDiam - Component.CoverBottom - this.AsxDiameter;
                Geometry.Dx = Component.Height - Component.CoverBottom - this.AsxDiameter / 2.0;

                // The plain Dy applies when any test holds: enough height with Al of at least four
                // AsyDiameter, at least 1.5·ComponMinHeight, or a dowel name or type matching the
                // listed string-table entries. With AsyDiameter 12, Al 43 is below 48, so a height
                // under 1.5·ComponMinHeight takes the else path.
                if (Component.Height >= Dowel.ComponMinHeight && Geometry.Al >= 4 * AsyDiameter || Component.Height >= 1.5 * Dowel.ComponMinHeight || Dowel.DowelName.Contains(Defaults.StringTable.TextEntry5()) || Dowel.DowelName.Contains(Defaults.StringTable.TextEntry6()) || Dowel.DowelType == Defaults.StringTable.TextEntry4() || Dowel.DowelType == Defaults.StringTable.TextEntry3())
                {
                    Geometry.Dy = Component.Height - Component.CoverBottom - this.AsxDiameter - AsyDiameter / 2.0;
                }
                else
                {
                    // The four tests cover each sleeve/side pair once: UBarDiam when IsRightSleeve
                    // equals IsLeft, UBarDiamH otherwise. Height - Max(a, b) is the smaller of
                    // EVert + UBarHeight/2 - bar diameter - AsyDiameter/2 and the plain Dy, so Dy
                    // never exceeds the plain value; in the example min(125 + 50 - 10 - 6, 202) =
                    // 159.
                    if (Item.IsRightSleeve && Component.IsLeft)
                    {
                        Geometry.Dy = Component.Height - Math.Max(Component.Height - Component.EVert - Dowel.UBarHeight / 2.0 + Dowel.UBarDiam + (AsyDiameter / 2.0), Component.CoverBottom + this.AsxDiameter + AsyDiameter / 2.0);
                    }


                    if (Item.IsRightSleeve == false && Component.IsLeft == true)
                    {
                        Geometry.Dy = Component.Height - Math.Max(Component.Height - Component.EVert - Dowel.UBarHeight / 2.0 + Dowel.UBarDiamH + (AsyDiameter / 2.0), Component.CoverBottom + this.AsxDiameter + AsyDiameter / 2.0);
                    }


                    if (Item.IsRightSleeve && Component.IsLeft != true)
                    {
                        Geometry.Dy = Component.Height - Math.Max(Component.Height - Component.EVert - Dowel.UBarHeight / 2.0 + Dowel.UBarDiamH + (AsyDiameter / 2.0), Component.CoverBottom + this.AsxDiameter + AsyDiameter / 2.0);
                    }


                    if (Item.IsRightSleeve == false && Component.IsLeft == false)
                    {
                        Geometry.Dy = Component.Height - Math.Max(Component.Height - Component.EVert - Dowel.UBarHeight / 2.0 + Dowel.UBarDiam + (AsyDiameter / 2.0), Component.CoverBottom + this.AsxDiameter + AsyDiameter / 2.0);
                    }
                };
            }
            else
            {
                Geometry.Al = Component.EVert - Math.Max(Dowel.UBarHeight, Dowel.DowelDiam) / 2.0 + Dowel.UBarDiam - Component.CoverTop - this.AsxDiameter;
                Geometry.Dx = Component.Height - Component.CoverTop - this.AsxDiameter / 2.0;
                if (Component.Height >= Dowel.ComponMinHeight && Geometry.Al >= 4 * AsyDiameter || Component.Height >= 1.5 * Dowel.ComponMinHeight || Dowel.DowelName.Contains(Defaults.StringTable.TextEntry5()) || Dowel.DowelName.Contains(Defaults.StringTable.TextEntry6()) || Dowel.DowelType == Defaults.StringTable.TextEntry4() || Dowel.DowelType == Defaults.StringTable.TextEntry3())
                {
                    Geometry.Dy = Component.Height - Component.CoverTop - this.AsxDiameter - AsyDiameter / 2.0;
                }
                else
                {
                    // Same bar selection and capping as the CoverBottom branch, with CoverTop in
                    // the second candidate.
                    if (Item.IsRightSleeve && Component.IsLeft)
                    {
                        Geometry.Dy = Component.Height - Math.Max(Component.Height - Component.EVert - Dowel.UBarHeight / 2.0 + Dowel.UBarDiam + (AsyDiameter / 2.0), Component.CoverTop + this.AsxDiameter + AsyDiameter / 2.0);
                    }


                    if (Item.IsRightSleeve == false && Component.IsLeft == true)
                    {
                        Geometry.Dy = Component.Height - Math.Max(Component.Height - Component.EVert - Dowel.UBarHeight / 2.0 + Dowel.UBarDiamH + (AsyDiameter / 2.0), Component.CoverTop + this.AsxDiameter + AsyDiameter / 2.0);
                    }


                    if (Item.IsRightSleeve && Component.IsLeft != true)
                    {
                        Geometry.Dy = Component.Height - Math.Max(Component.Height - Component.EVert - Dowel.UBarHeight / 2.0 + Dowel.UBarDiamH + (AsyDiameter / 2.0), Component.CoverTop + this.AsxDiameter + AsyDiameter / 2.0);
                    }


                    if (Item.IsRightSleeve == false && Component.IsLeft == false)
                    {
                        Geometry.Dy = Component.Height - Math.Max(Component.Height - Component.EVert - Dowel.UBarHeight / 2.0 + Dowel.UBarDiam + (AsyDiameter / 2.0), Component.CoverTop + this.AsxDiameter + AsyDiameter / 2.0);
                    }
                };
            }


            // Below the dowel's minimum component height both depths are zeroed, so Dm becomes 0
            // while Al keeps its value, and the widths below reduce to their dowel and cover
            // terms.
            if (Component.Height < Dowel.ComponMinHeight)
            {
                Geometry.Dx = 0;
                Geometry.Dy = 0;
            }

            // Mean of the two depths in double arithmetic: (214 + 159) / 2 = 186.5.
            Geometry.Dm = (Geometry.Dx + Geometry.Dy) / 2;

            // For these two dowel types the four sleeve/side tests again cover each pair once,
            // picking DowelEffectWidth and UBarDiam when IsRightSleeve equals IsLeft and the H
            // variants otherwise; Bx is the same in every branch.
            if (this.Dowel.DowelType == Defaults.StringTable.TextEntry2() || this.Dowel.DowelType == Defaults.StringTable.TextEntry1())
            {
                if (Item.IsRightSleeve && Component.IsLeft)
                {
                    // Dm 186.5, effect width 60, AsxDiameter 12 and CoverEnd 30 give Ecrit = 559.5
                    // + 72 = 631.5 and Bx = 30 + 279.75 = 309.75.
                    Geometry.Ecrit = 3 * Geometry.Dm + Dowel.DowelEffectWidth + this.AsxDiameter;
                    Geometry.Ercrit = 0.75 * Geometry.Dm * Math.PI + (Dowel.DowelEffectWidth + this.AsxDiameter) / 2.0 + Component.CoverEnd;
                    Geometry.Bx = Component.CoverEnd + 1.5 * Geometry.Dm;
                    Geometry.By = (Dowel.DowelEffectWidth + Dowel.UBarDiam) + this.AsxDiameter + 3 * Geometry.Dm;
                }


                if (Item.IsRightSleeve == false && Component.IsLeft == false)
                {
                    Geometry.Ecrit = 3 * Geometry.Dm + Dowel.DowelEffectWidth + this.AsxDiameter;
                    Geometry.Ercrit = 0.75 * Geometry.Dm * Math.PI + (Dowel.DowelEffectWidth + this.AsxDiameter) / 2.0 + Component.CoverEnd;
                    Geometry.Bx = Component.CoverEnd + 1.5 * Geometry.Dm;
                    Geometry.By = (Dowel.DowelEffectWidth + Dowel.UBarDiam) + this.AsxDiameter + 3 * Geometry.Dm;
                }


                if (Item.IsRightSleeve == false && Component.IsLeft)
                {
                    Geometry.Ecrit = 3 * Geometry.Dm + Dowel.DowelEffectWidthH + this.AsxDiameter;
                    Geometry.Ercrit = 0.75 * Geometry.Dm * Math.PI + (Dowel.DowelEffectWidthH + this.AsxDiameter) / 2.0 + Component.CoverEnd;
                    Geometry.Bx = Component.CoverEnd + 1.5 * Geometry.Dm;
                    Geometry.By = (Dowel.DowelEffectWidthH + Dowel.UBarDiamH) + this.AsxDiameter + 3 * Geometry.Dm;
                }


                if (Item.IsRightSleeve && Component.IsLeft != true)
                {
                    Geometry.Ecrit = 3 * Geometry.Dm + Dowel.DowelEffectWidthH + this.AsxDiameter;
                    Geometry.Ercrit = 0.75 * Geometry.Dm * Math.PI + (Dowel.DowelEffectWidthH + this.AsxDiameter) / 2.0 + Component.CoverEnd;
                    Geometry.Bx = Component.CoverEnd + 1.5 * Geometry.Dm;
                    Geometry.By = (Dowel.DowelEffectWidthH + Dowel.UBarDiamH) + this.AsxDiameter + 3 * Geometry.Dm;
                }
            }
            else
            {
                //Situation generischer Durchstanzanker "Kranzanker, Ankerbügel, Bügel, etc... "
                Geometry.Ecrit = 3 * Geometry.Dm + Dowel.DistStirrupLc;
                // Any other dowel type uses DistStirrupLc in place of the effect width plus
                // AsxDiameter, and By drops the U-bar diameter.
                Geometry.Ercrit = 0.75 * Geometry.Dm * Math.PI + Dowel.DistStirrupLc / 2.0 + Component.CoverEnd;
                Geometry.Bx = Component.CoverEnd + 1.5 * Geometry.Dm;
                Geometry.By = Dowel.DistStirrupLc + 3 * Geometry.Dm;
            }
        }
    }
}
