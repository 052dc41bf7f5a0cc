/*
 * Event handlers of the main window. When the window is initialized, it sets its size and position
 * from the primary screen, assigns every icon, and creates the calculation object with an empty
 * project, item, two structural components, a load list and the page setup pair. Loaded runs after
 * that and relies on _sldLdCalc. It resolves the paths, reflects the region norm in the radio
 * buttons, sets default control values, starts a new document, may show update or news pages, and
 * then either opens a project file passed as a parameter or shows item 0. Other handlers keep
 * canvas sizes in fields for redrawing, zoom the three views through the shared _zoomFactor, and
 * switch, add, copy or delete items through the data set.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Input;
using SldLdGraphic;
using SLDLD_calculation;
using Point = System.Windows.Point;

namespace Ixlavio.Software.Dorn
{
    public partial class MainWindow
    {
        void RibbonWindow_Initialized(object sender, EventArgs e)
        {
            // The size is taken from the primary screen in device-independent units, so on several
            // monitors only the primary one counts.
            double screenWidth = SystemParameters.PrimaryScreenWidth;
            double screenHeight = SystemParameters.PrimaryScreenHeight;

            // Set window properties:

            DornWindow.Title = "Bemessungssoftware für Garmelix Typ SLD und LD";

            // Professional window size: 80% width, 85% height or minimum sizes
            DornWindow.MinWidth = 900;
            // 80% of the screen width, but never below MinWidth: a 1920-wide screen gives 1536,
            // while a 1024-wide screen gives 819.2, which is raised to 900.
            DornWindow.Width = Math.Max(screenWidth * 0.8, DornWindow.MinWidth);
            DornWindow.MinHeight = 650;
            // 85% of the height, with the same floor: 1080 gives 918, while 720 gives 612, which
            // is raised to 650.
            DornWindow.Height = Math.Max(screenHeight * 0.85, DornWindow.MinHeight);


            // Manual is needed for the Left and Top values below to be used instead of a computed
            // start position.
            DornWindow.WindowStartupLocation = WindowStartupLocation.Manual;
            // The offsets scale with the window's own size, not the screen: a width of 1536 gives
            // Left ≈ 47.6, and a height of 918 gives Top ≈ 44.1.
            DornWindow.Left = DornWindow.Width * 0.031;
            DornWindow.Top = DornWindow.Height * 0.048;

            // Pack URIs point to resources built into the application, so each file name here,
            // spaces included, has to match a resource name.
            DornWindow.Icon = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Dorn Programm Icon 32x32pxl RGB 72dpi.png"));
            DornWindow.FontFamily = new System.Windows.Media.FontFamily("Arial");
            DornWindow.FontSize = 12;
            DornWindow.Background = System.Windows.Media.Brushes.White;

            // The logo image shown in the window.
            logoGarmelix.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Ixlavio_Dorn_RGB_300.png"));

            // Quick access items use SmallImageSource, while the application menu items below use
            // ImageSource; several entries share the same image file.
            QmenItProjectNew.SmallImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Neu.png"));

            QmenItProjectOpen.SmallImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/OpenFolder_16x.png"));
            QmenItProjectSave.SmallImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Speichere.png"));
            QmenItProjectSaveAs.SmallImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/SpeichernUnter.png"));
            MenItProjectNew.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Neu.png"));
            MenItProjectOpen.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/OpenFolder_32x.png"));
            MenItProjectSave.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Speichere.png"));
            MenItProjectSaveAs.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/SpeichernUnter.png"));
            // The preview entries for the position and the parts list share one image, and all the
            // print entries share another.
            MenItPreView.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Position.png"));
            MenItPrint.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Drucken.png"));

            // Print all Start
            MenItPrintAll.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Drucken.png"));
            // Print all Ende

            MenItPreStückliste.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Position.png"));

            // Parts list print and page setup reuse the print icon.
            MenItStückliste.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Drucken.png"));
            MenItSetPrint.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Drucken.png"));

            // The export entry gets its own image.
            MenItExport.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/SpeichernAlsCAD.PNG"));



            // The data and norm buttons use the same image.
            RibButData.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Einstellungen zum Projekt.png"));
            RibButNorm.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Einstellungen zum Projekt.png"));
            RibButArrange.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Anordnung der Dorne.png"));
            RibButReinf.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Vorgabe der Bewehrung.png"));
            RibButLang.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Umstellung der Sprache.png"));

            // Office, document, web, mail, info and update buttons on the ribbon; the three
            // document buttons share one image.
            RibButOffice.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Allgemeine Einstellungen.png"));
            RibButDoc1.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/PDF.PNG"));
            RibButDoc4.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/PDF.PNG"));
            RibButDoc5.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/PDF.PNG"));
            RibButWww.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Internet.png"));
            RibButMail.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Email an Ixlavio2.png"));
            RibButSoft.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Info.png"));
            RibButUpd.LargeImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Update.png"));

            // Icon of the project menu entry.
            MenItProjectMenu.SmallImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/document_32xMD.png"));



            // Image that the user clicks to run the calculation; its handler is Image_MouseDown.
            ImgRechner.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Berechnung durchführen.png"));



            // Images for the three drawing views.
            DrawImage1.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/MemoryChip_64xa.png"));
            DrawImage2.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Vorderansicht-RGB-18x18pxl.png"));
            DrawImage4.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Draufsicht-RGB-18x18pxl.png"));

            // Images whose PreviewMouseDown handlers at the end of this class delete, copy and add
            // items.
            ImgDel2Pro.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Löschen.png"));
            ImgCop2Pro.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Kopieren.png"));
            ImgAdd2Pro.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Images/Neu.png"));
            // The calculation object and its parts are created here, before Loaded runs, because
            // Loaded and the item handlers read _sldLdCalc.Project, Item and Item.Name; LoadParts
            // starts as an empty list, not null.
            _sldLdCalc = new SldLdMain();
            _sldLdCalc.Project = new ProjectObj();
            _sldLdCalc.Item = new ItemObj();
            _sldLdCalc.ElementLeft = new StructuralComponentObj();
            _sldLdCalc.ElementRight = new StructuralComponentObj();
            _sldLdCalc.Item.LoadParts = new List<LineLoadObj>();
            // Runs only after all sub-objects of _sldLdCalc exist.
            make_SldLd_data();
            //------------------------------------
            // Create PageSetupDialog and PageSettings Objekt

            _setdlg = new System.Windows.Forms.PageSetupDialog();
            // One PageSettings instance is kept in _pageset, so later printing can read the page
            // setup chosen in the dialog.
            _pageset = new PageSettings();

            // Attach the PageSettings object to the
            // PageSetupDialog so they share settings.
            _setdlg.PageSettings = _pageset;
        }

        // Aktion bei Start des Programms:

        void RibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The folder of the running executable, taken from the process's main module file.
            _appPath = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

            // A per-user application data folder from Windows Forms; it is created further down if
            // it does not exist.
            _iniPath = System.Windows.Forms.Application.UserAppDataPath;
            _tempPath = Path.GetTempPath();


            set_nsf();
            // The norm stored in Region is applied before the radio buttons below are set to match
            // it.
            NormAktion(Region.Norm);

            // The two switches cover separate sets of codes, so at most one norm button is
            // checked; a code missing from both leaves every button as it is.
            switch (Region.Norm)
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
                default:
                    break;
            }

            switch (Region.Norm)
            {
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
                    break;
            }
            // The project takes the same norm as the region, so a new calculation starts with the
            // norm shown in the ribbon.
            _sldLdCalc.Project.NormId = Region.Norm;

            check_dates();
            set_expired_state();
            make_file_list("dummy.txt"); // reset file list
            set_language_rb();

            /* ----------------------------------------------------------- */
            /*          Hier muss die Oberfläche initialisiert werden      */
            /* ----------------------------------------------------------- */
            setTabControl(true, false, true, true, false, true, false, false, false, false);
            // The same ten flags as for the Start ribbon tab in MainRibbon_SelectionChanged, with
            // the project tab selected.
            TabItemProject.IsSelected = true;

            // Default selections are set by index, so they depend on the order of the items in
            // each combo box.
            CbPosBSK.SelectedIndex = 0;
            //------------------------------	
            //Konstruktive Größen
            CbPosJointMin.ItemsSource = minFugenAbstandCombobox;
            // ItemsSource is set before SelectedIndex so that the index refers to these entries:
            // the second entry for the minimum and the third for the maximum.
            CbPosJointMin.SelectedIndex = 1;
            CbPosJointMax.ItemsSource = maxFugenAbstandCombobox;
            CbPosJointMax.SelectedIndex = 2;
            CbPosMat.SelectedIndex = 0;
            CbPosMatLdH.SelectedIndex = 0;
            CbPosMatLdD.SelectedIndex = 0;

            //-----------------------------
            // Schließelemente SLD-Platte
            LabElementDepthDim.Visibility = Visibility.Hidden;
            // Depth and transverse reinforcement are hidden at start, for the labels here and for
            // the inputs on both sides below.
            LabElementDepth.Visibility = Visibility.Hidden;
            LabElementQuerbewehrung.Visibility = Visibility.Hidden;
            LabElementQuerbewehrungDim.Visibility = Visibility.Hidden;

            //------------------------------
            // Stahlschleife/Plattenstreifen links bzw. unten
            CbElementTypLi.SelectedIndex = 0;
            // Left side: first element type, with depth and transverse reinforcement inputs
            // hidden.
            TbElementDepthLe.Visibility = Visibility.Hidden;
            CbElementQuerbewehrungLe.SelectedIndex = 0;
            CbElementQuerbewehrungLe.Visibility = Visibility.Hidden;
            // Concrete starts at the second entry and steel at the first, the same on both sides.
            CbElementConcreteLe.SelectedIndex = 1;
            CbElementSteelLe.SelectedIndex = 0;

            // Stahlschleife/Plattenstreifen rechts bzw. oben
            CbElementTypRe.SelectedIndex = 0;
            // Right side mirrors the left side's start values.
            TbElementDepthRi.Visibility = Visibility.Hidden;
            CbElementQuerbewehrungRi.SelectedIndex = 0;
            CbElementQuerbewehrungRi.Visibility = Visibility.Hidden;

            //------------------------------

            CbElementConcreteRi.SelectedIndex = 1;
            // Steel on the right also starts at the first entry.
            CbElementSteelRi.SelectedIndex = 0;


            //-------------------------------
            // Bewehrung
            CheckbReinfTrue.IsChecked = false;


            //Für Durchmesser von Links und Rechts StackPanelReinf Stabilität 
            CbReinfDiamSxL.SelectedIndex = 1;
            // Diameters start at the second entry and counts at the first, for x and y on both
            // sides.
            CbReinfNumSxL.SelectedIndex = 0;
            CbReinfDiamSyL.SelectedIndex = 1;
            CbReinfNumSyL.SelectedIndex = 0;
            CbReinfDiamSxR.SelectedIndex = 1;
            CbReinfNumSxR.SelectedIndex = 0;
            CbReinfDiamSyR.SelectedIndex = 1;
            CbReinfNumSyR.SelectedIndex = 0;
            // The first result row is selected.
            ResultLView.SelectedIndex = 0;

            //------------------------------
            //Arbeitsverzeichnis AppData erstellen
            if (!Directory.Exists(_iniPath))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(_iniPath);
            }
            //------------------------------

            NewDocument();


            //Bei Programmstart werden alle Platten- und Wandelemente angeschaltet
            stackP1.Visibility = Visibility.Visible;
            // Only the front view panel is visible at start; the side and top panels are hidden.
            stackP2.Visibility = Visibility.Hidden;
            stackP3.Visibility = Visibility.Hidden;
            // Plate, Uz and wall are enabled and the other element kinds disabled, the same on the
            // left and right.
            PlatteLi.IsEnabled = true;
            UzLi.IsEnabled = true;
            WandLi.IsEnabled = true;
            UzStirnLi.IsEnabled = false;
            WandStirnLi.IsEnabled = false;
            StützeLi.IsEnabled = false;
            PlatteRe.IsEnabled = true;
            UzRe.IsEnabled = true;
            WandRe.IsEnabled = true;
            UzStirnRe.IsEnabled = false;
            WandStirnRe.IsEnabled = false;
            StützeRe.IsEnabled = false;

            //Einstellung der Werte bei Programmstart
            //Bewehrung 
            CbReinfDiamSxL.Text = "10";
            // The x diameter text is set first and CheckCbReinfDiamSy follows it, with true after
            // the left value and false after the right.
            CheckCbReinfDiamSy(true);
            CbReinfDiamSxR.Text = "10";
            CheckCbReinfDiamSy(false);

            CbPosJointMax.SelectedItem = 2;

            //Bild_1 muss beim Programmstart angezeigt werden
            _bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/Bild1.jpg"));
            BtImage.Source = _bitmap;
            set_ImageRf(0);

            //Versionsnummer anzeigen
            SbVersionsNr.Content = Ver;

            // When check_akt_ver returns false, the version in the status bar turns red and shows
            // an update tooltip.
            _actVer = check_akt_ver();
            if (_actVer == false)
            {
                SbVersionsNr.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                SbVersionsNr.ToolTip = ">>> Update! <<<";
            }

            // Meldung beim ersten Programmstart oder bei Update anzeigen
            if (_firstStart && HasConnection() || _actVer == false && HasConnection() && _l3 == "01")
            {

                // Reached on a first start with a connection, or when the version is outdated, a
                // connection exists and _l3 is "01" (&& binds tighter than ||). The page name
                // carries the language code before the first underscore, upper-cased, so a value
                // of "de_de" gives "-DE". If that page does not exist, the page without a suffix
                // is used.
                var addressLang = "https://updates.example/Software/SLDLD3/Meldung/Dorn-Changelog" + "-" + Region.Sprache.ToString().ToUpper().Split('_')[0] + ".htm";
                if (Form_UpdateInfo.UrlExists(addressLang) == false)
                    addressLang = "https://updates.example/Software/SLDLD3/Meldung/Dorn-Changelog" + ".htm";
                new Form_UpdateInfo(addressLang).Show();
            }

            // Bei Neuigkeiten Meldung anzeigen
            if (news_date <= DateTime.Now && HasConnection())
            {
                // The news page is shown once news_date has been reached and a connection exists,
                // with the same language fallback as above.
                var addressLang = "https://updates.example/Software/SLDLD3/Meldung/Dorn-Info" + "-" + Region.Sprache.ToString().ToUpper().Split('_')[0] + ".htm";
                if (Form_UpdateInfo.UrlExists(addressLang) == false)
                    addressLang = "https://updates.example/Software/SLDLD3/Meldung/Dorn-Info" + ".htm";
                new Form_UpdateInfo(addressLang).Show();
            }


            // Hier wird ein Parameter als Datei übergeben
            if (Para.Length != 0 && Para.Contains(".SLDLD")) 
            {
                // Only a parameter containing ".SLDLD" is opened as a project; any other parameter
                // is ignored and the program starts as without one.
                if (Para.Contains(".SLDLD"))
                {
                    try
                    {
                        // _filename is set before loading, so make_file_list and later saves use
                        // this path.
                        _filename = Para;
                        // Order matters: load the data set, take item 0 into the project, fill the
                        // GUI, then build the tree and calculate before drawing the loads. A file
                        // that cannot be read leaves a new document.
                        if (!load_DS(_filename)) { NewDocument(); return; }
                        set_DS2ProjItem(0);
                        set_Item2GUI();
                        load_treeview();
                        berechne_Alles();
                        get_selectDowelIndex();
                        DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
                        TabItemPosition.IsSelected = true;
                        make_file_list(_filename);
                    }
                    catch(Exception)
                    {
                        // An exception thrown by any step leaves whatever state was reached and
                        // shows a message; the window stays open.
                        MessageBox.Show( SpList[357] , SpList[355],
                     MessageBoxButton.OK, MessageBoxImage.Hand);
                        
                    }
                }

            }
            else
            {

                // Without a file, the tree is built and item 0 is shown. The document is marked as
                // changed and EinAusErg receives that flag. The tree is then built once more after
                // the GUI has been filled.
                load_treeview();
                set_DS2ProjItem(0);
                set_Item2GUI();
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                load_treeview();

            }
        }

        // Vor Programmende Projektdatei speichern
        void DornWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Yes saves, No closes without saving, and Cancel keeps the window open.
            MessageBoxResult result = MessageBox.Show(SpList[433], SpList[223], 
                MessageBoxButton.YesNoCancel);

            if (result == MessageBoxResult.Yes)
            {
                // If there is no file name yet, the Save As dialog runs first; after it
                // SaveDocument gets the current _filename. Cancelling the dialog keeps the window
                // open, as Cancel does.
                if (_filename == "" && !DialogSaveAs())
                {
                    e.Cancel = true;
                    return;
                }
                // Saving runs inside the closing event, so the window closes after SaveDocument
                // returns.
                SaveDocument(_filename);
            }

            // Setting e.Cancel stops the window from closing.
            if (result == MessageBoxResult.Cancel)
            {
                e.Cancel = true;
            }
        }
       

        /// <summary>
        /// Only the Start tab shows the project tab, with the first flag true; Extras, Option and
        /// Info all use the same flags with the first flag false and select the position tab.
        /// </summary>
        void MainRibbon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Setup all Front-View Menues with Tab-Files
            if (RibTabStart.IsSelected == true)
            {
                setTabControl(true, false, true, true, false, true, false, false, false, false);
                TabItemProject.IsSelected = true;
            }

            if (RibTabExtras.IsSelected == true)
            {
                setTabControl(false, false, true, true, false, true, false, false, false, false);
                TabItemPosition.IsSelected = true;
            }

            if (RibTabOption.IsSelected == true)
            {
                setTabControl(false, false, true, true, false, true, false, false, false, false);
                TabItemPosition.IsSelected = true;
            }

            if (RibTabInfo.IsSelected == true)
            {
                setTabControl(false, false, true, true, false, true, false, false, false, false);
                TabItemPosition.IsSelected = true;
            }
        }

        void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var treeView = sender as TreeView;
            TabItemPosition.IsSelected = true;

            // Only a TreeViewItem that has children reacts; selecting a leaf changes nothing
            // beyond selecting the position tab.
            if (treeView != null && treeView.SelectedItem is TreeViewItem)
            {
                var newItem = treeView.SelectedItem as TreeViewItem;
                if (newItem.HasItems == true)
                {
                    // The title shows the current file name, which is empty for an unsaved
                    // document.
                    DornWindow.Title = SpList[2] + " - " + _filename;
                    // With unsaved changes the user is asked before the current item is written
                    // back to the data set, and No discards those edits. Without changes the item
                    // is stored without asking.
                    if (_isGeaendert == true)
                    {
                        if (MessageBox.Show(SpList[447], SpList[223],
                             MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            set_ProjItem2DS(_sldLdCalc.Item.Name);
                        }
                    }

                    else
                    {
                        set_ProjItem2DS(_sldLdCalc.Item.Name);
                    }

                    // The item is looked up by the header text, so a header must equal the item
                    // name. It is then shown, calculated, and marked as unchanged.
                    get_Item(newItem.Header.ToString());
                    set_Item2GUI();
                    berechne_Alles();
                    get_selectDowelIndex();
                    _isGeaendert = false;
                }
            }
            else
            {
                var newItem = treeView.SelectedItem as string;
            }
        }

        // Aktion beim Zeichnen Frontansicht der Montage
        void canLineLoad_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The size is kept in fields because loading a file redraws this canvas with
            // _canLineLoadWidth and _canLineLoadHeight.
            _canLineLoadWidth = e.NewSize.Width;
            _canLineLoadHeight = e.NewSize.Height;
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        // Aktion beim Zeichnen Frontansicht der Montage
        void CanSingleLoad_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Same as above, for the single load canvas.
            _canSingleLoadWidth = e.NewSize.Width;
            _canSingleLoadHeight = e.NewSize.Height;
            DrawLoadRow(CanSingleLoad, _canSingleLoadWidth, _canSingleLoadHeight, 250, 20);
        }

        // Zeichnungsbereich 1 - Kragarm
        void canvas1_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        //------------ Frontansicht beim Verdrehen vom Mausrad wird verkleinert und vergrößert
        void canvas1_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            var canvas1 = sender as Canvas;
            var point = e.GetPosition(canvas1);
            // A positive or zero Delta zooms in by 10% and a negative one zooms out: two notches
            // up give 1.21, and one notch down then gives 1.1.
            if (e.Delta >= 0)
            {
                // The zoom factor _zoomFactor is shared by all three views, so zooming carries over
                // between them until the mouse leaves one.
                _zoomFactor *= 1.1;
            }
            else
            {
                _zoomFactor /= 1.1;
            }

            // A new transform is built each time around the current mouse point, so the zoom
            // centre follows the mouse.
            var st = new System.Windows.Media.ScaleTransform(_zoomFactor, _zoomFactor, point.X, point.Y);
            if (canvas1 != null) canvas1.RenderTransform = st;

        }
        //--------------Frontansicht beim verlassen vom Mausrad wird wieder kleiner gemacht
        void canvas1_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the canvas resets the zoom to 1 and removes the scale centre.
            _zoomFactor = 1.0;
            var canvas1 = sender as Canvas;
            var st = new System.Windows.Media.ScaleTransform(_zoomFactor, _zoomFactor);
            if (canvas1 != null) canvas1.RenderTransform = st;
        }

        // Aktion beim Zeichnen der Frontansicht vom Kragarm-Element
        void stackP1_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            _canGraphB1Width = e.NewSize.Width;
            _canGraphB1Height = e.NewSize.Height;

            // Unchanged data draws the current selection _aktListSel; changed data passes 99 in
            // its place.
            if (_isGeaendert == false)
            {
                DrawGenerally(canvas1, _canGraphB1Width, _canGraphB1Height, _aktListSel, false);
            }
            else
            {
                // The false argument is the same in both branches; only the selection value
                // differs.
                DrawGenerally(canvas1, _canGraphB1Width, _canGraphB1Height, 99, false);
            }


        }

        // Zeichnungsbereich 2 - Seitenansicht
        void canvas2_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        //------------ Seitenansicht beim Verdrehen vom Mausrad wird verkleinert und vergrößert
        void canvas2_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same zoom as in canvas1_MouseWheel, on the side view and with the shared
            // _zoomFactor.
            var canvas2 = sender as Canvas;
            var point = e.GetPosition(canvas2);
            if (e.Delta >= 0)
            {
                _zoomFactor *= 1.1;
            }
            else
            {
                _zoomFactor /= 1.1;
            }

            var st = new System.Windows.Media.ScaleTransform(_zoomFactor, _zoomFactor, point.X, point.Y);
            if (canvas2 != null) canvas2.RenderTransform = st;
        }
        //--------------Seitenansicht beim verlassen vom Mausrad wird wieder kleiner gemacht
        void canvas2_MouseLeave(object sender, MouseEventArgs e)
        {
            // Resets the shared zoom for every view, not only this one.
            _zoomFactor = 1.0;
            
            var canvas2 = sender as Canvas;
            var st = new System.Windows.Media.ScaleTransform(_zoomFactor, _zoomFactor);
            if (canvas2 != null) canvas2.RenderTransform = st;
        }

        // Aktion beim Zeichnen der Seitenansicht vom Kragarm-Element
        void stackP2_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            _canGraphB2Width = e.NewSize.Width;
            _canGraphB2Height = e.NewSize.Height;

            // The side view receives _isGeaendert directly instead of choosing a selection value
            // as the front view does.
            DrawSideFace(canvas2, _canGraphB2Width, _canGraphB2Height, _aktListSel, _isGeaendert, true, "");
        }

        // Zeichnungsbereich 3 - Draufsicht
        void canvas3_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        //------------ Draufsicht beim Verdrehen vom Mausrad wird verkleinert und vergrößert
        void canvas3_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same zoom as in canvas1_MouseWheel, on the top view.
            var canvas3 = sender as Canvas;
            var point = e.GetPosition(canvas3);
            if (e.Delta >= 0)
            {
                _zoomFactor *= 1.1;
            }
            else
            {
                _zoomFactor /= 1.1;
            }

            var st = new System.Windows.Media.ScaleTransform(_zoomFactor, _zoomFactor, point.X, point.Y);
            if (canvas3 != null) canvas3.RenderTransform = st;
        }
        //--------------Draufsicht beim verlassen vom Mausrad wird wieder kleiner gemacht
        void canvas3_MouseLeave(object sender, MouseEventArgs e)
        {
            // Resets the shared zoom as the other MouseLeave handlers do.
            _zoomFactor = 1.0;
            
            var canvas3 = sender as Canvas;
            var st = new System.Windows.Media.ScaleTransform(_zoomFactor, _zoomFactor);
            if (canvas3 != null) canvas3.RenderTransform = st;
        }
       

        // Aktion beim Zeichnen der Draufsicht vom Kragarm-Element
        void stackP3_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            _canGraphB3Width = e.NewSize.Width;
            _canGraphB3Height = e.NewSize.Height;

            // The top view also needs the element types of both sides, read from the current combo
            // box indexes.
            DrawTopFace(canvas3, _canGraphB3Width, _canGraphB3Height,
                CbElementTypLi.SelectedIndex, CbElementTypRe.SelectedIndex, _aktListSel, _isGeaendert, true, false, "");
        }

        #region Projektmenu Start
        
        // Aktionen im Tabitem Projekt
        void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Calculates first, so the stored item holds the new results; the tree is then rebuilt
            // from the data set.
            berechne_Alles();
            set_ProjItem2DS(_sldLdCalc.Item.Name);
            load_treeview();
        }

        // Aktion beim Hinzufügen eines Produktes im Projekt
        void ImgAdd2Pro_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The current item is stored first so its edits are not lost. set_default(false) then
            // resets the values, and get_NewItemName makes the name unique against the "Name"
            // column of _tableItem before the new item is stored under it.
            set_ProjItem2DS(_sldLdCalc.Item.Name);
            // Merken der alten Produktbezeichnung
            _pufferStr = _sldLdCalc.Item.Name;
            set_default(false);
            _sldLdCalc.Item.Name = get_NewItemName(_sldLdCalc.Item.Name, _tableItem, "Name");
            set_Item2GUI();
            set_ProjItem2DS(_sldLdCalc.Item.Name);
            berechne_Alles();
            load_treeview();
        }
        // Aktion beim Kopieren eines Produktes im Projekt
        void ImgCop2Pro_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            set_ProjItem2DS(_sldLdCalc.Item.Name);
            // Merken der alten Produktbezeichnung
            _pufferStr = _sldLdCalc.Item.Name;
            // A copy keeps all current values; only the name changes, to the text box name plus a
            // suffix, made unique in the next step.
            _sldLdCalc.Item.Name = TbPosName.Text + " " + SpList[533]; 
            _sldLdCalc.Item.Name = get_NewItemName(_sldLdCalc.Item.Name, _tableItem, "Name");
            TbPosName.Text = _sldLdCalc.Item.Name;
            set_Item2GUI();
            set_ProjItem2DS(_sldLdCalc.Item.Name);
            berechne_Alles();
            load_treeview();

        }
        // Aktion beim Löschen eines Produktes im Projekt
        void ImgDel2Pro_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Deletes the item named in the text box; _sldLdCalc.Item as it stands afterwards is
            // then shown, stored, calculated and listed in the tree.
            del_Item(TbPosName.Text);
            set_Item2GUI();
            set_ProjItem2DS(_sldLdCalc.Item.Name);
            berechne_Alles();
            load_treeview();
        }
        #endregion
    }
}
