/*
 * Carries the intermediate and final values of the dowel check named VRdc. The Category and
 * Description attributes from System.ComponentModel group and label each property when it is shown
 * in a property grid. The constructor sets every property to zero, so a new instance has status 0
 * until a calculation fills it in.
 */
using System.ComponentModel;

namespace SLDLD_calculation
    {
    public class DowelResultVRdc
        {
        [Category("01 Asx"), Description("Durchmesser der Asx-Bewehrung in mm")]
        public int DAsx { get; set; }
        [Category("01 Asx"), Description("Anzahl der Asx-Bewehrung in Stück")]
        public int NAsx { get; set; }
        [Category("01 Asx"), Description("Fläche der Asx-Bewehrung in mm²")]
        public double AAsx { get; set; }


        /// <summary>
        /// Categories are sorted as text, so the numeric prefixes set the order of the groups. Xi
        /// is declared among the group 02 properties but is listed under 03.
        /// </summary>
        [Category("02 Asx"), Description("Abstand si in mm")]
        public double Si { get; set; }
        [Category("02 Asx"), Description("Abstand s1 in mm")]
        public double S1 { get; set; }
        [Category("03 Asx"), Description("Faktor")]
        public double Xi { get; set; }


        [Category("02 Asx"), Description("l1 in mm")]
        public double L1 { get; set; }
        [Category("02 Asx"), Description("lc1 / 2 in mm")]
        public double Lc1D2 { get; set; }
        [Category("02 Asx"), Description("lc2 / 2 in mm")]
        public double Lc2D2 { get; set; }
        [Category("02 Asx"), Description("lc3 / 2 in mm")]
        public double Lc3D2 { get; set; }
        [Category("02 Asx"), Description("lc4 / 2 in mm")]
        public double Lc4D2 { get; set; }
        [Category("02 Asx"), Description("l1´  in mm")]
        public double L1S { get; set; }
        [Category("02 Asx"), Description("l2´  in mm")]
        public double L2S { get; set; }
        [Category("02 Asx"), Description("l3´  in mm")]
        public double L3S { get; set; }
        [Category("02 Asx"), Description("l4´  in mm")]
        public double L4S { get; set; }


        /// <summary>
        /// There are eight capacity values, index pairs 1,1 through 2,4, and all of them share
        /// group 04.
        /// </summary>
        [Category("04 Asx"), Description("VRd1,1 in kN")]
        public double VRd11 { get; set; }
        [Category("04 Asx"), Description("VRd1,2 in kN")]
        public double VRd12 { get; set; }
        [Category("04 Asx"), Description("VRd1,3 in kN")]
        public double VRd13 { get; set; }
        [Category("04 Asx"), Description("VRd1,4 in kN")]
        public double VRd14 { get; set; }
        [Category("04 Asx"), Description("VRd2,1 in kN")]
        public double VRd21 { get; set; }
        [Category("04 Asx"), Description("VRd2,2 in kN")]
        public double VRd22 { get; set; }
        [Category("04 Asx"), Description("VRd2,3 in kN")]
        public double VRd23 { get; set; }
        [Category("04 Asx"), Description("VRd2,4 in kN")]
        public double VRd24 { get; set; }

        /// <summary>
        /// Unlike the other distances, this edge distance is an int, so it holds whole millimetres
        /// only.
        /// </summary>
        [Category("05 Asx"), Description("Randabstan e vertikal in mm")]
        public int Evert { get; set; }

        /// <summary>
        /// VRdc and its status form their own 05 group, separate from "05 Asx", which holds only
        /// Evert.
        /// </summary>
        [Category("05 DowelCapacityVRdc"), Description("VRdc in kN")]
        public double VRdc { get; set; }
        /// <summary>
        /// The constructor's value 0 maps to the first code in the description, so a result that
        /// was never computed reads as not relevant rather than as passed or failed.
        /// </summary>
        [Category("05 DowelCapacityVRdc"), Description("VRdc-Status 0=nicht relevant, 1=Nachweis OK, 2=Nachweis nicht OK")]
        public int VRdcStatus { get; set; }
        public DowelResultVRdc()
            {
            DAsx = 0;
            NAsx = 0;
            AAsx = 0.00;
            Si = 0.00;
            S1 = 0.00;
            Xi = 0.00;
            L1 = 0.00;
            Lc1D2 = 0.00;
            Lc2D2 = 0.00;
            Lc3D2 = 0.00;
            Lc4D2 = 0.00;
            L1S = 0.00;
            L2S = 0.00;
            L3S = 0.00;
            L4S = 0.00;
            VRd11 = 0.00;
            VRd12 = 0.00;
            VRd13 = 0.00;
            VRd14 = 0.00;
            VRd21 = 0.00;
            VRd22 = 0.00;
            VRd23 = 0.00;
            VRd24 = 0.00;
            Evert = 0;
            VRdc = 0.00;
            VRdcStatus = 0;
            }
        }
    }
