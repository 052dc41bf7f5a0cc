using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using Microsoft.Win32;
using System.Windows.Controls.Ribbon;
using System.ComponentModel;
using SLDLD_calculation;
using SldLdGraphic;
using Printing1;



namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        /// <summary>
        /// die Comboboxliste für Bewehrungsproposals
        /// </summary>
        private ObservableCollection<string> betonKlassenCombobox = new ObservableCollection<string>();
        /// <summary>
        /// Die Comboboxliste für Bewehrungsproposals
        /// </summary>
        private ObservableCollection<string> stahlKlassenCombobox = new ObservableCollection<string>();
        /// <summary>
        /// Abstand für Anordnung der Elemente 
        /// </summary>
        private ObservableCollection<int> minFugenAbstandCombobox = new ObservableCollection<int>() {10, 20, 30, 40, 50, 60};
        /// <summary>
        /// Maximalabstand für Anordnung der Elemente 
        /// </summary>
        private ObservableCollection<int> maxFugenAbstandCombobox = new ObservableCollection<int>() { 10, 20, 30, 40, 50, 60 };
 
        /// <summary>
        /// Aktuell letzte Dateien
        /// </summary>
        private string[] _lastFileList = new string[8];
        /// <summary>
        /// Zoomfaktor der Grafik (Mausrad)
        /// </summary>
        private double _zoomFactor = 1.0;
        /// <summary>
        /// Liste der zuladenden Druck-Einstellungen
        /// </summary>
        public List<string[]> PrnList = new List<string[]>();
        /// <summary>
        /// Dorn einfach-  oder doppelseitig ausgeführt.
        /// </summary>
        private string _l3 = "01";
        /// <summary>
        /// Komment zum Projekt ein
        /// </summary>
        private string _footerTxt1 = "-/-";
        /// <summary>
        /// Komment zum Projekt aus
        /// </summary>
        private string _footerTxt2 = "-/-";
        /// <summary>
        /// Akuell gestzte Datei-Zugriffspfad
        /// </summary>
        private string _filename = "";
        /// <summary>
        /// Update-Datei erstelle Datum
        /// </summary>
        private DateTime news_date = DateTime.MaxValue;
        /// <summary>
        /// Datum bis zu dem die Anwendung laufen soll
        /// </summary>
        private DateTime exp_date = DateTime.MaxValue;
        /// <summary>
        /// Datum ab dem die Anwendung eine Warnung ausgeben soll.
        /// </summary>
        private DateTime exp_warning_date = DateTime.MaxValue;
        /// <summary>
        /// Einstellungen für alle Zeichnungen: Verschub nach Links oben (x) 
        /// </summary>
        private int _offSetX = 800;
        /// <summary>
        /// Einstellungen für alle Zeichnungen: Verschub nach Links oben (y) 
        /// </summary>
        private int _offSetY = 150;
        /// <summary>
        /// Abstand Zeichenfläche nach links und rechts
        /// </summary>
        private int _distEdgeHori = 100;
        /// <summary>
        /// Abstand Zeichenfläche nach oben und unten
        /// </summary>
        private int _distEdgeVert = 100;
        /// <summary>
        /// Maximal zuläsige Breite für die Druckausgabe
        /// </summary>
        private int _maxWidthPrint = 680;
        /// <summary>
        /// Maximal vertikale Begrenkzung der Zeichnung
        /// </summary>
        private int _maxVertBegr = 3000;
        /// <summary>
        /// Screen-Scale-Factor
        /// </summary>
        private double _scFak = 1.0;
        /// <summary>
        /// Faktor für Drucken in X
        /// </summary>
        private double _printFakX = 1.0;
        /// <summary>
        /// Faktor Drucken Y
        /// </summary>
        private double _printFakY = 1.0;
        /// <summary>
        /// Textgröße
        /// </summary>
        private double _fSgeneral = 62;
        /// <summary>
        /// Textgröße
        /// </summary>
        private double _fSside = 24;
        /// <summary>
        /// Textgröße
        /// </summary>
        private double _fStop = 24;
        /// <summary>
        /// Textgröße
        /// </summary>
        private double _fkN = 10.0;        

        #region "Konstruktor"
        /// <summary>
        /// Konstruktor
        /// </summary>
        public MainWindow()
        {        
            InitializeComponent();
        }
        #endregion
        #region "Menu-Click-Ereignisse"
        /// <summary>
        /// Projekt neu
        /// </summary>
        private void MenItProjectNew_Click(object sender, RoutedEventArgs e)
        {
            // Yes saves before starting new and No discards. Cancel, or closing the box, keeps the
            // current document.
            MessageBoxResult answer = MessageBox.Show(SpList[433], SpList[223], MessageBoxButton.YesNoCancel);
            if (answer == MessageBoxResult.Yes)
            {
                // If the Save As dialog is cancelled, nothing is saved and the current document
                // is kept.
                if (_filename == "" && !DialogSaveAs()) { return; }
                SaveDocument(_filename);
                NewDocument();
            }
            if (answer == MessageBoxResult.No)
            {
                NewDocument();
            }
        }

        /// <summary>
        /// Projekt zu öffnen
        /// </summary>
        private void MenItProjectOpen_Click(object sender, RoutedEventArgs e)
        {
            OpenDocument();
        }
        /// <summary>
        /// Projekt speichern
        /// </summary>
        private void MenItProjectSave_Click(object sender, RoutedEventArgs e)
        {
            if (_filename == "" && !DialogSaveAs()) { return; }
            SaveDocument(_filename);
        }
        /// <summary>
        /// Projekt speichern unter
        /// </summary>
        private void MenItProjectSaveAs_Click(object sender, RoutedEventArgs e)
        {
            // DialogSaveAs already saves on OK and this second save writes again. A cancelled
            // dialog saves nothing.
            if (!DialogSaveAs()) { return; }
            SaveDocument(_filename);
        }

        /// <summary>
        /// Vorschau
        /// </summary>
        private void MenItPreView_Click(object sender, RoutedEventArgs e)
        {
            load_prnSet();
            PrintPreview win = new PrintPreview {Owner = this};
            // The document has to be rebuilt on every preview or print, because the LastPage
            // process removes the last page from _fDoc.
            make_Print("Ausdruck");
            win.Document = _fDoc;    //im LastPage-Verfahren wird die letzte Seite gelöscht, nach dem Drucken muss es neu gemacht werden.
            win.ShowDialog();
            SbHelp.Content = SpList[154];
        }
        /// <summary>
        /// Ausdruck senden
        /// </summary>
        private void MenItPrint_Click(object sender, RoutedEventArgs e)
        {
            load_prnSet();
            System.Windows.Controls.PrintDialog pd = new System.Windows.Controls.PrintDialog();
            // The print settings are loaded first, but the document is only built once the user
            // confirms the print dialog.
            if (pd.ShowDialog() != true) return;
            make_Print("Ausdruck");
            pd.PrintDocument(_fDoc.DocumentPaginator, "document");
        }

        /// <summary>
        /// Alles drucken
        /// </summary>
        private void MenItPrintAll_Click(object sender, RoutedEventArgs e)
        {
            make_PrintAll();
        }


        /// <summary>
        /// Einstellungen Drucker
        /// </summary>
        private void MenItSetPrint_Click(object sender, RoutedEventArgs e)
        {
            prn_setup();
        }

        /// <summary>
        /// Ausdruck Stueli
        /// </summary>
        private void MenItStückliste_Click(object sender, RoutedEventArgs e)
        {
            load_prnSet();
            System.Windows.Controls.PrintDialog pd = new System.Windows.Controls.PrintDialog();
            if (pd.ShowDialog() != true) return;
            // Same flow as MenItPrint_Click, but builds the parts list instead of the report.
            make_Print("Stückliste");
            pd.PrintDocument(_fDoc.DocumentPaginator, "document");
        }
        /// <summary>
        /// vorschau
        /// </summary>
        private void MenItPreViewStuli_Click(object sender, RoutedEventArgs e)
        {
            load_prnSet();
            PrintPreview win = new PrintPreview {Owner = this};
            make_Print("Stückliste");
            win.Document = _fDoc;                                       //im LastPage-Verfahren wird die letzte Seite gelöscht, nach dem Drucken muss es neu gemacht werden.
            win.ShowDialog();
        }
        /// <summary>
        /// export dxf
        /// </summary>
        private void MenItExport_Click(object sender, RoutedEventArgs e)
        {
            var fd = new System.Windows.Forms.FolderBrowserDialog();
            fd.Description = SpList[434];
            fd.SelectedPath = "C:\\";
            System.Windows.Forms.DialogResult result = fd.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                _bild0 = new System.Windows.Controls.Canvas();
                // 10000 drawing units per side: the side and top views are both drawn on fresh
                // canvases this size, and each is also written to a DXF file.
                _bild0.Height = 10000; //bis zu einem Meter Höhe, mehr ist unwahrscheinlich
                _bild0.Width = 10000;
                // The file name comes from the item name, with spaces, dots and backslashes
                // replaced by underscores so the name cannot add subfolders or a second extension.
                // Suffix "S" marks the side view and "D" the top view. For example "Pos 1.2" gives
                // "Pos_1_2S.dxf".
                DrawSideFace(_bild0, _bild0.Width, _bild0.Height, _aktListSel, false, false, fd.SelectedPath + "\\" + _sldLdCalc.Item.Name.Replace(" ", "_").Replace(".", "_").Replace("\\", "_") + "S.dxf");
                _bild0 = new System.Windows.Controls.Canvas();
                _bild0.Height = 10000; //bis zu einem Meter Höhe, mehr ist unwahrscheinlich
                _bild0.Width = 10000;
                DrawTopFace(_bild0, _bild0.Width, _bild0.Height, _sldLdCalc.ElementLeft.Type, _sldLdCalc.ElementRight.Type, _aktListSel, false, false, false, fd.SelectedPath + "\\" + _sldLdCalc.Item.Name.Replace(" ", "_").Replace(".", "_").Replace("\\", "_") + "D.dxf");
            }
        }
      /// <summary>
      /// Programm schließen
      /// </summary>
        private void MenItQuit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hilfsecke
        /// </summary>
        private void ButtHelp_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion
        #region "Ribbon-Click-Ereignisse"
        /// <summary>
        /// Projektdaten eingeben
        /// </summary>
        private void RibButData_Click(object sender, RoutedEventArgs e)
        {
            // The flags enable or disable the tab pages in the order setTabControl defines. Each
            // button opens its own page and allows only that one.
            setTabControl(true, false, true, true,false,true,false,false,false,false);
            TabItemProject.IsSelected = true;
        }
        /// <summary>
        /// Norm für Projekt festlegen
        /// </summary>
        private void RibButNorm_Click(object sender, RoutedEventArgs e)
        {
            setTabControl(false, true ,true, true,false, true, false, false, false,false);
            // The tab page is selected here directly, because triggering its event directly does
            // not work.
            TabItemNorm.IsSelected = true;        //direkter Events-trigger funktioniert nicht
        }
        /// <summary>
        /// Reinter Position
        /// </summary>
        private void RibButGeneral_Click(object sender, RoutedEventArgs e)
        {
            setTabControl(false, false, true, true, false, true, false, false, false, false);
            TabItemPosition.IsSelected = true;
        }
        /// <summary>
        /// Komponenteneigenschaften
        /// </summary>
        private void RibButComp_Click(object sender, RoutedEventArgs e)
        {
            setTabControl(false, false, true, true, false, true, false, false, false, false);
            TabItemElement.IsSelected = true;
        }
        /// <summary>
        /// Tragleisten Eigenschaften
        /// </summary>
        private void RibButLoad_Click(object sender, RoutedEventArgs e)
        {
            setTabControl(false, false, true, true, false, true, false, false, false, false);
            TabItemLineload.IsSelected = true;
        }
        /// <summary>
        /// Ausdruck anordnung
        /// </summary>
        private void RibButArrange_Click(object sender, RoutedEventArgs e)
        {
            setTabControl(false, false, true, true, false, true, true, false, false, false);
            TabItemArr.IsSelected = true;
        }
        /// <summary>
        /// Bewehrung festlegen
        /// </summary>
        private void RibButReinf_Click(object sender, RoutedEventArgs e)
        {
            setTabControl(false, false, true, true, false, true, false, true, false, false);
            TabItemReinf.IsSelected = true;
            // The reinforcement preselection has to be refreshed each time the tab opens, since it
            // depends on the current item.
            set_BewehrungVorwahl();            

        }
        /// <summary>
        /// Sprache festlegen
        /// </summary>
        private void RibButLang_Click(object sender, RoutedEventArgs e)
        {
            setTabControl(false, false, true, true, false, true, false, false, true, false);
            TabItemLang.IsSelected = true;
        }

        /// <summary>
        /// Textangaben
        /// </summary>
        private void RibButOffice_Click(object sender, RoutedEventArgs e)
        {
            setTabControl(false, false, true, true, false, true, false, false, false, true);
            TabItemOffice.IsSelected = true;
        }

        /// <summary>
        /// Onlinedokumentation
        /// </summary>
        private void RibButDoc1_Click(object sender, RoutedEventArgs e)
        {
            set_DokuInternetLink();
        }
        /// <summary>
        /// Onlinedokumentation
        /// </summary>
        private void RibButDoc2_Click(object sender, RoutedEventArgs e)
        {
            set_DokuInternetLink();
        }
        /// <summary>
        /// Onlinedokumentation
        /// </summary>
        private void RibButDoc3_Click(object sender, RoutedEventArgs e)
        {
            set_DokuInternetLink();
        }

        /// <summary>
        /// Ixlavio Lizensvereinbarung
        /// </summary>
        private void RibButDoc4_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(_appPath + "\\2019 Schöck-Software-Lizenzvereinbarung_de.pdf") { UseShellExecute = true });            
        }

        /// <summary>
        /// Ixlavio Lizensvereinbarung englisch
        /// </summary>
        private void RibButDoc5_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(_appPath + "\\2019 Schöck-Software-Lizenzvereinbarung_en.pdf") { UseShellExecute = true });
        }
        /// <summary>
        /// Website
        /// </summary>
        private void RibButWww_Click(object sender, RoutedEventArgs e)
        {
            // The website link is picked by the current norm, so Region.WebIxlavioLink needs an
            // entry for every LandesCode.
            Process.Start(new ProcessStartInfo(Region.WebIxlavioLink[Region.Norm]) { UseShellExecute = true });
        }
        /// <summary>
        /// email
        /// </summary>
        private void RibButMail_Click(object sender, RoutedEventArgs e)
        {
            // The product name is placed into the mailto subject without escaping.
            Process.Start(new ProcessStartInfo("mailto:technik@vendor.example?subject=" + System.Windows.Forms.Application.ProductName + "&cc=support@vendor.example") { UseShellExecute = true });
        }
        /// <summary>
        /// Lizenzvereinbarung
        /// </summary>
        private void RibButSoft_Click(object sender, RoutedEventArgs e)
        { 
            info win = new info {Owner = this};
            win.ShowDialog();
        }
        /// <summary>
        /// Update
        /// </summary>
        private void RibButUpd_Click(object sender, RoutedEventArgs e)
        {
            update_SLDLD3();
        }
        #endregion
        #region "Quick-Ribbon-Click-Ereignisse"
        /// <summary>
        /// Projekt neu
        /// </summary>
        private void QmenItProjectNew_Click(object sender, RoutedEventArgs e)
        {
            // As in the menu version, Cancel, closing the box or cancelling the Save As dialog
            // keeps the current document.
            MessageBoxResult answer = MessageBox.Show(SpList[433], SpList[223], MessageBoxButton.YesNoCancel);
            if (answer == MessageBoxResult.Cancel) { return; }
            if (answer == MessageBoxResult.Yes)
            {
                if (_filename == "" && !DialogSaveAs()) { return; }
                SaveDocument(_filename);
            }
            NewDocument();

        }

        /// <summary>
        /// Projekt zu öffnen
        /// </summary>
        private void QmenItProjectOpen_Click(object sender, RoutedEventArgs e)
        {
            OpenDocument();
        }
        /// <summary>
        /// Projekt speichern
        /// </summary>
        private void QmenItProjectSave_Click(object sender, RoutedEventArgs e)
        {
            if (_filename == "" && !DialogSaveAs()) { return; }
            SaveDocument(_filename);
        }

        /// <summary>
        ///  Projekt speichern unter
        /// </summary>
        private void QmenItProjectSaveAs_Click(object sender, RoutedEventArgs e)
        {
            // DialogSaveAs saves by itself, so no extra SaveDocument call is needed here.
            DialogSaveAs();
        }
        #endregion
        /// <summary>
        ///  Projekt speichern unter
        /// </summary>
        private bool DialogSaveAs()
        {
            SaveFileDialog dlg = new SaveFileDialog
                                     {
                                         FileName = SpList[525],
                                         DefaultExt = ".SLDLD",
                                         Filter = "Schöck Dorn (.SLDLD)|*.SLDLD"
                                     };
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                _filename = dlg.FileName;
                SaveDocument(_filename);
                DornWindow.Title = SpList[2] + " - " + _filename;
            }
            return result == true;
        }
        #region "Speichern-Öffnen"
        /// <summary>
        /// Document speichern
        /// </summary>
        private void SaveDocument(string fileName)
        {
            // The current item has to be copied into the data set and the tree refreshed before
            // writing, otherwise the latest edits would be missing from the file.
            set_ProjItem2DS(_sldLdCalc.Item.Name);
                    load_treeview();
                    save_DS(fileName);
                    // Clearing the change flag after saving updates the result display through
                    // EinAusErg.
                    _isGeaendert = false;
                    EinAusErg(_isGeaendert);
                    make_file_list(fileName);
                    DornWindow.Title = SpList[2] + " - " + fileName;
        }
        /// <summary>
        /// Dokument neu
        /// </summary>
        private void NewDocument()
        {
            // Reload settings and texts first, because set_default and berechne_Alles depend on
            // the current norm and language.
            set_nsf();
            set_p_txt();
            // The data set and tree are emptied before defaults are set, so no item from the
            // previous project survives.
            DataSetSldLd.Clear();
            TreeView.Items.Clear();
            set_default(true);
            set_Item2GUI();
            set_ProjItem2DS(_sldLdCalc.Item.Name);
            berechne_Alles();
            // The new document has no file yet, so the next save asks for a name instead of
            // overwriting the previous project's file.
            _filename = "";
            DornWindow.Title = SpList[2];
        }
        /// <summary>
        /// Document laden
        /// </summary>
        private void OpenDocument()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".SLDLD";
            dlg.Filter = "Schöck Dorn (.SLDLD)|*.SLDLD";
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                set_nsf();
                set_p_txt();
                _filename = dlg.FileName;
                // Load order: the data set comes first, then item 0 becomes the current item and
                // goes into the GUI, and only then are the tree, the results and the dowel
                // selection built from it. A file that cannot be read leaves a new document.
                if (!load_DS(_filename)) { NewDocument(); return; }
                set_DS2ProjItem(0); 
                set_Item2GUI();
                load_treeview();
                berechne_Alles();
                get_selectDowelIndex();
                TabItemPosition.IsSelected = true;
                DornWindow.Title = SpList[2] + " - " + _filename;
                make_file_list(_filename);
            }
        }
        #endregion
        #region "zeichengraphiken-Click-Ereignisse"
        /// <summary>
        /// Übersichtsgrafik aktivieren
        /// </summary>
        private void DrawImage1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            set_AktuellGrafikUebersicht(_isGeaendert);
        }
        /// <summary>
        /// Seitenansicht aktivieren
        /// </summary>
        private void DrawImage2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            set_AktuellGrafikSeite(_isGeaendert);
        }
        /// <summary>
        /// Draufsicht aktivieren
        /// </summary>
        private void DrawImage4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            set_AktuellGrafikOben(_isGeaendert);
        }
        #endregion 
        #region "TabControl-Click-Ereignisse"
        /// <summary>
        /// Projektdaten eintragen
        /// </summary>
        private void ButProOk_Click(object sender, RoutedEventArgs e)
        {
            set_GUI2Project();
            setTabControl(false, false, true, true, false, true, false, false, false,false);
            TabItemPosition.IsSelected = true;
        }
        /// <summary>
        /// Projektdaten 
        /// </summary>
        private void ButProCancel_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Norm
        /// </summary>
        private void ButNormOk_Click(object sender, RoutedEventArgs e)
        {
            // Each checked radio button overwrites the NormId. If none is checked the previous
            // norm stays. The chain must list the same buttons and codes as the switch in
            // ButNormCancel_Click.
            if (RbNormDe.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.de;
            if (RbNormAt.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.at;
            if (RbNormUk.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.uk;
            if (RbNormPl.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.pl;
            if (RbNormNo.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.no;
            if (RbNormSe.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.se;
            if (RbNormFi.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.fi;
            if (RbNormDk.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.dk;
            if (RbNormCz.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.cz;
            if (RbNormHu.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.hu;
            if (RbNormBe.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.be;
            if (RbNormNl.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.nl;
            if (RbNormIt.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.it;
            if (RbNormSi.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.si;
            if (RbNormHr.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.hr;
            if (RbNormCh.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.ch;
            if (RbNormAu.IsChecked == true) _sldLdCalc.Project.NormId = LandesCode.au;
            // Order matters: the norm is applied first, then dates and expiry state are checked,
            // then everything is recalculated against the new norm before the result display and
            // side view refresh.
            NormAktion(_sldLdCalc.Project.NormId);
            check_dates();
            set_expired_state();
            berechne_Alles();
            _isGeaendert = true;  //Änderung
            EinAusErg(_isGeaendert);
            set_AktuellGrafikSeite(_isGeaendert);
        }
        /// <summary>
        /// Unbrauchbare Angaben
        /// </summary>
        private void ButNormCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel throws away the radio selection and restores the buttons from the stored
            // norm. An unknown code shows the German norm as checked but leaves NormId unchanged.
            switch (_sldLdCalc.Project.NormId)
            {
                case LandesCode.de:
                    RbNormDe.IsChecked = true;
                    break;
                case LandesCode.at:
                    RbNormAt.IsChecked = true;
                    break;
                case LandesCode.uk:
                    RbNormUk.IsChecked = true;
                    break;
                case LandesCode.pl:
                    RbNormPl.IsChecked = true;
                    break;
                case LandesCode.no:
                    RbNormNo.IsChecked = true;
                    break;
                case LandesCode.se:
                    RbNormSe.IsChecked = true;
                    break;
                case LandesCode.fi:
                    RbNormFi.IsChecked = true;
                    break;
                case LandesCode.dk:
                    RbNormDk.IsChecked = true;
                    break;
                case LandesCode.cz:
                    RbNormCz.IsChecked = true;
                    break;
                case LandesCode.hu:
                    RbNormHu.IsChecked = true;
                    break;
                case LandesCode.be:
                    RbNormBe.IsChecked = true;
                    break;
                case LandesCode.nl:
                    RbNormNl.IsChecked = true;
                    break;
                case LandesCode.it:
                    RbNormIt.IsChecked = true;
                    break;
                case LandesCode.si:
                    RbNormSi.IsChecked = true;
                    break;
                case LandesCode.hr:
                    RbNormHr.IsChecked = true;
                    break;
                case LandesCode.ch:
                    RbNormCh.IsChecked = true;
                    break;
                case LandesCode.au:
                    RbNormAu.IsChecked = true;
                    break;
                default:
                    RbNormDe.IsChecked = true;
                    break;
            }
            setTabControl(false, false, true, true, false, true, false, false, false,false);
            TabItemPosition.IsSelected = true;
        }
        /// <summary>
        /// Sprache
        /// </summary>
        private void ButLangOk_Click(object sender, RoutedEventArgs e)
        {
            // As with the norm, an unchecked group leaves the previous language in place.
            if (RbLangDe.IsChecked == true) Region.Sprache = SprachCode.de_DE;
            if (RbLangUk.IsChecked == true) Region.Sprache = SprachCode.en_UK;
            if (RbLangFr.IsChecked == true) Region.Sprache = SprachCode.fr_FR;
            if (RbLangIt.IsChecked == true) Region.Sprache = SprachCode.it_IT;
            if (RbLangPl.IsChecked == true) Region.Sprache = SprachCode.pl_PL;
            if (RbLangCz.IsChecked == true) Region.Sprache = SprachCode.cs_CZ;
            if (RbLangRu.IsChecked == true) Region.Sprache = SprachCode.ru_RU;
            if (RbLangNl.IsChecked == true) Region.Sprache = SprachCode.nl_NL;
            if (RbLangSi.IsChecked == true) Region.Sprache = SprachCode.sl_SI;
            if (RbLangHr.IsChecked == true) Region.Sprache = SprachCode.hr_HR;
            if (RbLangNlBe.IsChecked == true) Region.Sprache = SprachCode.nl_BE;
            if (RbLangHu.IsChecked == true) Region.Sprache = SprachCode.hu_HU;
            // Texts must be reloaded before recalculating and rebuilding the tree and rich text
            // box, so all output appears in the new language. set_ini then persists the choice.
            set_p_txt();
            berechne_Alles();
            set_ProjItem2DS(_sldLdCalc.Item.Name);
            make_richtextbox();
            load_treeview();
            setTabControl(false, false, true, true, false, true, false, false, false,false);
            TabItemPosition.IsSelected = true;
            set_ini();
        }

        /// <summary>
        /// Tabsheet- X- Office- Angaben
        /// </summary>
        private void ButOfficeOk_Click(object sender, RoutedEventArgs e)
        {
            // A null IsChecked (three-state checkbox) counts as checked and gives "01". Only an
            // explicit false gives "00".
            if (CheckbOfficeSw.IsChecked != null && (bool) !CheckbOfficeSw.IsChecked) { _l3 = "00"; } else { _l3 = "01"; }
            _footerTxt1 = TbOfficeTxt1.Text;
            _footerTxt2 = TbOfficeTxt2.Text;
            set_ini();
            setTabControl(false, false, true, true, false, true, false, false, false,false);
            TabItemPosition.IsSelected = true;
        }

        /// <summary>
        /// Tabsheet- X- button cancel- vorherige Angaben
        /// </summary>
        private void ButOfficeCancel_Click(object sender, RoutedEventArgs e)
        {
            if (_l3 == "01") { CheckbOfficeSw.IsChecked = true; }
            if (_l3 == "00") { CheckbOfficeSw.IsChecked = false; }
            setTabControl(false, false, true, true, false, true, false, false, false,false);
            TabItemPosition.IsSelected = true;
        }
        #endregion 

        /// <summary>
        /// Einstellungen lesen
        /// </summary>
        private void set_nsf()
        {
            try
            {
                // The settings file is read line by line in fixed order: norm, language, the
                // single/double flag, then the two project comments. Changing the order here means
                // changing the writer in set_ini the same way.
                using (StreamReader sr = new StreamReader(_iniPath + "\\\\sldld.ini"))
                {
                    LandesCode norm;
                    // TryParse leaves the default enum value in norm when the line is missing or
                    // not a valid name, so a damaged first line does not throw and silently
                    // selects the default norm.
                    Enum.TryParse(sr.ReadLine(), out norm);
                    SprachCode lang;
                    Enum.TryParse(sr.ReadLine(), out lang);
                    Region.Norm = norm;
                    Region.Sprache = lang;
                    // ReadLine returns null at end of file, so a short file can leave _l3, _footerTxt1 or
                    // _footerTxt2 null. The empty checks below do not catch null, which is why
                    // CheckbOfficeSw then keeps its previous state.
                    _l3 = sr.ReadLine();
                    _footerTxt1 = sr.ReadLine();
                    _footerTxt2 = sr.ReadLine();
                }
            }
            catch
            {
                //unbruachbare Erwartung hier vorhanden (sldld.ini)
                Region.SetzeSpracheNorm();
                _l3 = "01";
                _footerTxt1 = "-/-";
                _footerTxt2 = "-/-";
                // Marks a first start so later startup code can react to the missing settings
                // file.
                _firstStart = true; //Erststart
            }
            // Empty or single-space lines are treated as missing and fall back to the defaults, so
            // "-/-" stands for no comment.
            if (_l3 == "" || _l3 == " ") _l3 = "01";
            if (_footerTxt1 == "" || _footerTxt1 == " ") _footerTxt1 = "-/-";
            if (_footerTxt2 == "" || _footerTxt2 == " ") _footerTxt2 = "-/-";
            // The project takes the norm read from the settings, so a new or freshly opened
            // document starts with the last chosen norm.
            _sldLdCalc.Project.NormId = Region.Norm;
            switch (Region.Sprache)
            {
                case SprachCode.de_DE:
                    RbLangDe.IsChecked = true;
                    break;
                case SprachCode.en_UK:
                    RbLangUk.IsChecked = true;
                    break;
                case SprachCode.fr_FR:
                    RbLangFr.IsChecked = true;
                    break;
                case SprachCode.it_IT:
                    RbLangIt.IsChecked = true;
                    break;
                case SprachCode.pl_PL:
                    RbLangPl.IsChecked = true;
                    break;
                case SprachCode.cs_CZ:
                    RbLangCz.IsChecked = true;
                    break;
                case SprachCode.ru_RU:
                    RbLangRu.IsChecked = true;
                    break;
                case SprachCode.nl_NL:
                    RbLangNl.IsChecked = true;
                    break;
                case SprachCode.sl_SI:
                    RbLangSi.IsChecked = true;
                    break;
                case SprachCode.hr_HR:
                    RbLangHr.IsChecked = true;
                    break;
                case SprachCode.nl_BE:
                    RbLangNlBe.IsChecked = true;
                    break;
                case SprachCode.hu_HU:
                    RbLangHu.IsChecked = true;
                    break;
                // These languages have no radio button, so the language tab keeps its previous
                // selection for them.
                case SprachCode.tr_TR:
                    break;
            }
            TbOfficeTxt1.Text = _footerTxt1;
            TbOfficeTxt2.Text = _footerTxt2;
            // Only "01" and "00" are recognised. Any other value leaves the checkbox as it was.
            if (_l3 == "01") { CheckbOfficeSw.IsChecked = true; }
            if (_l3 == "00") { CheckbOfficeSw.IsChecked = false; }
        }


        /// <summary>
        /// Anwendungsverfall prüfen
        /// </summary>
        private void set_expired_state()
        {
            // Reaching the expiry date disables calculation through ButRechner. With the MaxValue
            // defaults neither the expiry nor the warning branch can trigger.
            if (exp_date <= DateTime.Now)
            {
                app_expired = true;
                string caption3 = SpList[578];
                MessageBox.Show(SpList[580], caption3, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            else
            {
                app_expired = false;
                // The warning only shows before expiry and once the warning date is reached. It
                // names the expiry date through the #date# placeholder.
                if (exp_warning_date <= DateTime.Now)
                {
                    string caption3 = SpList[578];
                    MessageBox.Show(SpList[579].Replace("#date#", exp_date.ToShortDateString()), caption3, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            ButRechner.IsEnabled = !app_expired;
        }

    }  //ende class

}  //ende namespace
