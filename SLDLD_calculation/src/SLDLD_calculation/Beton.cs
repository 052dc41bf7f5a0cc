/*
 * Models a concrete grade and derives its strength values from it. Setting Bezeichnung checks the
 * grade and copies its numeric value into CharacteristicStrength. All other strength properties
 * are computed on each read, in a chain: mean compressive strength, then mean tensile strength,
 * then the 5% and 95% fractiles, the design tensile strength and the elastic modulus. The grade
 * constructor also sets default coefficients. Minimum and Maximum pick the weaker or stronger of
 * two instances by characteristic strength.
 */
using System;
using System.ComponentModel;
namespace SLDLD_calculation
{
   public class Beton
   {
        private Concrete bezeichnung;
        private double fck;
        private double alphaT;
        private double alphaCC;
        private double alphaCT = 1.0;
        private double gammaMC;
        [CategoryAttribute("Material"), Description("Bezeichnung des Betons")]
        public Concrete Bezeichnung
        {
            get { return this.bezeichnung; }
            set 
            {
               
				// A grade whose numeric value is below 20 raises an exception before either field
				// changes, so fck is never set below 20 through this setter.
				if ((int)value < 20)
				{
					throw new Exception(Defaults.StringTable.TextEntry0());
				}
                this.bezeichnung = value;
                // This is the only place fck is written, because the property setter is private.
                // For example, a grade whose value is 30 gives fck = 30.
                this.CharacteristicStrength = (double)value;
			}
        }
        [CategoryAttribute("Material"), Description("charakteristischer Wert der Betondruckfestigkeit fck (N/mm²)")]
        public double CharacteristicStrength
        {
            get { return this.fck; }
            private set { this.fck = value; 
            }
        }

        [CategoryAttribute("Material"), Description("charakteristischer Wert der Betondruckfestigkeit fck (N/mm²)")]
        public double MeanCompressiveStrength
        {
            // For example, fck 30 gives a mean compressive strength of 38.
            get { return this.CharacteristicStrength + 8; }
        }
        [CategoryAttribute("Material"), Description("charakteristischer Wert der Betondruckfestigkeit fck (N/mm²)")]
        public double MeanTensileStrength
        {
            get
            {
                // Up to fck 50 this uses 0.3·fck^(2/3), so 30 gives about 2.90. Above 50 it uses
                // 2.12·ln(1 + fcm/10), so 60 gives fcm 68 and about 4.35.
                if(this.CharacteristicStrength <= 50)
                    return 0.3*Math.Pow(CharacteristicStrength, 2.0/3.0);
                return 2.12*(Math.Log(1+MeanCompressiveStrength/10));
            }
        }
        
        [CategoryAttribute("Material"), Description("charakteristischer Wert der Betondruckfestigkeit fck (N/mm²)")]
        public double TensileStrength5Percent
        {
            get { return 0.7 * MeanTensileStrength; }
        }
        [CategoryAttribute("Material"), Description("charakteristischer Wert der Betondruckfestigkeit fck (N/mm²)")]
        public double TensileStrength95Percent
        {
            get { return 1.3*MeanTensileStrength;}
        }
        [CategoryAttribute("Material"), Description("charakteristischer Wert der Betondruckfestigkeit fck (N/mm²)")]
        public double DesignTensileStrength 
        {
            // GammaMc is 0 unless set, so an object made by the parameterless constructor divides
            // by zero here and yields infinity.
            get { return this.AlphaCt*this.TensileStrength5Percent / this.GammaMc; }
        }
        [CategoryAttribute("Material"), Description("Therm. Coefficient of Elongation α (1/K)")]
        public double AlphaT
        {
            get { return this.alphaT; }
            private set { this.alphaT = value; }
        }
        [CategoryAttribute("Material"), Description("Beiwert")]
        public double AlphaCc
        {
            get { return this.alphaCC; }
            set { this.alphaCC = value; }
        }
        [CategoryAttribute("Material"), Description("Beiwert")]
        public double AlphaCt
        {
            get { return this.alphaCT; }
            set { this.alphaCT = value; }
        }
        [CategoryAttribute("Material"), Description("Sicherheitsbeiwert")]
        public double GammaMc
        {
            get { return this.gammaMC; }
            set { this.gammaMC = value; }
        }
        [CategoryAttribute("02 material")]
        [DescriptionAttribute("Flexural  Value of Tension - E- Modulus (N/mm²)")]
        public double ElasticModulus
        {
            // For example, fck 30 gives fcm 38 and 22000·3.8^0.3 ≈ 32 800.
            get { return 22000 * Math.Pow((MeanCompressiveStrength / 10), 0.3);}
        }
        /// <summary>
        /// Leaves every field at its default except AlphaCt, which is 1.0 from its initializer. The
        /// grade is not validated here.
        /// </summary>
        public Beton()
        {

        }
        public Beton (Concrete bezeichnung)
        {
            // Assigning through the property runs the grade check and sets fck. AlphaCt is not
            // assigned here and keeps its initializer value of 1.0.
            this.Bezeichnung = bezeichnung;

            this.AlphaT = 1.0e-5;
            this.AlphaCc = 0.85;
            this.GammaMc = 1.5;
        }
        /// <summary>
        /// Copies the grade and all coefficients of the pattern.
        /// </summary>
        public Beton (Beton muster)
        {
            // Going through Bezeichnung re-runs the grade check and recomputes fck rather than
            // copying it.
            this.Bezeichnung = muster.Bezeichnung;
            this.AlphaT = muster.AlphaT;
            this.AlphaCc = muster.AlphaCc;
            this.AlphaCt = muster.AlphaCt;
            this.GammaMc = muster.GammaMc;
        }
       /// <summary>
       /// If both arguments are null, returns null; if one is null, returns the other. On equal
       /// fck, b1 is returned.
       /// </summary>
       public static Beton Minimum(Beton b1, Beton b2)
       {
            if ((b1 == null) && (b2 == null)) return null;
            if (b1 == null) return b2;
            if (b2 == null) return b1;

            return b1.CharacteristicStrength > b2.CharacteristicStrength ? b2 : b1;
       }
       /// <summary>
       /// Returns b2 when b1 is null, which covers the case where both are null. On equal fck, b1
       /// is returned.
       /// </summary>
       public static Beton Maximum(Beton b1, Beton b2)
       {
           if (b1 == null) return b2;
           if (b2 == null) return b1;

           return b1.CharacteristicStrength < b2.CharacteristicStrength ? b2 : b1;
       }
   }
}
