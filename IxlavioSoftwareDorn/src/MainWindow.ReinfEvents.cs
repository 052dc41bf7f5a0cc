/*
 * These are event handlers for the main window. Each handler copies a user's choice from a combo
 * box or check box into _sldLdCalc, covering element materials, the dowel arrangement and the
 * reinforcement, then marks the project as changed and refreshes the views. Most combo boxes work
 * in pairs: the DropDownOpened handler stores the current index in the shared field _cbPuffer, and
 * the DropDownClosed handler compares against it so that a dismissed drop-down changes nothing.
 * The Changed* methods work the other way and write model values back into the controls. The rest
 * of the file switches tabs, moves focus on Enter, selects text on focus and shows status-bar help
 * texts.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Xps.Packaging;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Win32;
using Color = System.Windows.Media.Color;
using DataTable = System.Data.DataTable;
using Image = System.Drawing.Image;
using SldLdGraphic;
using System.Windows.Controls.Ribbon;

namespace Ixlavio.Software.Dorn
{
    /// <summary>
    ///     MainWindow
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region Events

        /// <summary>
        /// The right element's concrete name is stored only when the selection really changed.
        /// _cbPuffer holds the index that a DropDownOpened handler captured, so reopening and
        /// closing on the same entry leaves the model and the change flag untouched.
        /// </summary>
        private void CbElementConcreteRi_DropDownClosed(object sender, EventArgs e)
        {
            // The null check covers calls made before the control exists. Empty text is rejected
            // so that a blank name never reaches the model.
            if (CbElementConcreteRi == null || CbElementConcreteRi.Text == "" ||
                _cbPuffer == CbElementConcreteRi.SelectedIndex) return;

            _sldLdCalc.ElementRight.ConcreteName = CbElementConcreteRi.Text;

            // The change flag is set first and then passed to EinAusErg and
            // set_AktuellGrafikSeite, so both always receive true here.
            _isGeaendert = true;
            EinAusErg(_isGeaendert);
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// _cbPuffer is one field shared by every combo box in this file. It is only meaningful for
        /// the box whose drop-down opened last, so each DropDownClosed relies on its own
        /// DropDownOpened having run just before it.
        /// </summary>
        private void CbElementSteelLe_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbElementSteelLe.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbElementSteelLe_DropDownClosed(object sender, EventArgs e)
        {
            if (CbElementSteelLe == null || CbElementSteelLe.Text == "" ||
                _cbPuffer == CbElementSteelLe.SelectedIndex) return;

            // This is the same pattern as the concrete handler, but it sets the left element's
            // steel name.
            _sldLdCalc.ElementLeft.SteelName = CbElementSteelLe.Text;

            _isGeaendert = true;
            EinAusErg(_isGeaendert);
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbElementSteelRi_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbElementSteelRi.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbElementSteelRi_DropDownClosed(object sender, EventArgs e)
        {
            if (CbElementSteelRi == null || CbElementSteelRi.Text == "" ||
                _cbPuffer == CbElementSteelRi.SelectedIndex) return;

            // This sets the right element's steel name under the same guards as the left-hand
            // version.
            _sldLdCalc.ElementRight.SteelName = CbElementSteelRi.Text;

            _isGeaendert = true;
            EinAusErg(_isGeaendert);
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbArrTrue_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbArrTrue.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbArrTrue_DropDownClosed(object sender, EventArgs e)
        {
            // Unlike the element handlers there is no null or empty-text check here; only an
            // unchanged index stops the update.
            if (_cbPuffer == CbArrTrue.SelectedIndex) return;

            // set_Anordnung receives the new index before the model's ArrDowelId is updated.
            // ChangedArrTrue calls it again afterwards with the model value.
            set_Anordnung(CbArrTrue.SelectedIndex);
            _sldLdCalc.Item.ArrDowelId = CbArrTrue.SelectedIndex;

            // Id 2 keeps a preset distance and derives the edge and count from it. Id 3 keeps a
            // preset count and derives the distance and edge. Every other index, including -1,
            // zeroes all three values.
            switch (_sldLdCalc.Item.ArrDowelId)
            {
                case 2:

                    // A distance already stored in the model is reused. Only a zero or negative
                    // value falls back to a quarter of the left element length.
                    if (_sldLdCalc.Item.PreDist > 0)
                    {
                        TbArrTrueDist.Text = _sldLdCalc.Item.PreDist.ToString("F2");
                    }
                    else
                    {
                        TbArrTrueDist.Text = (Convert.ToDouble(TbElementLengthLe.Text)/1000/4).ToString("F2");
                        _sldLdCalc.Item.PreDist = Convert.ToDouble(TbElementLengthLe.Text)/1000/4;
                    }

                    // getPreEdge returns an array whose element [1] becomes PreEdge and whose
                    // element [0] becomes PreNo. It is called twice with the same length and
                    // distance.
                    _sldLdCalc.Item.PreEdge = getPreEdge(Convert.ToDouble(TbElementLengthLe.Text)/1000,
                        _sldLdCalc.Item.PreDist)[1];
                    TbArrTrueEdge.Text = _sldLdCalc.Item.PreEdge.ToString("F1");

                    // The cast to int drops any fraction, so a count of 4.9 returned in [0]
                    // becomes 4.
                    _sldLdCalc.Item.PreNo = (int) getPreEdge(Convert.ToDouble(TbElementLengthLe.Text)/1000,
                        _sldLdCalc.Item.PreDist)[0];
                    TbArrTrueN.Text = _sldLdCalc.Item.PreNo.ToString("F0");
                    break;
                case 3:

                    // A count already stored in the model is kept. Otherwise the count falls back
                    // to 2, and that value is written to the model as well.
                    if (_sldLdCalc.Item.PreNo > 0)
                    {
                        TbArrTrueN.Text = _sldLdCalc.Item.PreNo.ToString();
                    }
                    else
                    {
                        TbArrTrueN.Text = "2";
                        _sldLdCalc.Item.PreNo = 2;
                    }

                    // getPreDist takes the length divided by 1000 and the count. Its [0] element
                    // becomes PreDist and its [1] element becomes PreEdge.
                    _sldLdCalc.Item.PreDist = getPreDist(Convert.ToDouble(TbElementLengthLe.Text)/1000,
                        _sldLdCalc.Item.PreNo)[0];
                    // This one-decimal text is replaced with two decimals by ChangedArrTrue at the
                    // end of the handler, so what remains displayed is for example "0.50" rather
                    // than "0.5".
                    TbArrTrueDist.Text = _sldLdCalc.Item.PreDist.ToString("F1");
                    _sldLdCalc.Item.PreEdge = getPreDist(Convert.ToDouble(TbElementLengthLe.Text)/1000,
                        _sldLdCalc.Item.PreNo)[1];
                    TbArrTrueEdge.Text = _sldLdCalc.Item.PreEdge.ToString("F1");
                    break;
                default:
                    // All three model values are zeroed, so switching back from id 2 or 3 discards
                    // the preset distance, edge and count.
                    _sldLdCalc.Item.PreDist = 0;
                    _sldLdCalc.Item.PreEdge = 0;
                    _sldLdCalc.Item.PreNo = 0;
                    TbArrTrueDist.Text = _sldLdCalc.Item.PreDist.ToString("F2");
                    TbArrTrueEdge.Text = _sldLdCalc.Item.PreEdge.ToString("F2");
                    TbArrTrueN.Text = _sldLdCalc.Item.PreNo.ToString("F0");
                    break;
            }

            // ChangedArrTrue rewrites all three text boxes from the model, so its formatting is
            // what the user finally sees. Unlike the other DropDownClosed handlers, this one does
            // not call set_AktuellGrafikSeite.
            ChangedArrTrue();
            _isGeaendert = true;
            EinAusErg(_isGeaendert);
        }

        /// <summary>
        /// This pushes the model's dowel arrangement into the combo box and the three text boxes,
        /// so it also works when the model changed without any user input.
        /// </summary>
        private void ChangedArrTrue()
        {
            // The guard stops the method while the text boxes are still null; TbArrTrueN is not
            // part of the check.
            if (TbArrTrueEdge == null || TbArrTrueDist == null) return;

            set_Anordnung(_sldLdCalc.Item.ArrDowelId);

            // Setting SelectedIndex in code raises SelectionChanged, not DropDownClosed, so the
            // handler above is not re-entered.
            CbArrTrue.SelectedIndex = _sldLdCalc.Item.ArrDowelId;
            // Ids below 2 or above 3 show "0" in all three boxes. For id 2 with PreDist 0.5 and
            // PreNo 4, the branch below shows "0.50" and "4".
            if (_sldLdCalc.Item.ArrDowelId < 2 || _sldLdCalc.Item.ArrDowelId > 3)
            {
                TbArrTrueDist.Text = "0";
                TbArrTrueEdge.Text = "0";
                TbArrTrueN.Text = "0";
            }
            if (_sldLdCalc.Item.ArrDowelId == 2)
            {
                TbArrTrueDist.Text = _sldLdCalc.Item.PreDist.ToString("F2");
                TbArrTrueEdge.Text = _sldLdCalc.Item.PreEdge.ToString("F2");
                TbArrTrueN.Text = _sldLdCalc.Item.PreNo.ToString();
            }
            if (_sldLdCalc.Item.ArrDowelId == 3)
            {
                TbArrTrueDist.Text = _sldLdCalc.Item.PreDist.ToString("F2");
                TbArrTrueEdge.Text = _sldLdCalc.Item.PreEdge.ToString("F2");
                TbArrTrueN.Text = _sldLdCalc.Item.PreNo.ToString();
            }
        }

        private void CbArrTrue_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void Checkb2DTrue_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is null only in the indeterminate state. In that state IsMultiVert keeps
            // its old value, but the project is still marked as changed.
            if (Checkb2DTrue.IsChecked != null)
                _sldLdCalc.Item.IsMultiVert = (bool) Checkb2DTrue.IsChecked;

            Changed2DTrue();
            _isGeaendert = true;
            EinAusErg(_isGeaendert);
        }

        /// <summary>
        /// This mirrors IsMultiVert onto the check box. Resetting to false first means a null state
        /// always ends as false unless the model says true.
        /// </summary>
        private void Changed2DTrue()
        {
            Checkb2DTrue.IsChecked = false;

            if (_sldLdCalc.Item.IsMultiVert)
                Checkb2DTrue.IsChecked = true;
        }

        private void CheckbReinfTrue_Click(object sender, RoutedEventArgs e)
        {
            if (CheckbReinfTrue.IsChecked == null) return;

            // The flag is inverted: a ticked box means ReinfAuto is false, and ChangedReinf
            // applies the same inversion when writing back.
            _sldLdCalc.Item.ReinfAuto = !(bool) CheckbReinfTrue.IsChecked;
            _isGeaendert = true;
            EinAusErg(_isGeaendert);
            // set_BewehrungVorwahl runs after the change flag and EinAusErg have been updated.
            set_BewehrungVorwahl();
        }

        private void CbReinfDiamSxL_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbReinfDiamSxL.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfDiamSxL_DropDownClosed(object sender, EventArgs e)
        {
            // Besides the unchanged-index check, IsInt must accept the text before the Convert
            // call below parses it.
            if (_cbPuffer == CbReinfDiamSxL.SelectedIndex || !IsInt(CbReinfDiamSxL.Text)) return;

            // The left Sx diameter is parsed as a 16-bit value, while the matching right-hand and
            // Sy handlers parse 32-bit values.
            _sldLdCalc.Item.DasxLe = Convert.ToInt16(CbReinfDiamSxL.Text);

            // CheckCbReinfDiamSy receives true for the left Sx diameter and false for the right
            // one (see the right-hand handler).
            CheckCbReinfDiamSy(true);

            // While _reinfAendern is true, the new value is kept in the model, but the change
            // flag, EinAusErg and the graphic refresh are skipped.
            if (_reinfAendern) return;
            _isGeaendert = true;
            EinAusErg(_isGeaendert);
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfNumSxL_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbReinfNumSxL.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfNumSxL_DropDownClosed(object sender, EventArgs e)
        {
            if (_cbPuffer == CbReinfNumSxL.SelectedIndex || !IsInt(CbReinfNumSxL.Text)) return;

            // The model stores twice the chosen number; choosing "3" stores NasxLe = 6, and
            // ChangedReinf halves it again for display.
            _sldLdCalc.Item.NasxLe = Convert.ToInt32(CbReinfNumSxL.Text)*2;

            if (_reinfAendern) return;
            _isGeaendert = true;
            EinAusErg(_isGeaendert);
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfDiamSxR_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbReinfDiamSxR.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfDiamSxR_DropDownClosed(object sender, EventArgs e)
        {
            if (_cbPuffer == CbReinfDiamSxR.SelectedIndex || !IsInt(CbReinfDiamSxR.Text)) return;

            _sldLdCalc.Item.DasxRi = Convert.ToInt32(CbReinfDiamSxR.Text);

            CheckCbReinfDiamSy(false);

            if (_reinfAendern) return;
            _isGeaendert = true;
            EinAusErg(_isGeaendert);
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfNumSxR_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbReinfNumSxR.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfNumSxR_DropDownClosed(object sender, EventArgs e)
        {
            if (_cbPuffer == CbReinfNumSxR.SelectedIndex || !IsInt(CbReinfNumSxR.Text)) return;

            // This is the right-hand counterpart: for example "4" stores NasxRi = 8.
            _sldLdCalc.Item.NasxRi = Convert.ToInt32(CbReinfNumSxR.Text)*2;

            if (_reinfAendern) return;
            _isGeaendert = true;
            EinAusErg(_isGeaendert);
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfDiamSyL_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbReinfDiamSyL.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// The Sy handlers only store the value. They set no change flag, call no EinAusErg,
        /// refresh no graphic and do not check _reinfAendern.
        /// </summary>
        private void CbReinfDiamSyL_DropDownClosed(object sender, EventArgs e)
        {
            if (_cbPuffer == CbReinfDiamSyL.SelectedIndex || !IsInt(CbReinfDiamSyL.Text)) return;

            _sldLdCalc.Item.DasyLe = Convert.ToInt32(CbReinfDiamSyL.Text);
        }

        private void CbReinfNumSyL_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbReinfNumSyL.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfNumSyL_DropDownClosed(object sender, EventArgs e)
        {
            if (_cbPuffer == CbReinfNumSyL.SelectedIndex || !IsInt(CbReinfNumSyL.Text)) return;

            // Sy counts are stored exactly as chosen, not doubled like the Sx counts.
            _sldLdCalc.Item.NasyLe = Convert.ToInt32(CbReinfNumSyL.Text);
        }

        private void CbReinfDiamSyR_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbReinfDiamSyR.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfDiamSyR_DropDownClosed(object sender, EventArgs e)
        {
            if (_cbPuffer == CbReinfDiamSyR.SelectedIndex || !IsInt(CbReinfDiamSyR.Text)) return;

            _sldLdCalc.Item.DasyRi = Convert.ToInt32(CbReinfDiamSyR.Text);
        }

        private void CbReinfNumSyR_DropDownOpened(object sender, EventArgs e)
        {
            _cbPuffer = CbReinfNumSyR.SelectedIndex;
            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void CbReinfNumSyR_DropDownClosed(object sender, EventArgs e)
        {
            if (_cbPuffer == CbReinfNumSyR.SelectedIndex || !IsInt(CbReinfNumSyR.Text)) return;

            _sldLdCalc.Item.NasyRi = Convert.ToInt32(CbReinfNumSyR.Text);
        }

        /// <summary>
        /// This writes every reinforcement value from the model back into the controls, the reverse
        /// of the DropDownClosed handlers above.
        /// </summary>
        private void ChangedReinf()
        {
            if (_sldLdCalc.Item.ReinfAuto)
                CheckbReinfTrue.IsChecked = false;
            else
                CheckbReinfTrue.IsChecked = true;

            CbReinfDiamSxL.Text = _sldLdCalc.Item.DasxLe.ToString();
            // Integer division undoes the doubling; a stored 6 shows "3", and an odd stored 7
            // would also show "3".
            CbReinfNumSxL.Text = (_sldLdCalc.Item.NasxLe/2).ToString();
            CbReinfDiamSxR.Text = _sldLdCalc.Item.DasxRi.ToString();
            CbReinfNumSxR.Text = (_sldLdCalc.Item.NasxRi/2).ToString();
            CbReinfDiamSyL.Text = _sldLdCalc.Item.DasyLe.ToString();
            CbReinfNumSyL.Text = _sldLdCalc.Item.NasyLe.ToString();
            CbReinfDiamSyR.Text = _sldLdCalc.Item.DasyRi.ToString();
            CbReinfNumSyR.Text = _sldLdCalc.Item.NasyRi.ToString();
        }

        /// <summary>
        /// The order matters: the current item is passed to set_ProjItem2DS by name, then the tree
        /// view is reloaded, and only then is the dowel index selected.
        /// </summary>
        private void ResultLView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            set_ProjItem2DS(_sldLdCalc.Item.Name);
            load_treeview();
            get_selectDowelIndex();
        }

        private void LastFilesBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Resetting SelectedIndex to -1 below raises this event again, and this guard makes
            // that second call return at once.
            if (LastFilesBox.SelectedIndex == -1) return;

            // Picks the first stored path that contains the displayed entry text; First throws
            // InvalidOperationException if no path contains it.
            // The file name is taken only once the user has agreed to open it.
            string profile = _lastFileList.First(l => l.Contains(LastFilesBox.SelectedItem.ToString()));
            OpenFileFromList(profile);
            // Clearing the selection lets the user pick the same recent file again, which would
            // otherwise raise no SelectionChanged.
            LastFilesBox.SelectedIndex = -1;
        }

        private void TblTabElement_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Exactly one of the three panels is visible after each tab click. The element and
            // position tabs both show stackP2.
            stackP1.Visibility = Visibility.Hidden;
            stackP2.Visibility = Visibility.Visible;
            stackP3.Visibility = Visibility.Hidden;
            // The side view is redrawn only once dowel results exist. Before any calculation,
            // ListDowelResultAll is null and the canvas is left as it is.
            if (_sldLdCalc.ListDowelResultAll != null)
                DrawSideFace(canvas2, _canGraphB2Width
                    , _canGraphB2Height, _aktListSel
                    , false, true, "");
        }

        private void TblTabPosition_MouseDown(object sender, MouseButtonEventArgs e)
        {
            stackP1.Visibility = Visibility.Hidden;
            stackP2.Visibility = Visibility.Visible;
            stackP3.Visibility = Visibility.Hidden;
            // This is identical to the element tab: same panel, same null check and same
            // DrawSideFace arguments.
            if (_sldLdCalc.ListDowelResultAll != null)
                DrawSideFace(canvas2, _canGraphB2Width
                    , _canGraphB2Height, _aktListSel
                    , false, true, "");
        }

        private void TblTabLineLoad_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The line-load tab shows stackP1 and, unlike the two tabs above, draws nothing.
            stackP1.Visibility = Visibility.Visible;
            stackP2.Visibility = Visibility.Hidden;
            stackP3.Visibility = Visibility.Hidden;
        }

        private void butFuge_Click(object sender, RoutedEventArgs e)
        {
            var fugeInfo = new info1();
            // With the main window as Owner, the dialog stays above it. ShowDialog blocks this
            // handler until the dialog closes.
            fugeInfo.Owner = this;
            fugeInfo.ShowDialog();
        }

        private void grid00_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key is handled; every other key passes through untouched.
            if (e.Key != Key.Return) return;

            // This is a preview (tunnelling) event, so marking it handled stops the focused
            // control from seeing Return. Focus then moves to the next element in tab order, as
            // the Tab key would.
            e.Handled = true;
            if (e.OriginalSource is UIElement element)
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        private void grid01_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // This is the same Return-to-next-field behaviour as grid00, applied to grid01.
            if (e.Key != Key.Return) return;

            e.Handled = true;
            if (e.OriginalSource is UIElement element)
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        private void grid02_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // This is the same Return handling for grid02.
            if (e.Key != Key.Return) return;

            e.Handled = true;
            if (e.OriginalSource is UIElement element)
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        private void grid04_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // This is the same Return handling for grid04.
            if (e.Key != Key.Return) return;

            e.Handled = true;
            if (e.OriginalSource is UIElement element)
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        private void TblTabReinf_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Opening the reinforcement tab calls set_BewehrungVorwahl, the same call the
            // reinforcement check box makes after a click.
            set_BewehrungVorwahl();
        }

        private void TbProTitel_GotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting all text on focus means the first key typed replaces the whole field
            // instead of appending to it.
            TbProTitel.SelectAll();
        }

        private void TbProRem_GotFocus(object sender, RoutedEventArgs e)
        {
            TbProRem.SelectAll();
        }

        private void TbProNo_GotFocus(object sender, RoutedEventArgs e)
        {
            TbProNo.SelectAll();
        }

        private void TbProUser_GotFocus(object sender, RoutedEventArgs e)
        {
            TbProUser.SelectAll();
        }

        private void TblTabProjekt_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the project tab selects the title text, but this call does not move
            // keyboard focus to the field.
            TbProTitel.SelectAll();
        }

        private void TbOfficeTxt1_GotFocus(object sender, RoutedEventArgs e)
        {
            TbOfficeTxt1.SelectAll();
        }

        private void TbOfficeTxt2_GotFocus(object sender, RoutedEventArgs e)
        {
            TbOfficeTxt2.SelectAll();
        }

        //Helptexte
        private void CbReinfDiamSxL_MouseMove(object sender, MouseEventArgs e)
        {
            // Sx controls pass 2 to set_ImageRf, Sy controls pass 1, and every MouseLeave calls it
            // with no argument.
            set_ImageRf(2);
            // MouseMove fires repeatedly while the pointer is over the control, so the help text
            // is reassigned on each move. SpList is indexed by fixed positions.
            SbHelp.Content = SpList[450];
        }

        private void CbReinfDiamSxL_MouseLeave(object sender, MouseEventArgs e)
        {
            set_ImageRf();
            // Every MouseLeave in this file restores SpList[154], so all controls share one
            // resting status text.
            SbHelp.Content = SpList[154];
        }

        private void CbReinfNumSxL_MouseMove(object sender, MouseEventArgs e)
        {
            set_ImageRf(2);
            SbHelp.Content = SpList[451];
        }

        private void CbReinfNumSxL_MouseLeave(object sender, MouseEventArgs e)
        {
            set_ImageRf();
            SbHelp.Content = SpList[154];
        }

        private void CbReinfDiamSxR_MouseMove(object sender, MouseEventArgs e)
        {
            set_ImageRf(2);
            SbHelp.Content = SpList[452];
        }

        private void CbReinfDiamSxR_MouseLeave(object sender, MouseEventArgs e)
        {
            set_ImageRf();
            SbHelp.Content = SpList[154];
        }

        private void CbReinfNumSxR_MouseMove(object sender, MouseEventArgs e)
        {
            set_ImageRf(2);
            SbHelp.Content = SpList[453];
        }

        private void CbReinfNumSxR_MouseLeave(object sender, MouseEventArgs e)
        {
            set_ImageRf();
            SbHelp.Content = SpList[154];
        }


        private void CbReinfDiamSyL_MouseMove(object sender, MouseEventArgs e)
        {
            set_ImageRf(1);
            // This handler sets a fixed literal string instead of an SpList entry, so its text
            // stays the same whatever SpList holds.
            SbHelp.Content = "Auswahl: Durchmesser der Asy-Bewehrung im linken Bauteil?";
        }

        private void CbReinfDiamSyL_MouseLeave(object sender, MouseEventArgs e)
        {
            set_ImageRf();
            SbHelp.Content = SpList[154];
        }

        private void CbReinfNumSyL_MouseMove(object sender, MouseEventArgs e)
        {
            set_ImageRf(1);
            SbHelp.Content = SpList[454];
        }

        private void CbReinfNumSyL_MouseLeave(object sender, MouseEventArgs e)
        {
            set_ImageRf();
            SbHelp.Content = SpList[154];
        }

        private void CbReinfDiamSyR_MouseMove(object sender, MouseEventArgs e)
        {
            set_ImageRf(1);
            SbHelp.Content = SpList[455];
        }

        private void CbReinfDiamSyR_MouseLeave(object sender, MouseEventArgs e)
        {
            set_ImageRf();
            SbHelp.Content = SpList[154];
        }

        private void CbReinfNumSyR_MouseMove(object sender, MouseEventArgs e)
        {
            set_ImageRf(1);
            SbHelp.Content = SpList[456];
        }

        private void CbReinfNumSyR_MouseLeave(object sender, MouseEventArgs e)
        {
            set_ImageRf();
            SbHelp.Content = SpList[154];
        }

        private void TbProTitel_MouseMove(object sender, MouseEventArgs e)
        {
            // The project and position fields below only change the status text and leave the
            // image alone.
            SbHelp.Content = SpList[457];
        }

        private void TbProTitel_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void TbProRem_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[458];
        }

        private void TbProRem_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void TbProNo_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[459];
        }

        private void TbProNo_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void TbProUser_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[460];
        }

        private void TbProUser_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void DatePiProDate_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[461];
        }

        private void DatePiProDate_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void DatePiProDateC_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[462];
        }

        private void DatePiProDateC_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void ButProOk_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[463];
        }

        private void ButProOk_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void TbPosName_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[464];
        }

        private void TbPosName_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void TbPosRem_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[465];
        }

        private void TbPosRem_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void TbPosNumber_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[466];
        }

        private void TbPosNumber_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CbPosJointMax_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[467];
        }

        private void CbPosJointMax_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CbPosJointMin_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[468];
        }

        private void CbPosJointMin_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CheckbPosIsQ_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[469];
        }

        private void CheckbPosIsQ_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CheckbPosIsStuLi_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[522];
        }

        private void CheckbPosIsStuLi_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CheckbPosIsPrint_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[523];
        }

        private void CheckbPosIsPrint_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CbPosBSK_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[470];
        }

        private void CbPosBSK_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CbPosMatLdH_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[471];
        }

        private void CbPosMatLdH_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CbPosMatLdD_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[472];
        }

        private void CbPosMatLdD_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CbElementTypLi_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[473];
            // When the third type (index 2) is selected, a second entry is appended; for example
            // "A" and "B" give "A / B".
            if (CbElementTypLi.SelectedIndex == 2)
                SbHelp.Content = SpList[473] + " / " + SpList[546];
        }

        private void CbElementTypLi_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CbElementTypRe_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[474];
            // This is the right-hand version of the same rule, with base text SpList[474] instead
            // of SpList[473].
            if (CbElementTypRe.SelectedIndex == 2)
                SbHelp.Content = SpList[474] + " / " + SpList[546];
        }

        private void CbElementTypRe_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void RbElementIndirektLi_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[475];
        }

        private void RbElementIndirektLi_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void RbElementIndirektRe_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[476];
        }

        private void RbElementIndirektRe_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void RbElementDirektLi_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[477];
        }

        private void RbElementDirektLi_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void RbElementDirektRe_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[478];
        }

        private void RbElementDirektRe_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void RbElementSleeveLe_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[479];
        }

        private void RbElementSleeveLe_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void RbElementSleeveRi_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[480];
        }

        private void RbElementSleeveRi_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CbElementConcreteLe_MouseMove(object sender, MouseEventArgs e)
        {
            // The concrete combo boxes for the two elements show separate texts, SpList[481] for
            // the left and SpList[482] for the right.
            SbHelp.Content = SpList[481];
        }

        private void CbElementConcreteLe_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }

        private void CbElementConcreteRi_MouseMove(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[482];
        }

        private void CbElementConcreteRi_MouseLeave(object sender, MouseEventArgs e)
        {
            SbHelp.Content = SpList[154];
        }



        #endregion
    }
}
