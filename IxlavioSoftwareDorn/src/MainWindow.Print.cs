/*
 * Builds the main window's translated interface text and the printed pages for a dowel
 * calculation. set_p_txt copies entries of the SpList string table, by fixed index, onto menus,
 * ribbon items, labels and buttons. make_Print and make_PrintAll build FixedDocuments from
 * absolutely placed FixedPages: rahmen draws the shared frame, header and footer, FirstPage lays
 * the PrnList text on a grid and adds a load-case picture and a drawing from DrawGenerally. The
 * page methods write into the _firstPage, _secondPage and _thirdPage fields, so a new FixedPage
 * must be put in the field before its page method is called.
 */
namespace Ixlavio.Software.Dorn {
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Ribbon;
    using System.Windows.Documents;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Shapes;

    public partial class MainWindow : RibbonWindow {

        /// <summary>
        /// Assigns every caption from SpList by fixed index, so the list must have at least as many
        /// entries as the highest index used here. Several controls share one entry, such as 61 for
        /// most dimension labels, 44 for cancel buttons and 36 for OK buttons.
        /// </summary>
        private void set_p_txt() {
            // The window title joins the localized program name entry with the current file name,
            // so it shows the new file name only when this method runs again.
            DornWindow.Title = SpList[2] + " - " + _filename;
            QmenItProjectNew.ToolTip = SpList[3];
            QmenItProjectOpen.ToolTip = SpList[4];
            QmenItProjectSave.ToolTip = SpList[5];
            QmenItProjectSaveAs.ToolTip = SpList[6];
            MenItProjectMenu.ToolTip = SpList[158];
            MenItProjectNew.Header = SpList[3];
            MenItProjectOpen.Header = SpList[4];
            MenItProjectSave.Header = SpList[5];
            MenItProjectSaveAs.Header = SpList[6];
            MenItPreView.Header = SpList[7];
            MenItPrint.Header = SpList[8];
            MenItSetPrint.Header = SpList[9];
            MenItPrintAll.Header = SpList[524];
            MenItPreStückliste.Header = SpList[544];
            MenItStückliste.Header = SpList[545];
            MenItExport.Header = SpList[10];
            MenItQuit.Header = SpList[11];
            RibTabStart.Header = SpList[13];
            RibGroProject.Header = SpList[13];
            RibButData.Label = SpList[14];
            RibButNorm.Label = SpList[15];
            RibTabExtras.Header = SpList[16];
            RibGroManually.Header = SpList[17];
            RibButArrange.Label = SpList[18];
            RibButReinf.Label = SpList[19];
            RibTabOption.Header = SpList[20];
            RibGroGeneral.Header = SpList[21];
            RibButLang.Label = SpList[22];
            RibButOffice.Label = SpList[23];
            RibTabInfo.Header = SpList[24];
            RibGroDoc.Header = SpList[25];
            RibButDoc1.Label = SpList[27];
            RibGroIn.Header = SpList[28];
            RibButWww.Label = SpList[29];
            RibButMail.Label = SpList[30];
            RibGroSoft.Header = SpList[31];
            RibButSoft.Label = SpList[32];
            RibButUpd.Label = SpList[33];
            ImgAdd2Pro.ToolTip = SpList[519];
            ImgCop2Pro.ToolTip = SpList[520];
            ImgDel2Pro.ToolTip = SpList[521];

            TblTabProjekt.Text = SpList[14];
            // project
            LabProTitel.Text = SpList[37];
            LabProName.Text = SpList[38];
            LabProRem.Text = SpList[39];
            LabProNo.Text = SpList[40];
            LabProUser.Text = SpList[41];
            LabProDate.Text = SpList[42];
            LabProDateC.Text = SpList[43];
            DatePiProDate.Text = SpList[573];
            DatePiProDateC.Text = SpList[573];
            ButProCancel.Content = SpList[44];
            ButProOk.Content = SpList[36];

            TblTabNorm.Text = SpList[15];
            // norm
            LabNormTitel.Content = SpList[45];
            // Norm labels are filled from the first element of the array get_NormBez returns for
            // each country code, not from SpList.
            LabNormDe.Content = get_NormBez("de", false)[0];
            LabNormAt.Content = get_NormBez("at", false)[0];
            LabNormUk.Content = get_NormBez("uk", false)[0];
            LabNormPl.Content = get_NormBez("pl", false)[0];
            LabNormNo.Content = get_NormBez("no", false)[0];
            LabNormSe.Content = get_NormBez("se", false)[0];
            LabNormFi.Content = get_NormBez("fi", false)[0];
            LabNormDk.Content = get_NormBez("dk", false)[0];
            LabNormCz.Content = get_NormBez("cz", false)[0];
            LabNormHu.Content = get_NormBez("hu", false)[0];
            LabNormBe.Content = get_NormBez("be", false)[0];
            LabNormNl.Content = get_NormBez("nl", false)[0];
            LabNormIt.Content = get_NormBez("it", false)[0];
            LabNormSi.Content = get_NormBez("si", false)[0];
            LabNormHr.Content = get_NormBez("hr", false)[0];
            LabNormCh.Content = get_NormBez("ch", false)[0];
            LabNormAu.Content = get_NormBez("au", false)[0];
            ButNormCancel.Content = SpList[44];
            ButNormOk.Content = SpList[36];
            // position

            TblTabPosition.Text = SpList[50];
            LabPosTitel.Text = SpList[51];
            LabPosName.Text = SpList[52];
            LabPosRem.Text = SpList[53];
            LabPosNumber.Text = SpList[387];
            LabPosJointMax.Text = SpList[55];
            LabPosJointMin.Text = SpList[56];
            LabPosHeightDiff.Text = SpList[57];
            LabPosIsQ.Text = SpList[58];
            LabPosMat.Text = SpList[59];
            LabPosNumberDim.Text = SpList[60];
            LabPosJointMaxDim.Text = SpList[61];
            LabPosJointMinDim.Text = SpList[61];
            LabPosHeightDiffDim.Content = SpList[61];
            TbPosName.Text = SpList[62];
            LabPosIsBSK.Text = SpList[543];
            LabPosMatLd0.Text = SpList[552];
            LabPosMatLd1.Text = SpList[553];
            LabPosMatLd2.Text = SpList[554];
            LabPosIsStuLi.Text = SpList[555];
            LabPosIsPrint.Text = SpList[556];
            LabLineLoadAnf.Content = SpList[557];
            LabLineLoadEnd.Content = SpList[558];
            Lab2DTitel2.Content = SpList[559];
            Lab2DTrue.Content = SpList[560];
            // Each of these two labels joins the reinforcement entry 115 with a fixed suffix.
            LabReinfAsy.Content = SpList[115] + " Asx";
            LabReinfAsx.Content = SpList[115] + " Asy";
            CbPosMatLdH0.Content = SpList[562];
            CbPosMatLdH1.Content = SpList[563];
            CbPosMatLdD0.Content = SpList[562];
            CbPosMatLdD1.Content = SpList[564];
            LabArrTrueDist.Content = SpList[565];
            LabArrTrueN.Content = SpList[279];
            LabArrTrueEdge.Content = SpList[566];
            LastFilesOpen.Content = SpList[567];
            LabLineLoadBtViewDir.Content = SpList[534];

            CbPosMatSa4.Content = SpList[63];
            CbPosMatPa4.Content = SpList[64];
            CbPosMatPzn.Content = SpList[65];

            TblTabElement.Text = SpList[66];
            // element
            LabElementTitel.Text = SpList[67];
            LabElementLoc.Text = SpList[68];
            LabElementTyp.Text = SpList[69];
            LabelElementIsRightSleeve.Text = SpList[70];
            LabElementConcrete.Text = SpList[71];
            LabElementSteel.Text = SpList[72];
            LabElementLength.Text = SpList[73];
            LabElementHight.Text = SpList[74];
            LabElementDepth.Text = SpList[75];
            LabElementCcTop.Text = SpList[76];
            LabElementCcBot.Text = SpList[77];
            LabElementCcVert.Text = SpList[532];
            ButElementCcAll.ToolTip = SpList[432];
            LabElementQuerbewehrung.Text = SpList[431];
            LabElementLocLeft.Text = SpList[79];
            PlatteLi.Content = SpList[80];
            UzLi.Content = SpList[81];
            WandLi.Content = SpList[82];
            UzStirnLi.Content = SpList[83];
            WandStirnLi.Content = SpList[84];
            StützeLi.Content = SpList[85];
            LabElementLocRight.Text = SpList[86];
            PlatteRe.Content = SpList[80];
            UzRe.Content = SpList[81];
            WandRe.Content = SpList[82];
            UzStirnRe.Content = SpList[83];
            WandStirnRe.Content = SpList[84];
            StützeRe.Content = SpList[85];
            LabElementLengthDim.Content = SpList[61];
            LabElementHightDim.Content = SpList[61];
            LabElementDepthDim.Content = SpList[61];
            LabElementCcTopDim.Content = SpList[61];
            LabElementCcBotDim.Content = SpList[61];
            LabElementCcVertDim.Content = SpList[61];
            LabElementQuerbewehrungDim.Content = SpList[61];
            LabelElementIsLeftLoad.Text = SpList[87];
            LabelElementIsSupport.Text = SpList[88];

            TblTabLineLoad.Text = SpList[89];
            // line_load
            LabLineLoadTitel.Content = SpList[90];
            RbLineLoadRec.Content = SpList[91];
            RbLineLoadTrap.Content = SpList[92];
            RbLineLoadFree.Content = SpList[93];
            LabLineLoadArea.Content = SpList[94];
            LabLineLoadB0.Content = SpList[95];
            LabLineLoadL.Content = SpList[96];
            LabLineLoadVl.Content = SpList[97];
            LabLineLoadVr.Content = SpList[98];
            LabLineLoadLDim.Content = SpList[99];
            LabLineLoadVlDim.Content = SpList[100];
            LabLineLoadVrDim.Content = SpList[100];
            // The eight width labels reuse entry 95 and add their number, giving for example
            // "<entry 95> 3".
            LabLineLoadB1.Content = SpList[95] + " 1";
            LabLineLoadB2.Content = SpList[95] + " 2";
            LabLineLoadB3.Content = SpList[95] + " 3";
            LabLineLoadB4.Content = SpList[95] + " 4";
            LabLineLoadB5.Content = SpList[95] + " 5";
            LabLineLoadB6.Content = SpList[95] + " 6";
            LabLineLoadB7.Content = SpList[95] + " 7";
            LabLineLoadB8.Content = SpList[95] + " 8";

            TblTabSingleLoad.Text = SpList[89];
            // single_load
            LabSingleLoadTitel.Content = SpList[101];
            LabSingleLoadEd.Content = SpList[102];
            LabSingleLoadEdDim.Content = SpList[103];

            TblTabArr.Text = SpList[104];
            // array
            LabArrTitel.Content = SpList[105];
            LabArrTitel2.Content = SpList[274];
            LabArrTrue.Content = SpList[426];
            LabArrTrueNDim.Content = SpList[60];
            CbArrTrue0.Content = SpList[270];
            // The first array option starts hidden and is shown only when the Windows USERDOMAIN
            // variable, upper-cased, contains a fixed string.
            CbArrTrue0.Visibility = Visibility.Hidden;
            if (Environment.GetEnvironmentVariable("USERDOMAIN").ToUpper().Contains("IXLAVIO") == true ) {
                CbArrTrue0.Visibility = Visibility.Visible;
            }


            CbArrTrue1.Content = SpList[271];
            CbArrTrue2.Content = SpList[272];
            CbArrTrue3.Content = SpList[273];

            TblTabReinf.Text = SpList[115];
            // reinforcement
            LabReinfTitel.Content = SpList[116];
            LabReinfTitel2.Content = SpList[117];
            LabReinfTrue.Content = SpList[106];
            LabReinfTitelBt.Content = SpList[66];
            LabReinfTitelL.Content = SpList[79];
            LabReinfTitelR.Content = SpList[86];
            LabReinfDiamSx.Content = SpList[118];
            LabReinfDiamSxDim.Content = SpList[61];
            LabReinfNumSx.Content = SpList[119] + " 2x";
            // Unit labels are built by joining two table entries with a slash.
            LabReinfNumSxDim.Content = SpList[60] + "/" + SpList[107];
            LabReinfDiamSy.Content = SpList[120];
            LabReinfTitelyL.Content = SpList[79];
            LabReinfTitelyR.Content = SpList[86];
            LabReinfDiamSyDim.Content = SpList[61];
            LabReinfNumSy.Content = SpList[121];
            LabReinfNumSyDim.Content = SpList[60] + "/" + SpList[68];

            TblTabLang.Text = SpList[22];
            // language
            LabLangTitel.Content = SpList[122];
            LabLangDe.Content = SpList[123];
            LabLangUk.Content = SpList[124];
            LabLangFr.Content = SpList[125];
            LabLangIt.Content = SpList[126];
            LabLangNl.Content = SpList[137];
            LabLangCz.Content = SpList[130];
            LabLangPl.Content = SpList[128];
            LabLangRu.Content = SpList[129];
            LabLangSi.Content = SpList[131];
            LabLangHr.Content = SpList[138];
            LabLangNlBe.Content = SpList[577];
            LabLangHu.Content = SpList[135];
            ButLangOk.Content = SpList[36];

            TblTabOffice.Text = SpList[23];
            // office
            LabOfficeTitel.Content = SpList[141];
            LabOfficeTitel2.Content = SpList[142];
            LabOfficeTxt1.Content = SpList[143] + " 1";
            LabOfficeTxt2.Content = SpList[143] + " 2";
            LabOfficeTitelSw.Content = SpList[144];
            LabOfficeSw.Content = SpList[145];
            ButOfficeCancel.Content = SpList[44];
            ButOfficeOk.Content = SpList[36];

            DrawBut1.ToolTip = SpList[146];
            DrawBut2.ToolTip = SpList[147];
            DrawBut4.ToolTip = SpList[149];
            ButRechner.ToolTip = SpList[150];

            // dia_out
            Listgew.Header = SpList[152];
            ListRang.Header = SpList[153];
            ListDorn.Header = SpList[107] + " " + SpList[257];
            ListAnzahl.Header = SpList[54] + " " + SpList[249];
            ResultLView.ToolTip = SpList[530];
            SbHelp.Content = SpList[154];
            SbVersion.Content = SpList[155];
        }

        /// <summary>
        /// Builds a FixedDocument for the selected dowel and stores it in _fDoc; "Ausdruck" gives
        /// two pages and "Stückliste" gives one. With any other value no page is built and _fDoc
        /// keeps its previous document.
        /// </summary>
        public void make_Print(string ausdrucksart) {
            SbHelp.Content = SpList[511];
            // Print settings are loaded first because rahmen and FirstPage read margins and
            // printable area from _setdlg.
            load_prnSet();
            FixedDocument fDoc = new FixedDocument();
            // The selected dowel is fixed before any page is built, since the page methods draw
            // from that selection.
            get_selectDowelIndex(); // welcher Dorn wird ausgedruckt

            // CursorWait is held in a using block, so it is disposed once the pages are built.
            using (new CursorWait()) {
                if (ausdrucksart == "Ausdruck") {
                    // A fresh FixedPage goes into the field before FirstPage runs, because
                    // FirstPage adds its children to _firstPage and would otherwise add them to a
                    // page already used.
                    _firstPage = new FixedPage();
                    _firstPage.Height = 1122; // pixel
                    _firstPage.Width = 794;
                    fDoc.Pages.Add(FirstPage());
                    _secondPage = new FixedPage();
                    _secondPage.Height = 1122; // pixel
                    _secondPage.Width = 794;
                    fDoc.Pages.Add(SecondPage());
                    _fDoc = fDoc;
                }

                // The Stückliste case is checked separately; the two values never both match.
                if (ausdrucksart == "Stückliste") {
                    _thirdPage = new FixedPage();
                    _thirdPage.Height = 1122; // pixel
                    _thirdPage.Width = 794;
                    fDoc.Pages.Add(ThirdPage());
                    _fDoc = fDoc;
                }
            }
        }

        /// <summary>
        /// Prints in one job the first two pages of every item marked for printing, then reloads
        /// the first item into the window.
        /// </summary>
        public void make_PrintAll() {
            SbHelp.Content = SpList[511];
            load_prnSet();
            PrintDialog pdlg = new PrintDialog();
            bool? result = pdlg.ShowDialog();
            // A cancelled or closed dialog returns before any item is loaded, so the window keeps
            // its current item.
            if (result != true) return;
            FixedDocument fDoc = new FixedDocument();
            // The paginator takes its page size from the printer's printable area, while each
            // FixedPage itself stays 794 by 1122.
            fDoc.DocumentPaginator.PageSize = new Size(pdlg.PrintableAreaWidth, pdlg.PrintableAreaHeight);
            using (new CursorWait()) {
                // Each table row is loaded into _sldLdCalc.Item; only rows whose IsPrint is set
                // are shown, recalculated and added as two pages.
                for (int i = 0; i < _tableItem.Rows.Count; i++) {
                    set_DS2ProjItem(i);
                    if (_sldLdCalc.Item.IsPrint) {
                        set_Item2GUI();
                        // The item is recalculated before its pages are built, because the pages
                        // show the results for the item now loaded.
                        berechne_Alles();
                        get_selectDowelIndex(); // welcher Dorn wird ausgedruckt
                        // The change flag is cleared after each load and calculation made for
                        // printing.
                        _isGeaendert = false;
                        _firstPage = new FixedPage();
                        _firstPage.Height = 1122; // pixel
                        _firstPage.Width = 794;
                        fDoc.Pages.Add(FirstPage());
                        _secondPage = new FixedPage();
                        _secondPage.Height = 1122; // pixel
                        _secondPage.Width = 794;
                        fDoc.Pages.Add(SecondPage());
                    }
                }
                // Printing happens once after the loop, so all marked items come out as one
                // document named "document".
                pdlg.PrintDocument(fDoc.DocumentPaginator, "document");

            }
            // After printing, row 0 is loaded and recalculated, not the row that was shown before
            // printing.
            set_DS2ProjItem(0);
            set_Item2GUI();
            berechne_Alles();
            get_selectDowelIndex(); // welcher Dorn wird ausgedruckt
            _isGeaendert = false;
            SbHelp.Content = SpList[154];
        }

        /// <summary>
        /// Makes a black Arial TextBlock whose top-left corner is placed by its margin at (htab,
        /// vtab). The font string is a code from "1" to "8" that sets size and weight; any other
        /// code leaves the default size and normal weight.
        /// </summary>
        public TextBlock format_Txt2Page(string text, string font, int htab, int vtab) {
            TextBlock tb = new TextBlock();
            tb.Text = text;
            tb.FontFamily = new FontFamily("Arial");
            tb.Foreground = Brushes.Black;
            tb.Margin = new Thickness(htab, vtab, 0, 0);
            if (font == "1") tb.FontSize = 12;
            if (font == "2") {
                tb.FontSize = 16;
                tb.FontWeight = FontWeights.Bold;
            }

            if (font == "3") {
                tb.FontSize = 13;
                tb.FontWeight = FontWeights.Bold;
            }

            if (font == "4") tb.FontSize = 8;
            if (font == "5") tb.FontSize = 16;
            if (font == "6") tb.FontSize = 14;
            // Code "7" is small text moved 6 units down, so it sits lower on a row than code "4",
            // which has the same size.
            if (font == "7") {
                tb.FontSize = 8;
                tb.Margin = new Thickness(htab, vtab + 6, 0, 0);
            }

            if (font == "8") {
                tb.FontSize = 12;
                tb.FontWeight = FontWeights.Bold;
            }

            return tb;
        }

        public Line Linien(int x1, int y1, int x2, int y2) {
            var line = new Line {
                StrokeThickness = 1,
                Stroke = new SolidColorBrush(Colors.Black), X1 = x1, Y1 = y1, X2 = x2, Y2 = y2
            };
            return line;
        }

        /// <summary>
        /// Builds a page-sized canvas with the frame, header, logo, project data, date, version and
        /// footer that each printed page shares. Positions are margin offsets from _setdlg; with a
        /// top margin of 40 the header band ends at y 115 and the version text sits at y 131.
        /// </summary>
        public Canvas rahmen() {
            Canvas rahmen = new Canvas {Height = 1122, Width = 794};
            int links = _setdlg.PageSettings.Margins.Left;
            int rechts = _setdlg.PageSettings.Margins.Right;
            int oben = _setdlg.PageSettings.Margins.Top;
            int unten = _setdlg.PageSettings.Margins.Bottom;

            // Rahmen
            rahmen.Children.Add(Linien(links, oben, 794 - rechts, oben));
            // The bottom frame edge is measured up from the fixed page height of 1122.
            rahmen.Children.Add(Linien(links, 1122 - unten, 794 - rechts, 1122 - unten));
            rahmen.Children.Add(Linien(links, oben, links, 1122 - unten));
            rahmen.Children.Add(Linien(794 - rechts, oben, 794 - rechts, 1122 - unten));

            // Linien horizontal
            rahmen.Children.Add(Linien(links, oben + 75, 794 - rechts, oben + 75));
            rahmen.Children.Add(Linien(links, 1122 - unten - 43, 794 - rechts, 1122 - unten - 43));

            //Linien vertikal
            rahmen.Children.Add(Linien(links + 159, oben, links + 159, oben + 75));

            rahmen.Children.Add(Linien(794 - rechts - 150, oben, 794 - rechts - 150, oben + 75));
            rahmen.Children.Add(Linien(794 - rechts - 150, oben + 43, 794 - rechts, oben + 43));

            // logo
            Image img = new Image();
            BitmapImage logo = new BitmapImage();
            img.Margin = new Thickness(links + 18, oben + 25, 0, 0);
            img.Height = 25;
            img.Width = 124;
            logo.BeginInit();
            // The logo is read from an application resource through a pack URI.
            logo.UriSource = new Uri("pack://application:,,,/Images/Ixlavio_Dorn_RGB_300.png",
                UriKind.RelativeOrAbsolute);
            logo.EndInit();
            img.Source = logo;
            rahmen.Children.Add(img);

            // tabs
            rahmen.Children.Add(format_Txt2Page(_sldLdCalc.Project.Name, "5", links + 168, oben + 5));
            rahmen.Children.Add(format_Txt2Page(_sldLdCalc.Project.Rem, "5", links + 168, oben + 27));
            rahmen.Children.Add(format_Txt2Page(_sldLdCalc.Project.Number, "5", links + 168, oben + 50));

            // Datum
            rahmen.Children.Add(format_Txt2Page(SpList[253] + ": ", "6", 614, oben + 5));
            rahmen.Children.Add(format_Txt2Page(SpList[42] + ": ", "6", 614, oben + 25));
            rahmen.Children.Add(format_Txt2Page(_sldLdCalc.Project.DateStart.ToString("d", CultureInfo.CurrentCulture),
                "6", 664, oben + 25));

            // Version
            rahmen.Children.Add(format_Txt2Page(SpList[155] + " " + Ver, "2", 614, oben + 91));

            // Footer
            rahmen.Children.Add(format_Txt2Page(_footerTxt1, "6", links + 17, 1084 - unten));
            rahmen.Children.Add(format_Txt2Page(_footerTxt2, "6", links + 17, 1103 - unten));

            return rahmen;
        }

        /// <summary>
        /// Fills _firstPage with the frame, the item text from PrnList, a load-case picture and the
        /// item drawing, and wraps it in a PageContent. The caller must put a new FixedPage into
        /// _firstPage first.
        /// </summary>
        public PageContent FirstPage() {
            // Ende Rahmen
            int pSy = _setdlg.PageSettings.Margins.Top +
                      (int) Math.Ceiling(_setdlg.PageSettings.PrintableArea.Y) + 70;
            int pSx = _setdlg.PageSettings.Margins.Left + (int) Math.Ceiling(_setdlg.PageSettings.PrintableArea.X);

            int i, j;
            int rowCount = 60;
            int colCount = 16;
            // Row and column steps are the truncated products 0.45 and 1.35 times this factor:
            // (int)17.005 gives 17 and (int)51.016 gives 51.
            double fontAndPixFak = 37.7895;
            int[] pw = new int[colCount];
            int[] py = new int[rowCount];

            // Row y values start 8 units below pSy and step by 17; with pSy 110, row 0 is at 118
            // and row 1 at 135.
            for (i = 0; i < rowCount; i++) py[i] = pSy + 6 + 2 + i * (int) (0.45 * fontAndPixFak);
            // Column x values step by 51 from pSx, so column 6 is 306 units to the right of column
            // 0.
            for (i = 0; i < colCount; i++) pw[i] = pSx + i * (int) (1.35 * fontAndPixFak);

            _firstPage.Children.Add(rahmen());

            // The item name goes into the right header block at the same x positions as the date
            // in rahmen, one line below it.
            _firstPage.Children.Add(format_Txt2Page(SpList[254] + ": ", "6", 614, _setdlg.PageSettings.Margins.Top + 53));
            _firstPage.Children.Add(format_Txt2Page(_sldLdCalc.Item.Name, "6", 664, _setdlg.PageSettings.Margins.Top + 53));
            // make_prn_TextList is called right before PrnList is read; each row holds text in
            // columns 0 to 13 and the font code for column j at j + 15.
            make_prn_TextList();
            #region Text

            for (i = 0; i < PrnList.Count; i++) {
                // Rows with no non-null entry are skipped whole; otherwise only the first 14
                // columns are drawn.
                if (PrnList[i].Count(s => s != null) != 0)
                    for (j = 0; j < 14; j++) {
                        if (PrnList[i][j] != null) {
                            // A cell is split when longer than 90 characters, or when it is in
                            // column 0, longer than 30 characters and column 3 of the same row has
                            // text.
                            if ((PrnList[i][j].Length > 90) || (j == 0 && PrnList[i][j].Length > 30 && PrnList[i][3] != null)) {
                                var delimiter = ',';
                                // Commas are the split mark when the text holds at least one;
                                // otherwise spaces are used.
                                if (PrnList[i][j].Split(delimiter).Length < 2) {
                                    delimiter = ' ';
                                }

                                var words = PrnList[i][j].Split(delimiter);
                                var text1 = "";
                                var text2 = "";
                                // Words go into the first line until it reaches 35 percent of the
                                // original length. For "aaaa bbbb cccc dddd" (19 characters, limit
                                // 6.65) the first line gets "aaaa bbbb " and the second "cccc dddd
                                // ".
                                foreach (var word in words) {
                                    if (text1.Length < 0.35 * PrnList[i][j].Length) {
                                        text1 += word;
                                        text1 += delimiter.ToString();
                                    } else {
                                        text2 += word;
                                        text2 += delimiter.ToString();
                                    }
                                }

                                // Only the second part loses its last delimiter here; with comma
                                // splitting the first part keeps its trailing comma, since Trim
                                // removes only whitespace.
                                if (text2.Length > 0) text2 = text2.Remove(text2.Length - 1, 1);
                                text1 = text1.Trim();
                                text2 = text2.Trim();
                                PrnList[i][j] = text1;
                                // The rest goes into a new row inserted just below, holding only
                                // column j and its font code, so every later row moves down one
                                // grid line.
                                var newRow = new string[PrnList[i].Length];
                                newRow[j] = text2;
                                newRow[j + 15] = PrnList[i][j + 15];
                                // The loop reaches the inserted row later, so a second part that
                                // still meets the split rule is split again.
                                PrnList.Insert(i + 1, newRow);
                            }
                            _firstPage.Children.Add(format_Txt2Page(PrnList[i][j], PrnList[i][j + 15], pw[j], py[i]));
                        }
                    }
            }
            #endregion

            #region Bild1_3
            var image = new Image();
            var bitmap = new BitmapImage();
            // The picture spans 6 rows and 11.8 columns: 6 * 17 = 102 high and 11.8 * 51 = 601.8
            // wide.
            image.Height = 6 * (int) (0.45 * fontAndPixFak);
            image.Width = 11.8 * (int) (1.35 * fontAndPixFak);
            bitmap.BeginInit();
            // The four IsBearing and IsLeftLoad combinations each pick one picture, so exactly one
            // URI is set before EndInit.
            if (!_sldLdCalc.Item.IsBearing & _sldLdCalc.Item.IsLeftLoad)
                bitmap.UriSource = new Uri("pack://application:,,,/Images/IndRe.jpg",
                    UriKind.RelativeOrAbsolute);
            if (!_sldLdCalc.Item.IsBearing & !_sldLdCalc.Item.IsLeftLoad)
                bitmap.UriSource = new Uri("pack://application:,,,/Images/IndLi.jpg",
                    UriKind.RelativeOrAbsolute);
            if (_sldLdCalc.Item.IsBearing & _sldLdCalc.Item.IsLeftLoad)
                bitmap.UriSource = new Uri("pack://application:,,,/Images/DirRe.jpg",
                    UriKind.RelativeOrAbsolute);
            if (_sldLdCalc.Item.IsBearing & !_sldLdCalc.Item.IsLeftLoad)
                bitmap.UriSource = new Uri("pack://application:,,,/Images/DirLi.jpg",
                    UriKind.RelativeOrAbsolute);
            bitmap.EndInit();
            image.Source = bitmap;
            // The picture is moved to column 6, row 1 by a transform and inserted first among the
            // page children, so it is drawn beneath everything added before.
            image.RenderTransform = new TranslateTransform {X = pw[6], Y = py[1]};
            _firstPage.Children.Insert(0, image);
            #endregion

            #region Bild1B
            // The drawing canvas is 16 rows high (16 * 17 = 272), _maxWidthPrint wide and clips to
            // its bounds, so DrawGenerally cannot draw past that area.
            _bild1B = new Canvas();
            _bild1B.Height = 16 * (int) (0.45 * fontAndPixFak);
            _bild1B.Width = _maxWidthPrint;
            _bild1B.ClipToBounds = true;
            DrawGenerally(_bild1B, _bild1B.Width, _bild1B.Height, _aktListSel, true);
            // It is placed at the left margin from row 21 down, and its z-index of -999 keeps it
            // beneath the text.
            _bild1B.RenderTransform = new TranslateTransform {X = _setdlg.PageSettings.Margins.Left, Y = py[21]};
            _bild1B.Background = new SolidColorBrush(Colors.Transparent);
            Panel.SetZIndex(_bild1B, -999);
            _firstPage.Children.Add(_bild1B);
            #endregion

            // Layout is updated before the page is handed on, so the page is measured and arranged
            // when it is printed or shown.
            _firstPage.UpdateLayout();
            var pageContent = new PageContent();
            ((IAddChild) pageContent).AddChild(_firstPage);
            return pageContent;
        }
    }
}
