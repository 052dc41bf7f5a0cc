/*
 * Computes a required reinforcement area from VEd, Fyk and GammaMs, and how many DiaAsy bars cover
 * it, recomputing both on every read.
 */
using System;

namespace SLDLD_calculation
{
    public class ReqReinforcementSpz
    {
        public double VEd { get; set; }
        public double Fyk { get; set; }
        public double GammaMs { get; set; }
        public double DiaAsy { get; set; }

        public double ReqAsS
        {
            get { return GetReqAs(); }
        }
        
        public int ReqN
        {
            get { return GetN(); }
        }

        public ReqReinforcementSpz()
        {
            VEd = 0;
            Fyk = 500;
            GammaMs = 1.15;
            DiaAsy = 6;
        }

        private int GetN()
        {
            // Adding 0.99 before truncating rounds up: with area 57.5, 57.5/28.27 = 2.03 gives 3.
            return (int)(GetReqAs() / (Math.Pow(DiaAsy, 2)*Math.PI/4) + 0.99);
        }

        private double GetReqAs()
        {
            // With defaults and VEd = 100, this gives 50*1000/(1000/1.15) = 57.5.
            return VEd / 2 * 1000 / (2 * Fyk / GammaMs);
        }
    }
}
