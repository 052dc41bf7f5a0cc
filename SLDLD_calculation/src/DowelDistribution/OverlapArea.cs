/*
 * Finds where the left and right components overlap by modelling each as an axis-aligned rectangle
 * of its width and height. Both are centred on x = 0; the left one starts at y = 0 and the right
 * one is moved by Item.ShiftBt. After setting Item and both components, the caller runs
 * ComputeOverlap and reads the centre, width and height, whose private setters leave that method
 * as the only writer.
 */
using System.ComponentModel;
using System.Drawing;

namespace DowelDistribution
{
    class OverlapArea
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

        private SLDLD_calculation.StructuralComponentObj _StructuralComponentObjA;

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

        private int _OffX;

        [CategoryAttribute("Übergreifungsfläche"),
        DescriptionAttribute("Der Mittelpunkt der Übergreifungsfläche X-Koordinate")]
        public int OverlapCenterX
        {
            get
            {
                return _OffX;
            }
            private set
            {
                _OffX = value;
            }
        }

        private int _OffY;

        [CategoryAttribute("Übergreifungsfläche"),
        DescriptionAttribute("Der Mittelpunkt der Übergreifungsfläche Y-Koordinate")]
        public int OverlapCenterY
        {
            get
            {
                return _OffY;
            }
            private set
            {
                _OffY = value;
            }
        }

        private int _OverlapWidth;

        [CategoryAttribute("Übergreifungsfläche"),
        DescriptionAttribute("Die Breite (X-Richtung) der Übergreifungsfläche in mm")]
        public int OverlapWidth
        {
            get
            {
                return _OverlapWidth;
            }
            private set
            {
                _OverlapWidth = value;
            }
        }

        private int _OverlapHeigth;

        [CategoryAttribute("Übergreifungsfläche"),
        DescriptionAttribute("Die Höhe (Y-Richtung) der Übergreifungsfläche in mm")]
        public int OverlapHeight
        {
            get
            {
                return _OverlapHeigth;
            }
            private set
            {
                _OverlapHeigth = value;
            }
        }

        #endregion StructuralComponentAttributes

        //Hier werden Dummy-Objekte erstellt
        int CompWidthL;
        int CompHeigthL;
        int CompWidthR;
        int CompHeigthR;
        /// <summary>
        /// Horizontal offset of the right rectangle; the constructor and ComputeOverlap both set it
        /// to 0, so the rectangles always share their centre line.
        /// </summary>
        int IntersectOff;
        int IntersectOffset;

        /// <summary>
        /// These 1000 × 300 defaults are replaced by the real component sizes at the start of every
        /// ComputeOverlap.
        /// </summary>
        public OverlapArea()
        {
            CompWidthL = 1000;
            CompHeigthL = 300;

            CompWidthR = 1000;
            CompHeigthR = 300;

            IntersectOff = 0;
            IntersectOffset = 0;
        }

        // Main calculation method
        public void ComputeOverlap()
        {
            CompWidthL = LeftComponent.Width;
            CompHeigthL = LeftComponent.Height;

            CompWidthR = RightComponent.Width;
            CompHeigthR = RightComponent.Height;

            IntersectOff = 0;
            IntersectOffset = Item.ShiftBt;

            // Integer halving centres the rectangle on x = 0; an odd width such as 1001 gives
            // -500, so the rectangle reaches 501 on the right.
            int rectX1 = -(CompWidthL / 2);
            int rectY1 = 0;

            int rectX2 = -(CompWidthR / 2) + IntersectOff;
            int rectY2 = IntersectOffset;

            // Two 1000 × 300 components with ShiftBt 100 give (-500,0,1000,300) and
            // (-500,100,1000,300), which intersect in (-500,100,1000,200): centre (0,200), width
            // 1000, height 200. ShiftBt -100 gives centre Y 100 instead.
            Rectangle rect1 = new Rectangle(rectX1, rectY1, CompWidthL, CompHeigthL);
            Rectangle rect2 = new Rectangle(rectX2, rectY2, CompWidthR, CompHeigthR);

            // Starts as the all-zero rectangle; IntersectsWith is false for rectangles that only
            // share an edge, so disjoint or touching components leave every output at 0.
            Rectangle intersection = new Rectangle();

            if (rect1.IntersectsWith(rect2))
            {
                intersection = Rectangle.Intersect(rect1, rect2);
            };

            // Halves are truncated, so an overlap at Y 100 with height 201 gives centre 200.
            OverlapCenterX = intersection.X + (int)(intersection.Width / 2.0);
            OverlapCenterY = intersection.Y + (int)(intersection.Height / 2.0);

            OverlapWidth = intersection.Width;
            OverlapHeight = intersection.Height;
        }
    }
}
