/*
 * Holds one result cell with the counts Nx and Ny and a VEd value, all starting at zero.
 */
namespace SLDLD_calculation
    {
    public class DowelResultGrid
        {
        public int Nx { get; set; }
        public int Ny { get; set; }
        public double VEd { get; set; }

        public DowelResultGrid()
            {
            Nx = 0;
            Ny = 0;
            VEd = 0.00;
            }
        }
    }
