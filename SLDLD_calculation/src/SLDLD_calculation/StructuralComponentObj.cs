/*
 * Holds one structural component for the dowel calculation: inputs such as the type code,
 * dimensions in millimetres, concrete covers and material names, and results the program fills in,
 * such as material data, dimension status and dowel edge distances. The Category attributes split
 * these into the groups Eingaben and Berechnet for display. The constructor sets up a default
 * left-side slab of 300 by 1000 by 1000 mm with 30 mm covers. It also resolves the default
 * material names into Material through DowelNormData for the German code. Material is not
 * recalculated when the names or other inputs change afterwards.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;




namespace SLDLD_calculation
{
    public class StructuralComponentObj
    {
        [Category("Eingaben")]
        [Description("Name der Position")]
        public int ItemId { get; set; }

        [Category("Eingaben")]
        [Description("Ist es das Bauteil links?")]
        public bool IsLeft { get; set; }

        /// <summary>
        /// Any int is accepted; nothing here restricts the value to the codes 0 to 5.
        /// </summary>
        [Category("Eingaben")]
        [Description("Ist das Bauteil: PLATTE=0, UZseitl=1, WANDseitl=2, UZstirn=3, WANDstirn=4, Stütze=5 ?")]
        public int Type { get; set; }

        [Category("Eingaben")]
        [Description("Die Höhe des Bauteils in mm")]
        public int Height { get; set; }

        [Category("Eingaben")]
        [Description("Die Breite des Bauteils in mm")]
        public int Width { get; set; }

        [Category("Eingaben")]
        [Description("Die Tiefe des Bauteils in mm")]
        public int Depth { get; set; }

        [Category("Eingaben")]
        [Description("Die Betondeckung oben in mm")]
        public int CoverTop { get; set; }

        [Category("Eingaben")]
        [Description("Die Betondeckung unten in mm")]
        public int CoverBottom { get; set; }

        [Category("Eingaben")]
        [Description("Die Betondeckung stirnseitig in mm")]
        public int CoverEnd { get; set; }

        [Category("Eingaben")]
        [Description("Die maßgebende Betondeckung in mm")]
        public int CoverNominal { get; set; }

        /// <summary>
        /// Only a name; changing it after construction leaves Material at the values resolved in
        /// the constructor.
        /// </summary>
        [Category("Eingaben")]
        [Description("Die Betongüte für das Bauteil C20/25")]
        public string ConcreteName { get; set; }

        [Category("Eingaben")]
        [Description("Die Betonstahlgüte für das Bauteil B500")]
        public string SteelName { get; set; }

        [Category("Eingaben")]
        [Description("Durchmesser der Querkraftbewehrung bei stirnseitigen Bauteilen in mm")]
        public double DiamRv { get; set; }

        /// <summary>
        /// ExpandableObjectConverter lets its nested values be expanded in a property view; the
        /// constructor fills it from the default names and nothing in this class refreshes it.
        /// </summary>
        [Category("Berechnet")]
        [Description("Die Materialdaten für dieses Bauteil (wird vom Programm gesetzt!)")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DowelMaterial Material { get; set; }

        [Category("Berechnet")]
        [Description("Ist das Bauteil von den Abmessungsverhältnisse her OK?")]
        public bool StatusDim { get; set; }

        /// <summary>
        /// The constructor allocates six entries, all zero.
        /// </summary>
        [Category("Berechnet")]
        [Description("Ist das Bauteil von den Abmessungsverhältnisse her OK (Details)?")]
        public int[] StatusDetDim { get; set; }

        /// <summary>
        /// Defaults to 150, half the default Height of 300, but it is stored separately and does
        /// not follow later changes to Height.
        /// </summary>
        [Category("Berechnet")]
        [Description("Der maßgebende, vertikale Abstand in Kraftrichtung Dorn-Bauteilrand in mm")]
        public int EVert { get; set; }

        [Category("Berechnet")]
        [Description("Der vertikale Randabstand oberster Dorn in mm")]
        public int DistTop { get; set; }

        [Category("Berechnet")]
        [Description("Der vertikale Randabstand unterster Dorn in mm")]
        public int DistBottom { get; set; }

        [Category("Berechnet")]
        [Description("Der vertikale, innere Abstand Dorn zu Dorn in mm")]
        public int DistInner { get; set; }

        public StructuralComponentObj()
        {
            ItemId = 0;
            IsLeft = true;                          // As default, the component has to be left side, otherwise please set it to false!!!
            Type = 0;                               // PLATTE=0, UZseitl=1, WANDseitl=2, UZstirn=3, WANDstirn=4, Stütze=5. All others are invalid!
            Height = 300;                           // dimension in [mm]
            Width = 1000;                           // dimension in [mm]
            Depth = 1000;                           // dimension in [mm]
            EVert = 150;                            // dimension in [mm]
            CoverTop = 30; CoverBottom = 30;        // dimension in [mm]
            CoverEnd = 30;                          // dimension in [mm]
            CoverNominal = 30;                      // dimension in [mm]
            ConcreteName = Defaults.StringTable.TextEntry8();   // C20/25 references for Germany
            SteelName = Defaults.StringTable.TextEntry9();      // B500 references for Germany
            // Built after ConcreteName and SteelName are assigned because the initializer copies
            // their current values; placed above them, it would receive null names.
            DowelNormData materialData = new DowelNormData() { NormCountry = LandesCode.de, ConcreteName = this.ConcreteName, SteelName = this.SteelName };
            Material = materialData.Material;
            DiamRv = 0;                             // Durchmesser der Querkraftbewehrung in mm
            StatusDim = true;                       // Default = das Bauteil ist OK!
            StatusDetDim = new int[6];
            
        }
    }
}
