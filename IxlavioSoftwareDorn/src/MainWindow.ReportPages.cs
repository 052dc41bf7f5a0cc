/*
 * Builds the second and third pages of a printed report by adding text elements and drawn canvases
 * to the _secondPage and _thirdPage panels, then wrapping each panel in a PageContent. Both page
 * builders place elements on a grid of row (zei) and column (spa) coordinates derived from the
 * page margins. SecondPage first calls make_AsyList for the selected result and draws a side view
 * and a top view. It then lists reinforcement positions for the left and right elements below the
 * drawings. ThirdPage lists standards and statements from StuLiList, while set_PrnCell separately
 * fills the row table PrnList.
 */
using SLDLD_calculation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using static SLDLD_calculation.SldLdMain;

namespace Ixlavio.Software.Dorn
{
    public partial class MainWindow
    {


        public PageContent SecondPage()
        {
            // Row origin is the top margin plus the printable area's Y offset rounded up, plus 70
            // to leave room for the header line placed at Margins.Top + 53.
            int zeileAb = _setdlg.PageSettings.Margins.Top + (int)Math.Ceiling(_setdlg.PageSettings.PrintableArea.Y) + 70;
            int spalteL = _setdlg.PageSettings.Margins.Left + (int)Math.Ceiling(_setdlg.PageSettings.PrintableArea.X);
            double fontAndPixFak = 37.7895;
            int SpAnz = 16;
            int ZeAnz = 60;
            int[] spa = new int[SpAnz];
            int[] zei = new int[ZeAnz];

            // Row pitch is (int)(0.45 * 37.7895) = 17 and column pitch is (int)(1.35 * 37.7895) =
            // 51, so with zeileAb = 110 row 3 sits at 110 + 8 + 51 = 169 and column 7 at spalteL +
            // 357.
            for (int z = 0; z < ZeAnz; z++)
                zei[z] = zeileAb + 8 + z * (int)(0.45 * fontAndPixFak);
            for (int s = 0; s < SpAnz; s++)
                spa[s] = spalteL + s * (int)(1.35 * fontAndPixFak);
            string elementTypeText = "";

            // Runs for the selected result before the views are drawn and before the Asy blocks
            // read _asyAnz5 and _asyAnz6.
            make_AsyList(ResultLView.SelectedIndex);


            _secondPage.Children.Add(rahmen());
            // The header label and item name sit at fixed x positions 614 and 664 on one line,
            // independent of the column grid.
            _secondPage.Children.Add(format_Txt2Page(SpList[254] + ": ", "6", 614, _setdlg.PageSettings.Margins.Top + 53));
            _secondPage.Children.Add(format_Txt2Page(_sldLdCalc.Item.Name, "6", 664, _setdlg.PageSettings.Margins.Top + 53));

            _secondPage.Children.Add(format_Txt2Page(SpList[383], "2", spa[0], zei[0]));
            _secondPage.Children.Add(format_Txt2Page(SpList[384], "1", spa[0], zei[1]));

            // The side view canvas is 26 rows high, 26 * 17 = 442 pixels, and spans the full
            // printable width.
            _bild2S = new Canvas
            {
                Height = 26 * (int)(0.45 * fontAndPixFak),
                Width = _maxWidthPrint
            };

            //Höhe der Seitenansicht in Pixel:
            DrawSideFace(_bild2S, _bild2S.Width, _bild2S.Height, _aktListSel, false, true, "");

            // This is the height the drawing actually occupies after scaling, H * (1 -
            // _printFakY); for example, 442 with a factor of 0.25 gives 331.5. The top view and
            // the text below are positioned from this value rather than from the canvas height.
            double seitenAnsichtEchteHoehe = _bild2S.Height - _bild2S.Height * _printFakY;
            _bild2S.RenderTransform = new TranslateTransform()
            {
                X = spalteL,
                Y = zei[2]
            };
            // A transparent background and a Z-index of -999 keep the canvas behind the text
            // elements wherever they overlap.
            _bild2S.Background = new SolidColorBrush(Colors.Transparent);
            Canvas.SetZIndex(_bild2S, -999);

            _secondPage.Children.Add(_bild2S);



            //----------Draufsicht

            _bild2D = new Canvas
            {
                //Höhe der Draufsicht in Pixel:
                Height = 16 * (int)(0.45 * fontAndPixFak),
                Width = _maxWidthPrint
            };
            DrawTopFace(_bild2D, _bild2D.Width, _bild2D.Height, _sldLdCalc.ElementLeft.Type, _sldLdCalc.ElementRight.Type, _aktListSel, false, true, true, "");
            //Da das Bild 2D etwas größer ist und damit die Ansicht D-D diese überdeckt, wird das Bild 2D verschoben	
            double draufSichtEchteHoehe = _bild2D.Height - _bild2D.Height * _printFakY;
            // The top view starts at row 6, shifted down by the scaled side view height, so it
            // follows directly under the side view whatever its scale.
            _bild2D.RenderTransform = new TranslateTransform()
            {
                X = spalteL,
                Y = zei[6] + seitenAnsichtEchteHoehe
            };
            _bild2D.Background = new SolidColorBrush(Colors.Transparent);
            Canvas.SetZIndex(_bild2D, -999);

            _secondPage.Children.Add(_bild2D);



            //Beim Verschieben des Stuetzenanschlusses nach unten ggf. auch Textzeilen verschieben
            int yVerz = Math.Min(Array.IndexOf(zei, zei.Where(p => p > zei[7] + seitenAnsichtEchteHoehe + draufSichtEchteHoehe).First()), ZeAnz - 16);

            // Types outside 0 to 5 leave elementTypeText empty, so the heading then shows no element name.
            if (_sldLdCalc.ElementLeft.Type == 0) elementTypeText = SpList[80];
            if (_sldLdCalc.ElementLeft.Type == 1) elementTypeText = SpList[81];
            if (_sldLdCalc.ElementLeft.Type == 2) elementTypeText = SpList[82];
            if (_sldLdCalc.ElementLeft.Type == 3) elementTypeText = SpList[83];
            if (_sldLdCalc.ElementLeft.Type == 4) elementTypeText = SpList[84];
            if (_sldLdCalc.ElementLeft.Type == 5) elementTypeText = SpList[85];
            // yVerz is the first row below both drawings, capped at 44 so the last left line
            // zei[yVerz + 15] stays within the 60 rows. For example, scaled heights 331.5 and 204
            // make the first row above zei[7] + 535.5 row 39, so this heading lands on row 42.
            _secondPage.Children.Add(format_Txt2Page(SpList[66] + " " + SpList[79] + ": " + elementTypeText, "8", spa[0], zei[yVerz + 3]));

            if (IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, RelevanceType.Side) ||
                IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, RelevanceType.Stu1) ||
                IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, RelevanceType.Stu2))
            {
                // Types 2 and 5 get no Asx line even when the element is relevant.
                if (_sldLdCalc.ElementLeft.Type != 2 && _sldLdCalc.ElementLeft.Type != 5) //Durchbindung //SLD_LD_V3.0 Verzapfung
                {
                    // With automatic reinforcement, count and diameter come from the selected
                    // result's left VRdc values; otherwise they come from the item's manual
                    // inputs. Either way the count is shown as two halves, so 8 bars print as "2 x
                    // 4".
                    if (_sldLdCalc.Item.ReinfAuto)
                    {
                        _secondPage.Children.Add(format_Txt2Page(SpList[115] + " Asx", "1", spa[0], zei[yVerz + 5]));
                        _secondPage.Children.Add(format_Txt2Page(SpList[254] + " 1" + " = " + "2 x " + (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.NAsx / 2)
                            + " " + SpList[317] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.DAsx, "1", spa[0], zei[yVerz + 6]));
                    }
                    else
                    {
                        _secondPage.Children.Add(format_Txt2Page(SpList[115] + " Asx", "1", spa[0], zei[yVerz + 5]));
                        _secondPage.Children.Add(format_Txt2Page(SpList[254] + " 1 = 2 x " + (_sldLdCalc.Item.NasxLe / 2) + " " + SpList[317] + " Ø " + _sldLdCalc.Item.DasxLe, "1", spa[0], zei[yVerz + 6]));
                    }
                }
            }

            // Asy position 2 appears only for a type 0 element that is relevant for Stu1.
            if (_sldLdCalc.ElementLeft.Type == 0 && IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, RelevanceType.Stu1))
            {
                _secondPage.Children.Add(format_Txt2Page(SpList[115] + " Asy", "1", spa[0], zei[yVerz + 8]));
                _secondPage.Children.Add(format_Txt2Page(SpList[254] + " 2" + " = " + "2 x " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.NAsy + " " + SpList[62] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.DAsy, "1", spa[0], zei[yVerz + 9]));
            }

            // Position 5 is printed when Stu3 is relevant, when ExistNumberV is above 1, or when
            // _asyAnz5 is positive. Its count is printed as is, without the "2 x" split.
            if (IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, RelevanceType.Stu3) || _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberV > 1 || _asyAnz5 > 0)
            {
                _secondPage.Children.Add(format_Txt2Page(SpList[115] + " Asy", "1", spa[0], zei[yVerz + 11]));
                _secondPage.Children.Add(format_Txt2Page(SpList[254] + " 5" + " = " + _asyAnz5 + " " + SpList[62] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DdAsSle, "1", spa[0], zei[yVerz + 12]));
            }

            // Only SLD and SLD-Q dowels get position 7, with a count of one and SoBuegelD
            // formatted without decimals, so 12.0 prints as 12.
            if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD" ||
                _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD-Q")
            {
                _secondPage.Children.Add(format_Txt2Page(SpList[321] + " SLD", "1", spa[0], zei[yVerz + 14]));
                _secondPage.Children.Add(format_Txt2Page(SpList[254] + " 7 = " + (1) + " " + SpList[317] + " Ø "
                    + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].SoBuegelD.ToString("F0"), "1", spa[0], zei[yVerz + 15]));
            }


            // Right element texts go in column 7. Subtracting 15 here and then adding 18 to 30
            // below puts them on the same rows as the left block, yVerz + 3 to yVerz + 15, so both
            // blocks sit side by side.
            int spaRe = 7;
            yVerz -= 15;

            // elementTypeText is overwritten only for types 0 to 5; any other right element type keeps the left
            // element's name.
            if (_sldLdCalc.ElementRight.Type == 0) elementTypeText = SpList[80];
            if (_sldLdCalc.ElementRight.Type == 1) elementTypeText = SpList[81];
            if (_sldLdCalc.ElementRight.Type == 2) elementTypeText = SpList[82];
            if (_sldLdCalc.ElementRight.Type == 3) elementTypeText = SpList[83];
            if (_sldLdCalc.ElementRight.Type == 4) elementTypeText = SpList[84];
            if (_sldLdCalc.ElementRight.Type == 5) elementTypeText = SpList[85];

            _secondPage.Children.Add(format_Txt2Page(SpList[66] + " " + SpList[86] + ": " + elementTypeText, "8", spa[spaRe], zei[yVerz + 18]));


            if (IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, RelevanceType.Side) ||
                IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, RelevanceType.Stu1) ||
                IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, RelevanceType.Stu2))
            {
                // Mirrors the left block, using positions 3, 4 and 6 and the right element's
                // result values.
                if (_sldLdCalc.ElementRight.Type != 2 && _sldLdCalc.ElementRight.Type != 5) //Durchbindung	//SLD_LD_V3.0 Verzapfung
                {
                    if (_sldLdCalc.Item.ReinfAuto)
                    {
                        _secondPage.Children.Add(format_Txt2Page(SpList[115] + " Asx", "1", spa[spaRe], zei[yVerz + 20]));
                        _secondPage.Children.Add(format_Txt2Page(SpList[254] + " 3" + " = " + "2 x " + (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.NAsx / 2)
                            + " " + SpList[317] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.DAsx, "1", spa[spaRe], zei[yVerz + 21]));
                    }
                    else
                    {
                        _secondPage.Children.Add(format_Txt2Page(SpList[115] + " Asx", "1", spa[spaRe], zei[yVerz + 20]));
                        _secondPage.Children.Add(format_Txt2Page(SpList[254] + " 3 = 2 x " + (_sldLdCalc.Item.NasxRi / 2) + " " + SpList[317] + " Ø " + _sldLdCalc.Item.DasxRi, "1", spa[spaRe], zei[yVerz + 21]));
                    }
                }
            }

            if (_sldLdCalc.ElementRight.Type == 0 && IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, RelevanceType.Stu1))
            {
                _secondPage.Children.Add(format_Txt2Page(SpList[115] + " Asy", "1", spa[spaRe], zei[yVerz + 23]));
                _secondPage.Children.Add(format_Txt2Page(SpList[254] + " 4" + " = " + "2 x " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.NAsy + " " + SpList[62] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.DAsy, "1", spa[spaRe], zei[yVerz + 24]));
            }

            if (IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, RelevanceType.Stu3) || _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberV > 1 || _asyAnz6 > 0)
            {
                _secondPage.Children.Add(format_Txt2Page(SpList[115] + " Asy", "1", spa[spaRe], zei[yVerz + 26]));
                _secondPage.Children.Add(format_Txt2Page(SpList[254] + " 6" + " = " + _asyAnz6 + " " + SpList[62] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DdAsSri, "1", spa[spaRe], zei[yVerz + 27]));
            }

            if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD" ||
                _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD-Q")
            {
                _secondPage.Children.Add(format_Txt2Page(SpList[321] + " SLD", "1", spa[spaRe], zei[yVerz + 29]));	//SLD_LD_V3.0
                _secondPage.Children.Add(format_Txt2Page(SpList[254] + " 7 = " + (1) + " " + SpList[317] + " Ø "
                                + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].SoBuegelD.ToString("F0"), "1", spa[spaRe], zei[yVerz + 30]));	//SLD_LD_V3.0
            }


            // Layout is updated so the children are measured and arranged before the panel is
            // handed to the PageContent.
            _secondPage.UpdateLayout();
            PageContent pageContent = new PageContent();
            ((System.Windows.Markup.IAddChild)pageContent).AddChild(_secondPage);

            return pageContent;
        }





        public PageContent ThirdPage()
        {
            // Uses fixed offsets from the margins, unlike SecondPage, which also adds the
            // printable area offset; rows keep the 17 pixel pitch and columns the 51 pixel pitch.
            int zeilenA = _setdlg.PageSettings.Margins.Top + 8 + 75;
            int spaltenA = _setdlg.PageSettings.Margins.Left + 10 + 8;
            int i;

            double fontAndPixFak = 37.7895;
            int[] spa = new int[16];
            int[] zei = new int[60];

            for (i = 0; i < 60; i++) zei[i] = zeilenA + 8 + i * (int)(0.45 * fontAndPixFak);
            for (i = 0; i < 14; i++) spa[i] = spaltenA + i * (int)(1.35 * fontAndPixFak);




            _thirdPage.Children.Add(rahmen());
            _thirdPage.Children.Add(format_Txt2Page(SpList[169], "2", spa[1], zei[1]));			// Normen
            _thirdPage.Children.Add(format_Txt2Page(SpList[256] + " " + SpList[257] + " LD/SLD " + SpList[304] + " " + SpList[361], "2", spa[1], zei[2]));	//SLD_LD_V3.0 Normen
            _thirdPage.Children.Add(format_Txt2Page(SpList[54], "2", spa[1], zei[4]));				// allgemein
            _thirdPage.Children.Add(format_Txt2Page(SpList[363], "2", spa[3], zei[4]));                  //Stellungnahmen


            // Each entry holds an identifier at index 0 and a description at index 1. Every entry
            // takes the next row from zei[6] on, with description, SpList[60] and the prefixed
            // identifier in columns 1, 2 and 3.
            List<string[]> stuLi = StuLiList();
            int Zz = 6;
            for (i = 0; i < stuLi.Count; i++)
            {
                _thirdPage.Children.Add(format_Txt2Page(stuLi[i][1], "5", spa[1], zei[Zz]));  //Beschreibung Stellungnahme
                _thirdPage.Children.Add(format_Txt2Page(SpList[60], "5", spa[2], zei[Zz]));
                // Identifiers containing BSM get the SpList[361] prefix, which is also used in the
                // standards line, instead of SpList[107].
                if (!stuLi[i][0].Contains("BSM"))
                {
                    _thirdPage.Children.Add(format_Txt2Page(SpList[107] + " " + stuLi[i][0], "5", spa[3], zei[Zz]));
                }
                else
                    _thirdPage.Children.Add(format_Txt2Page(SpList[361] + " " + stuLi[i][0], "5", spa[3], zei[Zz]));
                Zz++;
            }


            _thirdPage.UpdateLayout();
            PageContent pageContent = new PageContent();
            ((System.Windows.Markup.IAddChild)pageContent).AddChild(_thirdPage);

            return pageContent;
        }




        /// <summary>
        /// Stores text and a font code in the print table PrnList: the text goes in slot spalte of
        /// row zeile and the font number, as a string, in slot spalte + 15. This means spalte must
        /// lie in 0 to 14 for the 30-slot rows.
        /// </summary>
        private void set_PrnCell(int zeile, int spalte, string txt, int schrift)
        {
            // Appends empty rows until index zeile exists; with 3 rows and zeile 5, j runs from 0
            // to 2 and adds 3 rows, giving 6.
            if (PrnList.Count <= zeile)
                for (int i = PrnList.Count, j = 0; j <= zeile - i; j++)
                    PrnList.Add(new string[30]);
            PrnList[zeile][spalte] = txt;
            PrnList[zeile][spalte + 15] = schrift.ToString();

        }
    }
}
