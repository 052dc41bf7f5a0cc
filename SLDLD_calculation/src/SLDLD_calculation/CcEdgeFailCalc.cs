/*
 * Checks a dowel's resistance to concrete edge failure, carried by Asx reinforcement bars placed
 * in pairs beside it, against a required load. calc_BKB reads concrete, steel and dowel data from
 * Component, Dowel and Item, so these three must be set before the call, together with Evert and
 * AsxDiameter. It rounds the bar count, picks the U-bar geometry by dowel type and side, then
 * computes each bar pair's remaining anchorage length and resistance into a new DowelResultVRdc.
 * Callers read the outcome from VRdcData.VRdcStatus, where 1 means the check is met, 2 means it is
 * not met, and 0 is forced for certain component types.
 */
using System;
using System.Linq;
using System.ComponentModel;
namespace SLDLD_calculation
{
   public class CcEdgeFailCalc
   {
        private ItemObj item;
        private StructuralComponentObj bt;
        private DowelObj dowel;
        private int evert;
        private int dasx;
        private int nAsx;
        /// <summary>
        /// Replaced by a new object on every call that reaches the evaluation, so callers should
        /// re-read it after each call rather than keep a reference.
        /// </summary>
        private DowelResultVRdc vRdcData;
        private double fck;
        private double ccMaxStrength;
        private double ccMinStrength;
        private double fbd;
        private double ccEmbeddingReducedStrength;
        private double gammaMC;
        private double fyk;
        private double gammaMS;
        private double ccEmbeddingPrefactor;
        /// <summary>
        /// Read as degrees; it is converted to radians before each tangent.
        /// </summary>
        private int ccAngleEdgeFailure;
        private int Sterkstab;
        private int ubarDiam;
        private int ubarHeight;
        private int dowelEffectWidth;
        private double betonA1;
        private double betonA2;
        private int cnom;
        private int diamRv;
        private int height;
        [CategoryAttribute("Item"), Description("Ein Positionsobjekt"),
        TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public ItemObj Item
        {
            get { return this.item; }
            set { this.item = value; }
        }
        [CategoryAttribute("StructuralComponent"), Description("Ein Bauteilobjekt"),
        TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public StructuralComponentObj Component
        {
            get { return this.bt; }
            set { this.bt = value; }
        }
        [CategoryAttribute("Dowel"), Description("Ein Dornobjekt"),
        TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public DowelObj Dowel
        {
            get { return this.dowel; }
            set { this.dowel = value; }
        }
        [CategoryAttribute("Dowel"), Description("vertikaler Abstand: Mitte Dorn bis Rand in mm")]
        public int Evert
        {
            get { return this.evert; }
            set { this.evert = value; }
        }
        [CategoryAttribute("Asx"), Description("Der Durchmesser der Asx-Bewehrung in mm")]
        public int AsxDiameter
        {
            get { return this.dasx; }
            set { this.dasx = value; }
        }
        [CategoryAttribute("Asx"), Description("Die Stabanzahl der Asx-Bewehrung in Stück")]
        public int AsxBarCount
        {
            get { return this.nAsx; }
            set { this.nAsx = value; }
        }

        [CategoryAttribute("VRdc"), Description("Liste VRdc"),
        TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public DowelResultVRdc VRdcData
        {
            get { return this.vRdcData; }
            private set { this.vRdcData = value; }
        }

        public void calc_BKB(double maxLoad)
        {

            // Rounds the bar count down to an even 2, 4, 6 or 8, and raises anything below 4 to 2.
            // For example, 0 or 3 becomes 2, 5 becomes 4 and 9 becomes 8. The property itself is
            // overwritten, so the caller sees the rounded value.
            if(this.AsxBarCount < 4) this.AsxBarCount = 2;
            if (this.AsxBarCount >= 4 && this.AsxBarCount < 6) this.AsxBarCount = 4;
            if (this.AsxBarCount >= 6 && this.AsxBarCount < 8) this.AsxBarCount = 6;
            if (this.AsxBarCount >= 8)  this.AsxBarCount = 8;
            this.fck        = this.Component.Material.Fck;
            this.ccMaxStrength = this.Dowel.CcMaxStrength;
            this.ccMinStrength = this.Dowel.CcMinStrength;
            this.fbd        = this.Component.Material.Fbd;
            this.ccEmbeddingReducedStrength = this.Dowel.CcEmbeddingReducedStrength;
            this.gammaMC    = this.Component.Material.GammaMc;
            this.fyk        = this.Component.Material.Fyk;
            this.gammaMS    = this.Component.Material.GammaMs; 
            this.ccEmbeddingPrefactor = Dowel.CcEmbeddingPrefactor;
            this.ccAngleEdgeFailure = Dowel.CcAngleEdgeFailure;
            // A 0.9 reduction applies when the dowel type contains the TextEntry1 string. It is
            // applied to both capacities at the final minimum.
            double StrandDowelC106 = 1.0;
			if (this.Dowel.DowelType.Contains(Defaults.StringTable.TextEntry1()))
			{
				StrandDowelC106 = 0.9;
			}
			// The four side cases cover every combination. The plain U-bar diameter and effective
			// width are used when IsRightSleeve equals IsLeft; the H variants are used otherwise.
			// The U-bar height is the same in all four cases.
			if (Dowel.DowelType == Defaults.StringTable.TextEntry2() || Dowel.DowelType == Defaults.StringTable.TextEntry1())
			{
				if (Item.IsRightSleeve && Component.IsLeft)
				{
					this.ubarDiam = Dowel.UBarDiam;
					this.ubarHeight = Dowel.UBarHeight;
					this.dowelEffectWidth = Dowel.DowelEffectWidth;
				}
				if (!Item.IsRightSleeve && Component.IsLeft)
				{
					this.ubarDiam = Dowel.UBarDiamH;
					this.ubarHeight = Dowel.UBarHeight;
					this.dowelEffectWidth = Dowel.DowelEffectWidthH;
				}
				if (Item.IsRightSleeve && !Component.IsLeft)
				{
					this.ubarDiam = Dowel.UBarDiamH;
					this.ubarHeight = Dowel.UBarHeight;
					this.dowelEffectWidth = Dowel.DowelEffectWidthH;
				}
				if (!Item.IsRightSleeve && !Component.IsLeft)
				{
					this.ubarDiam = Dowel.UBarDiam;
					this.ubarHeight = Dowel.UBarHeight;
					this.dowelEffectWidth = Dowel.DowelEffectWidth;
				}
			}
			// These dowel types have no U-bar. Diameter and height are zero and the effective
			// width is the stirrup distance.
			if (Dowel.DowelType == Defaults.StringTable.TextEntry3() || Dowel.DowelType == Defaults.StringTable.TextEntry4())
			{
				this.ubarDiam = 0;
				this.ubarHeight = 0;
				this.dowelEffectWidth = this.Dowel.DistStirrupLc;

			}
            this.cnom       = this.Component.CoverNominal;
            // The extra bar diameter applies only to UnterzugStirn and WandStirn; for other types
            // it stays 0, so it reduces L1 only there.
            this.diamRv = 0;
            if (this.Component.Type == (int)Bauteile.UnterzugStirn || this.Component.Type == (int)Bauteile.WandStirn)
            {
                this.diamRv = (int)this.Component.DiamRv;
            }
            this.height = this.Component.Height;
			// Each strength is capped by both the dowel's limit and the material value.
			this.betonA1 = Math.Min(this.ccMaxStrength, this.fck);
			this.betonA2 = Math.Min(this.ccEmbeddingReducedStrength, this.fbd);
			// For these types the concrete strength used is raised to 30 below fck 30, even above
			// ccMaxStrength, so the square-root factor becomes 1.
			if (Dowel.DowelType == Defaults.StringTable.TextEntry3() || Dowel.DowelType == Defaults.StringTable.TextEntry4())
			{
				if (this.fck < 30.0)
				{
					this.betonA1 = 30.0;
				}
			}
			// Evert must be positive: it is divided by in every VRd1 term. A value of zero or less
			// goes straight to status 2.
			if (this.Evert > 0)
			{
				// Truncated to an int. For example, a U-bar height of 150 and diameter 10 give 65.
				// This value enters L1 only for U-bar dowel types.
				this.Sterkstab = (int)(0.5 * this.ubarHeight - this.ubarDiam);
				this.VRdcData = new DowelResultVRdc();
				this.VRdcData.DAsx = this.AsxDiameter;
				if (Dowel.DowelType == Defaults.StringTable.TextEntry2() || Dowel.DowelType == Defaults.StringTable.TextEntry1())
				{
					// With a height above 300 and dAsx 12, S1 = max(38, 12) = 38. With a height of
					// 300 or less, it is max(20, 12) = 20.
					if (this.height <= 300)
					{
						this.VRdcData.S1 = Math.Max(20, this.VRdcData.DAsx);
					}
					else
                    {
						this.VRdcData.S1 = Math.Max(50 - this.VRdcData.DAsx, this.VRdcData.DAsx);
					}
					this.VRdcData.Si = Math.Max(50 - this.VRdcData.DAsx, this.VRdcData.DAsx);
				}
                else
				{
					if (this.VRdcData.DAsx <= 20)
					{
						this.VRdcData.S1 = 40.0;
						this.VRdcData.Si = 50.0;
					}
					else
					{
						this.VRdcData.S1 = 50.0;
						this.VRdcData.Si = 50.0;
					}
				}
				// The Xi·dAsx term is taken off the anchorage depth L1. For example, evert 150,
				// Sterkstab 65, dAsx 12, cnom 30 and diamRv 0 give 150 + 65 − 36 − 30 = 149.
				if (this.VRdcData.DAsx < 20.0)
				{
					this.VRdcData.Xi = 3.0;
				}
				else
				{
					this.VRdcData.Xi = 4.5;
				}
				this.VRdcData.AAsx = Math.Pow(this.VRdcData.DAsx, 2.0) * Math.PI / 4.0;
				if (Dowel.DowelType == Defaults.StringTable.TextEntry2() || Dowel.DowelType == Defaults.StringTable.TextEntry1())
				{
					this.VRdcData.L1 = this.evert + Sterkstab - this.VRdcData.Xi * this.VRdcData.DAsx - this.cnom - this.diamRv;
				}
				else
				{
					this.VRdcData.L1 = this.evert - this.VRdcData.Xi * this.VRdcData.DAsx - this.cnom - this.diamRv;
				}
				if (Dowel.DowelType == Defaults.StringTable.TextEntry2() || Dowel.DowelType == Defaults.StringTable.TextEntry1())
				{
					// Each further Lc adds one spacing and one bar diameter. For example, width
					// 100, U-bar 10, dAsx 12 and spacings of 38 give Lc1D2 = 61, then 111, 161 and
					// 211.
					this.VRdcData.Lc1D2 = (this.dowelEffectWidth + this.ubarDiam + this.VRdcData.DAsx) / 2.0;
				}
				else
				{
					this.VRdcData.Lc1D2 = this.Dowel.DistStirrupLc / 2.0;
				}
				this.VRdcData.Lc2D2 = this.VRdcData.Lc1D2 + this.VRdcData.S1 + this.VRdcData.DAsx;
				this.VRdcData.Lc3D2 = this.VRdcData.Lc2D2 + this.VRdcData.Si + this.VRdcData.DAsx;
				this.VRdcData.Lc4D2 = this.VRdcData.Lc3D2 + this.VRdcData.Si + this.VRdcData.DAsx;
				// Each remaining length is L1 minus the horizontal offset times the tangent of the
				// failure angle, rounded to whole millimetres. At 45° with L1 = 149, L1S = 149 −
				// 61 = 88.
				this.VRdcData.L1S = this.VRdcData.L1 - Math.Round(this.VRdcData.Lc1D2 * Math.Tan(this.ccAngleEdgeFailure * Math.PI / 180.0), 0);
				this.VRdcData.L2S = this.VRdcData.L1 - Math.Round(this.VRdcData.Lc2D2 * Math.Tan(this.ccAngleEdgeFailure * Math.PI / 180.0), 0);
				this.VRdcData.L3S = this.VRdcData.L1 - Math.Round(this.VRdcData.Lc3D2 * Math.Tan(this.ccAngleEdgeFailure * Math.PI / 180.0), 0);
				this.VRdcData.L4S = this.VRdcData.L1 - Math.Round(this.VRdcData.Lc4D2 * Math.Tan(this.ccAngleEdgeFailure * Math.PI / 180.0), 0);
				// A pair counts only if its remaining length is positive and half the component
				// width, less end cover, 10 mm and half a bar, reaches the cumulative sum of the
				// Lc values. Otherwise the pair's resistances and remaining length are zeroed. The
				// same pattern repeats for pairs two to four.
				if (this.VRdcData.L1S > 0.0 && this.Component.Width / 2.0 - this.Component.CoverEnd - 10.0 - this.VRdcData.DAsx / 2.0 >= this.VRdcData.Lc1D2)
				{
					// The steel term falls with lateral offset through (1 − 0.2·Lc/evert) and
					// scales with the square root of betonA1/30. The second term is bond along the
					// bar's remaining length, π·d·L·betonA2.
					this.VRdcData.VRd11 = this.ccEmbeddingPrefactor * (1.0 - 0.2 * this.VRdcData.Lc1D2 / this.evert) * this.VRdcData.AAsx * fyk * Math.Pow(this.betonA1 / 30.0, 0.5) / gammaMC;
					this.VRdcData.VRd21 = Math.PI * this.VRdcData.DAsx * this.VRdcData.L1S * this.betonA2;
                    if (this.VRdcData.VRd21 < 0.0)
					{
						this.VRdcData.VRd11 = 0.0;
						this.VRdcData.VRd21 = 0.0;
						this.VRdcData.L1S = 0.0;
					}
				}
				else
				{
					this.VRdcData.VRd11 = 0.0;
					this.VRdcData.VRd21 = 0.0;
					this.VRdcData.L1S = 0.0;
				}
				if (this.VRdcData.L2S > 0.0 && this.Component.Width / 2.0 - this.Component.CoverEnd - 10.0 - this.VRdcData.DAsx / 2.0 >= this.VRdcData.Lc1D2 + this.VRdcData.Lc2D2)
				{
					this.VRdcData.VRd12 = this.ccEmbeddingPrefactor * (1.0 - 0.2 * this.VRdcData.Lc2D2 / this.evert) * this.VRdcData.AAsx * fyk * Math.Pow(this.betonA1 / 30.0, 0.5) / gammaMC;
					this.VRdcData.VRd22 = Math.PI * this.VRdcData.DAsx * this.VRdcData.L2S * this.betonA2;
					if (this.VRdcData.VRd22 < 0.0)
					{
						this.VRdcData.VRd12 = 0.0;
						this.VRdcData.VRd22 = 0.0;
						this.VRdcData.L2S = 0.0;
					}
				}
				else
				{
					this.VRdcData.VRd12 = 0.0;
					this.VRdcData.VRd22 = 0.0;
					this.VRdcData.L2S = 0.0;
				}
				if (this.VRdcData.L3S > 0.0 && this.Component.Width / 2.0 - this.Component.CoverEnd - 10.0 - this.VRdcData.DAsx / 2.0 >= this.VRdcData.Lc1D2 + this.VRdcData.Lc2D2 + this.VRdcData.Lc3D2)
				{
					this.VRdcData.VRd13 = this.ccEmbeddingPrefactor * (1.0 - 0.2 * this.VRdcData.Lc3D2 / this.evert) * this.VRdcData.AAsx * fyk * Math.Pow(this.betonA1 / 30.0, 0.5) / gammaMC;
					this.VRdcData.VRd23 = Math.PI * this.VRdcData.DAsx * this.VRdcData.L3S * this.betonA2;
					if (this.VRdcData.VRd23 < 0.0)
					{
						this.VRdcData.VRd13 = 0.0;
						this.VRdcData.VRd23 = 0.0;
						this.VRdcData.L3S = 0.0;
					}
				}
				else
				{
					this.VRdcData.VRd13 = 0.0;
					this.VRdcData.VRd23 = 0.0;
					this.VRdcData.L3S = 0.0;
				}
				if (this.VRdcData.L4S > 0.0 && this.Component.Width / 2.0 - this.Component.CoverEnd - 10.0 - this.VRdcData.DAsx / 2.0 >= this.VRdcData.Lc1D2 + this.VRdcData.Lc2D2 + this.VRdcData.Lc3D2 + this.VRdcData.Lc4D2)
				{
					this.VRdcData.VRd14 = this.ccEmbeddingPrefactor * (1.0 - 0.2 * this.VRdcData.Lc4D2 / this.evert) * this.VRdcData.AAsx * fyk * Math.Pow(this.betonA1 / 30.0, 0.5) / gammaMC;
					this.VRdcData.VRd24 = Math.PI * this.VRdcData.DAsx * this.VRdcData.L4S * this.betonA2;
					if (this.VRdcData.VRd24 < 0.0)
					{
						this.VRdcData.VRd14 = 0.0;
						this.VRdcData.VRd24 = 0.0;
						this.VRdcData.L4S = 0.0;
					}
				}
				else
				{
					this.VRdcData.VRd14 = 0.0;
					this.VRdcData.VRd24 = 0.0;
					this.VRdcData.L4S = 0.0;
				}
				double VRd2 = 0.0;
				// Sums the first n/2 pairs and doubles the result. The rounded count is also
				// stored as NAsx.
				switch (this.AsxBarCount)
				{
				    case 0:
						VRd2 = 0.0;
						this.VRdcData.NAsx = 0;
						break;
					case 2:
						VRd2 = 2.0 * (this.VRdcData.VRd11 + this.VRdcData.VRd21);
						this.VRdcData.NAsx = 2;
						break;
					case 4:
						VRd2 = 2.0 * (this.VRdcData.VRd11 + this.VRdcData.VRd21 + this.VRdcData.VRd12 + this.VRdcData.VRd22);
						this.VRdcData.NAsx = 4;
						break;
					case 6:
						VRd2 = 2.0 * (this.VRdcData.VRd11 + this.VRdcData.VRd21 + this.VRdcData.VRd12 + this.VRdcData.VRd22 + this.VRdcData.VRd13 + this.VRdcData.VRd23);
						this.VRdcData.NAsx = 6;
						break;
					case 8:
						VRd2 = 2.0 * (this.VRdcData.VRd11 + this.VRdcData.VRd21 + this.VRdcData.VRd12 + this.VRdcData.VRd22 + this.VRdcData.VRd13 + this.VRdcData.VRd23 + this.VRdcData.VRd14 + this.VRdcData.VRd24);
						this.VRdcData.NAsx = 8;
						break;
				}
				if (this.AsxBarCount >= 2)
				{
					// The capacity is the smaller of bar yield, n·A·fyk/γs, and the summed pair
					// resistances, both reduced by the dowel factor. Dividing by 1000 turns N into
					// kN, so maxLoad must be in kN.
					this.VRdcData.VRdc = Math.Min(this.AsxBarCount * this.VRdcData.AAsx * fyk / gammaMS * StrandDowelC106, VRd2 * StrandDowelC106) / 1000.0;
					if (this.VRdcData.VRdc >= maxLoad)
					{
						this.VRdcData.VRdcStatus = 1;
						this.VRdcData.Evert = this.evert;
					}
					else
					{
						// On failure the whole result object is replaced, which drops the
						// intermediate lengths, resistances and Evert.
						this.VRdcData = new DowelResultVRdc { VRdcStatus = 2 };
					}
				}
				else
				{
					this.VRdcData = new DowelResultVRdc { VRdcStatus = 2 };
				}
			}
			else
			{
				this.VRdcData = new DowelResultVRdc { VRdcStatus = 2 };
			}
			// WandSeite and Stuetze get status 0 whatever the calculation above produced, and the
			// computed data is discarded.
			if (this.Component.Type == (int)Bauteile.WandSeite || this.Component.Type == (int)Bauteile.Stuetze)
			{
				this.VRdcData = new DowelResultVRdc { VRdcStatus = 0 };
			}
		}
   }
}
