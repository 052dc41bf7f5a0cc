/*
 * Models reinforcing steel and reinforced concrete material data, labelled with Category and
 * Description attributes for display. Betonstahl takes its characteristic yield strength Fyk from
 * the integer value of a Steel member and keeps a material safety factor defaulting to 1.15.
 * Stahlbeton combines a Beton with a Betonstahl and derives the design bond stress Fbd from the
 * concrete's design tensile strength, scaled by two coefficients. Reading Fbd needs Betonsorte to
 * be set, which only the constructors taking a Beton do.
 */
using System.ComponentModel;

namespace SLDLD_calculation
{
    public class Betonstahl
    {
        /// <summary>
        /// Public field rather than a property; it holds the grade given to the second constructor
        /// and stays at default(Steel) with the parameterless one.
        /// </summary>
        public Steel Bezeichnung;
        [Category("01 material")]
        [Description("Characteristic Values of Tension Strength ftk (N/mm²)")]
        public double Ftk { get; private set; }
        [Category("02 material")]
        [Description("Design Values of Yield Strength fyd = ffd (N/mm²) nach Combar Zulassung")]
        public double Fyd { get; private set; }
        [Category("02 material")]
        [Description("Design Values of Yield Strength fyd = ffd (N/mm²) nach Combar Zulassung")]
        public double Fyk { get; private set; }
        [Category("02 material")]
        [Description("Elongation in ULS (‰)")]
        public double Uls { get; private set; }
        [Category("02 material")]
        [Description("Flexural  Value of Tension - E- Modulus (N/mm²)")]
        public double Emodulus { get; private set; }
        [Category("02 material")]
        [Description("Density ϒ (kg/m³)")]
        public double Density { get; private set; }
        [Category("02 material")]
        [Description("Thermal Conductivity λ (W/mK)")]
        public double Lambda { get; private set; }
        [Category("02 material")]
        [Description("Therm. Coefficient of Elongation α (1/K)")]
        public double AlphaT { get; private set; }
        [Category("02 material")]
        [Description("Materialsicherheitsbeiwert")]
        public double GammaMs { get; set; } = 1.15;

        public Betonstahl()
        {

        }

        public Betonstahl(Steel bezeichnung)
        {
            // The enum's underlying integer is cast straight to the strength value, so a member
            // with value 500 gives Fyk = 500.0 N/mm².
            Fyk = (int)bezeichnung;
            Bezeichnung = bezeichnung;
        }
    }

    public class Stahlbeton
    {
        /// <summary>
        /// Nothing here assigns it, so it holds Good, the first member of BondCondition, and Eta
        /// returns 1.
        /// </summary>
        private BondCondition bondCondition;

        public Betonstahl Stahlsorte { get; set; }
        public Beton Betonsorte { get; set; } 
        [Category("01 material")]
        [Description("Characteristic Values of Tension Strength ftk (N/mm²)")]
        public double Ftk { get; private set; }
        [Category("02 material")]
        [Description("Design Values of Yield Strength fyd = ffd (N/mm²) nach Combar Zulassung")]
        public double Fyd { get; private set; }
        [Category("02 material")]
        [Description("Design Values of Yield Strength fyd = ffd (N/mm²) nach Combar Zulassung")]
        public double Fyk { get; private set; }
        [Category("02 material")]
        [Description("Elongation in ULS (‰)")]
        public double Uls { get; private set; }
        [Category("02 material")]

        [Description("Flexural  Value of Tension - E- Modulus (N/mm²)")]
        public double Emodulus { get; private set; }
        [Category("02 material")]
        [Description("Density ϒ (kg/m³)")]
        public double Density { get; private set; }
        [Category("02 material")]
        [Description("Thermal Conductivity λ (W/mK)")]
        public double Lambda { get; private set; }
        [Category("02 material")]
        [Description("Therm. Coefficient of Elongation α (1/K)")]
        public double AlphaT { get; private set; }
        [Category("02 material")]
        [Description("Materialsicherheitsbeiwert")]
        public double GammaMs { get; set; } = 1.15;
        /// <summary>
        /// Recomputed on every read as 2.25 · Eta · Eta_1 · fctd; with fctd = 1.2 N/mm² this gives
        /// 2.7 N/mm² for good bond and 1.89 N/mm² for poor bond. Throws NullReferenceException when
        /// Betonsorte is null.
        /// </summary>
        [Category("02 material")]
        [Description("Bemessungswert der Verbundspannung fbd (N/mm²) im Beton")]
        public double Fbd
        {
            get
            {
                return 2.25 * Eta() * Eta_1() * Betonsorte.DesignTensileStrength;
            }
        }

        private double Eta()
        {
            // Every condition other than Good, here only Poor, falls to the default branch and
            // lowers the bond stress by the factor 0.7.
            switch (bondCondition)
            {
                case BondCondition.Good:
                    return 1;                   
                default:
                    return 0.7;
            }
        }
        private double Eta_1()
        {
            // Constant, so this coefficient never changes Fbd.
            return 1.0;
        }

        /// <summary>
        /// Leaves both materials null; Betonsorte has to be assigned before Fbd is read.
        /// </summary>
        public Stahlbeton()
        {

        }

        public Stahlbeton(Beton bet)
        {
            Betonsorte = bet;          
        }

        /// <summary>
        /// Sets only the steel, so reading Fbd fails until Betonsorte is assigned.
        /// </summary>
        public Stahlbeton(Betonstahl stahl)
        {
            Stahlsorte = stahl;                    
        }

        public Stahlbeton(Beton bet, Betonstahl stahl)
        {
            Betonsorte = bet;
            Stahlsorte = stahl;
        }

        private enum BondCondition { Good, Poor }
    }
}
