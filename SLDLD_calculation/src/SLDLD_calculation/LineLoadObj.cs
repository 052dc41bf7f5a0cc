/*
 * Describes one line-load segment by its length and a left and a right load value. These are three
 * independent doubles without checks, so the two end values may differ.
 */
namespace SLDLD_calculation
{
    #region "LineLoadObj"

    public class LineLoadObj
    {
        #region "private Variablen"
        private double _loadLength;

        private double _loadLeft;

        private double _loadRight;

        #endregion

        /// <summary>
        /// Values not set stay 0.0. The default item in ItemObj sets all three to 1.
        /// </summary>
        public double LoadLength
        {
            get { return _loadLength; }
            set { _loadLength = value; }
        }

        public double LoadLeft
        {
            get { return _loadLeft; }
            set { _loadLeft = value; }
        }

        public double LoadRight
        {
            get { return _loadRight; }
            set { _loadRight = value; }
        }
    }

    #endregion
}
