using System.Data;
using System.Windows;
using System.Windows.Xps;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Documents;
using System.Windows.Resources;
using System.Windows.Media.Imaging;
using System.Windows.Annotations;
using System.Windows.Annotations.Storage;
using System.Resources;
using System.Drawing.Printing;
using System.Windows.Markup;
using SLDLD_calculation;
using SldLdGraphic;


namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region owen data

        // puffer data string
        string _pufferStr;

        // prepare data tabel
        public static DataSet DataSetSldLd;
        /// <summary>
        /// Static, so this table and the data set are shared by every MainWindow instance rather
        /// than held per window.
        /// </summary>
        public static DataTable TableProject;

        // untere Klasse - Anbindung an Lastsituation
        DataTable _tableItem;
        /// <summary>
        /// Column and row are reused as scratch fields while building tables, so each holds only
        /// the last item created.
        /// </summary>
        DataColumn _column;
        DataRow _row;

        // neue Instanz der Struktur SldLd-Rechenfunktion
        SldLdMain _sldLdCalc;
        /// <summary>
        /// Drawing helpers for the side and top views are held as fields so they can be created
        /// once and reused across redraws.
        /// </summary>
        DrawGeneral _drGeneral;
        DrawSldLdView _drView;
        Dimensioning _dimensioning;
        DrawSldLdSide _drSide;
        DrawSldLdTop _drTop;
        SldLdAsyList _asyPos;

        // Aktuelle Listenselektion (0-x)- Geändert auf globale Variablen
        int _aktListSel;
        
        // geometrische Werte für die Canvas
        double _canLineLoadWidth, _canLineLoadHeight;
        /// <summary>
        /// Canvas sizes are kept per graphic so each view can be scaled to the space its canvas
        /// actually has.
        /// </summary>
        double _canSingleLoadWidth, _canSingleLoadHeight;
        double _canGraphB1Width, _canGraphB1Height;
        double _canGraphB2Width, _canGraphB2Height;
        double _canGraphB3Width, _canGraphB3Height;

        // Rundung bei Vergleich unwichtiger Werte
        const double Toleranz = 0.001;

        // beim Start noch kein Close-Event prüfen
        bool _firstStart = true;

        // diverse Druck-Variable
        PageSetupDialog _setdlg;
        /// <summary>
        /// Page settings outlive the dialog so later print runs reuse the last chosen layout.
        /// </summary>
        PageSettings _pageset;
        FixedDocument _fDoc;
        FixedPage _firstPage;
        FixedPage _secondPage;
        FixedPage _thirdPage;

        // Puffer eingegebene Stüpz-Nr - wird nur bei Buttonklick ohne Änderung auf 0 gestellt
        int _cbPuffer;
         
        // Bild1 Lasten
        BitmapImage _bitmap;

        // Bild2 Bewehrung
        BitmapImage _bitmapRf;

        // allgemeine globale Datenablage und Programmsteuerung
        bool _isGeaendert;
        /// <summary>
        /// Set when reinforcement must be recalculated; kept apart from the general change flag.
        /// </summary>
        bool _reinfAendern;

        // Lizenzablauf?
        bool app_expired;

        // Pfade (gesetzt in RibbonWindow_Loaded), Versionsprüfung, angezeigte Version
        string _appPath, _iniPath, _tempPath;
        bool _actVer;
        string Ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        // beim Start übergebene Datei ("" wenn keine), gesetzt von App
        public static string Para = "";
        // Norm und Sprache; lädt SpList, daher nach dessen Anlage
        Lokalisierung Region = new Lokalisierung();
        #endregion

        #region draw data
        int _vertBegrLe, _vertBegrRi, _maxXScale, _maxYScale;
        string _dxfDateiLi, _dxfDateiRe;
        int _liOx, _liOy, _reOx, _reOy, _liCx, _liCy, _reCx, _reCy;
        double _distVert, _distTopLe, _distBotLe, _distTopRi, _distBotRi;
        int _brdAsxLe, _brdAsxRi;
        bool _cutBewBt;
        /// <summary>
        /// Each entry is one bar position as a double array, kept separately for the left and right
        /// element.
        /// </summary>
        List<double[]> _asxPosLe, _asxPosRi, _asyPosLe, _asyPosRi;
        int _asyAnz2, _asyAnz4, _asyAnz5, _asyAnz6;
        #endregion

        // wird Klassenweit genutzt
        List<UIElement> _myListSumUse;

        System.Windows.Controls.Canvas _bild0, _bild1B, _bild2S, _bild2D;

            
    }
}
