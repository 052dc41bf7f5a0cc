/*
 * Computes the anchorage length of a tension bar. Inputs are plain settable properties. Each
 * output getter reruns Result on the current inputs, so the outputs always match the latest inputs
 * and no call order is required. Result picks a bond strength from steps of concrete strength and
 * reduces it when bond is not good. From that it derives the steel design stress, the basic
 * anchorage length, a minimum length and the net length scaled by the required steel area.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace SLDLD_calculation
{
   public class CcBondageAsx
   {
        private bool gutVerb;
        private double fck;
        private double fyk;
        private double gammaS;
        private double dzStab;
        private double erfAs;
        private double fbd;
        private double fyd;
        private double lb;
        private double lbNet;
        [CategoryAttribute("Input"), Description("guter Verbund")]
        public bool GutVerb
        {
            get { return this.gutVerb; }
            set { this.gutVerb = value; }
        }
        [CategoryAttribute("Input"), Description("charakteristischer Wert der Betonfestigkeit in N/mm²")]
        public double ConcreteStrength
        {
            get { return this.fck; }
            set { this.fck = value; }
        }
       [CategoryAttribute("Input"), Description("Wert der Nennstreckgrenze des Betonstahls in N/mm²")]
        public double SteelYieldStrength
        {
            get { return this.fyk; }
            set { this.fyk = value; }
        }
        [CategoryAttribute("Input"), Description("Wert des Teilsicherheitsbeiwerts gamma s des Betonstahls")]
        public double GammaS
        {
            get { return this.gammaS; }
            set { this.gammaS = value; }
        }
        [CategoryAttribute("Input"), Description("Durchmesser des Zugstabs in mm")]
        public double DzStab
        {
            get { return this.dzStab; }
            set { this.dzStab = value; }
        }
        [CategoryAttribute("Input"), Description("erforderliche Verankerungslänge in mm")]
        public double RequiredSteelArea
        {
            get { return this.erfAs;} 
            set { this.erfAs = value; }
        }
        [CategoryAttribute("Output"), Description("Durchmesser des Zugstabs in mm")]
        public double BondStrengthResult
        {
            get
            {
                // Every output read recomputes all four results. fbd is at least 1.6·0.7 = 1.12,
                // so the division for lb never divides by zero. A GammaS of 0 makes fyd, and with
                // it lb and lbNet, infinite.
                Result();
                return fbd;
            }
        }
        [CategoryAttribute("Output"), Description("Bemessungswert der Stahlspannung in N/mm²")]
        public double SteelDesignStress
        {
            get
            {
                Result();
                return fyd;
            }
        }
        [CategoryAttribute("Output"), Description("Grundmaß der Verankerungslänge in mm")]
        public double BasicAnchorageLength
        {
            get
            {
                Result();
                return lb;
            }
        }
        [CategoryAttribute("Output"), Description("erforderliche Verankerungslänge in mm")]
        public double LbNet
        {
            get
            {
                Result();
                return lbNet;
            }
        }
        public CcBondageAsx()
        {
            this.GutVerb    = false;
            this.ConcreteStrength        = 20;
            this.SteelYieldStrength        = 500;
            this.GammaS     = 1.15;
            this.DzStab     = 6;
            // Equals the cross-section of the default 6 mm bar, about 28.27 mm², which makes the
            // area ratio in Result equal 1. It is computed only once, so a later change to DzStab
            // does not update it.
            this.RequiredSteelArea      = Math.Pow(this.DzStab, 2) * Math.PI / 4;
        }
        private void Result()
        {
            // Poor bond scales the tabulated value by 0.7. For example, fck 20 gives 2.3·0.7 =
            // 1.61.
            double alpha = 1.0;
			if (!this.GutVerb)
			{
				alpha = 0.7;
			}
			// The thresholds run upward and each one reached overwrites the previous value, so the
			// order must stay ascending. The lowest step, from 12, also covers strengths below 12,
			// so fbd never keeps a value from an earlier call.
			this.fbd = 1.6 * alpha;
			if (this.ConcreteStrength >= 16)
			{
				this.fbd = 2.0 * alpha;
			}
			if (this.ConcreteStrength >= 20)
			{
				this.fbd = 2.3 * alpha;
			}
			if (this.ConcreteStrength >= 25)
			{
				this.fbd = 2.7 * alpha;
			}
			if (this.ConcreteStrength >= 30)
			{
				this.fbd = 3.0 * alpha;
			}
			if (this.ConcreteStrength >= 35)
			{
				this.fbd = 3.4 * alpha;
			}
			if (this.ConcreteStrength >= 40)
			{
				this.fbd = 3.7 * alpha;
			}
			if (this.ConcreteStrength >= 45)
			{
				this.fbd = 4.0 * alpha;
			}
			if (this.ConcreteStrength >= 50)
			{
				this.fbd = 4.3 * alpha;
			}
			if (this.ConcreteStrength >= 55)
			{
				this.fbd = 4.4 * alpha;
			}
			if (this.ConcreteStrength >= 60)
			{
				this.fbd = 4.5 * alpha;
			}
			if (this.ConcreteStrength >= 70)
			{
				this.fbd = 4.7 * alpha;
			}
			if (this.ConcreteStrength >= 80)
			{
				this.fbd = 4.8 * alpha;
			}
			if (this.ConcreteStrength >= 90)
			{
				this.fbd = 4.9 * alpha;
			}
			if (this.ConcreteStrength >= 100)
			{
				this.fbd = 4.9 * alpha;
			}
			// With the defaults, 500 / 1.15 ≈ 434.8.
			this.fyd = this.SteelYieldStrength / this.GammaS;
			// With the defaults, 6/4 · 434.8/1.61 ≈ 405.1.
			this.lb = this.DzStab / 4.0 * (this.fyd / this.fbd);
			double asx = Math.Pow(this.DzStab, 2.0) * Math.PI / 4.0;
			double alpha1 = 1.0;
			// With alpha1 fixed at 1, the minimum is the larger of 0.3·lb and ten bar diameters.
			// With the defaults that is max(121.5, 60) = 121.5, so it does not govern there.
			double lbmin = Math.Max(0.3 * alpha1 * this.lb, 10.0 * this.DzStab);
			// The basic length is scaled by the ratio of RequiredSteelArea to the bar area; with
			// the defaults the ratio is 1 and lbNet ≈ 405 mm.
			this.lbNet = Math.Max(alpha1 * (this.RequiredSteelArea / asx) * this.lb, lbmin);
		}
   }
}
