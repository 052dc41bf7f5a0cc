/*
 * Adjusts the main window's input form to the current choices: element types per side,
 * reinforcement options, bearing and norm. SetCbTb takes the left and right element type indices
 * and uses them to show, hide and pre-fill the height offset, height, depth and transverse
 * reinforcement fields, and to choose between the line-load and single-load tabs.
 * CheckCbReinfDiamSy keeps one side's Sy diameter list at sizes no smaller than that side's Sx
 * diameter, and offers sizes 14 and 18 only when the norm's material table has them. The image
 * methods replace the pictures in BtImage and BtImageRf through the shared _bitmap and _bitmapRf
 * fields. The three graphic methods each show one of stackP1, stackP2 and stackP3 and redraw its
 * canvas, so the last one called decides which view is visible. set_ini saves the settings, and
 * get_NormBez turns a country code into norm and approval labels.
 */
using SLDLD_calculation;
using System;
using System.IO;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Media;
using System.Windows.Controls.Primitives;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Image = System.Windows.Controls.Image;

namespace Ixlavio.Software.Dorn
{
    public partial class MainWindow : RibbonWindow
    {

        //Anpassungen an Normändiung vornehmen
        private void SetCbTb(int li, int re)
        {
            // li and re are the type indices of the left and right element. The offset box and its
            // two labels start visible, with the box disabled. The box is enabled only when both
            // indices are 0, 1 or 3. Every later block uses the same index groups, so the box ends
            // up visible exactly when it is enabled.
            TbPosHeightDiff.Visibility = Visibility.Visible;
            LabPosHeightDiffDim.Visibility = Visibility.Visible;
            LabPosHeightDiff.Visibility = Visibility.Visible;
            TbPosHeightDiff.IsEnabled = false;//B0
            if (li == 0 || li == 1 || li == 3)//li AL OrD
            {
                if (re == 0 || re == 1 || re == 3)//re AL OrD
                {
                    TbPosHeightDiff.IsEnabled = true;
                }
            }
            // This also covers index values that none of the four pairings below handle, such as 6
            // or -1. The box is hidden and its text kept.
            if (!TbPosHeightDiff.IsEnabled)
            {
                // Each default in this method is written only when Text is null. Text already in
                // the box, even an empty string, survives a change of type.
                TbPosHeightDiff.Text = (TbPosHeightDiff.Text == null) ? "0" : TbPosHeightDiff.Text;
                TbPosHeightDiff.Visibility = Visibility.Hidden;
                LabPosHeightDiffDim.Visibility = Visibility.Hidden;
                LabPosHeightDiff.Visibility = Visibility.Hidden;
            }
            // Both sides of type 0, 1 or 3 give an editable offset that starts at 0 only if the
            // box held null. This is the only pairing that makes the three controls visible again
            // after the hide above.
            if (li == 0 || li == 1 || li == 3)//li AL OrD
            {
                if (re == 0 || re == 1 || re == 3)//re AL OrD
                {
                    TbPosHeightDiff.Text = (TbPosHeightDiff.Text == null) ? "0" : TbPosHeightDiff.Text;
                    TbPosHeightDiff.Visibility = Visibility.Visible;
                    LabPosHeightDiffDim.Visibility = Visibility.Visible;
                    LabPosHeightDiff.Visibility = Visibility.Visible;
                }
            }


            // A left type 2, 4 or 5 against a right type 0, 1 or 3 gives a fixed, hidden offset
            // with a default of 150. For example, li = 4 and re = 1 hides the box, which gets 150
            // only if it held null.
            if (li == 2 || li == 4 || li == 5)//li CLT AC OrClt
            {

                if (re == 0 || re == 1 || re == 3)//re AL OrD
                {
                    TbPosHeightDiff.Text = (TbPosHeightDiff.Text == null) ? "150" : TbPosHeightDiff.Text;
                    TbPosHeightDiff.Visibility = Visibility.Hidden;
                    LabPosHeightDiffDim.Visibility = Visibility.Hidden;
                    LabPosHeightDiff.Visibility = Visibility.Hidden;
                }
            }


            // The mirrored pairing gets -150, so the sign of the default follows the side that
            // carries the type 2, 4 or 5 element.
            if (re == 2 || re == 4 || re == 5)//re CLT AC OrClt
            {
                if (li == 0 || li == 1 || li == 3)//li AL OrD
                {
                    TbPosHeightDiff.Text = (TbPosHeightDiff.Text == null) ? "-150" : TbPosHeightDiff.Text;
                    TbPosHeightDiff.Visibility = Visibility.Hidden;
                    LabPosHeightDiffDim.Visibility = Visibility.Hidden;
                    LabPosHeightDiff.Visibility = Visibility.Hidden;
                }
            }

            // Both sides of type 2, 4 or 5 default to 0, and the box again stays hidden.
            if (re == 2 || re == 4 || re == 5)//re CLT AC OrClt
            {
                if (li == 2 || li == 4 || li == 5)//li CLT AC OrClt
                {
                    TbPosHeightDiff.Text = (TbPosHeightDiff.Text == null) ? "0" : TbPosHeightDiff.Text;
                    TbPosHeightDiff.Visibility = Visibility.Hidden;
                    LabPosHeightDiffDim.Visibility = Visibility.Hidden;
                    LabPosHeightDiff.Visibility = Visibility.Hidden;
                }
            }


            //Höhen
            LabElementHight.Visibility = Visibility.Visible;
            // All four height controls are first reset to visible, so the branches below only need
            // to hide the derived side. With two type 0, 1 or 3 elements, both heights stay
            // editable.
            TbElementHightLe.Visibility = Visibility.Visible;
            TbElementHightRi.Visibility = Visibility.Visible;
            LabElementHightDim.Visibility = Visibility.Visible;


            if ((li == 2 || li == 4 || li == 5) && !(re == 2 || re == 4 || re == 5))//li CLT AC OrClt
            {
                // A type 2, 4 or 5 side gets a height derived from the other element: right height
                // + 300. For example, a right height of 200 gives 500. The value comes from
                // _sldLdCalc, not from TbElementHightRi, so it matches the model only if the model
                // has already been updated. When both sides are of these types, the left height is
                // kept and only the right one is derived below.
                TbElementHightLe.Text = (300 + _sldLdCalc.ElementRight.Height).ToString();

                // The derived left box is hidden and the right one forced visible, so only the
                // source height can be edited.
                TbElementHightLe.Visibility = Visibility.Hidden;
                TbElementHightRi.Visibility = Visibility.Visible;
            }
            if (re == 2 || re == 4 || re == 5)//re CLT AC OrClt
            {
                // Mirror of the left case: this is the left model height + 300. When both sides
                // are type 2, 4 or 5, only the left height box stays shown.
                TbElementHightRi.Text = (300 + _sldLdCalc.ElementLeft.Height).ToString();

                TbElementHightRi.Visibility = Visibility.Hidden;
                TbElementHightLe.Visibility = Visibility.Visible;
            }
            //Tiefen AC Orbv
            if (li == 0 || li == 3 || li == 4)//li AC or OrBV
            {
                // Depth uses other groups than height. Types 0, 3 and 4 get a fixed, hidden depth
                // with a default of 8000. Types 1, 2 and 5 get an editable depth with a default of
                // 300. Any other index leaves the left box as it was.
                TbElementDepthLe.Text = (TbElementDepthLe.Text == null) ? "8000" : TbElementDepthLe.Text;
                TbElementDepthLe.Visibility = Visibility.Hidden;
                if (re == 0 || re == 3 || re == 4)//re AC or OrBV
                {
                    // Both sides share the depth labels, so they are hidden only when neither side
                    // shows a depth box. The right-side block repeats the same check.
                    LabElementDepthDim.Visibility = Visibility.Hidden;
                    LabElementDepth.Visibility = Visibility.Hidden;
                }
            }
            if (li == 1 || li == 2 || li == 5)//li AL CLT or Clt
            {
                TbElementDepthLe.Text = (TbElementDepthLe.Text == null) ? "300" : TbElementDepthLe.Text;
                TbElementDepthLe.Visibility = Visibility.Visible;
                LabElementDepthDim.Visibility = Visibility.Visible;
                LabElementDepth.Visibility = Visibility.Visible;
            }


            // Example: li = 0 and re = 2 hide the left depth box, and the right block below shows
            // the shared labels again, so only the right depth is editable.
            if (re == 0 || re == 3 || re == 4)//re AC or OrBV
            {
                TbElementDepthRi.Text = (TbElementDepthRi.Text == null) ? "8000" : TbElementDepthRi.Text;
                TbElementDepthRi.Visibility = Visibility.Hidden;
                if (li == 0 || li == 3 || li == 4)//li AC Orbv
                {
                    LabElementDepthDim.Visibility = Visibility.Hidden;
                    LabElementDepth.Visibility = Visibility.Hidden;
                }
            }
            if (re == 1 || re == 2 || re == 5)//re AL CLT or Clt
            {
                TbElementDepthRi.Text = (TbElementDepthRi.Text == null) ? "300" : TbElementDepthRi.Text;
                TbElementDepthRi.Visibility = Visibility.Visible;
                LabElementDepthDim.Visibility = Visibility.Visible;
                LabElementDepth.Visibility = Visibility.Visible;
            }
            //Querbewehrung
            if (li != 3 && li != 4)//li not OrBV or Obv
            {
                // A side's transverse reinforcement checkbox appears only for types 3 and 4. The
                // shared labels are hidden only when neither side is type 3 or 4.
                CbElementQuerbewehrungLe.Visibility = Visibility.Hidden;
                if (re != 3 && re != 4)//ri not OrBv or Obv
                {
                    LabElementQuerbewehrungDim.Visibility = Visibility.Hidden;
                    LabElementQuerbewehrung.Visibility = Visibility.Hidden;
                }
            }
            // Showing either side's checkbox also shows the shared labels, so they end visible
            // whenever at least one side is type 3 or 4.
            if (li == 3 || li == 4)//li OrBV or Obv
            {
                LabElementQuerbewehrungDim.Visibility = Visibility.Visible;
                CbElementQuerbewehrungLe.Visibility = Visibility.Visible;
                LabElementQuerbewehrung.Visibility = Visibility.Visible;
            }

            if (re != 3 && re != 4)//re not OrBV or Obv
            {
                CbElementQuerbewehrungRi.Visibility = Visibility.Hidden;
                if (li != 3 && li != 4)//li not OrBV or Obv
                {
                    LabElementQuerbewehrungDim.Visibility = Visibility.Hidden;
                    LabElementQuerbewehrung.Visibility = Visibility.Hidden;
                }
            }
            if (re == 3 || re == 4)//re OrBV or Obv
            {
                LabElementQuerbewehrungDim.Visibility = Visibility.Visible;
                CbElementQuerbewehrungRi.Visibility = Visibility.Visible;
                LabElementQuerbewehrung.Visibility = Visibility.Visible;
            }
            //Lineload - nur AL HBV BBV
            if ((li == 0 || li == 1 || li == 2) && (re == 0 || re == 1 || re == 2))//li and re AC AL or Clt
            {
                // The line-load tab needs both sides of type 0, 1 or 2. Any other pairing,
                // including an index outside 0 to 5, switches to the single-load tab.
                if (TabItemLineload != null)
                {
                    TabItemLineload.Visibility = Visibility.Visible;
                }
                if (TabItemSingleLoad != null)
                {
                    TabItemSingleLoad.Visibility = Visibility.Hidden;
                }
                TbSingleLoadEd.Text = (TbSingleLoadEd.Text == null) ? "0" : TbSingleLoadEd.Text;
                // When the line-load field reads as nearly zero (below 0.1 in magnitude),
                // setLbTbEmpty receives the shorter of the two element lengths divided by 1000,
                // plus two fixed arguments of 10. For example, lengths 3000 and 2500 pass 2.5.
                if (Math.Abs(CleanDbl(TbLineLoadB1L.Text)) < 0.1)//Drehbettung = 0
                {
                    setLbTbEmpty(((Math.Min(CleanDbl(TbElementLengthLe.Text), CleanDbl(TbElementLengthRi.Text)) / 1000)), 10, 10);//Line HBV BBV
                }
            }
            else
            {
                if (TabItemLineload != null)
                {
                    TabItemLineload.Visibility = Visibility.Hidden;
                }
                if (TabItemSingleLoad != null)
                {
                    TabItemSingleLoad.Visibility = Visibility.Visible;
                }
                    // A single load smaller in magnitude than Toleranz is replaced by 10, so the
                    // single-load case does not stay at zero. A larger value is kept.
                    if (Math.Abs(CleanDbl(TbSingleLoadEd.Text)) < Toleranz)
                        TbSingleLoadEd.Text = "10";
            }
            // Runs after every branch above, so it sees whatever text they left. When both sides
            // are type 0 and _cbPuffer is non-zero, a stored offset of +150 or -150 is reset to 0.
            // CleanDbl reads text such as "12.5" as is and an empty field as 0.
            if (Math.Abs(CleanDbl(TbPosHeightDiff.Text)) == 150 && li == 0 && re == 0 && _cbPuffer != 0)
                TbPosHeightDiff.Text = "0";


        } // Ende private void SetCbTb(int li, int re)

        private void set_BewehrungVorwahl()
        {
            // Every reinforcement combo box is checked for null, so the method does nothing until
            // all of them exist. After that, the eight Sx and Sy diameter and count boxes of both
            // sides are enabled or disabled together.
            if (CheckbReinfTrue != null && CbElementTypLi != null && CbReinfDiamSxL != null && this.CbReinfDiamSxR != null && this.CbReinfNumSxL != null && this.CbReinfNumSxR != null && this.CbReinfDiamSyL != null && this.CbReinfDiamSyR != null && this.CbReinfNumSyL != null && this.CbReinfNumSyR != null)
            {
                // IsChecked is a nullable bool, so only an explicit true enables the boxes. False
                // and the indeterminate null both disable them.
                if (CheckbReinfTrue.IsChecked == true)
                {
                    CbReinfDiamSxL.IsEnabled = true;
                    CbReinfNumSxL.IsEnabled = true;
                    CbReinfDiamSyL.IsEnabled = true;
                    CbReinfNumSyL.IsEnabled = true;

                    CbReinfDiamSxR.IsEnabled = true;
                    CbReinfNumSxR.IsEnabled = true;
                    CbReinfDiamSyR.IsEnabled = true;
                    CbReinfNumSyR.IsEnabled = true;
                }
                else
                {
                    CbReinfDiamSxL.IsEnabled = false;
                    CbReinfNumSxL.IsEnabled = false;
                    CbReinfDiamSyL.IsEnabled = false;
                    CbReinfNumSyL.IsEnabled = false;

                    CbReinfDiamSxR.IsEnabled = false;
                    CbReinfNumSxR.IsEnabled = false;
                    CbReinfDiamSyR.IsEnabled = false;
                    CbReinfNumSyR.IsEnabled = false;
                }
            }
        }

        private void EinAusErg(bool Aus)
        {
            if (ResultLView != null && richTextBox != null && RichTextBox2 != null)
            {
                // Aus = true hides the result list and both rich text boxes, then redraws the
                // overview with nurBt = true. In set_AktuellGrafikUebersicht that always reaches
                // the else branch and draws header index 99. Aus = false only shows the three
                // controls again and redraws nothing.
                if (Aus)
                {
                    ResultLView.Visibility = Visibility.Hidden;
                    richTextBox.Visibility = Visibility.Hidden;
                    RichTextBox2.Visibility = Visibility.Hidden;
                    set_AktuellGrafikUebersicht(true);
                }
                else
                {
                    ResultLView.Visibility = Visibility.Visible;
                    richTextBox.Visibility = Visibility.Visible;
                    RichTextBox2.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Overwrites sldld.ini with five lines in a fixed order: norm, language, _l3, _footerTxt1, _footerTxt2.
        /// The reader must use the same order. If the write throws, the writer is not closed.
        /// </summary>
        private void set_ini() //Informationen in ini-Datei schreiben
        {

            string[] settinginfo = {
            Region.Norm.ToString(),
            Region.Sprache.ToString(),
            _l3,_footerTxt1,_footerTxt2
            };
            // The second argument, false, makes StreamWriter overwrite the file instead of
            // appending. The path is _iniPath joined to the file name with a backslash.
            StreamWriter writetext = new StreamWriter(_iniPath + "\\sldld.ini", false);
            // The count 5 is fixed rather than taken from settinginfo.Length, so an entry added to
            // the array is not written until this limit is changed too.
            for (int i = 0; i < 5; i++)
            {
                writetext.WriteLine(settinginfo[i]);
            }
            writetext.Close();

        }


        /// <summary>
        /// Limits the Sy diameter choices of one side (links = true means left) to sizes no smaller
        /// than that side's Sx diameter, and raises a Sy selection that is too small. minSyIdx maps
        /// sizes 6, 8, 10, 12, 14, 16, 18, 20 and 25 to indices 0 to 8, so the Sy combo items must
        /// be in that order.
        /// </summary>
        private void CheckCbReinfDiamSy(bool links)
        {
            //CbReinfDiamSyR/L
            int minSyIdx = 0;
            // d18 and d14 record whether the norm table offers sizes 18 and 14. They decide
            // whether those entries are enabled in the Sy list further down.
            bool d18 = false;
            bool d14 = false;


            // NormCountry is set from the project before Material.RangeDAsxN is read.
            DowelNormData normData = new DowelNormData();
            normData.NormCountry = _sldLdCalc.Project.NormId;

            ReinfDiamSxL18.IsEnabled = false;
            ReinfDiamSxR18.IsEnabled = false;
            ReinfDiamSyL18.IsEnabled = false;
            ReinfDiamSyR18.IsEnabled = false;

            // Sizes 18 and 14 are first disabled in all four Sx and Sy lists, then enabled only if
            // some row of RangeDAsxN has that diameter in column 0. The loop does not stop at the
            // first match, but further matches change nothing.
            for (int m = 0; m < normData.Material.RangeDAsxN.GetLength(0); m++)
            {
                if (normData.Material.RangeDAsxN[m, 0] == 18)
                {
                    ReinfDiamSxL18.IsEnabled = true;
                    ReinfDiamSxR18.IsEnabled = true;
                    ReinfDiamSyL18.IsEnabled = true;
                    ReinfDiamSyR18.IsEnabled = true;
                    d18 = true;
                }
            }

            ReinfDiamSxL14.IsEnabled = false;
            ReinfDiamSxR14.IsEnabled = false;
            ReinfDiamSyL14.IsEnabled = false;
            ReinfDiamSyR14.IsEnabled = false;

            for (int n = 0; n < normData.Material.RangeDAsxN.GetLength(0); n++)
                
            {
                if (normData.Material.RangeDAsxN[n, 0] == 14)
                {
                    ReinfDiamSxL14.IsEnabled = true;
                    ReinfDiamSxR14.IsEnabled = true;
                    ReinfDiamSyL14.IsEnabled = true;
                    ReinfDiamSyR14.IsEnabled = true;
                    d14 = true;
                }
            }
            short sxDiam = 0;
            int syIdx = 0;
            if (links)
            {
                syIdx = CbReinfDiamSyL.SelectedIndex;
                // The side's Sx text must hold a whole number in short range, because
                // Convert.ToInt16 throws on other text. The side's nine Sy entries are then all
                // disabled and enabled again from the largest size down.
                sxDiam = Convert.ToInt16(CbReinfDiamSxL.Text);
                ReinfDiamSyL06.IsEnabled = false;
                ReinfDiamSyL08.IsEnabled = false;
                ReinfDiamSyL10.IsEnabled = false;
                ReinfDiamSyL12.IsEnabled = false;
                ReinfDiamSyL14.IsEnabled = false;
                ReinfDiamSyL16.IsEnabled = false;
                ReinfDiamSyL18.IsEnabled = false;
                ReinfDiamSyL20.IsEnabled = false;
                ReinfDiamSyL25.IsEnabled = false;
                // These checks run from largest to smallest, so minSyIdx ends as the index of the
                // smallest enabled size that is at least sxDiam. For example, sxDiam 12 gives minSyIdx =
                // 3. A diameter above 25 leaves minSyIdx = 0 and everything disabled.
                if (sxDiam <= 25)
                {
                    ReinfDiamSyL25.IsEnabled = true;
                    minSyIdx = 8;
                }
                if (sxDiam <= 20)
                {
                    ReinfDiamSyL20.IsEnabled = true;
                    minSyIdx = 7;
                }
                if (sxDiam <= 18)
                {
                    // Size 18 is left out of the list when the standard lacks it, but minSyIdx still
                    // moves to 6. If 18 is missing, index 6 may therefore point to a disabled
                    // entry.
                    if (d18)
                    {
                        ReinfDiamSyL18.IsEnabled = true;
                    }
                    minSyIdx = 6;
                }
                if (sxDiam <= 16)
                {
                    ReinfDiamSyL16.IsEnabled = true;
                    minSyIdx = 5;
                }
                if (sxDiam <= 14)
                {
                    if (d14)
                    {
                        ReinfDiamSyL14.IsEnabled = true;
                    }
                    minSyIdx = 4;
                }
                if (sxDiam <= 12)
                {
                    ReinfDiamSyL12.IsEnabled = true;
                    minSyIdx = 3;
                }
                if (sxDiam <= 10)
                {
                    ReinfDiamSyL10.IsEnabled = true;
                    minSyIdx = 2;
                }
                if (sxDiam <= 8)
                {
                    ReinfDiamSyL08.IsEnabled = true;
                    minSyIdx = 1;
                }
                if (sxDiam <= 6)
                {
                    ReinfDiamSyL06.IsEnabled = true;
                    minSyIdx = 0;
                }
                // Only a selection whose index is lower than minSyIdx is raised to minSyIdx. Larger selections
                // are kept even if the Sx diameter is now smaller.
                if (syIdx < minSyIdx)
                {
                    // For example, Sx 16 with Sy at index 2 (size 10) moves Sy to index 5 (size
                    // 16). Sy at index 7 (size 20) stays where it is.
                    CbReinfDiamSyL.SelectedIndex = minSyIdx;
                }
                // The norm loops above enabled sizes 18 and 14 on the right too, so they are held
                // to the right Sx diameter again.
                if (IsInt(CbReinfDiamSxR.Text))
                {
                    ReinfDiamSyR18.IsEnabled = d18 && Convert.ToInt16(CbReinfDiamSxR.Text) <= 18;
                    ReinfDiamSyR14.IsEnabled = d14 && Convert.ToInt16(CbReinfDiamSxR.Text) <= 14;
                }
            }
            else
            {
                // Right side: the same steps as the left branch, applied to the right Sx text and
                // the Sy R entries.
                syIdx = CbReinfDiamSyR.SelectedIndex;
                sxDiam = Convert.ToInt16(CbReinfDiamSxR.Text);
                ReinfDiamSyR06.IsEnabled = false;
                ReinfDiamSyR08.IsEnabled = false;
                ReinfDiamSyR10.IsEnabled = false;
                ReinfDiamSyR12.IsEnabled = false;
                ReinfDiamSyR14.IsEnabled = false;
                ReinfDiamSyR16.IsEnabled = false;
                ReinfDiamSyR18.IsEnabled = false;
                ReinfDiamSyR20.IsEnabled = false;
                ReinfDiamSyR25.IsEnabled = false;
                if (sxDiam <= 25)
                {
                    ReinfDiamSyR25.IsEnabled = true;
                    minSyIdx = 8;
                }
                if (sxDiam <= 20)
                {
                    ReinfDiamSyR20.IsEnabled = true;
                    minSyIdx = 7;
                }
                if (sxDiam <= 18)
                {

                    if (d18)
                    {
                        ReinfDiamSyR18.IsEnabled = true;
                    }
                    minSyIdx = 6;
                }
                if (sxDiam <= 16)
                {
                    ReinfDiamSyR16.IsEnabled = true;
                    minSyIdx = 5;
                }
                if (sxDiam <= 14)
                {
                    if (d14)
                    {
                        ReinfDiamSyR14.IsEnabled = true;
                    }
                    minSyIdx = 4;
                }
                if (sxDiam <= 12)
                {
                    ReinfDiamSyR12.IsEnabled = true;
                    minSyIdx = 3;
                }
                if (sxDiam <= 10)
                {
                    ReinfDiamSyR10.IsEnabled = true;
                    minSyIdx = 2;
                }
                if (sxDiam <= 8)
                {
                    ReinfDiamSyR08.IsEnabled = true;
                    minSyIdx = 1;
                }
                if (sxDiam <= 6)
                {
                    ReinfDiamSyR06.IsEnabled = true;
                    minSyIdx = 0;
                }
                if (syIdx < minSyIdx)
                {
                    CbReinfDiamSyR.SelectedIndex = minSyIdx;
                }
                // Mirror of the left branch. The norm loops enabled the left Sy entries 18 and 14,
                // so they are held to the left Sx diameter again. If IsInt rejects the left text,
                // both entries keep the state the loops gave them.
                if (IsInt(CbReinfDiamSxL.Text))
                {
                    ReinfDiamSyL18.IsEnabled = d18 && Convert.ToInt16(CbReinfDiamSxL.Text) <= 18;
                    ReinfDiamSyL14.IsEnabled = d14 && Convert.ToInt16(CbReinfDiamSxL.Text) <= 14;
                }
            }
        }//Ende private void CheckCbReinfDiamSy(bool links)

        /// <summary>
        /// Picks the overview picture from the two type indices. Only the pairs (0,0), (0,2),
        /// (2,0), (0,1) and (1,0) have a picture. Any other pair leaves BtImage with its previous
        /// source. The conditions exclude each other, so at most one image is loaded per call.
        /// </summary>
        private void set_Image()
        {
            // Any exception thrown while an image is loaded or assigned is swallowed, and the
            // method returns with BtImage unchanged by the failed step.
            try
            {
                if (CbElementTypLi != null && CbElementTypRe != null)
                {
                    if (CbElementTypLi.SelectedIndex == 0 && CbElementTypRe.SelectedIndex == 0)
                    {
                        _bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/Bild1.jpg", UriKind.Absolute));
                        BtImage.Source = _bitmap;
                    }
                    if (CbElementTypLi.SelectedIndex == 0 && CbElementTypRe.SelectedIndex == 2)
                    {
                        _bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/Bild2.jpg", UriKind.Absolute));
                        BtImage.Source = _bitmap;
                    }
                    if (CbElementTypLi.SelectedIndex == 2 && CbElementTypRe.SelectedIndex == 0)
                    {
                        _bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/Bild2s.jpg", UriKind.Absolute));
                        BtImage.Source = _bitmap;
                    }

                    if (CbElementTypLi.SelectedIndex == 0 && CbElementTypRe.SelectedIndex == 1)
                    {
                        _bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/Bild3.jpg", UriKind.Absolute));
                        BtImage.Source = _bitmap;
                    }
                    if (CbElementTypLi.SelectedIndex == 1 && CbElementTypRe.SelectedIndex == 0)
                    {
                        _bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/Bild3s.jpg", UriKind.Absolute));
                        BtImage.Source = _bitmap;
                    }

                }
            }
            catch
            {

            }
        }//Ende private void set_Image()

        /// <summary>
        /// Shows the bearing picture for the checked radio buttons, then passes the bearing input
        /// on and marks the input as changed. The four checks run in sequence and each one
        /// overwrites BtImage, so when several buttons are checked the later one wins. DirLi beats
        /// all the others, and IndLi loses to any checked right-side button.
        /// </summary>
        private void set_ImageBearing()
        {
            try
            {
                //Auflager
                if (RbElementIndirektRe != null && RbElementDirektRe != null && RbElementIndirektLi != null && RbElementDirektLi != null)
                {
                    if ( RbElementIndirektLi.IsChecked == true )
                    {
                        _bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/IndLi.jpg", UriKind.Absolute));
                        BtImage.Source = _bitmap;
                    }
                    if (RbElementIndirektRe.IsChecked == true )
                    {
                        _bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/IndRe.jpg", UriKind.Absolute));
                        BtImage.Source = _bitmap;
                    }
                    if (RbElementDirektRe.IsChecked == true)
                    {
                        _bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/DirRe.jpg", UriKind.Absolute));
                        BtImage.Source = _bitmap;
                    }
                    if (RbElementDirektLi.IsChecked == true)
                    {

                        _bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/DirLi.jpg", UriKind.Absolute));
                        BtImage.Source = _bitmap;
                    }
                    // EinAusErg(true) first makes the overview panel visible, then
                    // set_AktuellGrafikSeite switches to the side panel, so the side view is the
                    // one left showing. If set_BearingInput throws, the catch below skips these
                    // later steps.
                    set_BearingInput();
                    _isGeaendert = true;
                    EinAusErg(_isGeaendert);
                    set_AktuellGrafikSeite(_isGeaendert);
                }
            }
            catch
            {

            }
        }//Ende private void set_ImageBearing()
        /// <summary>
        /// was selects one of three reinforcement pictures, 0 to 2. Any other value changes neither
        /// the image nor the visibility of BtImageRf. _bitmapRf keeps the last loaded image.
        /// </summary>
        private void set_ImageRf(int was = 0)
        {
            try
            {
                if (was == 0)//Dehnfugenausbildung Betonflächen
                {
                    BtImageRf.Visibility = Visibility.Visible;
                    _bitmapRf = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/BildBew0.jpg", UriKind.Absolute));
                    BtImageRf.Source = _bitmapRf;
                }
                if (was == 1)//Randbewehrung
                {
                    BtImageRf.Visibility = Visibility.Visible;
                    _bitmapRf = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/BildBew1.jpg", UriKind.Absolute));
                    BtImageRf.Source = _bitmapRf;
                }
                if (was == 2)//Sprießbewehrung
                {
                    BtImageRf.Visibility = Visibility.Visible;
                    _bitmapRf = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/BildBew2.jpg", UriKind.Absolute));
                    BtImageRf.Source = _bitmapRf;
                }

            }
            catch
            {

            }
        }//Ende private void set_ImageRf(int)
        /// <summary>
        /// Each of the three graphic methods shows exactly one of stackP1, stackP2 and stackP3, so
        /// the one that runs last decides the visible view. This one shows the side panel and
        /// redraws canvas2 only when a result list exists. Otherwise the panel switches but keeps
        /// its old drawing.
        /// </summary>
        private void set_AktuellGrafikSeite(bool nurBt = false)
        {
            if (stackP1 != null && stackP2 != null && stackP3 != null)
            {
                stackP1.Visibility = Visibility.Hidden;
                stackP2.Visibility = Visibility.Visible;
                stackP3.Visibility = Visibility.Hidden;
                if (_sldLdCalc.ListDowelResultAll != null)
                {

                    //Canvas Seite
                    DrawSideFace(canvas2, _canGraphB2Width, _canGraphB2Height, _aktListSel, nurBt, true);

                }
            }
        }
        /// <summary>
        /// Top view: shows stackP3 and redraws canvas3, passing the current type indices of both
        /// element combo boxes along with the selected result.
        /// </summary>
        private void set_AktuellGrafikOben(bool nurBt = false)
        {
            if (stackP1 != null && stackP2 != null && stackP3 != null)
            {
                stackP1.Visibility = Visibility.Hidden;
                stackP2.Visibility = Visibility.Hidden;
                stackP3.Visibility = Visibility.Visible;
                if (_sldLdCalc.ListDowelResultAll != null)
                {

                    //Canvas 
                    DrawTopFace(canvas3, _canGraphB3Width, _canGraphB3Height, CbElementTypLi.SelectedIndex, CbElementTypRe.SelectedIndex, _aktListSel, nurBt, true, false);


                }

            }
        }
        /// <summary>
        /// Overview: draws the selected result only when a result list exists, its entry at
        /// _aktListSel has a PriceId below 100000, and nurBt is false. Every other case, including
        /// a null list, draws index 99 as the header. For example, nurBt = true always gives the
        /// header.
        /// </summary>
        private void set_AktuellGrafikUebersicht(bool nurBt = false)
        {
            if (stackP1 != null && stackP2 != null && stackP3 != null)
            {
                stackP1.Visibility = Visibility.Visible;
                stackP2.Visibility = Visibility.Hidden;
                stackP3.Visibility = Visibility.Hidden;
                if (_sldLdCalc.ListDowelResultAll != null && _sldLdCalc.ListDowelResultAll[_aktListSel].PriceId < 100000 && nurBt == false)
                {
                    //Canvas Übersicht 
                    DrawGenerally(canvas1, _canGraphB1Width, _canGraphB1Height, _aktListSel, nurBt);

                }
                else
                {
                    //Canvas Übersicht
                    DrawGenerally(canvas1, _canGraphB1Width, _canGraphB1Height, 99  /* Überschrift */, false);
                }
            }
        } //Ende private void set_AktuellGrafikUebersicht(bool nurBt = false)

        /// <summary>
        /// Returns a new two-element array: element 0 is the design standard for the country code
        /// lCode, element 1 the approval reference. Matching is exact and case-sensitive, so "DE"
        /// or an unknown code falls to the default, which equals the "de" entry.
        /// </summary>
        private string[] get_NormBez(string lCode, bool sld)
        {
            string[] normBez = new string[2];
            switch (lCode)
            {
                case "de":
                    normBez[0] = "DIN EN 1992-1-1";
                    break;
                case "at":
                    normBez[0] = "ON EN 1992-1-1";
                    break;
                case "uk":
                    normBez[0] = "BS EN 1992-1-1";
                    break;
                case "pl":
                    normBez[0] = "PN EN 1992-1-1";
                    break;
                case "no":
                    normBez[0] = "NS EN 1992-1-1";
                    break;
                case "se":
                    normBez[0] = "SS EN 1992-1-1";
                    break;
                case "fi":
                    normBez[0] = "SFS EN 1992-1-1";
                    break;
                case "dk":
                    normBez[0] = "DS EN 1992-1-1";
                    break;
                case "cz":
                    normBez[0] = "ČSN EN 1992-1-1";
                    break;
                case "hu":
                    normBez[0] = "MSZ EN 1992-1-1";
                    break;
                case "be":
                    normBez[0] = "NBN EN 1992-1-1";
                    break;
                case "nl":
                    normBez[0] = "NEN EN 1992-1-1";
                    break;
                case "it":
                    normBez[0] = "UNI EN 1992-1-1";
                    break;
                case "si":
                    normBez[0] = "SIST EN 1992-1-1";
                    break;
                case "hr":
                    normBez[0] = "HRN EN 1992-1-1";
                    break;
                case "ch":
                    normBez[0] = "SN EN 1992-1-1";
                    break;
                case "au":
                    normBez[0] = "AS 3600";
                    break;
                default:
                    normBez[0] = "DIN EN 1992-1-1";
                    break;
            }
            //Zulassung
            normBez[1] = "ETA 16/0545";
            // The approval starts as the ETA string. With sld = true it is replaced: "at" gets its
            // own reference, and every other code gets one shared reference. For example, ("pl",
            // true) gives the PN standard with that shared reference.
            if (sld)
            {
                normBez[1] = (lCode == "at") ? "AT-15-6073/2012" : "Z-15.7-236";
            }
            return normBez;
        } //Ende private string[] get_NormBez(string lCode, bool sld)

}//ende class
}//ende namespace
