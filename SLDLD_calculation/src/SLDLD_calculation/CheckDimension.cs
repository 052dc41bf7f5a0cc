/*
 * Checks the proportions of a structural component against one of six rule rows, picked by
 * Component.Type used directly as the array index, so Type must lie between 0 and 5. The rule
 * table is rebuilt on each CheckDim call. The width/height, depth/width and depth/height ratios
 * are each judged against their limit, and the row's maximum counts are appended. The result is a
 * five-entry int array in CheckDimRes.
 */
using System;
using System.ComponentModel;

namespace SLDLD_calculation
{
    public class CheckDimension
    {

        /// <summary>
        /// One rule row. The sign of a limit sets the direction: a positive limit is a minimum
        /// ratio, a negative limit is a maximum of its absolute value, and a value at or below -990
        /// disables that check.
        /// </summary>
        private struct CheckRule {
            public int slot; public int maxCountX; public int maxCountY;
            public double limitWidthHeight; public double limitDepthWidth; public double limitDepthHeight;
        }
        #region Attributes

        [Category("Input"), Description("Ein Bauteilobjekt")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public StructuralComponentObj Component { get; set; }

        [Category("Output"), Description("0. Breite:Höhe 1. Tiefe:Breite 2. Tiefe:Höhe (0=OK) 3. Anzahl in X 4. Anzahl in Y")]
        public int[] CheckDimRes { get; private set; }
        #endregion

        private CheckRule[] a_checkDim;
        /// <summary>
        /// Construktor
        /// </summary>
        public CheckDimension()
        {

        }

        public void CheckDim()
        {
            var type = Component.Type;
            var width = Component.Width;
            var height = Component.Height;
            var depth = Component.Depth;

            // Walls and columns get a height of 50000, so ratios with height become tiny. For
            // example, width 300 gives 0.006, which passes any negative limit and fails any
            // positive one.
            if (Component.Type == (int)Bauteile.WandSeite || Component.Type == (int)Bauteile.WandStirn || Component.Type == (int)Bauteile.Stuetze)
            {
                height = 50000;
            }

            // A zero divisor gives Infinity or NaN rather than an exception. NaN fails every
            // comparison below, so that entry reports 1.
            var ratioWidthHeight = (double)width / height;
            var ratioDepthWidth = (double)depth / width;
            var ratioDepthHeight = (double)depth / height;
            
            a_checkDim = new CheckRule[6];

            // Slot equals the row index; only slot 5 is tested later.
            a_checkDim[0].slot = 0; a_checkDim[1].slot = 1; a_checkDim[2].slot = 2;
            a_checkDim[3].slot = 3; a_checkDim[4].slot = 4; a_checkDim[5].slot = 5;

            a_checkDim[0].maxCountX = 1000; a_checkDim[1].maxCountX = 1000; a_checkDim[2].maxCountX = 1000;
            a_checkDim[3].maxCountX = 3; a_checkDim[4].maxCountX = 2; a_checkDim[5].maxCountX = 2;

            a_checkDim[0].maxCountY = 2; a_checkDim[1].maxCountY = 2; a_checkDim[2].maxCountY = 10;
            a_checkDim[3].maxCountY = 5; a_checkDim[4].maxCountY = 10; a_checkDim[5].maxCountY = 10;

            a_checkDim[0].limitWidthHeight = 5.0; a_checkDim[1].limitWidthHeight = 3.0; a_checkDim[2].limitWidthHeight = -3.0;
            a_checkDim[3].limitWidthHeight = -5.0; a_checkDim[4].limitWidthHeight = -5.0; a_checkDim[5].limitWidthHeight = -999.0;

            a_checkDim[0].limitDepthWidth = -999.0; a_checkDim[1].limitDepthWidth = -999.0; a_checkDim[2].limitDepthWidth = -0.25;
            a_checkDim[3].limitDepthWidth = -999.0; a_checkDim[4].limitDepthWidth = 4.0; a_checkDim[5].limitDepthWidth = -4.0;

            a_checkDim[0].limitDepthHeight = 3.0; a_checkDim[1].limitDepthHeight = -5.0; a_checkDim[2].limitDepthHeight = -5.0;
            a_checkDim[3].limitDepthHeight = 3.0; a_checkDim[4].limitDepthHeight = -3.0; a_checkDim[5].limitDepthHeight = -999.0;

            

            // Result entries 0 to 2 are 0 for pass and 1 for fail; entries 3 and 4 pass the rule's
            // maxCountX and maxCountY on unchanged.
            CheckDimRes = new int[5];
            if (a_checkDim[type].limitWidthHeight <= -990)
            {
                CheckDimRes[0] = 0;
            }
            else if (a_checkDim[type].limitWidthHeight >= 0)
            {
                // Positive limit: the ratio must reach it. With type 0 (limit 5), width 1000 and
                // height 150 give 6.67, so the entry is 0.
                if (Math.Abs(a_checkDim[type].limitWidthHeight) <= ratioWidthHeight)
                {
                    CheckDimRes[0] = 0;
                }
                else
                {
                    CheckDimRes[0] = 1;
                }
            }
            else
            {
                // Negative limit: the ratio must not exceed the absolute value. With type 2 (limit
                // -3), a ratio of 2.5 passes.
                if (Math.Abs(a_checkDim[type].limitWidthHeight) >= ratioWidthHeight)
                {
                    CheckDimRes[0] = 0;
                }
                else
                {
                    CheckDimRes[0] = 1;
                }
            }
            if (a_checkDim[type].limitDepthWidth <= -990)
            {
                CheckDimRes[1] = 0;
            }
            else
            {
                if (a_checkDim[type].limitDepthWidth >= 0)
                {
                    if (Math.Abs(a_checkDim[type].limitDepthWidth) <= ratioDepthWidth)
                    {
                        CheckDimRes[1] = 0;
                    }
                    else
                    {
                        CheckDimRes[1] = 1;
                    }
                }
                else
                {
                    if (Math.Abs(a_checkDim[type].limitDepthWidth) >= ratioDepthWidth)
                    {
                        CheckDimRes[1] = 0;
                    }
                    else
                    {
                        CheckDimRes[1] = 1;
                    }
                }

                // Row 5 also has a lower bound of 0.25. Depth 50 with width 400 gives 0.125 and
                // fails, although the -4 upper limit passed.
                if (a_checkDim[type].slot == 5 && 0.25 > ratioDepthWidth)
                {
                    CheckDimRes[1] = 1;
                }
            }

            if (a_checkDim[type].limitDepthHeight <= -990)
            {
                CheckDimRes[2] = 0;
            }
            else if (a_checkDim[type].limitDepthHeight >= 0)
            {
                if (Math.Abs(a_checkDim[type].limitDepthHeight) <= ratioDepthHeight)
                {
                    CheckDimRes[2] = 0;
                }
                else
                {
                    CheckDimRes[2] = 1;
                }
            }
            else
            {
                if (Math.Abs(a_checkDim[type].limitDepthHeight) >= ratioDepthHeight)
                {
                    CheckDimRes[2] = 0;
                }
                else
                {
                    CheckDimRes[2] = 1;
                }
            }

            // The counts are copied from the rule unchanged and are not checked against the
            // component.
            CheckDimRes[3] = a_checkDim[type].maxCountX; CheckDimRes[4] = a_checkDim[type].maxCountY;
        }
    }
}
