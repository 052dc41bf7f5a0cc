/*
 * Computes the required reinforcement area from the design shear force VEd, and the bar count for
 * the bar diameter DiaAsx. Both results are recalculated from the four inputs on every read.
 */
using System;


namespace SLDLD_calculation
{
    public class ReqReinforcement
    {
        private double _VEd;
        private double _Fyk;
        private double _GammaMs;
        private double _DiaAsx;

        /// <summary>
        /// In kN
        /// </summary>
        public double VEd { get => _VEd; set => _VEd = value; }
        public double Fyk { get => _Fyk; set => _Fyk = value; }
        public double GammaMs { get => _GammaMs; set => _GammaMs = value; }
        public double DiaAsx { get => _DiaAsx; set => _DiaAsx = value; }
        public double ReqAsA { get => calc_ReqAsA(); }
        public int ReqN { get => calc_ReqN(); }

        public ReqReinforcement()
        {
            VEd = 1;
            Fyk = 500;
            GammaMs = 1.15;
            DiaAsx = 6;
        }
        private int calc_ReqN()
        {
            // With the defaults: 1000/(500/1.15) ≈ 2.30. One 6 mm bar has π·36/4 ≈ 28.27, and
            // 2.30/28.27 ≈ 0.08. Adding 0.99 before the truncating cast gives 1 bar. A ratio whose
            // fraction is below 0.01, such as 2.005, is still truncated down to 2.
            return (int)(calc_ReqAsA() / (Math.Pow(DiaAsx, 2) * Math.PI / 4) + 0.99);
        }
        private double calc_ReqAsA()
        {
            // The factor 1000 turns the kN value of VEd into N before dividing by the design
            // strength Fyk/GammaMs.
            return VEd * 1000 / (Fyk / GammaMs);
        }
    }


}
