using System;
using System.ComponentModel;
using ab = System.ComponentModel.DescriptionAttribute;
using ac = System.ComponentModel.DisplayNameAttribute;
using ad = System.ComponentModel.CategoryAttribute;

namespace SLDLD_calculation
{
    /// <summary>
    /// Checks width, height and depth ratios of a component against a rule picked by
    /// Component.Type, which must be 0 to 5 or the rule lookup throws.
    /// </summary>
    public class CheckDimension
    {

        /// <summary>
        /// Sign of a limit gives its direction: a positive limit is a minimum ratio, a negative one
        /// a maximum of its absolute value, and -990 or below switches the check off.
        /// </summary>
        private struct CheckRule {
            public int slot; public int maxValue; public int maxCount;
            public double xLimit; public double yLimit; public double zLimit;
        }
        #region Attributes

        [ad("Input"), ab("Ein Bauteilobjekt")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public StructuralComponentObj Component { get; set; }

        [ad("Output"), ab("0. Breite:Höhe 1. Tiefe:Breite 2. Tiefe:Höhe (0=OK) 3. Anzahl in X 4. Anzahl in Y")]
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

            // These types get a height so large that ratios over the height do not restrict them,
            // e.g. width 500 over 50000 gives 0.01.
            if (Component.Type == 2 || Component.Type == 4 || Component.Type == 5)
            {
                height = 50000;
            }

            // A zero width or height yields Infinity or NaN; a NaN ratio fails every comparison
            // and so reports 1.
            var ratioWidthHeight = (double)width / (double)height;
            var ratioDepthWidth = (double)depth / (double)width;
            var ratioDepthHeight = (double)depth / (double)height;
            
            a_checkDim = new CheckRule[6];

            a_checkDim[0].slot = 0; a_checkDim[1].slot = 1; a_checkDim[2].slot = 2;
            a_checkDim[3].slot = 3; a_checkDim[4].slot = 4; a_checkDim[5].slot = 5;

            a_checkDim[0].maxValue = 1000; a_checkDim[1].maxValue = 1000; a_checkDim[2].maxValue = 1000;
            a_checkDim[3].maxValue = 3; a_checkDim[4].maxValue = 2; a_checkDim[5].maxValue = 2;

            a_checkDim[0].maxCount = 2; a_checkDim[1].maxCount = 2; a_checkDim[2].maxCount = 10;
            a_checkDim[3].maxCount = 5; a_checkDim[4].maxCount = 10; a_checkDim[5].maxCount = 10;

            a_checkDim[0].xLimit = 5.0; a_checkDim[1].xLimit = 3.0; a_checkDim[2].xLimit = -3.0;
            a_checkDim[3].xLimit = -5.0; a_checkDim[4].xLimit = -5.0; a_checkDim[5].xLimit = -999.0;

            a_checkDim[0].yLimit = -999.0; a_checkDim[1].yLimit = -999.0; a_checkDim[2].yLimit = -0.25;
            a_checkDim[3].yLimit = -999.0; a_checkDim[4].yLimit = 4.0; a_checkDim[5].yLimit = -4.0;

            a_checkDim[0].zLimit = 3.0; a_checkDim[1].zLimit = -5.0; a_checkDim[2].zLimit = -5.0;
            a_checkDim[3].zLimit = 3.0; a_checkDim[4].zLimit = -3.0; a_checkDim[5].zLimit = -999.0;

            

            // Result entries 0 to 2 are 0 for pass and 1 for fail; entries 3 and 4 pass the rule's
            // maxValue and maxCount on unchanged.
            CheckDimRes = new int[5];
            if (a_checkDim[type].xLimit <= -990)
            {
                CheckDimRes[0] = 0;
            }
            else if (a_checkDim[type].xLimit >= 0)
            {
                if (Math.Abs(a_checkDim[type].xLimit) <= ratioWidthHeight)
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
                if (Math.Abs(a_checkDim[type].xLimit) >= ratioWidthHeight)
                {
                    CheckDimRes[0] = 0;
                }
                else
                {
                    CheckDimRes[0] = 1;
                }
            }
            if (a_checkDim[type].yLimit <= -990)
            {
                CheckDimRes[1] = 0;
            }
            else
            {
                if (a_checkDim[type].yLimit >= 0)
                {
                    if (Math.Abs(a_checkDim[type].yLimit) <= ratioDepthWidth)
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
                    if (Math.Abs(a_checkDim[type].yLimit) >= ratioDepthWidth)
                    {
                        CheckDimRes[1] = 0;
                    }
                    else
                    {
                        CheckDimRes[1] = 1;
                    }
                }

                // Slot 5 has a second depth:width bound, so below 0.25 it fails even though the
                // upper bound of 4 holds.
                if (a_checkDim[type].slot == 5 && 0.25 > ratioDepthWidth)
                {
                    CheckDimRes[1] = 1;
                }
            }

            if (a_checkDim[type].zLimit <= -990)
            {
                CheckDimRes[2] = 0;
            }
            else if (a_checkDim[type].zLimit >= 0)
            {
                if (Math.Abs(a_checkDim[type].zLimit) <= ratioDepthHeight)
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
                if (Math.Abs(a_checkDim[type].zLimit) >= ratioDepthHeight)
                {
                    CheckDimRes[2] = 0;
                }
                else
                {
                    CheckDimRes[2] = 1;
                }
            }

            CheckDimRes[3] = a_checkDim[type].maxValue; CheckDimRes[4] = a_checkDim[type].maxCount;
        }
    }
}
