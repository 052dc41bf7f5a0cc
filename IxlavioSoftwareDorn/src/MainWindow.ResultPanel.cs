/*
 * Fills the result panel of the main window with the design values of the dowel selected in
 * ResultLView. make_richtextbox first empties every label and result inline collection. Then, only
 * when the list has items, it reads the entry of _sldLdCalc.ListDowelResultAll at the list's
 * selected index and writes the shear rows and reinforcement rows for the left side, then the
 * right side. Which reinforcement rows appear depends on SldLdMain.IsRelevant for each side
 * element, the element Type and the counters _asyAnz5 and _asyAnz6, which are read after
 * make_AsyList is called. Finally it shows the first of three stack panels and redraws canvas1
 * through DrawGenerally.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Documents;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Windows.Media.Effects;
using System.IO.Compression;
using SldLdGraphic;
using System.Windows.Interop;
using SLDLD_calculation;
using System.Printing;
namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    /// 

    public partial class MainWindow : RibbonWindow
    {

        /// <summary>
        /// Rebuilds the whole result panel from scratch on each call. It relies on
        /// ResultLView.SelectedIndex being the position of the matching entry in
        /// _sldLdCalc.ListDowelResultAll, because every value is fetched with that index.
        /// </summary>
        private void make_richtextbox()
        {
            // Every inline collection is cleared before the HasItems check. Without this, repeated
            // calls would append to the old text, and an empty list would still show the previous
            // dowel instead of a blank panel.
            this.RtbResultDowel.Inlines.Clear();

            this.RtbLabelVed.Inlines.Clear();
            this.RtbResultVed.Inlines.Clear();

            this.RtbLabelVrds.Inlines.Clear();
            this.RtbResultVrds.Inlines.Clear();

            // The left-side group holds a title plus label and result pairs for Rd,ce, Rd,ct, Asx,
            // Asy, the row (5) line and row (7).
            this.RtbLabelTitelLe.Inlines.Clear();
            this.RtbLabelVrdceLe.Inlines.Clear();
            this.RtbResultVrdceLe.Inlines.Clear();

            this.RtbLabelVrdctLe.Inlines.Clear();
            this.RtbResultVrdctLe.Inlines.Clear();

            this.RtbLabelAsxLe.Inlines.Clear();
            this.RtbResultAsxLe.Inlines.Clear();

            this.RtbLabelAsyLe.Inlines.Clear();
            this.RtbResultAsyLe.Inlines.Clear();

            this.RtbLabelSpaltzLe.Inlines.Clear();
            this.RtbResultSpaltzLe.Inlines.Clear();

            this.RtbLabel7Le.Inlines.Clear();
            this.RtbResult7Le.Inlines.Clear();

            // The right-side group mirrors the left one. Its Rd,ct result control is named
            // RtbResultVrdtcRi, and it is the one written further down.
            this.RtbLabelTitelRi.Inlines.Clear();
            this.RtbLabelVrdceRi.Inlines.Clear();
            this.RtbResultVrdceRi.Inlines.Clear();

            this.RtbLabelVrdctRi.Inlines.Clear();
            this.RtbResultVrdtcRi.Inlines.Clear();

            this.RtbLabelAsxRi.Inlines.Clear();
            this.RtbResultAsxRi.Inlines.Clear();

            this.RtbLabelAsyRi.Inlines.Clear();
            this.RtbResultAsyRi.Inlines.Clear();

            this.RtbLabelSpaltzRi.Inlines.Clear();
            this.RtbResultSpaltzRi.Inlines.Clear();

            this.RtbLabel7Ri.Inlines.Clear();
            this.RtbResult7Ri.Inlines.Clear();

            // With no items in the list view nothing is filled, so all controls stay empty after
            // the clearing above.
            if (this.ResultLView.HasItems)
            {
                // These two texts are shared by the status switches below. Status 0 maps to
                // statNotMaxRes, status 2 maps to statNotRelevant, and StatusVRds false also maps
                // to statNotRelevant.
                string statNotMaxRes = SpList[156];
                string statNotRelevant = SpList[157];
                string myText;

                // The trailing space separates the prefix from the dowel name that is appended to
                // it below.
                string myTextVz = SpList[428] + " ";

                string myTextLe = SpList[429] + " ";
                string myTextRi = SpList[430] + " ";

                // The two ifs are complementary, so exactly one side title gets the bracketed
                // SpList[515] suffix. It goes on the right title when IsRightSleeve is true and on
                // the left title otherwise.
                if (this._sldLdCalc.Item.IsRightSleeve)
                {
                    myTextRi += "(" + SpList[515] + ")";
                }

                if (!this._sldLdCalc.Item.IsRightSleeve)
                {
                    myTextLe += "(" + SpList[515] + ")";
                }

                // make_AsyList receives the selected index here, before rows (5) and (6) further
                // down read _asyAnz5 and _asyAnz6.
                make_AsyList(this.ResultLView.SelectedIndex);

                this.RtbResultDowel.Inlines.Add(myTextVz + this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].DowelName);

                // Every label is built the same way: a plain "V" or "A", then a Run with subscript
                // baseline at font size 10, then " = ". This puts the index letters below the main
                // symbol.
                this.RtbLabelVed.Inlines.Add("V");

                Run runVed = new Run("ed");
                runVed.BaselineAlignment = BaselineAlignment.Subscript;
                runVed.FontSize = 10;

                this.RtbLabelVed.Inlines.Add(runVed);

                this.RtbLabelVed.Inlines.Add(" = ");


                // VedMax is shown with two decimals only when ResultLoadRow exists and has at
                // least one entry. For example, VedMax 12.5 gives "12.50 kN/" followed by
                // SpList[107]. Otherwise a zero formatted with one decimal is shown, using the
                // current culture's decimal separator.
                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultLoadRow != null && this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultLoadRow.Count > 0)
                {
                    myText = this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].VedMax.ToString("F2") + " kN/" + SpList[107];
                }
                else
                {
                    myText = 0.0.ToString("F1") + " kN/" + SpList[107];
                }

                // Each result row is gated on ExistNumberH. When ExistNumberH is zero or less,
                // "-/-" replaces the computed text, while the label next to it is still written.
                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                {
                    this.RtbResultVed.Inlines.Add(myText);
                }
                else
                {
                    this.RtbResultVed.Inlines.Add("-/-");
                }

                this.RtbLabelVrds.Inlines.Add("V");

                Run runVrds = new Run("Rd,s");
                runVrds.BaselineAlignment = BaselineAlignment.Subscript;
                runVrds.FontSize = 10;

                this.RtbLabelVrds.Inlines.Add(runVrds);

                this.RtbLabelVrds.Inlines.Add(" = ");

                // VRds is printed only when StatusVRds is true. A false status shows
                // statNotRelevant rather than a number.
                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].StatusVRds)
                {
                    myText = this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].VRds.ToString("F2") + " kN/" + SpList[107];
                }
                else
                {
                    myText = statNotRelevant;
                }

                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                {
                    this.RtbResultVrds.Inlines.Add(myText);
                }
                else
                {
                    this.RtbResultVrds.Inlines.Add("-/-");
                }

                this.RtbLabelTitelLe.Inlines.Add(myTextLe);

                Run runVrdceLe = new Run("Rd,ce");
                runVrdceLe.BaselineAlignment = BaselineAlignment.Subscript;
                runVrdceLe.FontSize = 10;

                this.RtbLabelVrdceLe.Inlines.Add("V");
                this.RtbLabelVrdceLe.Inlines.Add(runVrdceLe);
                this.RtbLabelVrdceLe.Inlines.Add(" = ");

                // VRdcStatus chooses the text. 0 gives statNotMaxRes, 1 gives VRdc with two
                // decimals and the unit, and 2 gives statNotRelevant. Any other value leaves an
                // empty string, so only the label is visible.
                switch (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdcLe.VRdcStatus)
                {
                    case 0:
                        myText = statNotMaxRes;
                        break;
                    case 1:
                        myText = this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdcLe.VRdc.ToString("F2") + " kN/" + SpList[107];
                        break;
                    case 2:
                        myText = statNotRelevant;
                        break;
                    default:
                        myText = "";
                        break;
                }

                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                {
                    this.RtbResultVrdceLe.Inlines.Add(myText);
                }
                else
                {
                    this.RtbResultVrdceLe.Inlines.Add("-/-");
                }

                Run runVrdctLe = new Run("Rd,ct");
                runVrdctLe.BaselineAlignment = BaselineAlignment.Subscript;
                runVrdctLe.FontSize = 10;

                this.RtbLabelVrdctLe.Inlines.Add("V");
                this.RtbLabelVrdctLe.Inlines.Add(runVrdctLe);
                this.RtbLabelVrdctLe.Inlines.Add(" = ");

                // Same three-way status mapping for the left Rd,ct value, read from
                // ResultVRdctLe.VRdctStatus.
                switch (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdctLe.VRdctStatus)
                {
                    case 0:
                        myText = statNotMaxRes;
                        break;
                    case 1:
                        myText = this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdctLe.VRdct.ToString("F2") + " kN/" + SpList[107];
                        break;
                    case 2:
                        myText = statNotRelevant;
                        break;
                    default:
                        myText = "";
                        break;
                }

                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                {
                    this.RtbResultVrdctLe.Inlines.Add(myText);
                }
                else
                {
                    this.RtbResultVrdctLe.Inlines.Add("-/-");
                }

                // Row (1) appears only when the left element is relevant for Side, Stu1 or Stu2
                // and its Type is neither 2 nor 5. If either check fails, both label and result
                // stay empty from the clearing at the top.
                if (SLDLD_calculation.SldLdMain.IsRelevant(this._sldLdCalc.ElementLeft, this._sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Side) || SLDLD_calculation.SldLdMain.IsRelevant(this._sldLdCalc.ElementLeft, this._sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Stu1) || SLDLD_calculation.SldLdMain.IsRelevant(this._sldLdCalc.ElementLeft, this._sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Stu2))
                {
                    if (this._sldLdCalc.ElementLeft.Type != 2 && this._sldLdCalc.ElementLeft.Type != 5)
                    {
                        Run runAsxLe = new Run("sx");
                        runAsxLe.BaselineAlignment = BaselineAlignment.Subscript;
                        runAsxLe.FontSize = 10;

                        this.RtbLabelAsxLe.Inlines.Add("(1) ");
                        this.RtbLabelAsxLe.Inlines.Add("A");
                        this.RtbLabelAsxLe.Inlines.Add(runAsxLe);
                        this.RtbLabelAsxLe.Inlines.Add(" = ");

                        if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                        {
                            // With ReinfAuto the count and diameter come from the calculated
                            // ResultVRdcLe. Otherwise they come from the values stored on Item.
                            // The count is halved and printed after "2 x ", so NAsx 8 with DAsx 10
                            // shows "2 x 4 Ø 10".
                            if (this._sldLdCalc.Item.ReinfAuto)
                            {
                                this.RtbResultAsxLe.Inlines.Add("2 x " + (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdcLe.NAsx / 2).ToString() + " Ø " + this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdcLe.DAsx.ToString());
                            }
                            else
                            {
                                this.RtbResultAsxLe.Inlines.Add("2 x " + (this._sldLdCalc.Item.NasxLe / 2).ToString() + " Ø " + this._sldLdCalc.Item.DasxLe.ToString());
                            }
                        }
                        else
                        {
                            this.RtbResultAsxLe.Inlines.Add("-/-");
                        }
                    }
                }

                // Row (2) needs the left element's Type to be exactly 0 and Stu1 relevance. Unlike
                // row (1), the count is printed as is: NAsy 3 shows "2 x 3 Ø " plus the diameter.
                if (this._sldLdCalc.ElementLeft.Type == 0 && SLDLD_calculation.SldLdMain.IsRelevant(this._sldLdCalc.ElementLeft, this._sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Stu1))
                {
                    Run runAsyLe = new Run("sy");
                    runAsyLe.BaselineAlignment = BaselineAlignment.Subscript;
                    runAsyLe.FontSize = 10;

                    this.RtbLabelAsyLe.Inlines.Add("(2) ");
                    this.RtbLabelAsyLe.Inlines.Add("A");

                    this.RtbLabelAsyLe.Inlines.Add(runAsyLe);
                    this.RtbLabelAsyLe.Inlines.Add(" = ");

                    if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                    {
                        if (this._sldLdCalc.Item.ReinfAuto)
                        {
                            this.RtbResultAsyLe.Inlines.Add("2 x " + (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdctLe.NAsy).ToString() + " Ø " + this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdctLe.DAsy.ToString());
                        }
                        else
                        {
                            this.RtbResultAsyLe.Inlines.Add("2 x " + (this._sldLdCalc.Item.NasyLe).ToString() + " Ø " + this._sldLdCalc.Item.DasyLe.ToString());
                        }
                    }
                    else
                    {
                        this.RtbResultAsyLe.Inlines.Add("-/-");
                    }

                }

                // Row (5) appears when Stu3 is relevant, or ExistNumberV is above 1, or _asyAnz5
                // is positive. It is not gated on ExistNumberH. Its label uses the same "sy"
                // subscript as row (2).
                if (SLDLD_calculation.SldLdMain.IsRelevant(this._sldLdCalc.ElementLeft, this._sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Stu3) || this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberV > 1 || this._asyAnz5 > 0)
                {
                    Run runSpaltzLe = new Run("sy");
                    runSpaltzLe.BaselineAlignment = BaselineAlignment.Subscript;
                    runSpaltzLe.FontSize = 10;

                    this.RtbLabelSpaltzLe.Inlines.Add("(5) ");
                    this.RtbLabelSpaltzLe.Inlines.Add("A");

                    this.RtbLabelSpaltzLe.Inlines.Add(runSpaltzLe);
                    this.RtbLabelSpaltzLe.Inlines.Add(" = ");


                    // The count comes from _asyAnz5 and the diameter from DdAsSle, so _asyAnz5 = 2
                    // prints "2 x 1 Ø " followed by DdAsSle. A count of 0 still prints when one of
                    // the other two conditions holds.
                    this.RtbResultSpaltzLe.Inlines.Add(this._asyAnz5 + " x 1 Ø " + this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].DdAsSle);
                }

                // Row (7) is limited to DowelType exactly "SLD" or "SLD-Q". String == is an
                // ordinal, case-sensitive comparison, so other spellings do not match.
                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].DowelType == "SLD" || this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].DowelType == "SLD-Q")
                {

                    if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                    {
                        this.RtbLabel7Le.Inlines.Add("(7) ");
                        this.RtbLabel7Le.Inlines.Add(SpList[317]);
                        this.RtbLabel7Le.Inlines.Add(" = ");

                        // "F0" rounds SoBuegelD to a whole number, so 9.6 shows "10". The unit is
                        // added as a separate inline.
                        this.RtbResult7Le.Inlines.Add("1 x Ø " + this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].SoBuegelD.ToString("F0"));
                        this.RtbResult7Le.Inlines.Add(" mm");
                    }
                }

                // The right side repeats the left logic with ElementRight, ResultVRdcRi,
                // ResultVRdctRi and Item's Ri fields. Its rows are numbered (3), (4) and (6),
                // while row (7) keeps the same number on both sides.
                this.RtbLabelTitelRi.Inlines.Add(myTextRi);

                Run runVrdceRi = new Run("Rd,ce");
                runVrdceRi.BaselineAlignment = BaselineAlignment.Subscript;
                runVrdceRi.FontSize = 10;

                this.RtbLabelVrdceRi.Inlines.Add("V");
                this.RtbLabelVrdceRi.Inlines.Add(runVrdceRi);
                this.RtbLabelVrdceRi.Inlines.Add(" = ");

                // Same status mapping as on the left side, applied to ResultVRdcRi.VRdcStatus.
                switch (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdcRi.VRdcStatus)
                {
                    case 0:
                        myText = statNotMaxRes;
                        break;
                    case 1:
                        myText = this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdcRi.VRdc.ToString("F2") + " kN/" + SpList[107];
                        break;
                    case 2:
                        myText = statNotRelevant;
                        break;
                    default:
                        myText = "";
                        break;
                }

                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                {
                    this.RtbResultVrdceRi.Inlines.Add(myText);
                }
                else
                {
                    this.RtbResultVrdceRi.Inlines.Add("-/-");
                }

                Run runVrdctRi = new Run("Rd,ct");
                runVrdctRi.BaselineAlignment = BaselineAlignment.Subscript;
                runVrdctRi.FontSize = 10;

                this.RtbLabelVrdctRi.Inlines.Add("V");
                this.RtbLabelVrdctRi.Inlines.Add(runVrdctRi);
                this.RtbLabelVrdctRi.Inlines.Add(" = ");

                // Same status mapping, applied to ResultVRdctRi.VRdctStatus. The text goes to
                // RtbResultVrdtcRi.
                switch (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdctRi.VRdctStatus)
                {
                    case 0:
                        myText = statNotMaxRes;
                        break;
                    case 1:
                        myText = this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdctRi.VRdct.ToString("F2") + " kN/" + SpList[107];
                        break;
                    case 2:
                        myText = statNotRelevant;
                        break;
                    default:
                        myText = "";
                        break;
                }

                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                {
                    this.RtbResultVrdtcRi.Inlines.Add(myText);
                }
                else
                {
                    this.RtbResultVrdtcRi.Inlines.Add("-/-");
                }

                // Row (3) uses the same Side/Stu1/Stu2 relevance and Type exclusions as row (1),
                // evaluated for ElementRight.
                if (SLDLD_calculation.SldLdMain.IsRelevant(this._sldLdCalc.ElementRight, this._sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Side) || SLDLD_calculation.SldLdMain.IsRelevant(this._sldLdCalc.ElementRight, this._sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Stu1) || SLDLD_calculation.SldLdMain.IsRelevant(this._sldLdCalc.ElementRight, this._sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Stu2))
                {
                    if (this._sldLdCalc.ElementRight.Type != 2 && this._sldLdCalc.ElementRight.Type != 5)
                    {
                        Run runAsxRi = new Run("sx");
                        runAsxRi.BaselineAlignment = BaselineAlignment.Subscript;
                        runAsxRi.FontSize = 10;

                        this.RtbLabelAsxRi.Inlines.Add("(3) ");
                        this.RtbLabelAsxRi.Inlines.Add("A");

                        this.RtbLabelAsxRi.Inlines.Add(runAsxRi);
                        this.RtbLabelAsxRi.Inlines.Add(" = ");

                        if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                        {
                            // Same halving as row (1). Automatic reinforcement reads ResultVRdcRi,
                            // and manual reinforcement reads NasxRi and DasxRi from Item.
                            if (this._sldLdCalc.Item.ReinfAuto)
                            {
                                this.RtbResultAsxRi.Inlines.Add("2 x " + (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdcRi.NAsx / 2).ToString() + " Ø " + this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdcRi.DAsx.ToString());
                            }
                            else
                            {
                                this.RtbResultAsxRi.Inlines.Add("2 x " + (this._sldLdCalc.Item.NasxRi / 2).ToString() + " Ø " + this._sldLdCalc.Item.DasxRi.ToString());
                            }
                        }
                        else
                        {
                            this.RtbResultAsxRi.Inlines.Add("-/-");
                        }
                    }
                }

                // Row (4) is shown only for a right element of Type 0 with Stu1 relevance. The
                // count is not halved.
                if (this._sldLdCalc.ElementRight.Type == 0 && SLDLD_calculation.SldLdMain.IsRelevant(this._sldLdCalc.ElementRight, this._sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Stu1))
                {

                    Run runAsyRi = new Run("sy");
                    runAsyRi.BaselineAlignment = BaselineAlignment.Subscript;
                    runAsyRi.FontSize = 10;

                    this.RtbLabelAsyRi.Inlines.Add("(4) ");
                    this.RtbLabelAsyRi.Inlines.Add("A");

                    this.RtbLabelAsyRi.Inlines.Add(runAsyRi);
                    this.RtbLabelAsyRi.Inlines.Add(" = ");

                    if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                    {
                        if (this._sldLdCalc.Item.ReinfAuto)
                        {
                            this.RtbResultAsyRi.Inlines.Add("2 x " + (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdctRi.NAsy).ToString() + " Ø " + this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ResultVRdctRi.DAsy.ToString());
                        }
                        else
                        {
                            this.RtbResultAsyRi.Inlines.Add("2 x " + (this._sldLdCalc.Item.NasyRi).ToString() + " Ø " + this._sldLdCalc.Item.DasyRi.ToString());
                        }
                    }
                    else
                    {
                        this.RtbResultAsyRi.Inlines.Add("-/-");
                    }


                }

                // Row (6) mirrors row (5) and uses _asyAnz6 and DdAsSri. It is likewise
                // independent of ExistNumberH.
                if (SLDLD_calculation.SldLdMain.IsRelevant(this._sldLdCalc.ElementRight, this._sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Stu3) || this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberV > 1 || this._asyAnz6 > 0)
                {
                    Run runSpaltzRi = new Run("sy");
                    runSpaltzRi.BaselineAlignment = BaselineAlignment.Subscript;
                    runSpaltzRi.FontSize = 10;

                    this.RtbLabelSpaltzRi.Inlines.Add("(6) ");
                    this.RtbLabelSpaltzRi.Inlines.Add("A");

                    this.RtbLabelSpaltzRi.Inlines.Add(runSpaltzRi);
                    this.RtbLabelSpaltzRi.Inlines.Add(" = ");


                    this.RtbResultSpaltzRi.Inlines.Add(this._asyAnz6 + " x 1 Ø " + this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].DdAsSri);
                }

                // The right row (7) is identical to the left one. Both read the same SoBuegelD of
                // the selected result, so both sides always show the same diameter.
                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].DowelType == "SLD" || this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].DowelType == "SLD-Q")
                {
                    if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].ExistNumberH > 0)
                    {
                        this.RtbLabel7Ri.Inlines.Add("(7) ");
                        this.RtbLabel7Ri.Inlines.Add(SpList[317]);
                        this.RtbLabel7Ri.Inlines.Add(" = ");

                        this.RtbResult7Ri.Inlines.Add("1 x Ø " + this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].SoBuegelD.ToString("F0"));
                        this.RtbResult7Ri.Inlines.Add(" mm");
                    }
                }

                // Only stackP1 is made visible. Hidden keeps the layout space of stackP2 and
                // stackP3, unlike Collapsed.
                this.stackP1.Visibility = Visibility.Visible;
                this.stackP2.Visibility = Visibility.Hidden;
                this.stackP3.Visibility = Visibility.Hidden;

                // PriceId selects the drawing argument. Below 100000, DrawGenerally receives the
                // selected index. Otherwise it receives the fixed value 99, with the same canvas
                // size and a final argument of false in both calls.
                if (this._sldLdCalc.ListDowelResultAll[this.ResultLView.SelectedIndex].PriceId < 100000)
                {
                    DrawGenerally(canvas1, this._canGraphB1Width, this._canGraphB1Height, this.ResultLView.SelectedIndex, false);
                }
                else
                {
                    DrawGenerally(canvas1, this._canGraphB1Width, this._canGraphB1Height, 99, false);
                }

            }

        }
    }

}
