/*
 * Holds the input dimensions of an overlap area, the depths of two components and a chosen dowel,
 * and derives how many dowels fit along the area's length and height. Callers set the input
 * properties, including Dowel, and then call UpdateDowelCounts. That method checks both depths
 * against the dowel's minimum depth and divides the overlap length and height by the dowel's
 * minimum width and height. The two count properties have private setters, so they change only
 * through that method and keep stale values after input changes until it runs again.
 */
using System.ComponentModel;
using SLDLD_calculation;

namespace DowelDistribution
{
    class OverlapGeometry
    {
        #region
        int m_varOsLength;
        int m_varOsHeight;
        /// <summary>
        /// the available depth of the component 1
        /// </summary>
        int m_varDepthComp1;
        /// <summary>
        /// the available depth of the component 2
        /// </summary>
        int m_varDepthComp2;
        /// <summary>
        /// the dowel to use
        /// </summary>
        DowelObj m_dowel;
        /// <summary>
        /// Results of UpdateDowelCounts, read through MaxCountHorizontal and MaxCountVertical; they
        /// start at 0 until the method first runs.
        /// </summary>
        int m_columnsOfSldLd;
        int m_rowsOfSldLd;
        #endregion
        #region properties
        /// <summary>
        /// The Category and Description attributes group and label the property in a property grid;
        /// they play no part in the calculation.
        /// </summary>
        [CategoryAttribute("Eingaben"),
               DescriptionAttribute("Die Länge der Überfreifungsfläche in mm")]
        public int OverlapLength
        {
            get { return this.m_varOsLength; }
            set { this.m_varOsLength = value; }
        }
        [CategoryAttribute("Eingaben"),
               DescriptionAttribute("Die Höhe der Überfreifungsfläche in mm")]
        public int OverlapHeight
        {
            get { return this.m_varOsHeight; }
            set { this.m_varOsHeight = value; }
        }
        [CategoryAttribute("Eingaben"),
        DescriptionAttribute("Die vorhorhandene Tiefe des Bauteil 1 in mm")
        ]
        public int Component1Depth
        {
            get { return this.m_varDepthComp1; }
            set { this.m_varDepthComp1 = value; }
        }
        [CategoryAttribute("Eingaben"),
               DescriptionAttribute("Die vorhorhandene Tiefe des Bauteil 2 in mm")
               ]
        public int Component2Depth
        {
            get { return this.m_varDepthComp2; }
            set { this.m_varDepthComp2 = value; }
        }
        /// <summary>
        /// ExpandableObjectConverter lets a property grid show the dowel's own properties as an
        /// expandable node.
        /// </summary>
        [CategoryAttribute("Eingaben"),
        DescriptionAttribute("Ein bestimmter Dorn"),
       TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public DowelObj Dowel
        {
            get { return this.m_dowel; }
            set { this.m_dowel = value; }
        }
        /// <summary>
        /// Die max. Anzahl der Dorne in horizontaler Richtung
        /// </summary>
        [CategoryAttribute("Eingaben"),
        DescriptionAttribute("Die max. Anzahl der Dorne in horizontaler Richtung in Stück"
        )
        ]
        public int MaxCountHorizontal
        {
            get { return this.m_columnsOfSldLd; }
            private set { this.m_columnsOfSldLd = value; }
        }
        /// <summary>
        /// Die max. Anzahl der Dorne in vertikaler Richtung
        /// </summary>
        [CategoryAttribute("Eingaben"),
        DescriptionAttribute("Die max. Anzahl der Dorne in vertikaler Richtung in Stück"
        )
        ]
        public int MaxCountVertical
        {
            get { return this.m_rowsOfSldLd; }
            private set { this.m_rowsOfSldLd = value; }
        }
        #endregion
        #region methode _ evaluate
        /// <summary>
        /// Evaluates the amount of dowels fitting into the overlap area
        /// </summary>
        public void UpdateDowelCounts()
        {
            // Both components must be at least as deep as the dowel requires; if either one is
            // shallower, no dowel fits and both counts become 0.
            if (this.Component1Depth >= this.Dowel.ComponMinDepth && this.Component2Depth >= this.Dowel.ComponMinDepth)
            {
                // Integer division truncates: an overlap length of 1000 with a minimum width of
                // 300 gives 3 columns, and a length shorter than the width gives 0. A minimum
                // width or height of 0 throws DivideByZeroException.
                this.MaxCountHorizontal = this.OverlapLength / this.Dowel.ComponMinWidth;
                this.MaxCountVertical = this.OverlapHeight / this.Dowel.ComponMinHeight;

            }
            else
            {
                this.MaxCountHorizontal = 0;
                this.MaxCountVertical = 0;
            }
        }
        #endregion

    }
}
