/*
 * Carries the material and standard data for a dowel calculation: a country code, a norm name,
 * concrete values, reinforcing steel values and two integer tables for reinforcement choices.
 * Every value is a plain property whose setter does no validation, and each is labelled with
 * Category and Description attributes for display in a property grid. The constructor fills in
 * defaults for all scalar values, takes the three name strings from Defaults.StringTable, and
 * leaves both tables unset.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace SLDLD_calculation
{
    public class DowelMaterial
    {
        #region members
        private LandesCode m_Land;
        private String m_NormName;
        private String m_ConcreteName;

        /// <summary>
        /// Concrete values; the property descriptions give fck and fbd in N/mm².
        /// </summary>
        private Double m_Fck;
        private Double m_Fbd;
        private Double m_AlphaCc;
        private Double m_GammaMc;

        /// <summary>
        /// Reinforcing steel values, with fyk in N/mm² per its property description.
        /// </summary>
        private String m_SteelName;
        private Double m_Fyk;
        private Double m_GammaMs;

        #endregion

        #region properties
        [CategoryAttribute("generally"),
          DescriptionAttribute("Kürzel für das Land - also de, at, uk ...")]
        public LandesCode Land
        {
            // The getter and setter pass the value straight through, so any LandesCode value is
            // accepted.
            get { return this.m_Land; }
            set
            {
                this.m_Land = value;
            }
        }

        [CategoryAttribute("generally"),
          DescriptionAttribute("Bezeichnung der Norm")]
        public String NormName
        {
            get { return this.m_NormName; }
            set
            {
                this.m_NormName = value; 
            }
        }

        [CategoryAttribute("material"),
          DescriptionAttribute("Bezeichnung der Betongüte")]
        public String ConcreteName
        {
            get { return this.m_ConcreteName; }
            set
            {
                this.m_ConcreteName = value;
            }
        }

        [CategoryAttribute("material"),
          DescriptionAttribute("fck des Betons in N/mm²")]
        public Double Fck
        {
            get { return this.m_Fck; }
            set { this.m_Fck = value; }
        }

        [CategoryAttribute("material"),
         DescriptionAttribute("fbd des Betons in N/mm²")]
        public Double Fbd
        {
            get { return this.m_Fbd; }
            set { this.m_Fbd = value; }
        }

        [CategoryAttribute("material"),
         DescriptionAttribute("alpha cc des Betons")]
        public Double AlphaCc
        {
            get { return this.m_AlphaCc; }
            set { this.m_AlphaCc = value; }
        }

        [CategoryAttribute("material"),
         DescriptionAttribute("gamma c für Material Beton")]
        public Double GammaMc
        {
            get { return this.m_GammaMc; }
            set { this.m_GammaMc = value; }
        }

        [CategoryAttribute("material"),
          DescriptionAttribute("Bezeichnung der Stahlgüte")]
        public String SteelName
        {
            get
            {
                return this.m_SteelName;
            }
            set
            {
                this.m_SteelName = value;
            }
        }

        [CategoryAttribute("material"),
          DescriptionAttribute("fyk des Stahls in N/mm²")]
        public Double Fyk
        {
            get { return this.m_Fyk; }
            set { this.m_Fyk = value; }
        }

        [CategoryAttribute("material"),
          DescriptionAttribute("gamma s für Material Betonstahl")]
        public Double GammaMs
        {
            get { return this.m_GammaMs; }
            set { this.m_GammaMs = value; }
        }

        /// <summary>
        /// Property zur Übergabe der Rangliste
        /// die genutzt werden kann, um Bewehrung bez. der Rangfolge zu bestimmen.
        /// </summary>
        [DescriptionAttribute("Rangliste für Asx-Bewehrung"), CategoryAttribute("data")]
        [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public int[,] RangeDAsxN { get; set; }

        /// <summary>
        /// Property zur Übergabe der zulässigen Kombinationen aus Asx und Asy
        /// die genutzt werden kann, um Bewehrung bez. der Rangfolge zu bestimmen.
        /// </summary>
        [DescriptionAttribute("Liste mit Kombinationen Durchmesser Asx mit Asy"), CategoryAttribute("data")]
        [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public int[,] CbDAsxDAsy { get; set; }

        #endregion
        /// <summary>
        /// Assigns through the public properties, so a new object is a complete default material
        /// set; RangeDAsxN and CbDAsxDAsy are not assigned here and stay null until a caller sets
        /// them.
        /// </summary>
        public DowelMaterial()
        {
            this.Land = LandesCode.de;
            // The norm, concrete and steel names come from Defaults.StringTable rather than
            // literals, so their text is defined there.
            this.NormName = Defaults.StringTable.TextEntry7();
            this.ConcreteName = Defaults.StringTable.TextEntry8();
            // Default concrete values: fck 20 and fbd 1.5, with alpha cc 0.85 and gamma c 1.5.
            this.Fck = 20;
            this.Fbd = 1.5;
            this.AlphaCc = 0.85;
            this.GammaMc = 1.5;
            this.SteelName = Defaults.StringTable.TextEntry9();
            // Default steel values: fyk 500 and gamma s 1.1.
            this.Fyk = 500;
            this.GammaMs = 1.1;
        }

    }
}
