/*
 * Fills the detail-check panel of the main window for one dowel result and drives the full
 * recalculation that comes before it. berechne_Alles calls set_GUI2Item and, for arrangement ids
 * above 1, falls back to arrangement 1 when the arrangement fields are not positive. It then runs
 * _sldLdCalc.CalcAll and reloads the result list; only when results exist does it redraw the load,
 * side and section canvases and then call ReactionSelIdxChange. ReactionSelIdxChange reads one
 * entry of _sldLdCalc.ListDowelResultAll, optionally copies its reinforcement into the combo
 * boxes, and writes a label and a coloured status glyph into each RtbSt text element, row by row.
 * SetTypEnabled sets which support-type controls on one side of the ribbon are enabled.
 */
using System;
using System.CodeDom;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Documents;
using System.Windows.Media;
using System.Runtime;
using System.Windows.Ink;
using Microsoft.Win32;
using SldLdGraphic;
using Ixlavio.Software.Dorn;
using System.Windows.Controls.Ribbon;

namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {



        /// <summary>
        /// Selected reaction of the detail evaluation has changed
        /// </summary>
        private void ReactionSelIdxChange()
        {
            // Every read below depends on a stored selection index; with a negative _aktListSel
            // nothing in the panel is touched, so the previous content stays on screen.
            if (_aktListSel >= 0)
            {
                // Wenn gewählt wurde, dass die Bewehrung an das ausgewählte Verbindungsmittel angeglichen werden soll
                if (_sldLdCalc.Item.ReinfAuto)
                {
                    // Bewehrung links
                    _reinfAendern = true;
                    //convert the diameter of the reinforcement on the left side in the corresponding ComboBox items and also the number
                    CbReinfDiamSxL.Text = Math.Max(_sldLdCalc.ListDowelResultAll[_aktListSel].ResultVRdcLe.DAsx, 6).ToString();
                    // This block runs only when Item.ReinfAuto is set. The x bar count is NAsx
                    // halved with a floor of 1: NAsx 8 shows 4 and NAsx 0 shows 1. The diameter
                    // above is floored at 6 the same way, so a DAsx of 4 shows 6 and 10 shows 10.
                    CbReinfNumSxL.Text = Math.Max(_sldLdCalc.ListDowelResultAll[_aktListSel].ResultVRdcLe.NAsx / 2, 1).ToString();
                    // The y-direction values come from the VRdct result rather than the VRdc
                    // result used for x. The diameter is floored at 6 and the count at 1, but the
                    // count is not halved here.
                    CbReinfDiamSyL.Text = Math.Max(_sldLdCalc.ListDowelResultAll[_aktListSel].ResultVRdctLe.DAsy, 6).ToString();
                    CbReinfNumSyL.Text = Math.Max(_sldLdCalc.ListDowelResultAll[_aktListSel].ResultVRdctLe.NAsy, 1).ToString();
                    //convert the diameter of the reinforcement on the right side in the corresponding ComboBox items
                    CbReinfDiamSxR.Text = Math.Max(_sldLdCalc.ListDowelResultAll[_aktListSel].ResultVRdcRi.DAsx, 6).ToString();
                    // The right side repeats the left mapping on the Ri results, again halving
                    // NAsx with a floor of 1.
                    CbReinfNumSxR.Text = Math.Max(_sldLdCalc.ListDowelResultAll[_aktListSel].ResultVRdcRi.NAsx / 2, 1).ToString();
                    CbReinfDiamSyR.Text = Math.Max(_sldLdCalc.ListDowelResultAll[_aktListSel].ResultVRdctRi.DAsy, 6).ToString();
                    CbReinfNumSyR.Text = Math.Max(_sldLdCalc.ListDowelResultAll[_aktListSel].ResultVRdctRi.NAsy, 1).ToString();
                    // _reinfAendern is true only while the eight Text assignments above run. It
                    // must be reset here, or it would stay set for every later change of these
                    // boxes.
                    _reinfAendern = false;
                }

                // From here on the result is indexed by ResultLView.SelectedIndex, while the
                // reinforcement block above used _aktListSel.
                if (ResultLView.Items.Count > 0) //check if empty, otherwise getitemadded and getitemremove error https://stackoverflow.com/questions/19777536/listview-fires-getitemaddedevent-when-control-is-empty
                {
                    // symbol is shared by all status cells below and is reassigned for each cell
                    // before it is added as that cell's text.
                    string symbol = "";
                    //Detailnachweis initialisieren
                    RtbSt0000.Inlines.Clear();
                    // Header line: SpList entry 437, a space, then the dowel name of the selected
                    // result.
                    RtbSt0000.Inlines.Add(SpList[437] + " ");
                    RtbSt0000.Inlines.Add(_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelName);
                    // StatusSLD is true only for the dowel types "SLD" and "SLD-Q". It is passed
                    // with the project's NormID to get_NormBez.
                    bool StatusSLD = false;
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD" ||
                        _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD-Q")
                    {
                        StatusSLD = true;
                    }
                    // The status bar shows the first and second elements returned by get_NormBez,
                    // joined by " + ". NormID is read from row 0 of the Project table, so that
                    // table needs at least one row.
                    SbZert.Content = get_NormBez(DataSetSldLd.Tables["Project"].Rows[0]["NormID"].ToString(), StatusSLD)[0] + " + " + get_NormBez(DataSetSldLd.Tables["Project"].Rows[0]["NormID"].ToString(), StatusSLD)[1];

                    //Erläuterung: 
                    RtbSt0100.Inlines.Clear();
                    // The explanation row gets a single space as a placeholder, and SpList entry
                    // 66 in its second cell.
                    RtbSt0100.Inlines.Add(" ");
                    RtbSt0102.Inlines.Clear();
                    RtbSt0102.Inlines.Add(SpList[66]);

                    //----------------------------------------------------------------------------

                    //Tragfähigkeit
                    RtbSt0200.Inlines.Clear();
                    // Header of the resistance block, with SpList entry 438 and a colon; cells 02
                    // and 03 receive SpList entries 79 and 86.
                    RtbSt0200.Inlines.Add(SpList[438] + ":");
                    RtbSt0202.Inlines.Clear();
                    RtbSt0202.Inlines.Add(SpList[79]);
                    RtbSt0203.Inlines.Clear();
                    RtbSt0203.Inlines.Add(SpList[86]);

                    //Querkraft
                    RtbSt0300.Inlines.Clear();
                    // Each check label is plain text followed by a separate Run with subscript
                    // alignment and font size 10, e.g. "V" then subscript "Rd,s". A new Run is
                    // built for every row because a WPF inline can belong to only one collection
                    // at a time.
                    Run subscript = new Run("Rd,s");
                    subscript.BaselineAlignment = BaselineAlignment.Subscript;
                    subscript.FontSize = 10;
                    RtbSt0300.Inlines.Add(SpList[439] + " V");
                    RtbSt0300.Inlines.Add(subscript);
                    RtbSt0302.Inlines.Clear();
                    // Shear cell: when StatusArrangement is false, it shows a black X whatever
                    // StatusVRds holds. Otherwise it shows a green R for true and a red Q for
                    // false, all in Wingdings 2.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusArrangement == true)
                    {
                        RtbSt0302.FontFamily = new FontFamily("Wingdings 2");
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusVRds == true)
                        {
                            symbol = "R";
                            RtbSt0302.Foreground = new SolidColorBrush(Colors.Green);
                        }
                        else
                        {
                            symbol = "Q";
                            RtbSt0302.Foreground = new SolidColorBrush(Colors.Red);
                        }
                    }
                    else
                    {
                        RtbSt0302.FontFamily = new FontFamily("Wingdings 2");
                        symbol = "X";
                        RtbSt0302.Foreground = new SolidColorBrush(Colors.Black);
                    }
                    // Bold weight is applied after the branch, so it covers whichever glyph was
                    // chosen.
                    RtbSt0302.FontWeight = FontWeights.Bold;
                    RtbSt0302.Inlines.Add(symbol);

                    //Betonausbruch - Rand
                    RtbSt0400.Inlines.Clear();
                    subscript = new Run("Rd,ce");
                    subscript.BaselineAlignment = BaselineAlignment.Subscript;
                    subscript.FontSize = 10;
                    RtbSt0400.Inlines.Add(SpList[440] + " V");
                    RtbSt0400.Inlines.Add(subscript);

                    //links
                    RtbSt0402.Inlines.Clear();
                    // Left edge breakout: with a valid arrangement, the VRdcStatus code picks the
                    // cell. 0 gives a black "-" with the font switched to Arial, 1 gives a green R
                    // and 2 gives a red Q in Wingdings 2.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusArrangement == true)
                    {
                        //Prüfung nach ÖVBB-Richtlinie
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.VRdcStatus == 0)
                        {
                            RtbSt0402.FontFamily = new FontFamily("Arial");
                            symbol = "-";
                            RtbSt0402.Foreground = new SolidColorBrush(Colors.Black);
                        }
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.VRdcStatus == 1)
                        {
                            RtbSt0402.FontFamily = new FontFamily("Wingdings 2");
                            symbol = "R";
                            RtbSt0402.Foreground = new SolidColorBrush(Colors.Green);
                        }
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.VRdcStatus == 2)
                        {
                            RtbSt0402.FontFamily = new FontFamily("Wingdings 2");
                            symbol = "Q";
                            RtbSt0402.Foreground = new SolidColorBrush(Colors.Red);
                        }
                    }
                    else
                    {
                        RtbSt0402.FontFamily = new FontFamily("Wingdings 2");
                        symbol = "X";
                        RtbSt0402.Foreground = new SolidColorBrush(Colors.Black);
                    }
                    RtbSt0402.FontWeight = FontWeights.Bold;
                    RtbSt0402.Inlines.Add(symbol);

                    //rechts
                    RtbSt0403.Inlines.Clear();
                    // The right edge uses the same three-way mapping on ResultVRdcRi. Left and
                    // right are set independently, so one side can show R while the other shows Q.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusArrangement == true)
                    {
                        //Prüfung nach ÖVBB-Richtlinie
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.VRdcStatus == 0)
                        {
                            RtbSt0403.FontFamily = new FontFamily("Arial");
                            symbol = "-";
                            RtbSt0403.Foreground = new SolidColorBrush(Colors.Black);
                        }
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.VRdcStatus == 1)
                        {
                            RtbSt0403.FontFamily = new FontFamily("Wingdings 2");
                            symbol = "R";
                            RtbSt0403.Foreground = new SolidColorBrush(Colors.Green);
                        }
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.VRdcStatus == 2)
                        {
                            RtbSt0403.FontFamily = new FontFamily("Wingdings 2");
                            symbol = "Q";
                            RtbSt0403.Foreground = new SolidColorBrush(Colors.Red);
                        }
                    }
                    else
                    {
                        RtbSt0403.FontFamily = new FontFamily("Wingdings 2");
                        symbol = "X";
                        RtbSt0403.Foreground = new SolidColorBrush(Colors.Black);
                    }
                    RtbSt0403.FontWeight = FontWeights.Bold;
                    RtbSt0403.Inlines.Add(symbol);

                    //Betonausbruch - Mitte
                    RtbSt0500.Inlines.Clear();
                    // The middle breakout row uses the VRdct results, labelled with SpList entry
                    // 308 and subscript "Rd,ct".
                    subscript = new Run("Rd,ct");
                    subscript.BaselineAlignment = BaselineAlignment.Subscript;
                    subscript.FontSize = 10;
                    RtbSt0500.Inlines.Add(SpList[308] + " V");
                    RtbSt0500.Inlines.Add(subscript);
                    // Cell 0502 is cleared here before its branch. The left middle cell then
                    // follows the same 0/1/2 mapping on ResultVRdctLe.VRdctStatus, with a black X
                    // when the arrangement status is false.
                    RtbSt0502.Inlines.Clear();

                    // links
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusArrangement == true)
                    {
                        //Prüfung nach ÖVBB-Richtlinie
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.VRdctStatus == 0)
                        {
                            RtbSt0502.FontFamily = new FontFamily("Arial");
                            symbol = "-";
                            RtbSt0502.Foreground = new SolidColorBrush(Colors.Black);
                        }
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.VRdctStatus == 1)
                        {
                            RtbSt0502.FontFamily = new FontFamily("Wingdings 2");
                            symbol = "R";
                            RtbSt0502.Foreground = new SolidColorBrush(Colors.Green);
                        }
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.VRdctStatus == 2)
                        {
                            RtbSt0502.FontFamily = new FontFamily("Wingdings 2");
                            symbol = "Q";
                            RtbSt0502.Foreground = new SolidColorBrush(Colors.Red);
                        }
                    }
                    else
                    {
                        RtbSt0502.FontFamily = new FontFamily("Wingdings 2");
                        symbol = "X";
                        RtbSt0502.Foreground = new SolidColorBrush(Colors.Black);
                    }
                    RtbSt0502.FontWeight = FontWeights.Bold;
                    RtbSt0502.Inlines.Add(symbol);

                    //rechts
                    RtbSt0503.Inlines.Clear();
                    // The right middle cell repeats that mapping on ResultVRdctRi.VRdctStatus.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusArrangement == true)
                    {
                        //Prüfung nach ÖVBB-Richtlinie
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.VRdctStatus == 0)
                        {
                            RtbSt0503.FontFamily = new FontFamily("Arial");
                            symbol = "-";
                            RtbSt0503.Foreground = new SolidColorBrush(Colors.Black);
                        }
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.VRdctStatus == 1)
                        {
                            RtbSt0503.FontFamily = new FontFamily("Wingdings 2");
                            symbol = "R";
                            RtbSt0503.Foreground = new SolidColorBrush(Colors.Green);
                        }
                        if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.VRdctStatus == 2)
                        {
                            RtbSt0503.FontFamily = new FontFamily("Wingdings 2");
                            symbol = "Q";
                            RtbSt0503.Foreground = new SolidColorBrush(Colors.Red);
                        }
                    }
                    else
                    {
                        RtbSt0503.FontFamily = new FontFamily("Wingdings 2");
                        symbol = "X";
                        RtbSt0503.Foreground = new SolidColorBrush(Colors.Black);
                    }
                    RtbSt0503.FontWeight = FontWeights.Bold;
                    RtbSt0503.Inlines.Add(symbol);

                    //Spaltzugbruch
                    RtbSt0600.Inlines.Clear();
                    RtbSt0600.Inlines.Add(SpList[441]);

                    //links
                    RtbSt0602.Inlines.Clear();
                    // The splitting checks ignore StatusArrangement: StatusSpaltzLe alone chooses
                    // a green R or a red Q.
                    RtbSt0602.FontFamily = new FontFamily("Wingdings 2");
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusSpaltzLe == true)
                    {
                        symbol = "R";
                        RtbSt0602.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt0602.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt0602.FontWeight = FontWeights.Bold;
                    RtbSt0602.Inlines.Add(symbol);

                    //rechts
                    RtbSt0603.Inlines.Clear();
                    RtbSt0603.FontFamily = new FontFamily("Wingdings 2");
                    // The right splitting cell reads StatusSpaltzRi, independently of the left
                    // side.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusSpaltzRi == true)
                    {
                        symbol = "R";
                        RtbSt0603.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt0603.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt0603.FontWeight = FontWeights.Bold;
                    RtbSt0603.Inlines.Add(symbol);

                    //----------------------------------------------------------------------------

                    //Mindestbauteilgeometrie
                    RtbSt0700.Inlines.Clear();

                    //links vorab inaktiv setzen
                    RtbSt0800.Inlines.Clear();
                    // Rows 08 and 09 are reset to single-space placeholders before the geometry
                    // checks. Only row 09's first cell gets real text, SpList entry 442 with a
                    // colon; the row 07 header is left empty.
                    RtbSt0800.Inlines.Add(" ");
                    RtbSt0802.Inlines.Clear();
                    RtbSt0802.Inlines.Add(" ");
                    RtbSt0803.Inlines.Clear();
                    RtbSt0803.Inlines.Add(" ");


                    //rechts vorab inaktiv setzen
                    RtbSt0900.Inlines.Clear();
                    RtbSt0900.Inlines.Add(SpList[442] + ":");
                    RtbSt0902.Inlines.Clear();
                    RtbSt0902.Inlines.Add(" ");
                    RtbSt0903.Inlines.Clear();
                    RtbSt0903.Inlines.Add(" ");

                    //Breite
                    RtbSt1000.Inlines.Clear();
                    subscript = new Run("min");
                    subscript.BaselineAlignment = BaselineAlignment.Subscript;
                    subscript.FontSize = 10;
                    // The minimum width label is "L" with subscript "min"; the height and depth
                    // labels below use "h" and "t" the same way.
                    RtbSt1000.Inlines.Add("L");
                    RtbSt1000.Inlines.Add(subscript);

                    RtbSt1002.Inlines.Clear();
                    RtbSt1002.FontFamily = new FontFamily("Wingdings 2");
                    // Each minimum-geometry cell maps one boolean directly, true to a green R and
                    // false to a red Q. The left cell reads the Le flag and the right cell the Ri
                    // flag.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusMinWidthLe == true)
                    {
                        symbol = "R";
                        RtbSt1002.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt1002.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt1002.FontWeight = FontWeights.Bold;
                    RtbSt1002.Inlines.Add(symbol);
                    //Breite rechts
                    RtbSt1003.Inlines.Clear();
                    RtbSt1003.FontFamily = new FontFamily("Wingdings 2");
                    // Right width cell, from StatusMinWidthRi.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusMinWidthRi == true)
                    {
                        symbol = "R";
                        RtbSt1003.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt1003.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt1003.FontWeight = FontWeights.Bold;
                    RtbSt1003.Inlines.Add(symbol);

                    //Höhe
                    RtbSt1100.Inlines.Clear();
                    subscript = new Run("min");
                    subscript.BaselineAlignment = BaselineAlignment.Subscript;
                    subscript.FontSize = 10;
                    RtbSt1100.Inlines.Add("h");
                    RtbSt1100.Inlines.Add(subscript);

                    RtbSt1102.Inlines.Clear();
                    RtbSt1102.FontFamily = new FontFamily("Wingdings 2");
                    // Height check, left side, from StatusMinHeightLe.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusMinHeightLe == true)
                    {
                        symbol = "R";
                        RtbSt1102.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt1102.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt1102.FontWeight = FontWeights.Bold;
                    RtbSt1102.Inlines.Add(symbol);
                    //Höhe rechts
                    RtbSt1103.Inlines.Clear();
                    RtbSt1103.FontFamily = new FontFamily("Wingdings 2");
                    // Height check, right side, from StatusMinHeightRi.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusMinHeightRi == true)
                    {
                        symbol = "R";
                        RtbSt1103.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt1103.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt1103.FontWeight = FontWeights.Bold;
                    RtbSt1103.Inlines.Add(symbol);

                    //Tiefe
                    RtbSt1200.Inlines.Clear();
                    subscript = new Run("min");
                    subscript.BaselineAlignment = BaselineAlignment.Subscript;
                    subscript.FontSize = 10;
                    RtbSt1200.Inlines.Add("t");
                    RtbSt1200.Inlines.Add(subscript);

                    RtbSt1202.Inlines.Clear();
                    RtbSt1202.FontFamily = new FontFamily("Wingdings 2");
                    // Depth check, left side, from StatusMinDepthLe, with the same green and red
                    // mapping.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusMinDepthLe == true)
                    {
                        symbol = "R";
                        RtbSt1202.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt1202.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt1202.FontWeight = FontWeights.Bold;
                    RtbSt1202.Inlines.Add(symbol);
                    //Tiefe rechts
                    RtbSt1203.Inlines.Clear();
                    RtbSt1203.FontFamily = new FontFamily("Wingdings 2");
                    // Depth check, right side, from StatusMinDepthRi.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusMinDepthRi == true)
                    {
                        symbol = "R";
                        RtbSt1203.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt1203.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt1203.FontWeight = FontWeights.Bold;
                    RtbSt1203.Inlines.Add(symbol);

                    //Unterstützungsbreite
                    RtbSt1300.Inlines.Clear();
                    // Support width and support height (SpList 443 and 444) are single checks with
                    // one cell each, not split into left and right.
                    RtbSt1300.Inlines.Add(SpList[443]);

                    RtbSt1302.Inlines.Clear();
                    RtbSt1302.FontFamily = new FontFamily("Wingdings 2");
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusUfWidth == true)
                    {
                        symbol = "R";
                        RtbSt1302.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt1302.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt1302.FontWeight = FontWeights.Bold;
                    RtbSt1302.Inlines.Add(symbol);

                    //Unterstützungshöhe
                    RtbSt1400.Inlines.Clear();
                    RtbSt1400.Inlines.Add(SpList[444]);
                    RtbSt1402.Inlines.Clear();
                    RtbSt1402.FontFamily = new FontFamily("Wingdings 2");
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusUfHeight == true)
                    {
                        symbol = "R";
                        RtbSt1402.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt1402.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt1402.FontWeight = FontWeights.Bold;
                    RtbSt1402.Inlines.Add(symbol);

                    //----------------------------------------------------------------------------

                    //Randabständet
                    RtbSt1500.Inlines.Clear();
                    RtbSt1500.Inlines.Add(SpList[18]);
                    RtbSt1502.Inlines.Clear();
                    RtbSt1502.FontFamily = new FontFamily("Wingdings 2");
                    // The edge-distance row reuses StatusArrangement, the same flag that turns the
                    // resistance cells into black X marks. A red Q here therefore goes with those
                    // X marks in the rows above.
                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusArrangement == true)
                    {
                        symbol = "R";
                        RtbSt1502.Foreground = new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                        symbol = "Q";
                        RtbSt1502.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    RtbSt1502.FontWeight = FontWeights.Bold;
                    RtbSt1502.Inlines.Add(symbol);

                    //Gewindeüberstand
                    RtbSt1700.Inlines.Clear();
                    // Rows 17 to 21 set their glyph and colour unconditionally and do not read the
                    // selected result. Only the text beside each glyph differs, taken from SpList
                    // 569 to 572.
                    RtbSt1700.Inlines.Add(SpList[568]);
                    RtbSt1800.Inlines.Clear();
                    RtbSt1800.FontFamily = new FontFamily("Wingdings 2");
                    // Thread projection always shows a red Q.
                    symbol = "Q";
                    RtbSt1800.Foreground = new SolidColorBrush(Colors.Red);
                    RtbSt1800.FontWeight = FontWeights.Bold;
                    RtbSt1800.Inlines.Add(symbol);
                    RtbSt1801.Inlines.Clear();
                    RtbSt1801.Inlines.Add(SpList[569]);

                    //Gewinde im Scherbereich
                    RtbSt1900.Inlines.Clear();
                    RtbSt1900.FontFamily = new FontFamily("Wingdings 2");
                    // Thread in the shear zone always shows a green R.
                    symbol = "R";
                    RtbSt1900.Foreground = new SolidColorBrush(Colors.Green);
                    RtbSt1900.FontWeight = FontWeights.Bold;
                    RtbSt1900.Inlines.Add(symbol);
                    RtbSt1901.Inlines.Clear();
                    RtbSt1901.Inlines.Add(SpList[570]);

                    //Gewinde im Bereich des Ankerkulators
                    RtbSt2000.Inlines.Clear();
                    // This row always shows a black "-" in Arial, the same mark as status 0 in the
                    // breakout rows.
                    RtbSt2000.FontFamily = new FontFamily("Arial");
                    symbol = "-";
                    RtbSt2000.Foreground = new SolidColorBrush(Colors.Black);
                    RtbSt2000.FontWeight = FontWeights.Bold;
                    RtbSt2000.Inlines.Add(symbol);
                    RtbSt2001.Inlines.Clear();
                    RtbSt2001.Inlines.Add(SpList[571]);

                    //Kerndurchmesser ist gleich oder größer dem Schaftdurchmesser
                    RtbSt2100.Inlines.Clear();
                    RtbSt2100.FontFamily = new FontFamily("Wingdings 2");
                    // The core-diameter row always shows a black X, the mark the resistance rows
                    // use when the arrangement status is false.
                    symbol = "X";
                    RtbSt2100.Foreground = new SolidColorBrush(Colors.Black);
                    RtbSt2100.FontWeight = FontWeights.Bold;
                    RtbSt2100.Inlines.Add(symbol);
                    RtbSt2101.Inlines.Clear();
                    RtbSt2101.Inlines.Add(SpList[572]);

                    //Hinweis zur Anordnung eines alternative Verbindungsmittels
                    RtbSt1520.Foreground = new SolidColorBrush(Colors.Red);
                    RtbSt1520.FontWeight = FontWeights.Bold;
                    RtbSt1520.Inlines.Clear();
                    if (_sldLdCalc.ElementLeft.StatusDim == false && _sldLdCalc.ElementRight.StatusDim == true)
                    {
                        RtbSt1520.Inlines.Add(SpList[574]);
                    }
                    if (_sldLdCalc.ElementLeft.StatusDim == true && _sldLdCalc.ElementRight.StatusDim == false)
                    {
                        RtbSt1520.Inlines.Add(SpList[575]);
                    }
                    if (_sldLdCalc.ElementLeft.StatusDim == false && _sldLdCalc.ElementRight.StatusDim == false)
                    {
                        RtbSt1520.Inlines.Add(SpList[576]);
                    }
                }
            }
        }

        /// <summary>
        /// Complete calculation of the section and the connection means
        /// </summary>
        private void berechne_Alles()
        {
            // set_GUI2Item runs before anything below reads _sldLdCalc.Item.
            set_GUI2Item();
            // Arrangement ids above 1 need a positive distance, edge value and count in the three
            // text boxes. If any of them parses to zero or less, e.g. a count of 0, the
            // arrangement falls back to id 1 before the calculation.
            if (_sldLdCalc.Item.ArrDowelId > 1)
            {
                // One non-positive value among the three parsed boxes is enough to trigger the
                // fallback.
                if (get_pars(TbArrTrueDist.Text) <= 0 || get_pars(TbArrTrueEdge.Text) <= 0 || get_pars(TbArrTrueN.Text) <= 0)
                {
                    // The item is reset to id 1 with all three Pre values set to zero, so the UI
                    // and the calculation below see the same fallback.
                    _sldLdCalc.Item.ArrDowelId = 1; //für Zickzack einseitig muss eine Mindestanzahl von 1 Verbindungsmittel zur Verfügung stehen (max. 2^1); für meanderförmige Anordnung = zweiseitig nicht relevant
                    _sldLdCalc.Item.PreDist = 0;
                    _sldLdCalc.Item.PreEdge = 0;
                    _sldLdCalc.Item.PreNo = 0;
                    // The UI is aligned with the reset item: combo index 1, and the boxes
                    // rewritten from the zeroed values. "F2" gives two decimals, so 0 becomes 0.00
                    // with the current culture's separator; PreNo is written unformatted.
                    CbArrTrue.SelectedIndex = 1;
                    TbArrTrueDist.Text = _sldLdCalc.Item.PreDist.ToString("F2");
                    TbArrTrueEdge.Text = _sldLdCalc.Item.PreEdge.ToString("F2");
                    TbArrTrueN.Text = _sldLdCalc.Item.PreNo.ToString();

                    // Anwendung übernehmen
                    set_Anordnung(1);

                }
            }
            // CalcAll runs after the fallback, so it sees the corrected arrangement.
            _sldLdCalc.CalcAll();
            // _isGeaendert is cleared after calculating and then passed on, so EinAusErg and
            // set_AktuellGrafikUebersicht both receive false here.
            _isGeaendert = false;
            EinAusErg(_isGeaendert);
            set_AktuellGrafikUebersicht(_isGeaendert);

            //Ergebnisse im DataGrip LvResult setzen
            load_listview(0);

            //Wenn  die Berechnung der Verbindungsmtittel erfolgreich war
            if (_sldLdCalc.ListDowelResultAll != null && _sldLdCalc.ListDowelResultAll.Count > 0)
            {
                //Streckenlast zeichnen
                DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);

                //Detailnachweis Seitenansicht zeichnen
                DrawSideFace(canvas2, _canGraphB2Width, _canGraphB2Height, _aktListSel, false, true, "");

                //Querschnitt zeichnen
                DrawGenerally(canvas1, _canGraphB1Width, _canGraphB1Height, _aktListSel, false);

                // ReactionSelIdxChange is called last, after load_listview and the drawings, so
                // ResultLView is already filled when it reads the selection. With a null or empty
                // result list this whole block is skipped and the detail panel keeps its previous
                // content.
                ReactionSelIdxChange();
            }
        }

        /// <summary>
        /// Type of supports in RibbonTab Item
        /// </summary>
        /// <param name="links"></param>
        /// <param name="uz"></param>
        /// <param name="wand"></param>
        /// <param name="uzStirn"></param>
        /// <param name="wandStirn"></param>
        /// <param name="stuetze"></param>
        private void SetTypEnabled(bool links, bool uz, bool wand, bool uzStirn, bool wandStirn, bool stuetze)
        {
            // links selects the left controls (Li suffix); otherwise the right controls (Re
            // suffix) are set. The five remaining flags map to the same five controls on either
            // side.
            if (links)
            {
                // All five controls are first disabled, and UzStirnLi, WandStirnLi and StützeLi
                // are hidden. The assignments below then set IsEnabled from the flags, so each
                // enabled state ends up equal to its flag. Those three controls stay hidden,
                // because this method never sets Visibility back to Visible.
                UzLi.IsEnabled = false;
                WandLi.IsEnabled = false;
                UzStirnLi.IsEnabled = false;
                UzStirnLi.Visibility = Visibility.Hidden;
                WandStirnLi.IsEnabled = false;
                WandStirnLi.Visibility = Visibility.Hidden;
                StützeLi.IsEnabled = false;
                StützeLi.Visibility = Visibility.Hidden;

                // Example: SetTypEnabled(true, true, false, false, false, false) leaves only UzLi
                // enabled on the left side.
                UzLi.IsEnabled = uz;
                WandLi.IsEnabled = wand;
                UzStirnLi.IsEnabled = uzStirn;
                WandStirnLi.IsEnabled = wandStirn;
                StützeLi.IsEnabled = stuetze;
            }

            else
            {
                // The right side mirrors the left: disable all five, hide UzStirnRe, WandStirnRe
                // and StützeRe, then enable each control from its flag.
                UzRe.IsEnabled = false;
                WandRe.IsEnabled = false;
                UzStirnRe.IsEnabled = false;
                UzStirnRe.Visibility = Visibility.Hidden;
                WandStirnRe.IsEnabled = false;
                WandStirnRe.Visibility = Visibility.Hidden;
                StützeRe.IsEnabled = false;
                StützeRe.Visibility = Visibility.Hidden;

                UzRe.IsEnabled = uz;
                WandRe.IsEnabled = wand;
                UzStirnRe.IsEnabled = uzStirn;
                WandStirnRe.IsEnabled = wandStirn;
                StützeRe.IsEnabled = stuetze;
            }

        }

    }


}
