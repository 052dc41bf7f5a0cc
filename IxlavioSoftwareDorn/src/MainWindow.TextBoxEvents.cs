/*
 * Handles the focus events of MainWindow's position, element-size, cover, line-load and
 * arrangement text boxes. Typed numbers are checked, and accepted values are pushed into
 * _sldLdCalc. Each GotFocus handler stores the box's current text, or a fallback, in the shared
 * field _pufferStr and selects the text. The matching LostFocus handler passes that stored text
 * and a minimum and maximum to IntOKStr or LostTb, and writes the result back into the box. Only
 * when the value then differs from the model does a handler store it, set _isGeaendert, call
 * EinAusErg and refresh a graphic through set_AktuellGrafikSeite or set_AktuellGrafikUebersicht.
 * Since _pufferStr is a single field, each LostFocus handler receives whatever the most recent
 * GotFocus stored.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SldLdGraphic;
using Microsoft.Win32;
using Printing1;
using Image = System.Windows.Controls.Image;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;

namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Checks the position number against 0 to 1000, passing _pufferStr as the last argument.
        /// The text is converted to Int16 only after IntOKStr has rewritten it, and 1000 fits well
        /// inside Int16. A different number is written to the model and to the "Number" column of
        /// the _tableItem row that get_ItemIdx finds by the item's name. load_treeview then
        /// rebuilds the tree so the new number shows there. Unlike the element handlers, this one
        /// leaves _isGeaendert untouched.
        /// </summary>
        private void TbPosNumber_LostFocus(object sender, RoutedEventArgs e)
        {
            TbPosNumber.Text = IntOKStr(TbPosNumber.Text, 0, 1000, _pufferStr);

            if (_sldLdCalc.Item.Number != Convert.ToInt16(TbPosNumber.Text))
            {
                _sldLdCalc.Item.Number = Convert.ToInt16(TbPosNumber.Text);
                // The row index comes from the item's name, not from its number, so the lookup
                // still works while the number itself is changing.
                _tableItem.Rows[get_ItemIdx(_sldLdCalc.Item.Name)]["Number"] = _sldLdCalc.Item.Number;
                load_treeview();
            }

        }

        /// <summary>
        /// Stores the current shift text in _pufferStr for the LostFocus handler to pass on. An
        /// empty box stores "0" instead, so the buffer never holds an empty string.
        /// </summary>
        private void TbPosHeightDiff_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbPosHeightDiff.Text))
            {
                _pufferStr = TbPosHeightDiff.Text;
            }
            else
            {
                _pufferStr = "0";
            }

            // Selecting all the text lets the first keystroke replace the old value instead of
            // appending to it.
            TbPosHeightDiff.SelectAll();

            set_AktuellGrafikSeite(_isGeaendert);
        }

        private void TbPosHeightDiff_LostFocus(object sender, RoutedEventArgs e)
        {
            // The range -10000 to 10000 lies inside Int16 (up to 32767), so the ToInt16
            // conversions of the rewritten text below stay in range. Comparing with ShiftBt first
            // means an unchanged value neither marks the document as changed nor redraws the
            // graphic.
            TbPosHeightDiff.Text = IntOKStr(TbPosHeightDiff.Text, -10000, 10000, _pufferStr);
            if (_sldLdCalc.Item.ShiftBt != Convert.ToInt16(TbPosHeightDiff.Text))
            {
                _sldLdCalc.Item.ShiftBt = Convert.ToInt16(TbPosHeightDiff.Text);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        /// <summary>
        /// An empty left length stores the right length instead. The left and right GotFocus
        /// handlers each use the other side's box, so a blank box is measured against its partner.
        /// </summary>
        private void TbElementLengthLe_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementLengthLe.Text))
            {
                _pufferStr = TbElementLengthLe.Text;
            }
            else
            {
                _pufferStr = TbElementLengthRi.Text;
            }

            TbElementLengthLe.SelectAll();
            set_AktuellGrafikUebersicht(_isGeaendert);
        }

        /// <summary>
        /// Checks the left length against 240 to 48000. If it changed, the new length is spread to
        /// the right element, the first line-load length, the load drawing and the arrangement, in
        /// that order. Later steps read the boxes written by earlier ones.
        /// </summary>
        private void TbElementLengthLe_LostFocus(object sender, RoutedEventArgs e)
        {
            TbElementLengthLe.Text = IntOKStr(TbElementLengthLe.Text, 240, 48000, _pufferStr);
            if (_sldLdCalc.ElementLeft.Width != Convert.ToInt32(TbElementLengthLe.Text))
            {
                // The right length is copied from the left only when both element-type boxes have
                // index 0, 1 or 2. With any other index on either side, the right box keeps its
                // own text.
                if ((CbElementTypLi.SelectedIndex == 0 || CbElementTypLi.SelectedIndex == 1 ||
                     CbElementTypLi.SelectedIndex == 2) &&
                    (CbElementTypRe.SelectedIndex == 0 || CbElementTypRe.SelectedIndex == 1 ||
                     CbElementTypRe.SelectedIndex == 2))
                {
                    TbElementLengthRi.Text = TbElementLengthLe.Text;
                }

                // For a rectangular or trapezoid line load, the first load length is the element
                // length divided by 1000 and shown with two decimals. For example, 2500 gives 2500
                // / 1000.0 = 2.5, shown as "2.50". With any other load shape, check_Lineload
                // receives the new length text.
                if (RbLineLoadRec.IsChecked == true || RbLineLoadTrap.IsChecked == true)
                {
                    TbLineLoadB1L.Text = (Convert.ToInt32(TbElementLengthLe.Text) / 1000.0).ToString("F2");
                }
                else
                {
                    check_Lineload(TbElementLengthLe.Text);
                }

                // Both widths are read after the copy above, so ElementRight.Width picks up the
                // mirrored value. Reading it earlier would leave the right width in the model
                // behind the box.
                _sldLdCalc.ElementLeft.Width = Convert.ToInt32(TbElementLengthLe.Text);
                _sldLdCalc.ElementRight.Width = Convert.ToInt32(TbElementLengthRi.Text);

                // TbLineLoadB1L is checked after being written above. Then set_LoadInput reads the
                // load boxes, so DrawLoadRow shows the load row at the new element length.
                LostTb(TbLineLoadB1L, 0, 10000, _pufferStr, true);

                set_LoadInput();

                DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);

                _isGeaendert = true;
                EinAusErg(_isGeaendert);

                // reset arrangement
                CbArrTrue.SelectedIndex = 1;
                // The distance, edge and count boxes are zeroed before set_Anordnung runs. This
                // happens on every change of the left length, so an arrangement entered earlier is
                // discarded.
                TbArrTrueDist.Text = "0.0";
                TbArrTrueEdge.Text = "0.0";
                TbArrTrueN.Text = "0";
                // The argument 1 matches the index just selected in CbArrTrue.
                set_Anordnung(1);

                set_AktuellGrafikUebersicht(_isGeaendert);
            }
        }

        /// <summary>
        /// Mirrors the left-length GotFocus: an empty right box stores the left length as its
        /// buffer.
        /// </summary>
        private void TbElementLengthRi_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementLengthRi.Text))
            {
                _pufferStr = TbElementLengthRi.Text;
            }
            else
            {
                _pufferStr = TbElementLengthLe.Text;
            }

            TbElementLengthRi.SelectAll();
            set_AktuellGrafikUebersicht(_isGeaendert);
        }

        /// <summary>
        /// A changed right length only updates ElementRight.Width. Unlike the left handler, it does
        /// not copy the value back to the left box, touch the load inputs or reset the arrangement.
        /// </summary>
        private void TbElementLengthRi_LostFocus(object sender, RoutedEventArgs e)
        {
            TbElementLengthRi.Text = IntOKStr(TbElementLengthRi.Text, 240, 48000, _pufferStr);
            if (_sldLdCalc.ElementRight.Width != Convert.ToInt32(TbElementLengthRi.Text))
            {
                _sldLdCalc.ElementRight.Width = Convert.ToInt32(TbElementLengthRi.Text);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikUebersicht(_isGeaendert);
            }
        }

        /// <summary>
        /// An empty left height stores the right height as its buffer.
        /// </summary>
        private void TbElementHightLe_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementHightLe.Text))
            {
                _pufferStr = TbElementHightLe.Text;
            }
            else
            {
                _pufferStr = TbElementHightRi.Text;
            }

            TbElementHightLe.SelectAll();
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// Heights are checked against 160 to 10000. A change runs berechne_Alles and then
        /// GetBtSitu for the entry in _aktListSel, so everything that depends on the height is
        /// recomputed before the side graphic is refreshed. Depth and cover changes skip this
        /// recomputation.
        /// </summary>
        private void TbElementHightLe_LostFocus(object sender, RoutedEventArgs e)
        {
            TbElementHightLe.Text = IntOKStr(TbElementHightLe.Text, 160, 10000, _pufferStr);
            if (_sldLdCalc.ElementLeft.Height != Convert.ToInt32(TbElementHightLe.Text))
            {
                _sldLdCalc.ElementLeft.Height = Convert.ToInt32(TbElementHightLe.Text);
                berechne_Alles();
                GetBtSitu(_aktListSel);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        /// <summary>
        /// An empty right height stores the left height as its buffer.
        /// </summary>
        private void TbElementHightRi_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementHightRi.Text))
            {
                _pufferStr = TbElementHightRi.Text;
            }
            else
            {
                _pufferStr = TbElementHightLe.Text;
            }

            TbElementHightRi.SelectAll();
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// Same steps as the left height: the check, then berechne_Alles, GetBtSitu with
        /// _aktListSel, and the refresh, for ElementRight.
        /// </summary>
        private void TbElementHightRi_LostFocus(object sender, RoutedEventArgs e)
        {
            TbElementHightRi.Text = IntOKStr(TbElementHightRi.Text, 160, 10000, _pufferStr);
            if (_sldLdCalc.ElementRight.Height != Convert.ToInt32(TbElementHightRi.Text))
            {
                _sldLdCalc.ElementRight.Height = Convert.ToInt32(TbElementHightRi.Text);
                berechne_Alles();
                GetBtSitu(_aktListSel);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        /// <summary>
        /// An empty left depth stores the right depth as its buffer.
        /// </summary>
        private void TbElementDepthLe_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementDepthLe.Text))
            {
                _pufferStr = TbElementDepthLe.Text;
            }
            else
            {
                _pufferStr = TbElementDepthRi.Text;
            }

            TbElementDepthLe.SelectAll();
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// Depths are checked against 185 to 10000. Unlike heights, a changed depth triggers no
        /// recomputation, only the change flag and the side-graphic refresh.
        /// </summary>
        private void TbElementDepthLe_LostFocus(object sender, RoutedEventArgs e)
        {
            TbElementDepthLe.Text = IntOKStr(TbElementDepthLe.Text, 185, 10000, _pufferStr);
            if (_sldLdCalc.ElementLeft.Depth != Convert.ToInt32(TbElementDepthLe.Text))
            {
                _sldLdCalc.ElementLeft.Depth = Convert.ToInt32(TbElementDepthLe.Text);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        /// <summary>
        /// An empty right depth stores the left depth as its buffer.
        /// </summary>
        private void TbElementDepthRi_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementDepthRi.Text))
            {
                _pufferStr = TbElementDepthRi.Text;
            }
            else
            {
                _pufferStr = TbElementDepthLe.Text;
            }

            TbElementDepthRi.SelectAll();
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// Same as the left depth handler, applied to ElementRight.Depth.
        /// </summary>
        private void TbElementDepthRi_LostFocus(object sender, RoutedEventArgs e)
        {
            TbElementDepthRi.Text = IntOKStr(TbElementDepthRi.Text, 185, 10000, _pufferStr);
            if (_sldLdCalc.ElementRight.Depth != Convert.ToInt32(TbElementDepthRi.Text))
            {
                _sldLdCalc.ElementRight.Depth = Convert.ToInt32(TbElementDepthRi.Text);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        /// <summary>
        /// An empty cover box stores 30 as its buffer, a number and not the other side's value.
        /// </summary>
        private void TbElementCcTopLe_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementCcTopLe.Text))
            {
                _pufferStr = TbElementCcTopLe.Text;
            }
            else
            {
                _pufferStr = 30.ToString();
            }

            TbElementCcTopLe.SelectAll();
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// The upper bound is a third of the left height, truncated to int. A height of 300 gives
        /// 100; a height of 160 gives 160 / 3.0 = 53.33, so 53. The height box is read with
        /// Convert.ToInt32, so it must hold integer text, which the height's own LostFocus leaves
        /// there.
        /// </summary>
        private void TbElementCcTopLe_LostFocus(object sender, RoutedEventArgs e)
        {
            var intHightLe = Convert.ToInt32(TbElementHightLe.Text);
            TbElementCcTopLe.Text = IntOKStr(TbElementCcTopLe.Text, 10, (int) (intHightLe / 3.0), _pufferStr);

            if (_sldLdCalc.ElementLeft.CoverTop != Convert.ToInt32(TbElementCcTopLe.Text))
            {
                // When CbPosBSK is at index 1, a cover of 10 or less shows warning text
                // SpList[446] with title SpList[223]. The warning only informs: the value is
                // stored right after it. It is shown only when the value actually changed.
                if (CbPosBSK.SelectedIndex == 1 && Convert.ToInt32(TbElementCcTopLe.Text) <= 10)
                {
                    MessageBox.Show(SpList[446], SpList[223], MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                _sldLdCalc.ElementLeft.CoverTop = Convert.ToInt32(TbElementCcTopLe.Text);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        /// <summary>
        /// An empty right top-cover box stores 30.
        /// </summary>
        private void TbElementCcTopRi_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementCcTopRi.Text))
            {
                _pufferStr = TbElementCcTopRi.Text;
            }
            else
            {
                _pufferStr = 30.ToString();
            }

            TbElementCcTopRi.SelectAll();
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// Like the left top cover, but the bound is a third of the right height. With a right
        /// height of 450, the limit is 150.
        /// </summary>
        private void TbElementCcTopRi_LostFocus(object sender, RoutedEventArgs e)
        {
            var intHightRi = Convert.ToInt32(TbElementHightRi.Text);
            TbElementCcTopRi.Text = IntOKStr(TbElementCcTopRi.Text, 10, (int) (intHightRi / 3.0), _pufferStr);

            if (_sldLdCalc.ElementRight.CoverTop != Convert.ToInt32(TbElementCcTopRi.Text))
            {
                if (CbPosBSK.SelectedIndex == 1 && Convert.ToInt32(TbElementCcTopRi.Text) <= 10)
                {
                    MessageBox.Show(SpList[446], SpList[223], MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                _sldLdCalc.ElementRight.CoverTop = Convert.ToInt32(TbElementCcTopRi.Text);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        /// <summary>
        /// An empty left bottom-cover box stores 30.
        /// </summary>
        private void TbElementCcBotLe_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementCcBotLe.Text))
            {
                _pufferStr = TbElementCcBotLe.Text;
            }
            else
            {
                _pufferStr = 30.ToString();
            }

            TbElementCcBotLe.SelectAll();
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// The bottom cover gets the same bound as the top cover, a third of the left height. Both
        /// covers are checked on their own, not against each other's sum.
        /// </summary>
        private void TbElementCcBotLe_LostFocus(object sender, RoutedEventArgs e)
        {
            var intHightLe = Convert.ToInt32(TbElementHightLe.Text);
            TbElementCcBotLe.Text = IntOKStr(TbElementCcBotLe.Text, 10, (int) (intHightLe / 3.0), _pufferStr);

            if (_sldLdCalc.ElementLeft.CoverBottom != Convert.ToInt32(TbElementCcBotLe.Text))
            {
                if (CbPosBSK.SelectedIndex == 1 && Convert.ToInt32(TbElementCcBotLe.Text) <= 10)
                {
                    MessageBox.Show(SpList[446], SpList[223], MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                _sldLdCalc.ElementLeft.CoverBottom = Convert.ToInt32(TbElementCcBotLe.Text);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        /// <summary>
        /// An empty right bottom-cover box stores 30.
        /// </summary>
        private void TbElementCcBotRi_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementCcBotRi.Text))
            {
                _pufferStr = TbElementCcBotRi.Text;
            }
            else
            {
                _pufferStr = 30.ToString();
            }

            TbElementCcBotRi.SelectAll();
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// The bound is a third of the right height, and the same CbPosBSK warning applies before
        /// CoverBottom is stored.
        /// </summary>
        private void TbElementCcBotRi_LostFocus(object sender, RoutedEventArgs e)
        {
            var intHightRi = Convert.ToInt32(TbElementHightRi.Text);
            TbElementCcBotRi.Text = IntOKStr(TbElementCcBotRi.Text, 10, (int) (intHightRi / 3.0), _pufferStr);

            if (_sldLdCalc.ElementRight.CoverBottom != Convert.ToInt32(TbElementCcBotRi.Text))
            {
                if (CbPosBSK.SelectedIndex == 1 && Convert.ToInt32(TbElementCcBotRi.Text) <= 10)
                {
                    MessageBox.Show(SpList[446], SpList[223], MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                _sldLdCalc.ElementRight.CoverBottom = Convert.ToInt32(TbElementCcBotRi.Text);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        /// <summary>
        /// The fallback 30 is also the upper end of this box's range.
        /// </summary>
        private void TbElementCcVertLe_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementCcVertLe.Text))
            {
                _pufferStr = TbElementCcVertLe.Text;
            }
            else
            {
                _pufferStr = 30.ToString();
            }

            TbElementCcVertLe.SelectAll();
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// The end cover uses the fixed range 15 to 30, with no dependence on height and no
        /// CbPosBSK warning.
        /// </summary>
        private void TbElementCcVertLe_LostFocus(object sender, RoutedEventArgs e)
        {
            TbElementCcVertLe.Text = IntOKStr(TbElementCcVertLe.Text, 15, 30, _pufferStr);
            if (_sldLdCalc.ElementLeft.CoverEnd != Convert.ToInt32(TbElementCcVertLe.Text))
            {
                _sldLdCalc.ElementLeft.CoverEnd = Convert.ToInt32(TbElementCcVertLe.Text);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        private void TbElementCcVertRi_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbElementCcVertRi.Text))
            {
                _pufferStr = TbElementCcVertRi.Text;
            }
            else
            {
                _pufferStr = 30.ToString();
            }

            TbElementCcVertRi.SelectAll();
            set_AktuellGrafikSeite(_isGeaendert);
        }

        /// <summary>
        /// Same as the left end cover, stored in ElementRight.CoverEnd.
        /// </summary>
        private void TbElementCcVertRi_LostFocus(object sender, RoutedEventArgs e)
        {
            TbElementCcVertRi.Text = IntOKStr(TbElementCcVertRi.Text, 15, 30, _pufferStr);
            if (_sldLdCalc.ElementRight.CoverEnd != Convert.ToInt32(TbElementCcVertRi.Text))
            {
                _sldLdCalc.ElementRight.CoverEnd = Convert.ToInt32(TbElementCcVertRi.Text);
                _isGeaendert = true;
                EinAusErg(_isGeaendert);
                set_AktuellGrafikSeite(_isGeaendert);
            }
        }

        /// <summary>
        /// The single load is checked against 0 to 10000. Then set_LoadInput and DrawLoadRow run
        /// whether or not the value changed. The load handlers never set _isGeaendert.
        /// </summary>
        private void TbSingleLoadEd_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbSingleLoadEd, 0, 10000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        /// <summary>
        /// Load lengths (the ...L boxes) pass true as the extra LostTb argument, which the value
        /// boxes (...Vl and ...Vr, range -1000 to 1000) leave out. Every load box then rebuilds the
        /// load input and redraws CanLineLoad with the same sizes. This pattern repeats for groups
        /// B1 to B8.
        /// </summary>
        private void TbLineLoadB1L_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB1L, 0, 10000, _pufferStr, true);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB1Vl_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB1Vl, -1000, 1000, _pufferStr);
            // A rectangular load has the same value at both ends, so the right value copies the
            // left one. This happens before set_LoadInput reads the boxes.
            if (RbLineLoadRec.IsChecked == true)
            {
                TbLineLoadB1Vr.Text = TbLineLoadB1Vl.Text;
            }

            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        /// <summary>
        /// The right B1 value is kept as typed. Only leaving the left B1 box while RbLineLoadRec is
        /// checked overwrites it.
        /// </summary>
        private void TbLineLoadB1Vr_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB1Vr, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB2L_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB2L, 0, 10000, _pufferStr, true);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        /// <summary>
        /// Unlike B1, the left B2 value is never copied to the right box, even when RbLineLoadRec
        /// is checked. The same holds for B3 to B8.
        /// </summary>
        private void TbLineLoadB2Vl_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB2Vl, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB2Vr_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB2Vr, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB3L_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB3L, 0, 10000, _pufferStr, true);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB3Vl_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB3Vl, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB3Vr_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB3Vr, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        /// <summary>
        /// Groups B4 to B8 repeat the B2 handlers, each with its own three boxes.
        /// </summary>
        private void TbLineLoadB4L_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB4L, 0, 10000, _pufferStr, true);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB4Vl_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB4Vl, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB4Vr_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB4Vr, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB5L_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB5L, 0, 10000, _pufferStr, true);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB5Vl_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB5Vl, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB5Vr_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB5Vr, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB6L_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB6L, 0, 10000, _pufferStr, true);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB6Vl_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB6Vl, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB6Vr_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB6Vr, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB7L_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB7L, 0, 10000, _pufferStr, true);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB7Vl_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB7Vl, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB7Vr_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB7Vr, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        /// <summary>
        /// B8 is the last load group handled here, with the same 0 to 10000 length range as the
        /// others.
        /// </summary>
        private void TbLineLoadB8L_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB8L, 0, 10000, _pufferStr, true);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB8Vl_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB8Vl, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        private void TbLineLoadB8Vr_LostFocus(object sender, RoutedEventArgs e)
        {
            LostTb(TbLineLoadB8Vr, -1000, 1000, _pufferStr);
            set_LoadInput();
            DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
        }

        /// <summary>
        /// Return applies the distance at once. If the box then loses focus, preDistChange runs a
        /// second time.
        /// </summary>
        private void TbArrTrueDist_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                preDistChange();
            }
        }

        /// <summary>
        /// Leaving the box applies the distance through the same preDistChange as the Return key.
        /// </summary>
        private void TbArrTrueDist_LostFocus(object sender, RoutedEventArgs e)
        {
            preDistChange();
        }

        private void TbArrTrueEdge_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Return applies the count at once. A later loss of focus calls preNoChange again.
        /// </summary>
        private void TbArrTrueN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                preNoChange();
            }
        }

        /// <summary>
        /// Leaving the box applies the count through the same preNoChange as the Return key.
        /// </summary>
        private void TbArrTrueN_LostFocus(object sender, RoutedEventArgs e)
        {
            preNoChange();
        }
    }
}
