/*
 * Keeps the load-segment, dowel-arrangement and position fields of the main window consistent, and
 * builds two outputs from the calculation results. check_Lineload pads or trims up to eight load
 * segments (B1 to B8) so their summed length matches the shorter element length. SortLoadInput
 * then zeroes every segment from the first empty one onwards. set_Anordnung shows the spacing,
 * edge and count fields for the chosen arrangement, and handle_Anordnung recomputes the fields
 * that were not edited and copies them into _sldLdCalc.Item. StuLiList loads each flagged position
 * in turn to total dowel and bolt counts and then reloads the current one. The focus handlers
 * share _pufferStr: GotFocus stores the text there, and LostFocus and handle_Anordnung restore
 * from it when an entry is rejected.
 */
namespace Ixlavio.Software.Dorn
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Media.Effects;
    using System.Windows.Shell;
    using DocumentFormat.OpenXml.Wordprocessing;
    using Microsoft.Win32;
    using SLDLD_calculation;
    using SldLdGraphic;

    public partial class MainWindow : System.Windows.Controls.Ribbon.RibbonWindow
    {
        /// <summary>
        /// Makes the eight segment lengths add up to the shorter of the two element lengths by
        /// changing at most one segment: the first empty slot (length &lt;= 0) from B2 on takes the
        /// leftover, or, if the segments are too long, the segment just before that slot is
        /// shortened. If every slot from B2 to B8 has a positive length, nothing changes. The
        /// argument is returned untouched, so callers get back exactly what they passed in.
        /// </summary>
        private string check_Lineload(string tbtext)
        {
            // The element length fields are on a scale 1000 times that of the segment fields, so
            // the segment sum is multiplied by 1000 here. Any difference above Toleranz triggers
            // the adjustment below.
            if (Math.Abs(Math.Min(CleanDbl(TbElementLengthLe.Text), CleanDbl(TbElementLengthRi.Text)) - (CleanDbl(TbLineLoadB1L.Text) + CleanDbl(TbLineLoadB2L.Text) + CleanDbl(TbLineLoadB3L.Text) + CleanDbl(TbLineLoadB4L.Text) + CleanDbl(TbLineLoadB5L.Text) + CleanDbl(TbLineLoadB6L.Text) + CleanDbl(TbLineLoadB7L.Text) + CleanDbl(TbLineLoadB8L.Text)) * 1000) > Toleranz)
            {
                bool allocate = false;
                // The same difference on the segment scale. Example: element lengths 6000 and 5000
                // with B1 = 3 and all other segments 0 give min 5000 and gap = 5 - 3 = 2, so B2
                // becomes 2.00 below. With B1 = 6 instead, gap = -1 and B1 is cut to 5.00.
                double gap = Math.Min(CleanDbl(TbElementLengthLe.Text), CleanDbl(TbElementLengthRi.Text)) / 1000 - (CleanDbl(TbLineLoadB1L.Text) + CleanDbl(TbLineLoadB2L.Text) + CleanDbl(TbLineLoadB3L.Text) + CleanDbl(TbLineLoadB4L.Text) + CleanDbl(TbLineLoadB5L.Text) + CleanDbl(TbLineLoadB6L.Text) + CleanDbl(TbLineLoadB7L.Text) + CleanDbl(TbLineLoadB8L.Text));

                // Each of the seven blocks checks one slot in order. The first empty slot sets
                // allocate, so the later blocks are skipped and the gap is applied only once.
                if (CleanDbl(TbLineLoadB2L.Text) <= 0)
                {
                    // Too much length: the segment before the empty slot absorbs the negative gap,
                    // and the empty slot's values are zeroed. A gap larger than that segment
                    // leaves it with a negative length.
                    if (gap < 0)
                    {
                        TbLineLoadB1L.Text = (CleanDbl(TbLineLoadB1L.Text) + gap).ToString("F2");
                        TbLineLoadB2Vl.Text = 0.ToString("F2");
                        TbLineLoadB2Vr.Text = 0.ToString("F2");
                    }
                    else
                    {
                        // The new segment takes the leftover length. Both of its values copy the
                        // right-hand value of B1, so the load continues flat from where B1 ends.
                        TbLineLoadB2L.Text = gap.ToString("F2");
                        TbLineLoadB2Vl.Text = TbLineLoadB1Vr.Text;
                        TbLineLoadB2Vr.Text = TbLineLoadB1Vr.Text;
                    }

                    allocate = true;
                }

                // The same pattern for slot B3, which is reached only when B2 already has a
                // length. The blocks for B4 to B8 below repeat it one slot further each time.
                if (CleanDbl(TbLineLoadB3L.Text) <= 0 && allocate == false)
                {
                    if (gap < 0)
                    {
                        TbLineLoadB2L.Text = (CleanDbl(TbLineLoadB2L.Text) + gap).ToString("F2");
                        TbLineLoadB3Vl.Text = 0.ToString("F2");
                        TbLineLoadB3Vr.Text = 0.ToString("F2");
                    }
                    else
                    {
                        TbLineLoadB3L.Text = gap.ToString("F2");
                        TbLineLoadB3Vl.Text = TbLineLoadB2Vr.Text;
                        TbLineLoadB3Vr.Text = TbLineLoadB2Vr.Text;
                    }

                    allocate = true;
                }

                if (CleanDbl(TbLineLoadB4L.Text) <= 0 && allocate == false)
                {
                    if (gap < 0)
                    {
                        TbLineLoadB3L.Text = (CleanDbl(TbLineLoadB3L.Text) + gap).ToString("F2");
                        TbLineLoadB4Vl.Text = 0.ToString("F2");
                        TbLineLoadB4Vr.Text = 0.ToString("F2");
                    }
                    else
                    {
                        TbLineLoadB4L.Text = gap.ToString("F2");
                        TbLineLoadB4Vl.Text = TbLineLoadB3Vr.Text;
                        TbLineLoadB4Vr.Text = TbLineLoadB3Vr.Text;
                    }

                    allocate = true;
                }

                if (CleanDbl(TbLineLoadB5L.Text) <= 0 && allocate == false)
                {
                    if (gap < 0)
                    {
                        TbLineLoadB4L.Text = (CleanDbl(TbLineLoadB4L.Text) + gap).ToString("F2");
                        TbLineLoadB5Vl.Text = 0.ToString("F2");
                        TbLineLoadB5Vr.Text = 0.ToString("F2");
                    }
                    else
                    {
                        TbLineLoadB5L.Text = gap.ToString("F2");
                        TbLineLoadB5Vl.Text = TbLineLoadB4Vr.Text;
                        TbLineLoadB5Vr.Text = TbLineLoadB4Vr.Text;
                    }

                    allocate = true;
                }

                if (CleanDbl(TbLineLoadB6L.Text) <= 0 && allocate == false)
                {
                    if (gap < 0)
                    {
                        TbLineLoadB5L.Text = (CleanDbl(TbLineLoadB5L.Text) + gap).ToString("F2");
                        TbLineLoadB6Vl.Text = 0.ToString("F2");
                        TbLineLoadB6Vr.Text = 0.ToString("F2");
                    }
                    else
                    {
                        TbLineLoadB6L.Text = gap.ToString("F2");
                        TbLineLoadB6Vl.Text = TbLineLoadB5Vr.Text;
                        TbLineLoadB6Vr.Text = TbLineLoadB5Vr.Text;
                    }

                    allocate = true;
                }

                if (CleanDbl(TbLineLoadB7L.Text) <= 0 && allocate == false)
                {
                    if (gap < 0)
                    {
                        TbLineLoadB6L.Text = (CleanDbl(TbLineLoadB6L.Text) + gap).ToString("F2");
                        TbLineLoadB7Vl.Text = 0.ToString("F2");
                        TbLineLoadB7Vr.Text = 0.ToString("F2");
                    }
                    else
                    {
                        TbLineLoadB7L.Text = gap.ToString("F2");
                        TbLineLoadB7Vl.Text = TbLineLoadB6Vr.Text;
                        TbLineLoadB7Vr.Text = TbLineLoadB6Vr.Text;
                    }

                    allocate = true;
                }

                if (CleanDbl(TbLineLoadB8L.Text) <= 0 && allocate == false)
                {
                    if (gap < 0)
                    {
                        TbLineLoadB7L.Text = (CleanDbl(TbLineLoadB7L.Text) + gap).ToString("F2");
                        TbLineLoadB8Vl.Text = 0.ToString("F2");
                        TbLineLoadB8Vr.Text = 0.ToString("F2");
                    }
                    else
                    {
                        TbLineLoadB8L.Text = gap.ToString("F2");
                        TbLineLoadB8Vl.Text = TbLineLoadB7Vr.Text;
                        TbLineLoadB8Vr.Text = TbLineLoadB7Vr.Text;
                    }

                    allocate = true;
                }
            }

            // tbtext is never read or changed, so the result depends only on the text boxes this
            // method edits.
            return tbtext;
        }

        /// <summary>
        /// Truncates the segment list at the first segment whose length is &lt;= 0: that segment
        /// and every one after it get zero length and zero values. Example: lengths 2, 0, 1.5 leave
        /// B1 at 2 and clear B2 to B8, including the 1.5.
        /// </summary>
        private void SortLoadInput()
        {
            bool error = false;

            // An empty first segment is handed to setLbTbEmpty with its length scaled by 1/1000.
            // Setting error then forces all of B2 to B8 to be cleared.
            if (CleanDbl(TbLineLoadB1L.Text) <= 0)
            {
                setLbTbEmpty(CleanDbl(TbLineLoadB1L.Text) / 1000, 10, 10);
                error = true;
            }

            // Once error is true it stays true, so every later block runs regardless of its own
            // length.
            if (CleanDbl(TbLineLoadB2L.Text) <= 0 || error == true)
            {
                TbLineLoadB2L.Text = 0.ToString("F2");
                TbLineLoadB2Vl.Text = 0.ToString("F2");
                TbLineLoadB2Vr.Text = 0.ToString("F2");
                error = true;
            }

            if (CleanDbl(TbLineLoadB3L.Text) <= 0 || error == true)
            {
                TbLineLoadB3L.Text = 0.ToString("F2");
                TbLineLoadB3Vl.Text = 0.ToString("F2");
                TbLineLoadB3Vr.Text = 0.ToString("F2");
                error = true;
            }

            if (CleanDbl(TbLineLoadB4L.Text) <= 0 || error == true)
            {
                TbLineLoadB4L.Text = 0.ToString("F2");
                TbLineLoadB4Vl.Text = 0.ToString("F2");
                TbLineLoadB4Vr.Text = 0.ToString("F2");
                error = true;
            }

            if (CleanDbl(TbLineLoadB5L.Text) <= 0 || error == true)
            {
                TbLineLoadB5L.Text = 0.ToString("F2");
                TbLineLoadB5Vl.Text = 0.ToString("F2");
                TbLineLoadB5Vr.Text = 0.ToString("F2");
                error = true;
            }

            if (CleanDbl(TbLineLoadB6L.Text) <= 0 || error == true)
            {
                TbLineLoadB6L.Text = 0.ToString("F2");
                TbLineLoadB6Vl.Text = 0.ToString("F2");
                TbLineLoadB6Vr.Text = 0.ToString("F2");
                error = true;
            }

            if (CleanDbl(TbLineLoadB7L.Text) <= 0 || error == true)
            {
                TbLineLoadB7L.Text = 0.ToString("F2");
                TbLineLoadB7Vl.Text = 0.ToString("F2");
                TbLineLoadB7Vr.Text = 0.ToString("F2");
                error = true;
            }

            // B8 is the last slot, so error is not set again here.
            if (CleanDbl(TbLineLoadB8L.Text) <= 0 || error == true)
            {
                TbLineLoadB8L.Text = 0.ToString("F2");
                TbLineLoadB8Vl.Text = 0.ToString("F2");
                TbLineLoadB8Vr.Text = 0.ToString("F2");
            }
        }

        /// <summary>
        /// Index 0 or 1 hides and resets all three arrangement fields to "0". Index 2 shows them
        /// with only the spacing editable, and index 3 shows them with only the count editable. Any
        /// other index leaves the fields as they are. The edge field is never enabled by this
        /// method.
        /// </summary>
        private void set_Anordnung(int setIdx)
        {
            // The texts are reset to "0" here. Because handle_Anordnung requires positive spacing
            // and edge values, it does nothing while these indices are selected.
            if (setIdx < 2)
            {
                LabArrTrueDist.Visibility = System.Windows.Visibility.Hidden;
                TbArrTrueDist.Visibility = System.Windows.Visibility.Hidden;
                TbArrTrueDist.Text = "0";
                TbArrTrueDist.IsEnabled = false;
                LabArrTrueDistDim.Visibility = System.Windows.Visibility.Hidden;

                LabArrTrueEdge.Visibility = System.Windows.Visibility.Hidden;
                TbArrTrueEdge.Visibility = System.Windows.Visibility.Hidden;
                TbArrTrueEdge.Text = "0";
                TbArrTrueEdge.IsEnabled = false;
                LabArrTrueEdgeDim.Visibility = System.Windows.Visibility.Hidden;

                LabArrTrueN.Visibility = System.Windows.Visibility.Hidden;
                TbArrTrueN.Visibility = System.Windows.Visibility.Hidden;
                TbArrTrueN.Text = "0";
                TbArrTrueN.IsEnabled = false;
                LabArrTrueNDim.Visibility = System.Windows.Visibility.Hidden;
            }

            // Spacing-driven arrangement: handle_Anordnung is expected to be called with dist =
            // true to derive the edge distance and the count.
            if (setIdx == 2)
            {
                LabArrTrueDist.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueDist.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueDist.IsEnabled = true;
                LabArrTrueDistDim.Visibility = System.Windows.Visibility.Visible;

                LabArrTrueEdge.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueEdge.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueEdge.IsEnabled = false;
                LabArrTrueEdgeDim.Visibility = System.Windows.Visibility.Visible;

                LabArrTrueN.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueN.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueN.IsEnabled = false;
                LabArrTrueNDim.Visibility = System.Windows.Visibility.Visible;
            }

            // Count-driven arrangement: the spacing follows from the entered count through the n
            // branch of handle_Anordnung.
            if (setIdx == 3)
            {
                LabArrTrueDist.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueDist.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueDist.IsEnabled = false;
                LabArrTrueDistDim.Visibility = System.Windows.Visibility.Visible;

                LabArrTrueEdge.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueEdge.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueEdge.IsEnabled = false;
                LabArrTrueEdgeDim.Visibility = System.Windows.Visibility.Visible;

                LabArrTrueN.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueN.Visibility = System.Windows.Visibility.Visible;
                TbArrTrueN.IsEnabled = true;
                LabArrTrueNDim.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// The flags say which field was edited: dist alone, edge alone, or n alone. Any other
        /// combination skips every recalculation branch and only stores the field values. Nothing
        /// happens at all unless both the spacing and the edge field parse to values above zero.
        /// </summary>
        private void handle_Anordnung(bool dist = true, bool edge = false, bool n = false)
        {
            // Check
            if (get_pars(TbArrTrueDist.Text) > 0 && get_pars(TbArrTrueEdge.Text) > 0)
            {
                // Available length, on the same scale as the spacing and edge fields, from the
                // left element length only.
                double l = get_pars(TbElementLengthLe.Text) / 1000;
                double b = 0;
                double dw = 0;
                double ed = 0;
                int N = 0;

                // Input Dist
                if (dist && !edge && !n)
                {
                    // A spacing <= 0 is replaced by the text saved in _pufferStr when the field
                    // got focus. A message is shown here and for each clamp below.
                    dw = get_pars(TbArrTrueDist.Text);
                    if (dw <= 0)
                    {
                        TbArrTrueDist.Text = _pufferStr;
                        dw = get_pars(_pufferStr);
                        MessageBox.Show(SpList[445], SpList[223], MessageBoxButton.OK, MessageBoxImage.Hand);
                    }

                    // The spacing is capped at half the length, so at least two intervals fit. It
                    // is then capped at MaxDowelDist, and each cap overwrites the field with three
                    // decimals.
                    if (dw > l / 2)
                    {
                        TbArrTrueDist.Text = (l / 2).ToString("F3");
                        dw = l / 2;
                        MessageBox.Show(SpList[445], SpList[223], MessageBoxButton.OK, MessageBoxImage.Hand);
                    }

                    if (dw > _sldLdCalc.MaxDowelDist)
                    {
                        TbArrTrueDist.Text = _sldLdCalc.MaxDowelDist.ToString("F3");
                        dw = _sldLdCalc.MaxDowelDist;
                        MessageBox.Show(SpList[445], SpList[223], MessageBoxButton.OK, MessageBoxImage.Hand);
                    }

                    // Example: l = 5, dw = 0.8, edge 0.3 gives ed = min(0.3, 0.4) = 0.3 and b =
                    // 4.4. Then N = 5, because 5.5 truncates, so the count shows 6 and ed = (5 -
                    // 4) / 2 = 0.5 re-centres the row. Since ed <= dw/2 and dw <= l/2, a positive
                    // dw always gives N >= 1.
                    ed = Math.Min(get_pars(TbArrTrueEdge.Text), dw / 2);
                    b = l - (2 * ed);
                    N = (int)(b / dw);
                    TbArrTrueN.Text = (N + 1).ToString();
                    ed = (l - (dw * N)) / 2;
                    TbArrTrueEdge.Text = ed.ToString("F3");
                }

                // Input Edge
                if (!dist)
                {
                    // Edge-driven branch: the edge is validated like the spacing above, then
                    // capped at a quarter of the length and at half of MaxDowelDist.
                    if (edge && !n)
                    {
                        ed = get_pars(TbArrTrueEdge.Text);
                        if (ed <= 0)
                        {
                            TbArrTrueEdge.Text = _pufferStr;
                            ed = get_pars(_pufferStr);
                            MessageBox.Show(SpList[445], SpList[223], MessageBoxButton.OK, MessageBoxImage.Hand);
                        }

                        if (ed > l / 4)
                        {
                            TbArrTrueEdge.Text = (l / 4).ToString("F3");
                            ed = l / 4;
                            MessageBox.Show(SpList[445], SpList[223], MessageBoxButton.OK, MessageBoxImage.Hand);
                        }

                        if (ed > _sldLdCalc.MaxDowelDist / 2)
                        {
                            TbArrTrueEdge.Text = (_sldLdCalc.MaxDowelDist / 2).ToString("F3");
                            ed = _sldLdCalc.MaxDowelDist / 2;
                            MessageBox.Show(SpList[445], SpList[223], MessageBoxButton.OK, MessageBoxImage.Hand);
                        }

                        // Length left between the two edge distances. The cap ed <= l/4 keeps b >=
                        // 2·ed, so the rounding below gives at least one interval.
                        b = l - (2 * ed);

                        // With a count of at least 2, the spacing is b divided by the number of
                        // intervals. Example: l = 5, ed = 0.5 and count 6 give b = 4 and dw = 0.8.
                        if (get_pars(TbArrTrueN.Text) >= 2)
                        {
                            dw = b / (get_pars(TbArrTrueN.Text) - 1);
                        }
                        else
                        {
                            // Without a usable count, the number of intervals is taken so the
                            // spacing is near twice the edge distance. Example: b = 4, ed = 0.5
                            // gives N = 4, a count of 5 and dw = 1.0. Math.Round here rounds
                            // midpoints to even.
                            N = (int)Math.Round(b / (ed * 2), 0);
                            TbArrTrueN.Text = (N + 1).ToString();
                            dw = b / N;
                        }

                        TbArrTrueDist.Text = dw.ToString("F3");
                    }
                }

                // Input N
                if (!dist && !edge)
                {
                    if (n)
                    {
                        // The count field holds the number of dowels, so the number of intervals
                        // is one less. Convert.ToInt32 throws on text that is not an integer. A
                        // single dowel has no interval and keeps the spacing already shown.
                        N = Convert.ToInt32(TbArrTrueN.Text) - 1;
                        ed = get_pars(TbArrTrueEdge.Text);
                        b = l - (2 * ed);
                        if (N >= 1)
                        {
                            dw = b / N;
                            TbArrTrueDist.Text = dw.ToString("F3");
                        }
                    }
                }

                // Storing runs after every branch, using whatever the three fields hold now.
                _sldLdCalc.Item.ArrDowelId = CbArrTrue.SelectedIndex;

                // Presets apply only to arrangements 2 and 3, and any other index clears all
                // three.
                if ((_sldLdCalc.Item.ArrDowelId < 2) || (_sldLdCalc.Item.ArrDowelId > 3))
                {
                    _sldLdCalc.Item.PreDist = 0;
                    _sldLdCalc.Item.PreEdge = 0;
                    _sldLdCalc.Item.PreNo = 0;
                }

                // Each preset is copied only if its text parses. A field that does not parse
                // leaves the earlier Item value in place. The block for index 3 below is
                // identical.
                if (_sldLdCalc.Item.ArrDowelId == 2)
                {
                    if (IsNumeric(TbArrTrueDist.Text))
                    {
                        _sldLdCalc.Item.PreDist = get_pars(TbArrTrueDist.Text);
                    }

                    if (IsNumeric(TbArrTrueEdge.Text))
                    {
                        _sldLdCalc.Item.PreEdge = get_pars(TbArrTrueEdge.Text);
                    }

                    if (IsInt(TbArrTrueN.Text))
                    {
                        _sldLdCalc.Item.PreNo = Convert.ToInt32(TbArrTrueN.Text);
                    }
                }

                if (_sldLdCalc.Item.ArrDowelId == 3)
                {
                    if (IsNumeric(TbArrTrueDist.Text))
                    {
                        _sldLdCalc.Item.PreDist = get_pars(TbArrTrueDist.Text);
                    }

                    if (IsNumeric(TbArrTrueEdge.Text))
                    {
                        _sldLdCalc.Item.PreEdge = get_pars(TbArrTrueEdge.Text);
                    }

                    if (IsInt(TbArrTrueN.Text))
                    {
                        _sldLdCalc.Item.PreNo = Convert.ToInt32(TbArrTrueN.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a list of name and count pairs, with the count as text, for all positions whose
        /// IsStuLi flag is set. Each flagged row is loaded and recalculated in turn, and its dowel
        /// and bolt totals are collected. The list is sorted by name, equal names are merged, and
        /// the position that was current beforehand is loaded again. No flagged rows gives an empty
        /// list.
        /// </summary>
        private List<string[]> StuLiList()
        {
            List<string[]> toSortList = new List<string[]>();
            List<string[]> finalList = new List<string[]>();

            int allDowels = 0;
            int allLBolts = 0;
            int allSBolts = 0;
            int allUBolts = 0;

            string name;
            string typeS;
            string typeL;
            string typeU;

            // The name is captured before the loop because loading other rows replaces
            // _sldLdCalc.Item, and the restore step at the end looks the row up by this name.
            string itemName = _sldLdCalc.Item.Name;

            // add dowels to list
            for (int i = 0; i < _tableItem.Rows.Count; i++)
            {
                if (Convert.ToBoolean(_tableItem.Rows[i]["IsStuLi"]))
                {
                    // Row i goes through this call sequence, which also resets _isGeaendert. Every
                    // value read below uses ResultLView.SelectedIndex as it stands afterwards.
                    set_DS2ProjItem(i);
                    set_Item2GUI();
                    berechne_Alles();
                    get_selectDowelIndex();
                    _isGeaendert = false;

                    name = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelName;

                    if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid != null)
                    {
                        // Dowels per position come from the result grid (Nx × Ny) if there is one,
                        // otherwise from the load-row count × MinNumberY. Either is multiplied by
                        // the position number, truncated to an integer. Example: Nx 3, Ny 2 and
                        // position number 4 give 24.
                        allDowels = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid.Nx * _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid.Ny * (int)CleanDbl(TbPosNumber.Text);
                    }
                    else
                    {
                        allDowels = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultLoadRow.Count * _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].MinNumberY * (int)CleanDbl(TbPosNumber.Text);
                    }

                    if (allDowels > 0)
                    {
                        toSortList.Add(new string[]
                            {
                                name, allDowels.ToString()
                });
                    }

                    // Bolts are counted only when Item.Bsk is positive, as per-dowel numbers times
                    // the dowel total. Each of the three types is added only if its total is above
                    // zero.
                    if (_sldLdCalc.Item.Bsk > 0)
                    {
                        typeL = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmType20;
                        allLBolts = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber20 * allDowels;
                        typeU = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmType30;
                        allUBolts = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber30 * allDowels;
                        typeS = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmType0;
                        allSBolts = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber0 * allDowels;

                        if (allLBolts > 0)
                        {
                            toSortList.Add(new string[] { typeL, allLBolts.ToString() });
                        }

                        if (allUBolts > 0)
                        {
                            toSortList.Add(new string[] { typeU, allUBolts.ToString() });
                        }

                        if (allSBolts > 0)
                        {
                            toSortList.Add(new string[] { typeS, allSBolts.ToString() });
                        }
                    }
                }
            }

            // sort list alphabetically and combine entry if name exists multiple times
            if (toSortList.Count > 1)
            {
                // An ordinal sort puts equal names next to each other, which the merge below
                // relies on.
                toSortList.Sort(delegate (string[] s, string[] t)
                {
                    return string.CompareOrdinal(s[0], t[0]);
                });

                int lastIdx = 0;
                // The first entry is copied into a new array. Each later entry either adds its
                // count to the last merged entry or starts a new one. Example: B 4, A 2, B 6 sorts
                // to A 2, B 4, B 6 and merges to A 2, B 10. Convert.ToInt32 parses the counts
                // written above.
                finalList.Add(new string[] { toSortList[0][0], toSortList[0][1] });

                for (int p0 = 1; p0 < toSortList.Count; p0++)
                {
                    if (toSortList[p0][0] == toSortList[p0 - 1][0])
                    {
                        finalList[lastIdx][1] = (Convert.ToInt32(finalList[lastIdx][1]) + Convert.ToInt32(toSortList[p0][1])).ToString();
                    }
                    else
                    {
                        finalList.Add(toSortList[p0]);
                        lastIdx++;
                    }
                }
            }

            // A single entry needs neither sorting nor merging, so the list is returned as built.
            if (toSortList.Count == 1)
            {
                finalList = toSortList;
            }

            // rebuild old position
            for (int i = 0; i < _tableItem.Rows.Count; i++)
            {
                // Reloads the position that was current before the loop. TbPosName_LostFocus
                // rejects duplicate names, so normally exactly one row matches.
                if (_tableItem.Rows[i]["Name"].ToString() == itemName)
                {
                    set_DS2ProjItem(i);
                    set_Item2GUI();
                    berechne_Alles();
                    get_selectDowelIndex();
                    _isGeaendert = false;
                }
            }

            return finalList;
        }

        private List<string> DxfTextList()
        {
            string elementTypeText = "";
            // make_AsyList is called with the selected index before _asyAnz5 and _asyAnz6 are read
            // further down.
            make_AsyList(ResultLView.SelectedIndex);
            List<string> textList = new List<string>();
            string text = "";

            // Type
            text = SpList[256] + " " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelName;
            textList.Add(text);
            text = " ";
            textList.Add(text);

            // Element types 0 to 5 map to the labels in SpList[80..85]. Any other type leaves elementTypeText
            // as it was.
            if (_sldLdCalc.ElementLeft.Type == 0)
            {
                elementTypeText = SpList[80];
            }

            if (_sldLdCalc.ElementLeft.Type == 1)
            {
                elementTypeText = SpList[81];
            }

            if (_sldLdCalc.ElementLeft.Type == 2)
            {
                elementTypeText = SpList[82];
            }

            if (_sldLdCalc.ElementLeft.Type == 3)
            {
                elementTypeText = SpList[83];
            }

            if (_sldLdCalc.ElementLeft.Type == 4)
            {
                elementTypeText = SpList[84];
            }

            if (_sldLdCalc.ElementLeft.Type == 5)
            {
                elementTypeText = SpList[85];
            }

            // Type 0 to 5 picks one of SpList[80] to SpList[85]. Any other type leaves the label
            // empty, because elementTypeText starts as "".
            text = SpList[66] + " " + SpList[79] + ": " + elementTypeText;
            textList.Add(text);

            // The Asx line appears when any of Side, Stu1 or Stu2 is relevant for the left
            // element. It is written as "2 x" half of the count, taken from the result when
            // ReinfAuto is set and from the item's own left values otherwise.
            if ((SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SldLdMain.RelevanceType.Side) ||
                 SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu1) ||
                 SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu2)))
            {
                if (_sldLdCalc.Item.ReinfAuto)
                {
                    text = " Asx " + SpList[254] + "1 = 2 x " +
                        (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.NAsx / 2).ToString() +
                        " " + SpList[317] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.DAsx.ToString();
                }
                else
                {
                    text = " Asx " + SpList[254] + "1 = 2 x " + (_sldLdCalc.Item.NasxLe / 2).ToString() + " " + SpList[317] + " Ø " + _sldLdCalc.Item.DasxLe.ToString();
                }

                textList.Add(text);
            }

            // The Asy 2 line is written only for a left element of type 0 with Stu1 relevant.
            if (_sldLdCalc.ElementLeft.Type == 0 && (SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu1)))
            {
                text = " Asy " + SpList[254] + "2 = 2 x " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.NAsy.ToString() + " " + SpList[62] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.DAsy.ToString();
                textList.Add(text);
            }

            // The Asy 5 line appears when Stu3 is relevant, when ExistNumberV is above 1, or when
            // _asyAnz5 is positive. Its count is _asyAnz5 even when that is zero.
            if (SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu3)||
                _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberV > 1 ||
                _asyAnz5 > 0)
            {
                text = " Asy " + SpList[254] + "5 = " + _asyAnz5.ToString() + " " + SpList[62] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DdAsSle.ToString();
                textList.Add(text);
            }

            // This line depends only on the dowel type, so it is also written again for the right
            // element with the same label number 7.
            if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD" || _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD-Q")
            {
                text = SpList[321] + " " + SpList[254] + "7 = " + 1.ToString() + " " + SpList[317] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].SoBuegelD.ToString("F0");
                textList.Add(text);
            }

            // For the right element, a type outside 0 to 5 keeps the label chosen for the left
            // element, because elementTypeText is not cleared in between.
            if (_sldLdCalc.ElementRight.Type == 0)
            {
                elementTypeText = SpList[80];
            }

            if (_sldLdCalc.ElementRight.Type == 1)
            {
                elementTypeText = SpList[81];
            }

            if (_sldLdCalc.ElementRight.Type == 2)
            {
                elementTypeText = SpList[82];
            }

            if (_sldLdCalc.ElementRight.Type == 3)
            {
                elementTypeText = SpList[83];
            }

            if (_sldLdCalc.ElementRight.Type == 4)
            {
                elementTypeText = SpList[84];
            }

            if (_sldLdCalc.ElementRight.Type == 5)
            {
                elementTypeText = SpList[85];
            }

            // The right-side lines use labels 3, 4 and 6 and mirror the left-side rules, reading
            // the Ri values instead of the Le values.
            text = SpList[66] + " " + SpList[86] + ": " + elementTypeText;

            textList.Add(text);

            if ((SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SldLdMain.RelevanceType.Side) ||
                 SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu1) ||
                 SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu2)))
            {
                if (_sldLdCalc.Item.ReinfAuto)
                {
                    text = " Asx " + SpList[254] + "3 = 2 x " +
                        (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.NAsx / 2).ToString() +
                        " " + SpList[317] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.DAsx.ToString();
                    textList.Add(text);
                }
                else
                {
                    text = " Asx " + SpList[254] + "3 = 2 x " + (_sldLdCalc.Item.NasxRi / 2).ToString() + " " + SpList[317] + " Ø " + _sldLdCalc.Item.DasxRi.ToString();
                    textList.Add(text);
                }
            }

            if (_sldLdCalc.ElementRight.Type == 0 && (SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu1)))
            {
                text = " Asy " + SpList[254] + "4 = 2 x " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.NAsy.ToString() + " " + SpList[62] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.DAsy.ToString();
                textList.Add(text);
            }

            if (SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu3) ||
                _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberV > 1 ||
                _asyAnz6 > 0)
            {
                text = " Asy " + SpList[254] + "6 = " + _asyAnz6.ToString() + " " + SpList[62] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DdAsSri.ToString();
                textList.Add(text);
            }

            // Repeats the type-dependent line from the left side with the same text, so "SLD" and
            // "SLD-Q" results list it twice.
            if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD" || _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD-Q")
            {
                text = SpList[321] + " " + SpList[254] + "7 = " + 1.ToString() + " " + SpList[317] + " Ø " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].SoBuegelD.ToString("F0");
                textList.Add(text);
            }

            return textList;
        }

        /// <summary>
        /// Saves the text on entry so handle_Anordnung can restore it when a spacing or edge value
        /// &lt;= 0 is rejected. Selecting all lets a new value replace the old one.
        /// </summary>
        private void myTB_Enter(object sender, System.Windows.RoutedEventArgs e)
        {
            if (sender is System.Windows.Controls.TextBox)
            {
                _pufferStr = (sender as System.Windows.Controls.TextBox).Text;
                (sender as System.Windows.Controls.TextBox).SelectAll();
            }
        }

        /// <summary>
        /// Saves the current name as the value to fall back on and to find this position's row by
        /// when focus leaves.
        /// </summary>
        private void TbPosName_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbPosName.Text))
            {
                _pufferStr = TbPosName.Text;
            }
            else
            {
                // An empty name falls back to SpList[50] followed by the current date and time.
                // That value is restored in TbPosName_LostFocus if the field is still empty.
                _pufferStr = SpList[50] + System.DateTime.Now.ToString();
            }

            TbPosName.SelectAll();
            set_AktuellGrafikUebersicht(_isGeaendert);
        }

        /// <summary>
        /// Renames the position only if the new text differs from the buffer or from the item name
        /// and matches no existing row. A clash shows a message for each matching row and restores
        /// the buffer. An empty entry is replaced by the buffer.
        /// </summary>
        private void TbPosName_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_pufferStr != TbPosName.Text || _sldLdCalc.Item.Name != TbPosName.Text)
            {
                bool error = false;
                // The scan also covers the current position's own row, so text equal to its stored
                // name counts as a clash.
                for (int i = 0; i < _tableItem.Rows.Count; i++)
                {
                    if (_tableItem.Rows[i]["Name"].ToString() == TbPosName.Text)
                    {
                        error = true;
                        System.Windows.MessageBox.Show(SpList[329], SpList[223], MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }

                if (error == false)
                {
                    if (!string.IsNullOrEmpty(TbPosName.Text))
                    {
                        _sldLdCalc.Item.Name = TbPosName.Text;
                        // The row is found by the old name in _pufferStr, which still holds the
                        // name from when focus was gained, before the item name is changed.
                        _tableItem.Rows[get_ItemIdx(_pufferStr)]["Name"] = _sldLdCalc.Item.Name;
                        load_treeview();
                    }
                    else
                    {
                        // Restores the buffered name, which is the generated fallback name if the
                        // field was empty on entry.
                        TbPosName.Text = _pufferStr;
                        _sldLdCalc.Item.Name = TbPosName.Text;
                        _tableItem.Rows[get_ItemIdx(_pufferStr)]["Name"] = _sldLdCalc.Item.Name;
                        load_treeview();
                    }
                }
                else
                {
                    // The clash case only reverts the text box. Item and table keep their previous
                    // name.
                    TbPosName.Text = _pufferStr;
                }
            }
        }

        /// <summary>
        /// Buffers the remark, with "-/-" as the fallback when it is empty, so clearing the remark
        /// restores a non-empty text.
        /// </summary>
        private void TbPosRem_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbPosRem.Text))
            {
                _pufferStr = TbPosRem.Text;
            }
            else
            {
                _pufferStr = "-/-";
            }

            TbPosRem.SelectAll();
            set_AktuellGrafikUebersicht(_isGeaendert);
        }

        /// <summary>
        /// Writes the remark to the item and to the row found by the item name. An empty entry is
        /// replaced by the buffered text first. The tree is reloaded after each change.
        /// </summary>
        private void TbPosRem_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_pufferStr != TbPosRem.Text || _sldLdCalc.Item.Rem != TbPosRem.Text)
            {
                if (!string.IsNullOrEmpty(TbPosRem.Text))
                {
                    _sldLdCalc.Item.Rem = TbPosRem.Text;
                    // The row is looked up by the current item name, which a remark edit does not
                    // change.
                    _tableItem.Rows[get_ItemIdx(_sldLdCalc.Item.Name)]["Rem"] = _sldLdCalc.Item.Rem;
                    load_treeview();
                }
                else
                {
                    TbPosRem.Text = _pufferStr;
                    _sldLdCalc.Item.Rem = TbPosRem.Text;
                    _tableItem.Rows[get_ItemIdx(_sldLdCalc.Item.Name)]["Rem"] = _sldLdCalc.Item.Rem;
                    load_treeview();
                }
            }
        }

        /// <summary>
        /// Buffers the position number, with "1" as the fallback when the field is empty. StuLiList
        /// multiplies counts by this field as an integer.
        /// </summary>
        private void TbPosNumber_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(TbPosNumber.Text))
            {
                _pufferStr = TbPosNumber.Text;
            }
            else
            {
                _pufferStr = "1";
            }

            TbPosNumber.SelectAll();
            set_AktuellGrafikUebersicht(_isGeaendert);
        }
    }
}
