using System.ComponentModel;

namespace SLDLD_calculation
{
    /// <summary>
    /// Holds the punching-shear geometry in mm written by PunchingDesign.Calculate; every value is
    /// plain storage with no checks.
    /// </summary>
    public class DowelDmObj
    {
        #region DowelAttributes

        /// <summary>
        /// Can be negative when the stirrup sits below the Asx layer; Calculate compares it with 4
        /// × Asy diameter.
        /// </summary>
        private double _Al;
        /// <summary>
        /// Der Abstand zwischen der Asx-Bewehrung und der angeschweißten Bügel (GeoData)
        /// </summary>
        [CategoryAttribute("GeoData"),
        DescriptionAttribute("Der Abstand zwischen der Asx-Bewehrung und der angeschweißten Bügel in mm")]
        public double Al
        {
            get { return _Al; }
            set { _Al = value; }
        }

        private double _Dx;
        /// <summary>
        /// Die statische Nutzhöhe für Asx in mm (GeoData)
        /// </summary>
        [CategoryAttribute("GeoData"),
        DescriptionAttribute("Die statische Nutzhöhe für Asx in mm")]
        public double Dx
        {
            get { return _Dx; }
            set { _Dx = value; }
        }

        private double _Dy;
        /// <summary>
        /// Die statische Nutzhöhe für Asy in mm (GeoData)
        /// </summary>
        [CategoryAttribute("GeoData"),
        DescriptionAttribute("Die statische Nutzhöhe für Asy in mm")]
        public double Dy
        {
            get { return _Dy; }
            set { _Dy = value; }
        }

        /// <summary>
        /// Mean of Dx and Dy; zero when the component is below the dowel's minimum height.
        /// </summary>
        private double _Dm;
        /// <summary>
        /// Die statische Nutzhöhe für in mm (GeoData)
        /// </summary>
        [CategoryAttribute("GeoData"),
        DescriptionAttribute("Die statische Nutzhöhe für in mm")]
        public double Dm
        {
            get { return _Dm; }
            set { _Dm = value; }
        }

        private double _Bx;
        /// <summary>
        /// Die Einflußbreite Bx in mm (GeoData)
        /// </summary>
        [CategoryAttribute("GeoData"),
        DescriptionAttribute("Die Einflußbreite Bx in mm")]
        public double Bx
        {
            get { return _Bx; }
            set { _Bx = value; }
        }

        private double _By;
        /// <summary>
        /// Die Einflußbreite By in mm (GeoData)
        /// </summary>
        [CategoryAttribute("GeoData"),
        DescriptionAttribute("Die Einflußbreite By in mm")]
        public double By
        {
            get { return _By; }
            set { _By = value; }
        }

        /// <summary>
        /// Axis spacing that the critical perimeters of neighbouring dowels need.
        /// </summary>
        private double _Ecrit;
        /// <summary>
        /// Der kritische Achsabstand in mm (GeoData)
        /// </summary>
        [CategoryAttribute("GeoData"),
        DescriptionAttribute("Der kritische Achsabstand in mm")]
        public double Ecrit
        {
            get { return _Ecrit; }
            set { _Ecrit = value; }
        }

        /// <summary>
        /// Edge distance that includes the end cover, unlike Ecrit.
        /// </summary>
        private double _Ercrit;
        /// <summary>
        /// Der kritische Randabstand in mm (GeoData)
        /// </summary>
        [CategoryAttribute("GeoData"),
        DescriptionAttribute("Der kritische Randabstand in mm")]
        public double Ercrit
        {
            get { return _Ercrit; }
            set { _Ercrit = value; }
        }
        #endregion
    }
}
