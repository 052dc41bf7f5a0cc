/*
 * Places dowel rows vertically in the joint between a left and a right structural component.
 * Distribute first scans the item's load parts for negative left or right reactions, then sorts
 * the vertical shift and the two heights into one of five situations. Each situation writes EVert
 * and the top, inner and bottom row distances back onto both component objects using integer
 * arithmetic, so callers read the results from LeftComponent and RightComponent. Item, both
 * components and DowelRows must be set before the call.
 */
using System;
using System.ComponentModel;

namespace DowelDistribution
{
    class DowelLayout
    {
        #region StructuralComponentAttributes

        private SLDLD_calculation.ItemObj _ItemObj;

        /// <summary>
        /// Supplies ShiftBt, IsLeftLoad, SingleLoad and LoadParts to Distribute;
        /// ExpandableObjectConverter lets the nested object be expanded in a property browser.
        /// </summary>
        [CategoryAttribute("Item"),
        DescriptionAttribute("Ein Positionsobjekt")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SLDLD_calculation.ItemObj Item
        {
            get { return _ItemObj; }
            set { _ItemObj = value; }
        }

        private SLDLD_calculation.StructuralComponentObj _StructuralComponentObjA;

        /// <summary>
        /// Distribute reads Height and Type from this object and writes EVert, DistTop, DistInner
        /// and DistBottom back onto it.
        /// </summary>
        [CategoryAttribute("StructuralComponent"),
        DescriptionAttribute("Ein Bauteilobjekt für das linke Bauteil")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SLDLD_calculation.StructuralComponentObj LeftComponent
        {
            get { return _StructuralComponentObjA; }
            set { _StructuralComponentObjA = value; }
        }

        private SLDLD_calculation.StructuralComponentObj _StructuralComponentObjB;

        [CategoryAttribute("StructuralComponent"),
        DescriptionAttribute("Ein Bauteilobjekt für das rechte Bauteil")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SLDLD_calculation.StructuralComponentObj RightComponent
        {
            get { return _StructuralComponentObjB; }
            set { _StructuralComponentObjB = value; }
        }


        private int _LayerQuantityDow;

        /// <summary>
        /// Divisor in every layout formula, so it must be at least 1; each situation divides
        /// integers by 2·DowelRows, which throws on 0.
        /// </summary>
        [CategoryAttribute("Eingaben"),
        DescriptionAttribute("Die Anzahl von Dornen in vertikaler Richtung (Dornreihen) in Stück")]
        public int DowelRows
        {
            get
            {
                return _LayerQuantityDow;
            }
            set
            {
                _LayerQuantityDow = value;
            }
        }
        #endregion StructuralComponentAttributes

        #region StructuralComponent Guess

        /// <summary>
        /// A SingleLoad whose magnitude does not exceed this value counts as absent, and the load
        /// parts are then not scanned for negative reactions.
        /// </summary>
        double InfinitesimalThreshold = 0.001;

        /// <summary>
        /// Every Distribute call writes this before reading it, because the five situation tests
        /// together cover every combination of shift and heights.
        /// </summary>
        int ShiftSituation;

        #endregion

        public DowelLayout()
        {
            DowelRows = 1;
        }


        // Main calculation method
        public void Distribute()
        {
            // Set when any load part has a negative left or right reaction; situations 1 to 4 then
            // pick the smaller of their two EVert candidates.
            bool SingleLoadLeftorRightIsNegative = false;
            int ebtRoundInt;

            // Constructing logic to check if any of the single load horizontal reactions is negative

            if (Math.Abs(Item.SingleLoad) > InfinitesimalThreshold)
            {
                if (Item.LoadParts != null)
                {
                    for (int i = 0; i < Item.LoadParts.Count; i++)
                    {
                        if (Item.LoadParts[i].LoadLeft < 0 || Item.LoadParts[i].LoadRight < 0)
                        {
                            SingleLoadLeftorRightIsNegative = true;
                        };
                    }
                };
            };
            // Situation 0: Wenn keine Verschiebung vorhanden ist
            if (Item.ShiftBt == 0 && LeftComponent.Height == RightComponent.Height)
            {
                // The tests run in sequence, and a later match would overwrite an earlier one, but
                // exactly one holds for any input: ShiftBt 0 with equal heights gives 0, otherwise
                // 1 or 2; a positive ShiftBt gives 2 or 3; a negative one gives 1 or 4.
                this.ShiftSituation = 0;
            };
            // Situation 1: Verschiebung nach unten & h_0 < h_u
            if (Item.ShiftBt <= 0 && RightComponent.Height > LeftComponent.Height + Math.Abs(Item.ShiftBt))
            {
                this.ShiftSituation = 1;
            };
            // Situation 2: Verschiebung nach oben & h_0 > h_u
            if (Item.ShiftBt >= 0 && LeftComponent.Height > RightComponent.Height + Item.ShiftBt)
            {
                this.ShiftSituation = 2;
            };
            // Situation 3: Verschiebung nach oben & h_0 <= h_u
            if (Item.ShiftBt > 0 && LeftComponent.Height <= RightComponent.Height + Item.ShiftBt)
            {
                this.ShiftSituation = 3;
            };
            // Situation 4: Verschiebung nach unten & h_0 >= h_u
            if (Item.ShiftBt < 0 && RightComponent.Height <= LeftComponent.Height + Math.Abs(Item.ShiftBt))
            {
                this.ShiftSituation = 4;
            };

            #region Calc each part
            int ebtMath;

            // Die Abstände werden ihgendwie von der unteren Kante des Bauteils genormt
            LeftComponent.EVert = 0;
            RightComponent.EVert = 0;

            if (this.ShiftSituation == 0)
            {
                // Height 300 with 2 rows gives EVert 75, DistTop 75, DistInner 150 and DistBottom
                // 75, so 75 + 150 + 75 = 300; remainders are dropped, so Height 301 gives the same
                // values.
                LeftComponent.EVert = LeftComponent.Height / (this.DowelRows * 2);
                RightComponent.EVert = RightComponent.Height / (this.DowelRows * 2);

                LeftComponent.DistTop = (int)(LeftComponent.Height / (2.0 * this.DowelRows));
                LeftComponent.DistInner = (LeftComponent.Height) / this.DowelRows;
                LeftComponent.DistBottom = (int)(LeftComponent.Height / (2.0 * this.DowelRows));

                RightComponent.DistTop = (int)(RightComponent.Height / (2.0 * this.DowelRows));
                RightComponent.DistInner = (RightComponent.Height) / this.DowelRows;
                RightComponent.DistBottom = (int)(RightComponent.Height / (2.0 * this.DowelRows));
            };

            if (this.ShiftSituation == 1)
            {
                if (Item.IsLeftLoad)
                {
                    // Left 200, Right 400, ShiftBt -50, one row: Left EVert 100 and Right EVert
                    // 400 - (50 + 200 - 100) = 250, while the other load side gives 100 + 50 =
                    // 150; with one row the two candidates add up to the right height.
                    LeftComponent.EVert = LeftComponent.Height / (this.DowelRows * 2);
                    RightComponent.EVert = RightComponent.Height - (Math.Abs(Item.ShiftBt) + LeftComponent.Height - LeftComponent.EVert);
                }
                else
                {
                    LeftComponent.EVert = LeftComponent.Height / (this.DowelRows * 2);
                    RightComponent.EVert = LeftComponent.EVert + Math.Abs(Item.ShiftBt);
                };

                LeftComponent.DistTop = (int)(LeftComponent.Height / (2.0 * this.DowelRows));
                LeftComponent.DistInner = (LeftComponent.Height) / this.DowelRows;
                LeftComponent.DistBottom = (int)(LeftComponent.Height / (2.0 * this.DowelRows));

                // The right distances are the left ones moved by |ShiftBt|, and DistBottom takes
                // the rest, so DistTop + (DowelRows - 1)·DistInner + DistBottom equals the right
                // height; in the example 150 + 250 = 400.
                RightComponent.DistTop = LeftComponent.DistTop + Math.Abs(Item.ShiftBt);
                RightComponent.DistInner = LeftComponent.DistInner;
                RightComponent.DistBottom = RightComponent.Height - Math.Abs(Item.ShiftBt) - LeftComponent.Height + LeftComponent.DistBottom;

                if (SingleLoadLeftorRightIsNegative)
                {
                    // With a negative reaction the smaller candidate wins, 150 in the example,
                    // whichever side carries the load.
                    LeftComponent.EVert = LeftComponent.Height / (this.DowelRows * 2);
                    RightComponent.EVert = Math.Min(RightComponent.Height - (Math.Abs(Item.ShiftBt) + LeftComponent.Height - LeftComponent.EVert), LeftComponent.EVert + Math.Abs(Item.ShiftBt));
                };
            };

            if (this.ShiftSituation == 2)
            {
                if (Item.IsLeftLoad)
                {
                    // Mirror of situation 1 with the roles swapped: Left 400, Right 200, ShiftBt
                    // 50, one row gives Right EVert 100 and Left EVert 150 for a left load, or 400
                    // - (50 + 200 - 100) = 250 otherwise; ShiftBt is not negative here, so using
                    // it unsigned matches Math.Abs.
                    RightComponent.EVert = RightComponent.Height / (this.DowelRows * 2);
                    LeftComponent.EVert = RightComponent.EVert + Math.Abs(Item.ShiftBt);
                }
                else
                {
                    RightComponent.EVert = RightComponent.Height / (this.DowelRows * 2);
                    LeftComponent.EVert = LeftComponent.Height - (Item.ShiftBt + RightComponent.Height - RightComponent.EVert);
                };

                RightComponent.DistTop = (int)(RightComponent.Height / (2.0 * this.DowelRows));
                RightComponent.DistInner = (RightComponent.Height) / this.DowelRows;
                RightComponent.DistBottom = (int)(RightComponent.Height / (2.0 * this.DowelRows));

                // Example: left top 100 + 50 = 150 and left bottom 400 - 50 - 200 + 100 = 250,
                // again summing to the left height.
                LeftComponent.DistTop = RightComponent.DistTop + Math.Abs(Item.ShiftBt);
                LeftComponent.DistInner = RightComponent.DistInner;
                LeftComponent.DistBottom = LeftComponent.Height - Math.Abs(Item.ShiftBt) - RightComponent.Height + RightComponent.DistBottom;

                if (SingleLoadLeftorRightIsNegative == true)
                {
                    RightComponent.EVert = RightComponent.Height / (this.DowelRows * 2);
                    LeftComponent.EVert = Math.Min(LeftComponent.Height - (Item.ShiftBt + RightComponent.Height - RightComponent.EVert), RightComponent.EVert + Math.Abs(Item.ShiftBt));
                };
            };

            if (this.ShiftSituation == 3)
            {
                // Rows are spread over the shared height Left.Height - ShiftBt. Left 300, Right
                // 300, ShiftBt 100, one row gives ebtMath 100, both EVert 200 for a left load and
                // both 100 otherwise; distances come out as left 200/100 and right 100/200.
                ebtMath = (LeftComponent.Height - Item.ShiftBt) / (this.DowelRows * 2);
                if (Item.IsLeftLoad)
                {
                    LeftComponent.EVert = Item.ShiftBt + ebtMath;
                    RightComponent.EVert = Item.ShiftBt + RightComponent.Height - LeftComponent.Height + ebtMath;
                }
                else
                {
                    LeftComponent.EVert = ebtMath;
                    RightComponent.EVert = ebtMath;
                };

                LeftComponent.DistTop = ebtMath + Item.ShiftBt;
                LeftComponent.DistInner = (LeftComponent.Height - Item.ShiftBt) / this.DowelRows;
                LeftComponent.DistBottom = ebtMath;

                RightComponent.DistTop = ebtMath;
                RightComponent.DistInner = LeftComponent.DistInner;
                RightComponent.DistBottom = RightComponent.Height + Item.ShiftBt - LeftComponent.Height + ebtMath;

                // Because ShiftBt > 0 and ShiftBt + Right.Height - Left.Height >= 0 in this
                // situation, both minima come out as ebtMath.
                if (SingleLoadLeftorRightIsNegative)
                {
                    LeftComponent.EVert = Math.Min(Item.ShiftBt + ebtMath, ebtMath);
                    RightComponent.EVert = Math.Min(Item.ShiftBt + RightComponent.Height - LeftComponent.Height + ebtMath, ebtMath);
                };
            };

            if (this.ShiftSituation == 4)
            {
                // ShiftBt is negative here, so this is Right.Height - |ShiftBt| over 2·DowelRows,
                // and unlike situation 3 the left-load side takes the unshifted value. Left 300,
                // Right 300, ShiftBt -100, one row: 100 each for a left load, otherwise 200 each.
                ebtRoundInt = (RightComponent.Height + Item.ShiftBt) / (this.DowelRows * 2);
                if (Item.IsLeftLoad == true)
                {
                    LeftComponent.EVert = ebtRoundInt;
                    RightComponent.EVert = ebtRoundInt;
                }
                else
                {
                    LeftComponent.EVert = Math.Abs(Item.ShiftBt) + LeftComponent.Height - RightComponent.Height + ebtRoundInt;
                    RightComponent.EVert = Math.Abs(Item.ShiftBt) + ebtRoundInt;
                };

                // Example distances: left 100 top and 200 bottom, right 100 + 100 = 200 top and
                // 100 bottom.
                LeftComponent.DistTop = ebtRoundInt;
                LeftComponent.DistInner = (RightComponent.Height + Item.ShiftBt) / this.DowelRows;
                LeftComponent.DistBottom = LeftComponent.Height - Item.ShiftBt - RightComponent.Height + ebtRoundInt;

                RightComponent.DistTop = ebtRoundInt - Item.ShiftBt;
                RightComponent.DistInner = LeftComponent.DistInner;
                RightComponent.DistBottom = ebtRoundInt;

                if (SingleLoadLeftorRightIsNegative == true)
                {
                    // Since |ShiftBt| + Left.Height - Right.Height >= 0 here, both minima reduce
                    // to ebtRoundInt.
                    LeftComponent.EVert = Math.Min(Math.Abs(Item.ShiftBt) + LeftComponent.Height - RightComponent.Height + ebtRoundInt, ebtRoundInt);
                    RightComponent.EVert = Math.Min(Math.Abs(Item.ShiftBt) + ebtRoundInt, ebtRoundInt);
                };
            };

            // Runs after the situation branches, so it replaces any EVert they produced, including
            // the negative-load minimum; the distances stay as computed.
            if (LeftComponent.Type == (int)SLDLD_calculation.Bauteile.WandSeite || LeftComponent.Type == (int)SLDLD_calculation.Bauteile.Stuetze)
            {
                LeftComponent.EVert = 1250;
            };

            if (RightComponent.Type == (int)SLDLD_calculation.Bauteile.WandSeite || RightComponent.Type == (int)SLDLD_calculation.Bauteile.Stuetze)
            {
                RightComponent.EVert = 1250;
            };

            // With one row there is no spacing between rows; without this, DistInner would keep a
            // full-height value, for example 300 in situation 0.
            if (DowelRows <= 1)
            {
                LeftComponent.DistInner = 0;
                RightComponent.DistInner = 0;
            };
            #endregion Calc each part
        }
    }
}
