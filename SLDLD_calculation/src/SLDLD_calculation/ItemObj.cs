/*
 * Holds the input data of one item for the dowel calculation as plain properties. Each property is
 * backed by a private field and stored without any check, so the ranges and choices named in the
 * descriptions are not enforced here. Category and Description attributes from
 * System.ComponentModel group and label the properties for a property-grid style editor. The
 * TypeConverter on LoadParts lets its list be expanded there. The constructor sets the defaults
 * through the property setters, and members it does not set keep the language defaults. Nothing in
 * this class chooses between the Le and Ri reinforcement values or among the PreDist, PreEdge and
 * PreNo values; all are stored side by side.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SLDLD_calculation
{
    #region "ItemObj"

    /// <summary>
    /// Eingabedaten eines Bauteils für die Dornberechnung.
    /// </summary>
    public class ItemObj
    {
        #region "Basic"


        /// <summary>
        /// The leading digit of each category name ("0 Eingaben", "1 Eingaben" and so on) keeps the
        /// groups in input order when they are sorted by name.
        /// </summary>
        [Category("0 Eingaben")]
        [Description("Die ID der Position")]
        public int ItemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        [Category("0 Eingaben")]
        [Description("Die Bezeichnung der Position")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [Category("0 Eingaben")]
        [Description("Eine Bemerkung zur Position")]
        public string Rem
        {
            get { return _bemerkung; }
            set { _bemerkung = value; }
        }

        /// <summary>
        /// Defaults to 1 in the constructor. The setter also accepts zero or negative counts.
        /// </summary>
        [Category("0 Eingaben")]
        [Description("Anzahl gleicher Positionen für die Stückliste")]
        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        #endregion

        #region 1. "Bauteilinfo"

        /// <summary>
        /// Defaults to true in the constructor. The Le and Ri reinforcement properties below are
        /// paired with the false and true states of this flag.
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Ist das Dornteil im linken und das Hülsenteil im rechten Bauteil?")]
        public bool IsRightSleeve
        {
            get { return _isRightSleeve; }
            set { _isRightSleeve = value; }
        }

        [Category("1 Eingaben")]
        [Description("Ist das lastnehmende Bauteil aufgelagert?")]
        public bool IsBearing
        {
            get { return _isBearing; }
            set { _isBearing = value; }
        }

        /// <summary>
        /// MaxJoint (default 40) and MinJoint (default 20) are independent whole-millimetre values.
        /// Nothing here keeps MinJoint at or below MaxJoint.
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Die maximale Fugenöffnung in mm")]
        public int MaxJoint
        {
            get { return _maxJoint; }
            set { _maxJoint = value; }
        }

        [Category("1 Eingaben")]
        [Description("Die minimale Fugenöffnung in mm (für Brandschutzmanschette)")]
        public int MinJoint
        {
            get { return _minJoint; }
            set { _minJoint = value; }
        }

        /// <summary>
        /// Gibt den Versatz des rechten zum linken Bauteil in mm vor,
        /// nach unten + und nach oben -
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Ein Höhenversatz des rechten Bauteils zum linken Bauteil in mm (nach unten + und nach oben -)")]
        public int ShiftBt
        {
            // Stored as a whole number of millimetres. The default 0 leaves both components level.
            get { return _shiftBt; }
            set { _shiftBt = value; }
        }

        /// <summary>
        /// Wo befindet sich ein Festpunkt
        /// 0 = keine Berücksichtigung 1 = Fugenmitte, 2 = Fugenanfang (linkste Begrenzung), 
        /// 3 = Fugenende (rechteste Begrenzung)
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Wo befindet sich ein Festpunkt? (0 keine Berücksichtigung - 1 Fugenmitte - 2 Fugenanfang - 3 Fugenende)")]
        public int Point0
        {
            // Stored as a plain int, so the setter also accepts values outside 0 to 3. The default
            // is 0, and Point0X (also 0) is stored independently of it.
            get { return _point0; }
            set { _point0 = value; }
        }

        [Category("1 Eingaben")]
        [Description("Ab welchen Abstand in mm vom Festpunkt sollen Q-Dorne zum Einsatz kommen?")]
        public int Point0X
        {
            get { return _point0X; }
            set { _point0X = value; }
        }

        /// <summary>
        /// Ist das Bauteil links lastgebend ?
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Ist das Bauteil links lastgebend?")]
        public bool IsLeftLoad
        {
            // Defaults to true in the constructor.
            get { return _isLeftLoad; }
            set { _isLeftLoad = value; }
        }

        /// <summary>
        /// Kept alongside LoadParts rather than in place of it. A new item has SingleLoad 0 next to
        /// one line-load part.
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Eine Einzellast in kN wenn relevant")]
        public double SingleLoad
        {
            get { return _singleLoad; }
            set { _singleLoad = value; }
        }

        /// <summary>
        /// The list is held by reference. A caller that keeps the list it assigned and then changes
        /// it also changes this item. Null is accepted.
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Eingabe der Linienlastbereiche in m bzw. kNm wenn relevant")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public List<LineLoadObj> LoadParts
        {
            get { return _loadParts; }
            set { _loadParts = value; }
        }

        /// <summary>
        /// Defaults to false in the constructor.
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Sollen nur Q-Dorne verwendet werden?")]
        public bool IsQDowel
        {
            get { return _isQDowel; }
            set { _isQDowel = value; }
        }

        /// <summary>
        /// IsStuLi and IsPrint are not set in the constructor, so both start as false on a new
        /// item.
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Soll die Position in der Stückliste berücksichtigt werden?")]
        public bool IsStuLi
        {
            get { return _isStuLi; }
            set { _isStuLi = value; }
        }

        [Category("1 Eingaben")]
        [Description("Soll die Position beim Seriendruck berücksichtigt werden?")]
        public bool IsPrint
        {
            get { return _isPrint; }
            set { _isPrint = value; }
        }

        /// <summary>
        /// Not set in the constructor, so a new item starts with 0, the value the description gives
        /// for R0.
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Brandschutzklasse: 0 = R0, 1 = R120")]
        public int Bsk
        {
            get { return _bsk; }
            set { _bsk = value; }
        }

        /// <summary>
        /// The default text comes from the shared string table. The setter takes any string, not
        /// only the three variants listed in the description.
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Material Variant S-A4, P-A4 oder P-ZN")]
        public string DowelLdVariant
        {
            get { return _dowelLdVariant; }
            set { _dowelLdVariant = value; }
        }

        /// <summary>
        /// Defaults to false in the constructor.
        /// </summary>
        [Category("1 Eingaben")]
        [Description("Sollen mehrere Dorne untereinander verwendet werden können?")]
        public bool IsMultiVert
        {
            get { return _isMultiVert; }
            set { _isMultiVert = value; }
        }

        #endregion

        #region 2. "Dornverteilung"

        /// <summary>
        /// The constructor sets 1. The setter does not restrict the value to 0 to 3.
        /// </summary>
        [Category("2 Eingaben")]
        [Description("Verteilungsart: 0 = otimaler Dornabstand, 1 = berechneter konstanter Dornabstand, 2 = vorgegebener konstanter Wunschdornabstand, 3 = vorgegebene Dornanzahl")]
        public int ArrDowelId
        {
            get { return _arrDowelId; }
            set { _arrDowelId = value; }
        }

        /// <summary>
        /// Vorgabewert für einen Dornabstand in m, (relevant wenn ArrDowelId = 2)
        /// </summary>
        [Category("2 Eingaben")]
        [Description("Vorgabewert für einen Dornabstand in m, relevant wenn ArrDowelId = 2")]
        public double PreDist
        {
            // The constructor sets this to 0 explicitly.
            get { return _preDist; }
            set { _preDist = value; }
        }

        /// <summary>
        /// Vorgabewert für einen Dornrandabstand in m (relevant wenn ArrDowelId = 2)
        /// </summary>
        [Category("2 Eingaben")]
        [Description("Vorgabewert für einen Dornrandabstand in m relevant wenn ArrDowelId = 2")]
        public double PreEdge
        {
            // The only distribution input the constructor does not set, so it starts at 0.0
            // through the language default.
            get { return _preEdge; }
            set { _preEdge = value; }
        }

        /// <summary>
        /// Vorgabewert für eine Dornanzahl in Stück/Reihe  (relevant wenn ArrDowelId = 3)
        /// </summary>
        [Category("2 Eingaben")]
        [Description("Vorgabewert für eine Dornanzahl in Stück/Reihe, relevant wenn ArrDowelId = 3")]
        public int PreNo
        {
            // An int count per row, set to 0 by the constructor.
            get { return _preNo; }
            set { _preNo = value; }
        }

        #endregion

        #region 3. "Bewehrung"

        /// <summary>
        /// Bewehrungsart: automatisch oder vorgegeben?
        /// </summary>
        [Category("3 Eingaben")]
        [Description("Soll die Bewehrung automatisch gewählt werden?")]
        public bool ReinfAuto
        {
            // The constructor sets true. The preselected values below then start as diameter 10
            // with count 0 on both sides.
            get { return _reinfAuto; }
            set { _reinfAuto = value; }
        }

        /// <summary>
        /// Der vorgewählte Durchmesser, wenn ReinfAuto = false und IsRightSleeve = false.
        /// </summary>
        [Category("3 Eingaben")]
        [Description("Der vorgewählte Durchmesser der Asx-Bewehrung in mm.")]
        public int DasxLe
        {
            // Diameter and bar count are separate integers. With the defaults, a 10 mm diameter is
            // paired with 0 bars.
            get { return _dasxLe; }
            set { _dasxLe = value; }
        }

        /// <summary>
        /// Die vorgewählte Anzahl, wenn ReinfAuto = false und IsRightSleeve = false
        /// </summary>
        [Category("3 Eingaben")]
        [Description("Die vorgewählte Anzahl der Asx-Stäbe in Stück.")]
        public int NasxLe
        {
            get { return _nasxLe; }
            set { _nasxLe = value; }
        }

        /// <summary>
        /// Der vorgewählte Durchmesser, wenn ReinfAuto = false und IsRightSleeve = false
        /// </summary>
        [Category("3 Eingaben")]
        [Description("Der vorgewählte Durchmesser der Asy-Bewehrung in mm.")]
        public int DasyLe
        {
            get { return _dasyLe; }
            set { _dasyLe = value; }
        }

        /// <summary>
        /// Die vorgewählte Anzahl, wenn ReinfAuto = false und IsRightSleeve = false
        /// </summary>
        [Category("3 Eingaben")]
        [Description("Die vorgewählte Anzahl der Asy-Stäbe in Stück.")]
        public int NasyLe
        {
            get { return _nasyLe; }
            set { _nasyLe = value; }
        }

        /// <summary>
        /// Der vorgewählte Durchmesser, wenn ReinfAuto = false und IsRightSleeve = true
        /// </summary>
        [Category("3 Eingaben")]
        [Description("Der vorgewählte Durchmesser der Asx-Bewehrung in mm.")]
        public int DasxRi
        {
            get { return _dasxRi; }
            set { _dasxRi = value; }
        }

        /// <summary>
        /// Die vorgewählte Anzahl, wenn ReinfAuto = false und IsRightSleeve = true
        /// </summary>
        [Category("3 Eingaben")]
        [Description("Die vorgewählte Anzahl der Asx-Stäbe in Stück.")]
        public int NasxRi
        {
            get { return _nasxRi; }
            set { _nasxRi = value; }
        }

        /// <summary>
        /// Der vorgewählte Durchmesser, wenn ReinfAuto = false und IsRightSleeve = true
        /// </summary>
        [Category("3 Eingaben")]
        [Description("Der vorgewählte Durchmesser der Asy-Bewehrung in mm.")]
        public int DasyRi
        {
            get { return _dasyRi; }
            set { _dasyRi = value; }
        }

        /// <summary>
        /// Die vorgewählte Anzahl, wenn ReinfAuto = false und IsRightSleeve = true
        /// </summary>
        [Category("3 Eingaben")]
        [Description("Die vorgewählte Anzahl der Asy-Stäbe in Stück.")]
        public int NasyRi
        {
            get { return _nasyRi; }
            set { _nasyRi = value; }
        }

        #endregion

        /// <summary>
        /// ctor
        /// </summary>
        public ItemObj()
        {
            // Every new item starts with id 0. No unique id is produced here.
            ItemId = 0;
            // Name and Rem take their default text from the shared string table, so those defaults
            // are changed there and not in this class.
            Name = Defaults.StringTable.TextEntry61();
            Rem = Defaults.StringTable.TextEntry24();
            Number = 1;
            MaxJoint = 40;
            MinJoint = 20;
            ShiftBt = 0;
            Point0 = 0;
            Point0X = 0;
            IsLeftLoad = true;
            IsBearing = false;
            IsRightSleeve = true;
            DowelLdVariant = Defaults.StringTable.TextEntry62();
            SingleLoad = 0;
            // Gives a new item one load part with length 1 and both end values 1, so LoadParts is
            // never empty on a new item.
            LoadParts = new List<LineLoadObj>() { new LineLoadObj() { LoadLength = 1, LoadLeft = 1, LoadRight = 1 } };
            IsQDowel = false;
            ArrDowelId = 1;
            IsMultiVert = false;
            PreDist = 0;
            PreNo = 0;
            ReinfAuto = true;
            DasxLe = 10;
            NasxLe = 0;
            DasyLe = 10;
            NasyLe = 0;
            DasxRi = 10;
            NasxRi = 0;
            DasyRi = 10;
            NasyRi = 0;
        }

        #region "private Variablen"


        /// <summary>
        /// The fields are reached only through the properties above and carry no extra logic.
        /// </summary>
        private int _itemId;

        private string _name;

        /// <summary>
        /// Backs the Rem property.
        /// </summary>
        private string _bemerkung;

        private int _number;

        private int _maxJoint;

        private int _minJoint;

        private int _arrDowelId;

        private int _shiftBt;

        private int _point0;

        private int _point0X;

        private bool _isLeftLoad;

        private bool _isRightSleeve;

        private bool _isBearing;

        private string _dowelLdVariant;

        private double _singleLoad;

        /// <summary>
        /// The same list instance that LoadParts returns and receives.
        /// </summary>
        private List<LineLoadObj> _loadParts;

        private bool _isQDowel;

        private bool _isStuLi;

        private bool _isPrint;

        private int _bsk;

        private bool _isMultiVert;

        private double _preDist;

        private int _preNo;

        private double _preEdge;

        private bool _reinfAuto;

        private int _dasxLe;

        private int _nasxLe;

        private int _dasyLe;

        private int _nasyLe;

        private int _dasxRi;

        private int _nasxRi;

        private int _dasyRi;

        private int _nasyRi;
        #endregion
    }

    #endregion
}
