/*
 * Copies one position's calculation data out of the shared calculation object _sldLdCalc in two
 * directions. set_Item2GUI fills the window's text boxes, combo boxes and radio buttons from the
 * project, the item, its loads and the left and right elements, then runs the Changed handlers.
 * set_ProjItem2DS writes the project into row 0 of the "Project" table of DataSetSldLd. It also
 * writes the item into _tableItem, overwriting the row whose Name matches the given name or
 * appending a new row through the shared _row field. Because set_Item2GUI can rewrite element
 * heights inside _sldLdCalc, a later save stores those derived heights rather than the loaded
 * ones. Both methods use Toleranz to tell a single load from a line load.
 */
using DocumentFormat.OpenXml.Drawing.Diagrams;
using Microsoft.Win32;
using SLDLD_calculation;
using System;
using System.Globalization;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;


namespace Ixlavio.Software.Dorn
{
    public partial class MainWindow
    {
        /* ====================================================== */
        /* Daten aus der Klasse, der DataSetSldLd in alle        */
        /* default items schreiben */
        private void set_Item2GUI()
        {
            // The project data is written to its controls before any item field, so one call of
            // this method refreshes project and item together.
            set_Project2GUI();

            this.TbPosName.Text = this._sldLdCalc.Item.Name;
            this.TbPosRem.Text = _sldLdCalc.Item.Rem;
            this.TbPosNumber.Text = _sldLdCalc.Item.Number.ToString();
            
            // First throws InvalidOperationException when no entry equals MinJoint, so the stored
            // joint width must be one of the values in minFugenAbstandCombobox; the match uses ==
            // with no tolerance.
            this.CbPosJointMin.SelectedItem = minFugenAbstandCombobox.First(f => f == _sldLdCalc.Item.MinJoint);
            // The same rule holds for the maximum joint width against maxFugenAbstandCombobox.
            this.CbPosJointMax.SelectedItem = maxFugenAbstandCombobox.First(f => f == _sldLdCalc.Item.MaxJoint);

            this.TbPosHeightDiff.Text = _sldLdCalc.Item.ShiftBt.ToString();

            this.ChangedPosIsQ();
            this.ChangedCheckbPosIsStuLi();
            this.ChangedCheckbPosIsPrint();

            // Bsk is used directly as the combo box index, so its value must follow the order of
            // the CbPosBSK entries.
            this.CbPosBSK.SelectedIndex = this._sldLdCalc.Item.Bsk;

            ChangedArrTrue();
            Changed2DTrue();

            this.ChangedElementSleeve();
            this.ChangedPosMatLd();

            #region Last
            // A single load whose magnitude is within Toleranz counts as no single load, so the
            // item is shown as a line load built from LoadParts; otherwise only the single-load
            // text box is filled and the line-load boxes keep whatever text they held.
            if (Math.Abs(this._sldLdCalc.Item.SingleLoad) <= Toleranz)
            {
                /* Belastung mit min 1 Bereich */
                if (this._sldLdCalc.Item.LoadParts.Count > 0)
                {
                    // The load shape is read from the first two parts. When part 2 has no length,
                    // part 1 alone is the load, and it is rectangular if its left and right values
                    // agree within Toleranz. Index 1 is read here, so LoadParts needs at least two
                    // entries once it has any. Example: part 1 with length 2.0, left 5.0 and right
                    // 5.0, plus part 2 with length 0, selects the rectangle.
                    if (this._sldLdCalc.Item.LoadParts[1].LoadLength < Toleranz && 
                        Math.Abs(this._sldLdCalc.Item.LoadParts[0].LoadLeft - this._sldLdCalc.Item.LoadParts[0].LoadRight) <= Toleranz)
                    {
                        this.RbLineLoadRec.IsChecked = true;
                        // Each of the three shapes passes a different flag pair to
                        // set_TextboxLoad: (false, false) here, (true, false) for the trapezoid
                        // and (false, true) for the free layout.
                        this.set_TextboxLoad(false, false);
                    }

                    // This is the same single-part case but with differing end values, for example
                    // left 5.0 and right 8.0, which selects the trapezoid.
                    if (this._sldLdCalc.Item.LoadParts[1].LoadLength < Toleranz && 
                        Math.Abs(this._sldLdCalc.Item.LoadParts[0].LoadLeft - this._sldLdCalc.Item.LoadParts[0].LoadRight) > Toleranz)
                    {
                        this.RbLineLoadTrap.IsChecked = true;
                        this.set_TextboxLoad(true, false);
                    }

                    // When both parts have a length, the free layout is selected. If part 1 has no
                    // length but part 2 does, none of the three conditions holds and no radio
                    // button is set here.
                    if (this._sldLdCalc.Item.LoadParts[0].LoadLength > Toleranz && this._sldLdCalc.Item.LoadParts[1].LoadLength > Toleranz)
                    {
                        this.RbLineLoadFree.IsChecked = true;
                        this.set_TextboxLoad(false, true);
                    }

                    /* TB LoadSetting erstellen...*/
                    this.TbLineLoadB1L.Text = this._sldLdCalc.Item.LoadParts[0].LoadLength.ToString("F2", CultureInfo.CurrentCulture);
                    // Values are shown with two decimals in the current culture, so 2.5 appears as
                    // "2.50" under an English culture and "2,50" under a German one; part 1's
                    // length above uses the same format.
                    this.TbLineLoadB1Vl.Text = this._sldLdCalc.Item.LoadParts[0].LoadLeft.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB1Vr.Text = this._sldLdCalc.Item.LoadParts[0].LoadRight.ToString("F2", CultureInfo.CurrentCulture);
                }

                // Each further block fills one row of boxes only when that part exists. With a
                // Count of 3, rows 1 to 3 are filled and rows 4 to 8 keep their previous text.
                // Parts beyond the eighth are not shown.
                if (this._sldLdCalc.Item.LoadParts.Count > 1)
                {
                    this.TbLineLoadB2L.Text = this._sldLdCalc.Item.LoadParts[1].LoadLength.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB2Vl.Text = this._sldLdCalc.Item.LoadParts[1].LoadLeft.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB2Vr.Text = this._sldLdCalc.Item.LoadParts[1].LoadRight.ToString("F2", CultureInfo.CurrentCulture);
                }

                if (this._sldLdCalc.Item.LoadParts.Count > 2)
                {
                    this.TbLineLoadB3L.Text = this._sldLdCalc.Item.LoadParts[2].LoadLength.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB3Vl.Text = this._sldLdCalc.Item.LoadParts[2].LoadLeft.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB3Vr.Text = this._sldLdCalc.Item.LoadParts[2].LoadRight.ToString("F2", CultureInfo.CurrentCulture);
                }

                if (this._sldLdCalc.Item.LoadParts.Count > 3)
                {
                    this.TbLineLoadB4L.Text = this._sldLdCalc.Item.LoadParts[3].LoadLength.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB4Vl.Text = this._sldLdCalc.Item.LoadParts[3].LoadLeft.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB4Vr.Text = this._sldLdCalc.Item.LoadParts[3].LoadRight.ToString("F2", CultureInfo.CurrentCulture);
                }

                if (this._sldLdCalc.Item.LoadParts.Count > 4)
                {
                    this.TbLineLoadB5L.Text = this._sldLdCalc.Item.LoadParts[4].LoadLength.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB5Vl.Text = this._sldLdCalc.Item.LoadParts[4].LoadLeft.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB5Vr.Text = this._sldLdCalc.Item.LoadParts[4].LoadRight.ToString("F2", CultureInfo.CurrentCulture);
                } 

                if (this._sldLdCalc.Item.LoadParts.Count > 5)
                {
                    this.TbLineLoadB6L.Text = this._sldLdCalc.Item.LoadParts[5].LoadLength.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB6Vl.Text = this._sldLdCalc.Item.LoadParts[5].LoadLeft.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB6Vr.Text = this._sldLdCalc.Item.LoadParts[5].LoadRight.ToString("F2", CultureInfo.CurrentCulture);
                }

                if (this._sldLdCalc.Item.LoadParts.Count > 6)
                {
                    this.TbLineLoadB7L.Text = this._sldLdCalc.Item.LoadParts[6].LoadLength.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB7Vl.Text = this._sldLdCalc.Item.LoadParts[6].LoadLeft.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB7Vr.Text = this._sldLdCalc.Item.LoadParts[6].LoadRight.ToString("F2", CultureInfo.CurrentCulture);
                }

                if (this._sldLdCalc.Item.LoadParts.Count > 7)
                {
                    this.TbLineLoadB8L.Text = this._sldLdCalc.Item.LoadParts[7].LoadLength.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB8Vl.Text = this._sldLdCalc.Item.LoadParts[7].LoadLeft.ToString("F2", CultureInfo.CurrentCulture);
                    this.TbLineLoadB8Vr.Text = this._sldLdCalc.Item.LoadParts[7].LoadRight.ToString("F2", CultureInfo.CurrentCulture);
                }
            }
            else
            {
                if (Math.Abs(this._sldLdCalc.Item.SingleLoad) <= Toleranz)
                {
                    _sldLdCalc.Item.SingleLoad = 10.0;
                }
                // The single load uses the culture's default number format, not the two-decimal
                // format of the line loads, so 12.5 shows as "12.5" or "12,5".
                this.TbSingleLoadEd.Text = this._sldLdCalc.Item.SingleLoad.ToString(CultureInfo.CurrentCulture);
            }
            #endregion

            // ChangedReinf runs between the item fields and the element fields, so it is called
            // before any element value has been written to its controls.
            this.ChangedReinf();

            // The element Type is used as the combo box index, so type numbers follow the order of
            // the CbElementTypLi entries; the right side below uses the same rule with
            // CbElementTypRe.
            this.CbElementTypLi.SelectedIndex = this._sldLdCalc.ElementLeft.Type;
            this.TbElementDepthLe.Text = this._sldLdCalc.ElementLeft.Depth.ToString();
            this.TbElementLengthLe.Text = this._sldLdCalc.ElementLeft.Width.ToString();
            // This shows the stored left height, but the text may be replaced just below when the
            // left type derives its height from the right element.
            this.TbElementHightLe.Text = this._sldLdCalc.ElementLeft.Height.ToString();

            if ((_sldLdCalc.ElementLeft.Type == 2 || _sldLdCalc.ElementLeft.Type == 4 || _sldLdCalc.ElementLeft.Type == 5) &&
                !(_sldLdCalc.ElementRight.Type == 2 || _sldLdCalc.ElementRight.Type == 4 || _sldLdCalc.ElementRight.Type == 5))
            {
                // Types 2, 4 and 5 take their height from the opposite element plus 300, so this
                // overwrites the stored left height before it is shown. For example, a right height
                // of 200 gives a left height of 500. When both sides are of these types, the left
                // height is the stored one and only the right height is derived below.
                _sldLdCalc.ElementLeft.Height = 300 + _sldLdCalc.ElementRight.Height;
                // The derived height is written back into ElementLeft, not only into the text box,
                // so set_ProjItem2DS later saves it as HeightLe.
                this.TbElementHightLe.Text = _sldLdCalc.ElementLeft.Height.ToString();
            }

            // Covers, like the sizes above, use the default ToString with no fixed number of
            // decimals, unlike the two-decimal line loads.
            this.TbElementCcTopLe.Text = this._sldLdCalc.ElementLeft.CoverTop.ToString();
            this.TbElementCcBotLe.Text = this._sldLdCalc.ElementLeft.CoverBottom.ToString();
            this.TbElementCcVertLe.Text = this._sldLdCalc.ElementLeft.CoverEnd.ToString();

            // The transverse bar diameter is shown without decimals, so 12.0 gives "12" and 12.6
            // is rounded to "13".
            this.CbElementQuerbewehrungLe.Text = this._sldLdCalc.ElementLeft.DiamRv.ToString("F0");

            this.CbElementTypRe.SelectedIndex = this._sldLdCalc.ElementRight.Type;
            this.TbElementDepthRi.Text = this._sldLdCalc.ElementRight.Depth.ToString();
            this.TbElementLengthRi.Text = this._sldLdCalc.ElementRight.Width.ToString();

            // As on the left side, this first shows the stored right height, which the block below
            // may replace.
            this.TbElementHightRi.Text = this._sldLdCalc.ElementRight.Height.ToString();

            if (_sldLdCalc.ElementRight.Type == 2 || _sldLdCalc.ElementRight.Type == 4 || _sldLdCalc.ElementRight.Type == 5)
            {
                // This reads the left height after the left-side rule above may have changed it,
                // so the order of these two blocks matters. If both sides are of type 2, 4 or 5
                // and the left height is 500, the right becomes 800.
                _sldLdCalc.ElementRight.Height = 300 + _sldLdCalc.ElementLeft.Height;
                // The derived right height is stored in ElementRight as well, so it is the value
                // later saved as HeightRi.
                this.TbElementHightRi.Text = _sldLdCalc.ElementRight.Height.ToString();
            }

            this.TbElementCcTopRi.Text = this._sldLdCalc.ElementRight.CoverTop.ToString();
            this.TbElementCcBotRi.Text = this._sldLdCalc.ElementRight.CoverBottom.ToString();
            this.TbElementCcVertRi.Text = this._sldLdCalc.ElementRight.CoverEnd.ToString();
            this.CbElementQuerbewehrungRi.Text = this._sldLdCalc.ElementRight.DiamRv.ToString("F0");

            // Concrete and steel are chosen by their stored name strings rather than by index.
            this.CbElementConcreteLe.SelectedItem = this._sldLdCalc.ElementLeft.ConcreteName;
            this.CbElementConcreteRi.SelectedItem = this._sldLdCalc.ElementRight.ConcreteName;

            this.CbElementSteelLe.SelectedItem = this._sldLdCalc.ElementLeft.SteelName;
            this.CbElementSteelRi.SelectedItem = this._sldLdCalc.ElementRight.SteelName;

            // The three element handlers are called only after every left and right field,
            // including any derived heights, has been written.
            this.ChangedElementBearing();
            this.ChangedElementTypLi();
            this.ChangedElementTypRe();
        }

        /*SET DataSetSldLd -> öffentlich*/
        /* ====================================================== */
        private void set_ProjItem2DS(String itemName)
        {
            // This flag is set once a row with the given name has been overwritten; while it stays
            // false, the item is appended as a new row.
            bool isAvailable = false;
            // Without a DataSet nothing is written, neither the project nor the item.
            if (DataSetSldLd != null)
            {
                // The project always goes into row 0, so the "Project" table must already hold a
                // row; this method never adds one.
                DataSetSldLd.Tables["Project"].Rows[0]["Name"] = _sldLdCalc.Project.Name;
                DataSetSldLd.Tables["Project"].Rows[0]["Rem"] = _sldLdCalc.Project.Rem;
                DataSetSldLd.Tables["Project"].Rows[0]["Number"] = _sldLdCalc.Project.Number;
                DataSetSldLd.Tables["Project"].Rows[0]["User"] = _sldLdCalc.Project.User;
                // Dates and NormId are stored as text, and DateTime.ToString uses the current
                // culture's format, so the saved text depends on the machine's regional settings.
                DataSetSldLd.Tables["Project"].Rows[0]["DateStart"] = _sldLdCalc.Project.DateStart.ToString();
                DataSetSldLd.Tables["Project"].Rows[0]["DateChange"] = _sldLdCalc.Project.DateChange.ToString();
                DataSetSldLd.Tables["Project"].Rows[0]["NormId"] = _sldLdCalc.Project.NormId.ToString();

                /* Item suchen und überschreiben wenn vorhanden*/
                if (_tableItem.Rows.Count != 0)
                {
                    // The row is looked up by itemName, not by the current Item.Name, so a renamed
                    // item keeps its row. For example, searching for "Pos 1" while Item.Name is
                    // "Pos 1a" rewrites that row and renames it. Only the first matching row is
                    // updated, because the loop breaks after it.
                    for (int i = 0; i < _tableItem.Rows.Count; i++)
                    {
                        // The comparison with == is exact and case-sensitive, so "pos 1" does not
                        // match "Pos 1".
                        if (_tableItem.Rows[i]["Name"].ToString() == itemName)
                        {
                            _tableItem.Rows[i]["Name"] = _sldLdCalc.Item.Name;
                            _tableItem.Rows[i]["Rem"] = _sldLdCalc.Item.Rem;
                            _tableItem.Rows[i]["Number"] = _sldLdCalc.Item.Number;

                            _tableItem.Rows[i]["MaxJoint"] = _sldLdCalc.Item.MaxJoint;
                            _tableItem.Rows[i]["MinJoint"] = _sldLdCalc.Item.MinJoint;

                            _tableItem.Rows[i]["ShiftBt"] = _sldLdCalc.Item.ShiftBt;
                            _tableItem.Rows[i]["Point0"] = _sldLdCalc.Item.Point0;
                            _tableItem.Rows[i]["Point0X"] = _sldLdCalc.Item.Point0X;

                            _tableItem.Rows[i]["IsQDowel"] = _sldLdCalc.Item.IsQDowel;

                            _tableItem.Rows[i]["IsStuLi"] = _sldLdCalc.Item.IsStuLi;
                            _tableItem.Rows[i]["IsPrint"] = _sldLdCalc.Item.IsPrint;

                            _tableItem.Rows[i]["Bsk"] = _sldLdCalc.Item.Bsk;

                            _tableItem.Rows[i]["PreNo"] = _sldLdCalc.Item.PreNo;

                            _tableItem.Rows[i]["ArrDowelId"] = _sldLdCalc.Item.ArrDowelId;

                            _tableItem.Rows[i]["PreDist"] = _sldLdCalc.Item.PreDist;

                            _tableItem.Rows[i]["PreEdge"] = _sldLdCalc.Item.PreEdge;

                            _tableItem.Rows[i]["IsMultiVert"] = _sldLdCalc.Item.IsMultiVert;

                            _tableItem.Rows[i]["IsLeftLoad"] = _sldLdCalc.Item.IsLeftLoad;

                            _tableItem.Rows[i]["IsBearing"] = _sldLdCalc.Item.IsBearing;

                            _tableItem.Rows[i]["IsRightSleeve"] = _sldLdCalc.Item.IsRightSleeve;

                            _tableItem.Rows[i]["DowelLdVariant"] = _sldLdCalc.Item.DowelLdVariant;

                            // SingleLoad is stored as it is, even when it lies within Toleranz of
                            // zero.
                            _tableItem.Rows[i]["SingleLoad"] = _sldLdCalc.Item.SingleLoad;

                            int loadNo = 1;
                            // Line-load columns 1 to 8 are filled from LoadParts only when there
                            // is no single load. A single load writes zeros into all 24 load
                            // columns, so a saved row never holds both kinds of load. The loop
                            // reads eight entries, so LoadParts must hold at least eight parts
                            // here. The column suffix loadNo runs from 1 to 8 while j runs from 0 to
                            // 7.
                            if (Math.Abs(_sldLdCalc.Item.SingleLoad) < Toleranz)
                            {
                                for (int j = 0; j < 8; j++)
                                {
                                    _tableItem.Rows[i]["LoadLength" + loadNo.ToString()] = _sldLdCalc.Item.LoadParts[j].LoadLength;
                                    _tableItem.Rows[i]["LoadLeft" + loadNo.ToString()] = _sldLdCalc.Item.LoadParts[j].LoadLeft;
                                    _tableItem.Rows[i]["LoadRight" + loadNo.ToString()] = _sldLdCalc.Item.LoadParts[j].LoadRight;
                                    loadNo += 1;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < 8; j++)
                                {
                                    _tableItem.Rows[i]["LoadLength" + loadNo.ToString()] = 0.0;
                                    _tableItem.Rows[i]["LoadLeft" + loadNo.ToString()] = 0.0;
                                    _tableItem.Rows[i]["LoadRight" + loadNo.ToString()] = 0.0;
                                    loadNo += 1;
                                }
                            }

                            // Item.ReinfAuto is saved in the column named IsReinfAuto.
                            _tableItem.Rows[i]["IsReinfAuto"] = _sldLdCalc.Item.ReinfAuto;                         

                            // From here the left element and then the right one are copied field
                            // by field; CoverNominal is saved here although set_Item2GUI does not
                            // show it.
                            _tableItem.Rows[i]["TypeLe"] = _sldLdCalc.ElementLeft.Type;
                            _tableItem.Rows[i]["DepthLe"] = _sldLdCalc.ElementLeft.Depth;

                            _tableItem.Rows[i]["WidthLe"] = _sldLdCalc.ElementLeft.Width;

                            _tableItem.Rows[i]["HeightLe"] = _sldLdCalc.ElementLeft.Height;

                            _tableItem.Rows[i]["CoLe"] = _sldLdCalc.ElementLeft.CoverTop;
                            _tableItem.Rows[i]["CuLe"] = _sldLdCalc.ElementLeft.CoverBottom;
                            _tableItem.Rows[i]["CsLe"] = _sldLdCalc.ElementLeft.CoverEnd;
                            _tableItem.Rows[i]["CnomLe"] = _sldLdCalc.ElementLeft.CoverNominal;
                            _tableItem.Rows[i]["ConcreteNameLe"] = _sldLdCalc.ElementLeft.ConcreteName;
                            _tableItem.Rows[i]["SteelNameLe"] = _sldLdCalc.ElementLeft.SteelName;
                            _tableItem.Rows[i]["DiamRVLe"] = _sldLdCalc.ElementLeft.DiamRv;

                            // The item-level values DasxLe to NasyLe go into columns with a Pre
                            // prefix; the right side below follows the same pattern.
                            _tableItem.Rows[i]["PreDasxLe"] = _sldLdCalc.Item.DasxLe;
                            _tableItem.Rows[i]["PreNasxLe"] = _sldLdCalc.Item.NasxLe;

                            _tableItem.Rows[i]["PreDasyLe"] = _sldLdCalc.Item.DasyLe;
                            _tableItem.Rows[i]["PreNasyLe"] = _sldLdCalc.Item.NasyLe;

                            _tableItem.Rows[i]["TypeRi"] = _sldLdCalc.ElementRight.Type;
                            _tableItem.Rows[i]["DepthRi"] = _sldLdCalc.ElementRight.Depth;
                            _tableItem.Rows[i]["WidthRi"] = _sldLdCalc.ElementRight.Width;

                            _tableItem.Rows[i]["HeightRi"] = _sldLdCalc.ElementRight.Height;

                            _tableItem.Rows[i]["CoRi"] = _sldLdCalc.ElementRight.CoverTop;
                            _tableItem.Rows[i]["CuRi"] = _sldLdCalc.ElementRight.CoverBottom;
                            _tableItem.Rows[i]["CsRi"] = _sldLdCalc.ElementRight.CoverEnd;
                            _tableItem.Rows[i]["CnomRi"] = _sldLdCalc.ElementRight.CoverNominal;
                            _tableItem.Rows[i]["ConcreteNameRi"] = _sldLdCalc.ElementRight.ConcreteName;
                            _tableItem.Rows[i]["SteelNameRi"] = _sldLdCalc.ElementRight.SteelName;
                            _tableItem.Rows[i]["DiamRVRi"] = _sldLdCalc.ElementRight.DiamRv;

                            _tableItem.Rows[i]["PreDasxRi"] = _sldLdCalc.Item.DasxRi;
                            _tableItem.Rows[i]["PreNasxRi"] = _sldLdCalc.Item.NasxRi;

                            _tableItem.Rows[i]["PreDasyRi"] = _sldLdCalc.Item.DasyRi;
                            _tableItem.Rows[i]["PreNasyRi"] = _sldLdCalc.Item.NasyRi;

                            // IsBearing was already written from Item.IsBearing above. A left or
                            // right element of type 2, 4 or 5 overrides it to true in the row
                            // only, leaving Item.IsBearing unchanged; for example, Item.IsBearing
                            // false with TypeRi 4 saves true.
                            if (_sldLdCalc.ElementLeft.Type == 2 || _sldLdCalc.ElementLeft.Type == 4 || _sldLdCalc.ElementLeft.Type == 5)
                            {
                                _tableItem.Rows[i]["IsBearing"] = true;
                            }

                            if (_sldLdCalc.ElementRight.Type == 2 || _sldLdCalc.ElementRight.Type == 4 || _sldLdCalc.ElementRight.Type == 5)
                            {
                                _tableItem.Rows[i]["IsBearing"] = true;
                            }

                            // The selected row of ResultLView is used as an index into
                            // ListDowelResultAll, so the list view's order must match that list;
                            // with no selection (-1), an empty dowel name is saved.
                            if (ResultLView.SelectedIndex != -1)
                            {
                                _tableItem.Rows[i]["SelectDowel"] = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelName;
                            }
                            else
                            {
                                _tableItem.Rows[i]["SelectDowel"] = "";
                            }

                            // Marking the item as found skips the append branch below, and the
                            // break ends the search at the first match.
                            isAvailable = true;
                            break;
                        }
                    }
                }

                // This branch is reached either when no row matched or when the table was empty.
                if (!isAvailable)
                {
                    // NewRow creates a detached row with the table's columns in the shared _row
                    // field; the row becomes part of the table only at the Rows.Add call at the
                    // end.
                    _row = _tableItem.NewRow();

                    // The dowel choice follows the same rule as in the update branch.
                    if (ResultLView.SelectedIndex != -1)
                    {
                        _row["SelectDowel"] = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelName;
                    }
                    else
                    {
                        _row["SelectDowel"] = "";
                    }

                    // The new row gets the same columns as the update branch above, so a column
                    // added to one branch must also be added to the other to keep saved rows
                    // alike.
                    _row["Name"] = _sldLdCalc.Item.Name;
                    _row["Rem"] = _sldLdCalc.Item.Rem;
                    _row["Number"] = _sldLdCalc.Item.Number;
                    _row["MaxJoint"] = _sldLdCalc.Item.MaxJoint;
                    _row["MinJoint"] = _sldLdCalc.Item.MinJoint;
                    _row["ShiftBt"] = _sldLdCalc.Item.ShiftBt;

                    _row["IsQDowel"] = _sldLdCalc.Item.IsQDowel;

                    _row["Point0"] = _sldLdCalc.Item.Point0;
                    _row["Point0X"] = _sldLdCalc.Item.Point0X;
                    _row["IsStuLi"] = _sldLdCalc.Item.IsStuLi;
                    _row["IsPrint"] = _sldLdCalc.Item.IsPrint;

                    _row["Bsk"] = _sldLdCalc.Item.Bsk;
                    _row["IsMultiVert"] = _sldLdCalc.Item.IsMultiVert;
                    _row["ArrDowelId"] = _sldLdCalc.Item.ArrDowelId;
                    _row["PreDist"] = _sldLdCalc.Item.PreDist;
                    _row["PreEdge"] = _sldLdCalc.Item.PreEdge;
                    _row["PreNo"] = _sldLdCalc.Item.PreNo;
                    _row["IsLeftLoad"] = _sldLdCalc.Item.IsLeftLoad;
                    _row["IsBearing"] = _sldLdCalc.Item.IsBearing;
                    _row["IsRightSleeve"] = _sldLdCalc.Item.IsRightSleeve;
                    _row["DowelLdVariant"] = _sldLdCalc.Item.DowelLdVariant;

                    _row["SingleLoad"] = _sldLdCalc.Item.SingleLoad;

                    int loadNo = 1;
                    // The same rule as in the update branch applies here: line loads come from
                    // eight LoadParts entries, or all load columns are zero when a single load is
                    // set.
                    if (Math.Abs(_sldLdCalc.Item.SingleLoad) < Toleranz)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            _row["LoadLength" + loadNo.ToString()] = _sldLdCalc.Item.LoadParts[i].LoadLength;
                            _row["LoadLeft" + loadNo.ToString()] = _sldLdCalc.Item.LoadParts[i].LoadLeft;
                            _row["LoadRight" + loadNo.ToString()] = _sldLdCalc.Item.LoadParts[i].LoadRight;
                            loadNo += 1;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            _row["LoadLength" + loadNo.ToString()] = 0.0;
                            _row["LoadLeft" + loadNo.ToString()] = 0.0;
                            _row["LoadRight" + loadNo.ToString()] = 0.0;
                            loadNo += 1;
                        }
                    }

                    // As for an existing row, the ReinfAuto value goes into the IsReinfAuto
                    // column.
                    _row["IsReinfAuto"] = _sldLdCalc.Item.ReinfAuto;

                    _row["TypeLe"] = _sldLdCalc.ElementLeft.Type;
                    _row["HeightLe"] = _sldLdCalc.ElementLeft.Height;
                    _row["WidthLe"] = _sldLdCalc.ElementLeft.Width;
                    _row["DepthLe"] = _sldLdCalc.ElementLeft.Depth;
                    _row["CoLe"] = _sldLdCalc.ElementLeft.CoverTop;
                    _row["CuLe"] = _sldLdCalc.ElementLeft.CoverBottom;
                    _row["CsLe"] = _sldLdCalc.ElementLeft.CoverEnd;
                    _row["CnomLe"] = _sldLdCalc.ElementLeft.CoverNominal;
                    _row["ConcreteNameLe"] = _sldLdCalc.ElementLeft.ConcreteName;
                    _row["SteelNameLe"] = _sldLdCalc.ElementLeft.SteelName;
                    _row["DiamRVLe"] = _sldLdCalc.ElementLeft.DiamRv;

                    _row["PreDasxLe"] = _sldLdCalc.Item.DasxLe;
                    _row["PreNasxLe"] = _sldLdCalc.Item.NasxLe;

                    _row["PreDasyLe"] = _sldLdCalc.Item.DasyLe;
                    _row["PreNasyLe"] = _sldLdCalc.Item.NasyLe;

                    _row["TypeRi"] = _sldLdCalc.ElementRight.Type;
                    _row["HeightRi"] = _sldLdCalc.ElementRight.Height;
                    _row["WidthRi"] = _sldLdCalc.ElementRight.Width;
                    _row["DepthRi"] = _sldLdCalc.ElementRight.Depth;
                    _row["CoRi"] = _sldLdCalc.ElementRight.CoverTop;
                    _row["CuRi"] = _sldLdCalc.ElementRight.CoverBottom;
                    _row["CsRi"] = _sldLdCalc.ElementRight.CoverEnd;
                    _row["CnomRi"] = _sldLdCalc.ElementRight.CoverNominal;
                    _row["ConcreteNameRi"] = _sldLdCalc.ElementRight.ConcreteName;
                    _row["SteelNameRi"] = _sldLdCalc.ElementRight.SteelName;
                    _row["DiamRVRi"] = _sldLdCalc.ElementRight.DiamRv;

                    _row["PreDasxRi"] = _sldLdCalc.Item.DasxRi;
                    _row["PreNasxRi"] = _sldLdCalc.Item.NasxRi;

                    _row["PreDasyRi"] = _sldLdCalc.Item.DasyRi;
                    _row["PreNasyRi"] = _sldLdCalc.Item.NasyRi;

                    // As for an existing row, an element of type 2, 4 or 5 on either side forces
                    // IsBearing to true in the saved row.
                    if (_sldLdCalc.ElementLeft.Type == 2 || _sldLdCalc.ElementLeft.Type == 4 || _sldLdCalc.ElementLeft.Type == 5)
                    {
                        _row["IsBearing"] = true;
                    }

                    if (_sldLdCalc.ElementRight.Type == 2 || _sldLdCalc.ElementRight.Type == 4 || _sldLdCalc.ElementRight.Type == 5)
                    {
                        _row["IsBearing"] = true;
                    }

                    // The row joins the table only here, after all its columns are filled, and it
                    // is placed at the end of the table.
                    _tableItem.Rows.Add(_row);
                }
            }
        }
    }
}
