/*
 * Holds one numbered row of load results: a start and end position, a dowel position and the value
 * VDowel, all initialized to zero.
 */
namespace SLDLD_calculation
    {
    public class DowelResultRowLoad
         {
        public int No { get; set; }
        public double XStart { get; set; }
        public double XEnd { get; set; }
        public double XDowel { get; set; }
        public double VDowel { get; set; }

        public DowelResultRowLoad()
            {
            No = 0;
            XStart = 0.00;
            XEnd = 0.00;
            XDowel = 0;
            VDowel = 0.00;
            }
        }
    }
