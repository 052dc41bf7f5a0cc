/*
 * Splits a length into bars at a given spacing and arranges them as a grid of perGroupX by
 * perGroupY, filling one direction up to its limit before the other. Callers set length, spacing,
 * the countX and countY limits and the fill direction through the setters, then call
 * ComputeBarCounts; afterwards the per-group getters and GetRatio return the results.
 */
using System;

namespace DowelDistribution
{
    class BarCountCalculator
    {
        public double GetLength() { return this.length; }
        public void SetLength(double e) { this.length = e; }

        public double GetSpacing() { return this.spacing; }
        public void SetSpacing(double e) { this.spacing = e; }

        public int GetCountX() { return this.countX; }
        public void SetCountX(int e) { this.countX = e; }

        public int GetCountY() { return this.countY; }
        public void SetCountY(int e) { this.countY = e; }

        public bool IsPrimaryFirst() { return this.primaryFirst; }
        public void SetPrimaryFirst(bool e) { this.primaryFirst = e; }

        public int GetPerGroupX() { return this.perGroupX; }
        private void SetPerGroupX(int e) { this.perGroupX = e; }

        public int GetPerGroupY() { return this.perGroupY; }
        private void SetPerGroupY(int e) { this.perGroupY = e; }

        public double GetRatio() { return this.ratio; }
        private void SetRatio(double e) { this.ratio = e; }

        double length;
        double spacing;
        int countX;
        int countY;
        bool primaryFirst;
        int perGroupX;
        int perGroupY;
        double ratio;

        int totalBars;
        public BarCountCalculator()
        {
        }
        public void ComputeBarCounts()
        {
            // Adding .99 before truncating rounds up any fraction of at least .01: length 1000 and
            // spacing 150 give 6.67 + .99 = 7.66, so 7 bars, while 900 and 150 give exactly 6.
            this.totalBars = (int)(this.GetLength() / this.GetSpacing() + .99);
            if (this.IsPrimaryFirst())
            {
                if (this.totalBars > this.GetCountX())
                {
                    this.SetPerGroupX(this.GetCountX());
                    // X is capped at countX and Y gets the rounded-up quotient, itself capped at
                    // countY, so the grid can hold fewer cells than totalBars: 7 bars with countX
                    // 3 give 7 / 3 + .99 = 3.32, so Y is 3 unless countY is smaller.
                    this.SetPerGroupY(Math.Min((int)(this.totalBars / (double)this.GetPerGroupX() + .99), this.GetCountY()));
                }
                else
                {
                    this.SetPerGroupX(this.totalBars);
                    this.SetPerGroupY(1);
                }
            }
            else
            {
                if (this.totalBars > this.GetCountY())
                {
                    this.SetPerGroupY(this.GetCountY());
                    // Same split with the roles of X and Y swapped.
                    this.SetPerGroupX(Math.Min((int)(this.totalBars / (double)this.GetPerGroupY() + .99), this.GetCountX()));
                }
                else
                {
                    this.SetPerGroupY(this.totalBars);
                    this.SetPerGroupX(1);
                }
            }
            // The ratio is length per grid cell; if totalBars was 0 the product is 0, and the
            // double division gives infinity or NaN instead of throwing.
            this.SetRatio(this.GetLength() / (this.GetPerGroupX() * this.GetPerGroupY()));
        }
    }
}
