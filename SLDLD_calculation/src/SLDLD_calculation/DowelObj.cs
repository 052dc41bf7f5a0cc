/*
 * Holds one dowel product's dimensions, concrete parameters, resistance values and price index as
 * plain get/set properties, with no checks and no calculation of its own. There are three ways to
 * fill an instance: the parameterless constructor loads a fixed default product, the copy
 * constructor takes every property from another instance, and ZurueckSetzen zeroes the numbers and
 * sets the text fields to a separate string-table entry. The only reference-typed state that needs
 * care is the Variante list. The copy constructor and ZurueckSetzen each give it a fresh list, so
 * one instance never shares that list with another through them.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SLDLD_calculation
{
    /// <summary>
    /// Setters store values as given, so negative sizes or a minimum strength above the maximum are
    /// accepted and must be checked by the code that uses the object.
    /// </summary>
    public class DowelObj 
    {
        /// <summary>
        /// Produktname ist eine Bezeichnung für das jeweilige Produkt. Z.B.: KDW 20
        /// </summary>
        private string productName;
        /// <summary>
        /// Only ProductName and DowelName carry System.ComponentModel attributes, so a property
        /// grid or similar component groups just these two under the same category and shows the
        /// description text.
        /// </summary>
        [Category("generally")]
        [Description("Bezeichnung des Produkts")]
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        /// <summary>
        /// DowelName ist eine Bezeichnung für das jeweilige Produkt wie es in der Datenliste Dowel.xml steht. Z. B.: KDW_20_269_146_165
        /// </summary>
	    private string dowelName;
        [Category("generally")]
        [Description("Bezeichnung des Produkts in der Datenliste (Name für die Berechnung)")]
        public string DowelName
        {
            get { return dowelName; }
            set{ dowelName= value; }
        }
		  
        private string dowelType;
        /// <summary>
        /// Set from the string table by both the default constructor and ZurueckSetzen, never from
        /// a literal.
        /// </summary>
        public string DowelType
        {
            get{ return dowelType; }
            set { dowelType = value;}
        }

        /// <summary>
        /// Unterscheidung bei den Dübeln
        /// </summary>
        public List<string> Variante {
            // The getter hands out the live list, so a caller adding to it changes this object.
            // The setter stores the given reference without copying and accepts null. A null here
            // would later make the copy constructor throw when it builds its new List from it.
            get { return variante; }
            set { variante =value;}
        }

        /// <summary>
        /// DowelDiam ist der Durchmesser der jeweiligen Querkraftdorn. Z. B.: 20
        /// </summary>
	    private int dowelDiam;
        public int DowelDiam
        {
            get{ return dowelDiam;}
            set{ dowelDiam=value;}
        }

        /// <summary>
        ///  DowelLength ist die Länge des jeweiligen Dorns. Z. B.: 269
        /// </summary>
	    private int dowelLength;
        public int DowelLength
        {
            get{ return dowelLength;}
            set{ dowelLength= value;}
        }
         
        /// <summary>
        /// SleeveLength ist die Länge der jeweiligen Hülse. Z. B.: 165
        /// </summary>
	    private int sleeveLength;
        public int SleeveLength
        {
            get{return sleeveLength;}
            set{sleeveLength=value;}
        }
         
        /// <summary>
        /// Höhe des U- Bügels
        /// </summary>
	    private int uBarHeight;
        public int UBarHeight
        {
            get { return uBarHeight; }
            set { uBarHeight = value; }
        }

        /// <summary>
        /// Eisendurchmesser
        /// </summary>
	    private int uBarDiam;
        public int UBarDiam
        {
            get { return uBarDiam; }
            set { uBarDiam = value; }
        }

	    /// <summary>
	    /// Paired with DowelEffectWidthH, as UBarDiam is paired with UBarDiamH. The default
	    /// constructor gives these 42 and 45, and 10 and 10.
	    /// </summary>
	    private int dowelEffectWidth;
        public int DowelEffectWidth
        {
            get { return dowelEffectWidth; }
            set { dowelEffectWidth = value; }
        }

        /// <summary>
        ///  Eisendurchmesser
        /// </summary>
	    private int uBarDiamH;
        public int UBarDiamH
        {
            get { return uBarDiamH; }
            set { uBarDiamH = value; }
        }

	    private int dowelEffectWidthH;
        public int DowelEffectWidthH
        {
            get { return dowelEffectWidthH; }
            set { dowelEffectWidthH = value; }
        }

	    /// <summary>
	    /// The default constructor sets this to 0 explicitly, while the two sleeve and dowel
	    /// distances below default to 52 and 55.
	    /// </summary>
	    private int distStirrupLc;
        public int DistStirrupLc
        {
            get { return distStirrupLc; }
            set { distStirrupLc = value; }
        }

	    private int distStirrupLscDowel;
        public int DistStirrupLscDowel
        {
            get { return distStirrupLscDowel; }
            set { distStirrupLscDowel = value; }
        }

	    private int distStirrupLscSleeve;
        public int DistStirrupLscSleeve
        {
            get { return distStirrupLscSleeve; }
            set { distStirrupLscSleeve = value; }
        }

	    private int componMinHeight;
        public int ComponMinHeight
        {
            get { return componMinHeight; }
            set {componMinHeight = value; }
        }

	    private int componMinDepth;
        public int ComponMinDepth
        {
            get { return componMinDepth; }
            set { componMinDepth = value; }
        }

	    private int componMinWidth;
        public int ComponMinWidth
        {
            get { return componMinWidth; }
            set { componMinWidth = value; }
        }

        /// <summary>
        /// These three distances have no default, so a new object starts them at 0.0; only code in
        /// this assembly can set them.
        /// </summary>
        public double MinAbstandHorizontal { get; internal set; }

        public double MinAbstandVertikal { get; internal set; }

        /// <summary>
        /// Randabstand
        /// </summary>
        public double MinRandAbstand { get; internal set; }

        /// <summary>
        /// Maximale Fugenbreite
        /// </summary>
	    private int jointMaxWidth;
        public int JointMaxWidth
        {
            get { return jointMaxWidth; }
            set { jointMaxWidth = value; }
        }

	    private int ccAngleEdgeFailure;
        public int CcAngleEdgeFailure
        {
            get { return ccAngleEdgeFailure; }
            set { ccAngleEdgeFailure = value; }
        }

	    private double ccEmbeddingPrefactor;
        public double CcEmbeddingPrefactor
        {
            get { return ccEmbeddingPrefactor; }
            set { ccEmbeddingPrefactor = value; }
        }

	    private double ccMaxStrength;
        public double CcMaxStrength
        {
            get { return ccMaxStrength; }
            set {ccMaxStrength = value; }
        }

	    private double ccMinStrength;
        public double CcMinStrength
        {
            get { return ccMinStrength; }
            set { ccMinStrength = value; }
        }

        private double ccEmbeddingReducedStrength;
        public double CcEmbeddingReducedStrength
        {
            get { return ccEmbeddingReducedStrength; }
            set { ccEmbeddingReducedStrength = value; }
        }

        /// <summary>
        /// Verankerungslänge
        /// </summary>
	    private int embeddingLength;
        public int EmbeddingLength
        {
            get { return embeddingLength; }
            set { embeddingLength = value; }
        }

	    private double vrdS10;
        public double VrdS10
        {
            get { return vrdS10; }
            set { vrdS10 = value; }
        }

	    private double vrdS20;
        public double VrdS20
        {
            get { return vrdS20; }
            set { vrdS20 = value; }
        }

	    private double vrdS30;
        public double VrdS30
        {
            get { return vrdS30; }
            set { vrdS30 = value; }
        }
        /// <summary>
        /// These three auto-properties behave the same as the field-backed VrdS10 to VrdS30 and are
        /// copied and reset with them.
        /// </summary>
        public double VrdS40 { get; set; }
        public double VrdS50 { get; set; }
        public double VrdS60 { get; set; }

        /// <summary>
        /// Preisindex des Produkts
        /// </summary>
	    private double prIdx;
        public double PrIdx
        {
            get { return prIdx; }
            set { prIdx = value; }
        }

        /// <summary>
        /// The field initializer runs before either constructor body. The default constructor never
        /// assigns Variante, so a new default object starts with an empty list rather than null.
        /// </summary>
        private List<string> variante = new List<string>();

        /// <summary>
        /// DowelObj-Konstruktor ohne Parameter.
        /// </summary>
        public DowelObj()
        {
            // Product and dowel name start from the same string-table entry. DowelType comes from
            // a different entry.
            ProductName = Defaults.StringTable.TextEntry23();
            DowelName = Defaults.StringTable.TextEntry23();
            DowelType = Defaults.StringTable.TextEntry2();
            // Diameter 20, length 269, embedding 146 and sleeve 165 follow the number pattern of
            // the example name KDW_20_269_146_165 given for DowelName. DowelName itself is not
            // built from these numbers, so changing one does not update the name.
            DowelDiam = 20;
            DowelLength = 269;
            EmbeddingLength = 146;
            SleeveLength = 165;

            UBarHeight = 100;
            UBarDiam = 10;
            UBarDiamH = 10;
            DowelEffectWidth = 42;
            DowelEffectWidthH = 45;
            ComponMinHeight = 160;
            ComponMinDepth = 185;
            ComponMinWidth = 240;
            JointMaxWidth = 60;

            // The angle is stored as an int, whereas the prefactor and the strengths are doubles.
            CcAngleEdgeFailure = 33;
            CcEmbeddingPrefactor = 0.357;
            DistStirrupLc = 0;
            DistStirrupLscDowel = 52;
            DistStirrupLscSleeve = 55;
            // By default the maximum of 30.0 lies above the minimum of 20.0, and
            // CcEmbeddingReducedStrength of 3.04 is lower than both.
            CcMaxStrength = 30.0;
            CcMinStrength = 20.0;
            CcEmbeddingReducedStrength = 3.04;
 
            // The defaults fall as the suffix rises: 85.0, 67.6, 50.2, 37.6, 30.1, 25.1.
            VrdS10 = 85.0;
		    VrdS20 = 67.6;
		    VrdS30 = 50.2;
		    VrdS40 = 37.6;
		    VrdS50 = 30.1;
		    VrdS60 = 25.1;
		    PrIdx = 91.6;
	    }

        /// <summary>
        /// Kopiert die Daten eines Dübels in ein anderes DowelObj.
        /// </summary>
        public DowelObj(DowelObj muster)
        {
            // A null muster throws NullReferenceException on this first read, before any property
            // has been set.
            ProductName = muster.ProductName;
            DowelName = muster.DowelName;
            DowelType = muster.DowelType;
            // Building a new List from the source gives the copy its own list, so adding or
            // removing variants on either object does not affect the other. The strings inside are
            // shared, but strings cannot be changed.
            Variante = new List<string>(muster.Variante);
            DowelDiam = muster.DowelDiam;
            DowelLength = muster.DowelLength;
            EmbeddingLength = muster.EmbeddingLength;
            SleeveLength = muster.SleeveLength;
            UBarHeight = muster.UBarHeight;
            UBarDiam = muster.UBarDiam;
            UBarDiamH = muster.UBarDiamH;
            DowelEffectWidth = muster.DowelEffectWidth;
            DowelEffectWidthH = muster.DowelEffectWidthH;
            ComponMinHeight = muster.ComponMinHeight;
            ComponMinDepth = muster.ComponMinDepth;
            ComponMinWidth = muster.ComponMinWidth;
            JointMaxWidth = muster.JointMaxWidth;
            // The copy constructor is one place outside internal code that sets these three, and
            // it takes them over exactly. The default constructor leaves them at 0.0.
            MinAbstandHorizontal = muster.MinAbstandHorizontal;
            MinAbstandVertikal = muster.MinAbstandVertikal;
            MinRandAbstand = muster.MinRandAbstand;
            CcAngleEdgeFailure = muster.CcAngleEdgeFailure;
            CcEmbeddingPrefactor = muster.CcEmbeddingPrefactor;
            DistStirrupLc = muster.DistStirrupLc;
            DistStirrupLscDowel = muster.DistStirrupLscDowel;
            DistStirrupLscSleeve = muster.DistStirrupLscSleeve;
            CcMaxStrength = muster.CcMaxStrength;
            CcMinStrength = muster.CcMinStrength;
            CcEmbeddingReducedStrength = muster.CcEmbeddingReducedStrength;
            VrdS10 = muster.VrdS10;
            VrdS20 = muster.VrdS20;
            VrdS30 = muster.VrdS30;
            VrdS40 = muster.VrdS40;
            VrdS50 = muster.VrdS50;
            VrdS60 = muster.VrdS60;
            PrIdx = muster.PrIdx;
        }

        /// <summary>
        /// Setze alle Werte im Dowelobject auf 0.
        /// </summary>
        public void ZurueckSetzen()
        {
            // The text fields go to string-table entry 24 rather than the entry 23 used by the
            // default constructor, so a reset object can be told apart from a freshly built
            // default one by its names.
            ProductName = Defaults.StringTable.TextEntry24();
            DowelName = Defaults.StringTable.TextEntry24();
            // A new list is assigned instead of clearing the old one. Any caller that earlier read
            // Variante still holds the previous list with its entries intact.
            Variante = new List<string>();
            DowelDiam = 0;
            DowelLength = 0;
            EmbeddingLength = 0;
            SleeveLength = 0;
            UBarHeight = 0;
            UBarDiam = 0;
            UBarDiamH = 0;
            DowelEffectWidth = 0;
            DowelEffectWidthH = 0;
            DistStirrupLc = 0;
            DistStirrupLscDowel = 0;
            DistStirrupLscSleeve = 0;
            ComponMinHeight = 0;
            ComponMinDepth = 0;
            ComponMinWidth = 0;
            JointMaxWidth = 0;
            // The three internal-set distances are zeroed here as well, so after a reset every
            // number matches a freshly constructed object only for these three; all other numbers
            // differ from the constructor defaults.
            MinAbstandHorizontal = 0.0;
            MinAbstandVertikal = 0.0;
            MinRandAbstand = 0.0;
            CcAngleEdgeFailure = 0;
            CcEmbeddingPrefactor = 0.0;
            CcMaxStrength = 0.0;
            CcMinStrength = 0.0;
            CcEmbeddingReducedStrength = 0.0;
            PrIdx = 0.0;
            // DowelType is reset to the same entry as the two names, after the numeric fields. The
            // order of these assignments does not matter, since no setter depends on another
            // property.
            DowelType = Defaults.StringTable.TextEntry24();
            VrdS10 = 0.0;
            VrdS20 = 0.0;
            VrdS30 = 0.0;
            VrdS40 = 0.0;
            VrdS50 = 0.0;
            VrdS60 = 0.0;
        }
    }
}
