/*
 * Copies one position's data between the project and item tables (DataSetSldLd and _tableItem),
 * the form controls, and the calculation model _sldLdCalc with its Project, Item, ElementLeft and
 * ElementRight parts. In the table-to-model direction, set_DS2ProjItem loads one item row.
 * get_Item and del_Item find rows by their Name column and call it. get_Item then selects the
 * position tab and calls set_Item2GUI. In the form-to-model direction, set_GUI2Item reads project
 * data, item fields, loads, both elements and the reinforcement, and calls set_BearingInput last
 * so the radio buttons decide IsBearing and IsLeftLoad. The model is shared state: any field a
 * step leaves unset keeps its value from the last table load or the last form read.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using SLDLD_calculation;
using SldLdGraphic;


namespace Ixlavio.Software.Dorn
{
    public partial class MainWindow
    {
        #region set_DS2ProjItem

        private void set_DS2ProjItem(int i)
        {
            // Project data always comes from the first row of the Project table, whichever item is
            // loaded, so that table needs at least one row. It is read again on every item load.
            _sldLdCalc.Project.Name = DataSetSldLd.Tables["Project"].Rows[0]["Name"].ToString();
            _sldLdCalc.Project.Rem = DataSetSldLd.Tables["Project"].Rows[0]["Rem"].ToString();
            _sldLdCalc.Project.Number = DataSetSldLd.Tables["Project"].Rows[0]["Number"].ToString();
            _sldLdCalc.Project.User = DataSetSldLd.Tables["Project"].Rows[0]["User"].ToString();
            _sldLdCalc.Project.DateStart = Convert.ToDateTime(DataSetSldLd.Tables["Project"].Rows[0]["DateStart"]);
            _sldLdCalc.Project.DateChange = Convert.ToDateTime(DataSetSldLd.Tables["Project"].Rows[0]["DateChange"]);
            // Text that Enum.TryParse does not accept as a LandesCode name or number falls back to
            // de. NormAktion then receives the parsed or fallback norm before any item field is
            // read.
            _sldLdCalc.Project.NormId = Enum.TryParse(DataSetSldLd.Tables["Project"].Rows[0]["NormId"].ToString(), out SLDLD_calculation.LandesCode normId)
                ? normId
                : SLDLD_calculation.LandesCode.de;

            NormAktion(_sldLdCalc.Project.NormId);
            

            _sldLdCalc.Item.Name = _tableItem.Rows[i]["Name"].ToString();
            _sldLdCalc.Item.Rem = _tableItem.Rows[i]["Rem"].ToString();
            _sldLdCalc.Item.Number = Convert.ToInt32(_tableItem.Rows[i]["Number"]);
            _sldLdCalc.Item.MaxJoint = Convert.ToInt32(_tableItem.Rows[i]["MaxJoint"]);
            _sldLdCalc.Item.MinJoint = Convert.ToInt32(_tableItem.Rows[i]["MinJoint"]);
            _sldLdCalc.Item.ShiftBt = Convert.ToInt32(_tableItem.Rows[i]["ShiftBt"]);
            _sldLdCalc.Item.Bsk = Convert.ToInt32(_tableItem.Rows[i]["Bsk"]);
            _sldLdCalc.Item.IsQDowel = Convert.ToBoolean(_tableItem.Rows[i]["IsQDowel"]);
            _sldLdCalc.Item.DowelLdVariant = _tableItem.Rows[i]["DowelLdVariant"].ToString();
            _sldLdCalc.Item.Point0 = Convert.ToInt32(_tableItem.Rows[i]["Point0"]);
            _sldLdCalc.Item.Point0X = Convert.ToInt32(_tableItem.Rows[i]["Point0X"]);
            // A missing column or a DBNull value in either column sets both flags to true. If
            // IsStuLi converts and IsPrint then throws, the IsStuLi value just read is still
            // overwritten with true.
            try
            {
                _sldLdCalc.Item.IsStuLi = Convert.ToBoolean(_tableItem.Rows[i]["IsStuLi"]);
                _sldLdCalc.Item.IsPrint = Convert.ToBoolean(_tableItem.Rows[i]["IsPrint"]);
            }
            catch
            {
                _sldLdCalc.Item.IsStuLi = true;
                _sldLdCalc.Item.IsPrint = true;
            }

            _sldLdCalc.Item.ArrDowelId = Convert.ToInt32(_tableItem.Rows[i]["ArrDowelId"]);
            _sldLdCalc.Item.PreDist = Convert.ToDouble(_tableItem.Rows[i]["PreDist"]);
            _sldLdCalc.Item.PreEdge = Convert.ToDouble(_tableItem.Rows[i]["PreEdge"]);
            _sldLdCalc.Item.PreNo = Convert.ToInt32(_tableItem.Rows[i]["PreNo"]);
            _sldLdCalc.Item.IsMultiVert = Convert.ToBoolean(_tableItem.Rows[i]["IsMultiVert"]);

            _sldLdCalc.Item.IsLeftLoad = Convert.ToBoolean(_tableItem.Rows[i]["IsLeftLoad"]);
            _sldLdCalc.Item.IsBearing = Convert.ToBoolean(_tableItem.Rows[i]["IsBearing"]);
            _sldLdCalc.Item.IsRightSleeve = Convert.ToBoolean(_tableItem.Rows[i]["IsRightSleeve"]);

            _sldLdCalc.Item.SingleLoad = Convert.ToDouble(_tableItem.Rows[i]["SingleLoad"]);

            // A new list is set first so loading a position replaces its segments instead of
            // adding to them, also when a single load left LoadParts null. Exactly eight segments
            // are always rebuilt, from columns LoadLength1..8, LoadLeft1..8 and LoadRight1..8.
            _sldLdCalc.Item.LoadParts = new List<LineLoadObj>();
            for (int k = 1; k <= 8; k++)
            {
                LineLoadObj newLoad = new LineLoadObj
                {
                    LoadLength = Convert.ToDouble(_tableItem.Rows[i]["LoadLength" + k.ToString()]),
                    LoadLeft = Convert.ToDouble(_tableItem.Rows[i]["LoadLeft" + k.ToString()]),
                    LoadRight = Convert.ToDouble(_tableItem.Rows[i]["LoadRight" + k.ToString()])
                };
                _sldLdCalc.Item.LoadParts.Add(newLoad);
            }
            _sldLdCalc.Item.ReinfAuto = Convert.ToBoolean(_tableItem.Rows[i]["IsReinfAuto"]);
            // Each side reads its element geometry, covers and materials into ElementLeft or
            // ElementRight. The preset reinforcement columns (PreDasx, PreNasx, PreDasy, PreNasy)
            // go onto Item instead, with Le or Ri suffixes. CoverNominal is read here but is not
            // written back from the form in set_GUI2Item.
            _sldLdCalc.ElementLeft.Type = Convert.ToInt32(_tableItem.Rows[i]["TypeLe"]);
            _sldLdCalc.ElementLeft.Height = Convert.ToInt32(_tableItem.Rows[i]["HeightLe"]);
            _sldLdCalc.ElementLeft.Width = Convert.ToInt32(_tableItem.Rows[i]["WidthLe"]);
            _sldLdCalc.ElementLeft.Depth = Convert.ToInt32(_tableItem.Rows[i]["DepthLe"]);
            _sldLdCalc.ElementLeft.CoverTop = Convert.ToInt32(_tableItem.Rows[i]["CoLe"]);
            _sldLdCalc.ElementLeft.CoverBottom = Convert.ToInt32(_tableItem.Rows[i]["CuLe"]);
            _sldLdCalc.ElementLeft.CoverEnd = Convert.ToInt32(_tableItem.Rows[i]["CsLe"]);
            _sldLdCalc.ElementLeft.CoverNominal = Convert.ToInt32(_tableItem.Rows[i]["CnomLe"]);
            _sldLdCalc.ElementLeft.ConcreteName = _tableItem.Rows[i]["ConcreteNameLe"].ToString();
            _sldLdCalc.ElementLeft.SteelName = _tableItem.Rows[i]["SteelNameLe"].ToString();
            _sldLdCalc.ElementLeft.DiamRv = Convert.ToDouble(_tableItem.Rows[i]["DiamRVLe"]);
            _sldLdCalc.Item.DasxLe = Convert.ToInt32(_tableItem.Rows[i]["PreDasxLe"]);
            _sldLdCalc.Item.NasxLe = Convert.ToInt32(_tableItem.Rows[i]["PreNasxLe"]);
            _sldLdCalc.Item.DasyLe = Convert.ToInt32(_tableItem.Rows[i]["PreDasyLe"]);
            _sldLdCalc.Item.NasyLe = Convert.ToInt32(_tableItem.Rows[i]["PreNasyLe"]);
            _sldLdCalc.ElementRight.Type = Convert.ToInt32(_tableItem.Rows[i]["TypeRi"]);
            _sldLdCalc.ElementRight.Height = Convert.ToInt32(_tableItem.Rows[i]["HeightRi"]);
            _sldLdCalc.ElementRight.Width = Convert.ToInt32(_tableItem.Rows[i]["WidthRi"]);
            _sldLdCalc.ElementRight.Depth = Convert.ToInt32(_tableItem.Rows[i]["DepthRi"]);
            _sldLdCalc.ElementRight.CoverTop = Convert.ToInt32(_tableItem.Rows[i]["CoRi"]);
            _sldLdCalc.ElementRight.CoverBottom = Convert.ToInt32(_tableItem.Rows[i]["CuRi"]);
            _sldLdCalc.ElementRight.CoverEnd = Convert.ToInt32(_tableItem.Rows[i]["CsRi"]);
            _sldLdCalc.ElementRight.CoverNominal = Convert.ToInt32(_tableItem.Rows[i]["CnomRi"]);
            _sldLdCalc.ElementRight.ConcreteName = _tableItem.Rows[i]["ConcreteNameRi"].ToString();
            _sldLdCalc.ElementRight.SteelName = _tableItem.Rows[i]["SteelNameRi"].ToString();
            _sldLdCalc.ElementRight.DiamRv = Convert.ToDouble(_tableItem.Rows[i]["DiamRVRi"]);
            _sldLdCalc.Item.DasxRi = Convert.ToInt32(_tableItem.Rows[i]["PreDasxRi"]);
            _sldLdCalc.Item.NasxRi = Convert.ToInt32(_tableItem.Rows[i]["PreNasxRi"]);
            _sldLdCalc.Item.DasyRi = Convert.ToInt32(_tableItem.Rows[i]["PreDasyRi"]);
            _sldLdCalc.Item.NasyRi = Convert.ToInt32(_tableItem.Rows[i]["PreNasyRi"]);
            // The stored IsBearing is overridden to true when either element has type 2, 4 or 5.
            // For example, left type 4 with right type 0 gives true even if the column held false.
            // It is never forced to false here.
            if (_sldLdCalc.ElementLeft.Type == 2 || _sldLdCalc.ElementLeft.Type == 4 || _sldLdCalc.ElementLeft.Type == 5)
            {
                _sldLdCalc.Item.IsBearing = true;
            }
            if (_sldLdCalc.ElementRight.Type == 2 || _sldLdCalc.ElementRight.Type == 4 || _sldLdCalc.ElementRight.Type == 5)
            {
                _sldLdCalc.Item.IsBearing = true;
            }
        }

        #endregion
        #region get_ItemIdx

        /// <summary>
        /// Returns the index of the first row whose Name equals itemName, comparing exactly and
        /// case-sensitively. With rows "A" and "B", "B" gives 1. An unknown name such as "C" gives
        /// 0, which cannot be told apart from a match in the first row.
        /// </summary>
        private int get_ItemIdx(string itemName)
        {
            for (int i = 0; i < _tableItem.Rows.Count; i++)
            {
                if (_tableItem.Rows[i]["Name"].ToString() == itemName) return i;
            }
            return 0;
        }

        #endregion
        #region get_Item

        /// <summary>
        /// Loads every row whose Name matches into the model and shows it on the position tab. The
        /// loop does not stop at a match. With duplicate names, each match is handled in turn, and
        /// the last one accepted stays loaded. An unknown name does nothing.
        /// </summary>
        private void get_Item(string itemName)
        {
            for (int i = 0; i < _tableItem.Rows.Count; i++)
            {
                if (_tableItem.Rows[i]["Name"].ToString() == itemName)
                {
                    // When _isGeaendert is set, the load happens only if the user answers Yes to
                    // message SpList[527]. On No, the model and the form are left untouched.
                    if (_isGeaendert)
                    {
                        MessageBoxResult answer = MessageBox.Show(SpList[527], SpList[223], MessageBoxButton.YesNo);
                        if (answer == MessageBoxResult.Yes)
                        {
                            // The model is loaded before set_Item2GUI is called, so that call sees
                            // the newly selected row.
                            set_DS2ProjItem(i);
                            TabItemPosition.IsSelected = true;
                            set_Item2GUI();
                        }
                    }
                    else
                    {
                        set_DS2ProjItem(i);
                        TabItemPosition.IsSelected = true;
                        set_Item2GUI();
                    }
                }
            }
        }

        #endregion
        #region del_Item

        /// <summary>
        /// Deletes the row named itemName after a Yes to message SpList[528]. Before deleting, it
        /// loads a neighbouring row into the model, so the model never holds the deleted position.
        /// This method calls neither set_Item2GUI nor any other form update.
        /// </summary>
        private void del_Item(string itemName)
        {
            for (int i = 0; i < _tableItem.Rows.Count; i++)
            {
                // The Count > 1 condition means the last remaining position is never deleted. For
                // such a row, no question is asked.
                if (_tableItem.Rows[i]["Name"].ToString() == itemName && _tableItem.Rows.Count > 1)
                {
                    MessageBoxResult answer = MessageBox.Show(SpList[528], SpList[223], MessageBoxButton.YesNo);
                    if (answer == MessageBoxResult.Yes)
                    {
                        try
                        {
                            // The previous row is preferred. Only the first row (i == 0) loads its
                            // successor instead. For example, deleting row 2 loads row 1, and
                            // deleting row 0 loads row 1.
                            if (i > 0)
                            {
                                set_DS2ProjItem(i - 1);
                            }
                            else
                            {
                                set_DS2ProjItem(i + 1);
                            }
                            // DataRow.Delete marks a row that came from the stored data as
                            // deleted, so it stays in Rows until changes are accepted. A row added
                            // since the last AcceptChanges is removed at once, and that lowers
                            // Rows.Count.
                            _tableItem.Rows[i].Delete();
                        }
                        catch
                        {
                            // Any exception from loading the neighbour or from Delete shows
                            // message SpList[530]. If the neighbour load throws, Delete is not
                            // reached and the row stays.
                            MessageBox.Show(SpList[530], SpList[221], MessageBoxButton.OK);
                        }
                    }
                }
            }
        }

        #endregion

        #region set_LoadInput

        /// <summary>
        /// Decides between one single load and up to eight line-load segments from the form. A
        /// single-load value with a magnitude below Toleranz selects line loads. Anything larger
        /// selects the single load and clears the segments.
        /// </summary>
        private void set_LoadInput()
        {
            // For example, a single-load box holding 0 builds the segment list and sets SingleLoad
            // to 0.0. A box holding 25 stores 25 as SingleLoad and sets LoadParts to null.
            if (Math.Abs(CleanDbl(TbSingleLoadEd.Text)) < Toleranz)
            {
                LineLoadObj newLoad;
                List<LineLoadObj> tempLoad = new List<LineLoadObj>();

                newLoad = new LineLoadObj();

                // A segment is taken only when its length is non-zero beyond the threshold.
                // Otherwise, all three of its values are zeroed even if the side values were
                // typed. Length 1.5 with left 10 and right 20 gives {1.5, 10, 20}. Length 0 with
                // left 10 gives {0, 0, 0}.
                if (Math.Abs(CleanDbl(TbLineLoadB1L.Text)) > Toleranz)
                {
                    newLoad.LoadLength = CleanDbl(TbLineLoadB1L.Text);
                    newLoad.LoadLeft = CleanDbl(TbLineLoadB1Vl.Text);
                    newLoad.LoadRight = CleanDbl(TbLineLoadB1Vr.Text);
                }
                else
                {
                    newLoad.LoadLength = 0.0;
                    newLoad.LoadLeft = 0.0;
                    newLoad.LoadRight = 0.0;
                }
                // Zeroed segments are still added, so the list always has eight entries, and entry
                // k corresponds to the boxes numbered k+1.
                tempLoad.Add(newLoad);

                newLoad = new LineLoadObj();
                if (Math.Abs(CleanDbl(TbLineLoadB2L.Text)) > Toleranz)
                {
                    newLoad.LoadLength = CleanDbl(TbLineLoadB2L.Text);
                    newLoad.LoadLeft = CleanDbl(TbLineLoadB2Vl.Text);
                    newLoad.LoadRight = CleanDbl(TbLineLoadB2Vr.Text);
                }
                else
                {
                    newLoad.LoadLength = 0.0;
                    newLoad.LoadLeft = 0.0;
                    newLoad.LoadRight = 0.0;
                }
                tempLoad.Add(newLoad);

                newLoad = new LineLoadObj();
                if (Math.Abs(CleanDbl(TbLineLoadB3L.Text)) > Toleranz)
                {
                    newLoad.LoadLength = CleanDbl(TbLineLoadB3L.Text);
                    newLoad.LoadLeft = CleanDbl(TbLineLoadB3Vl.Text);
                    newLoad.LoadRight = CleanDbl(TbLineLoadB3Vr.Text);
                }
                else
                {
                    newLoad.LoadLength = 0.0;
                    newLoad.LoadLeft = 0.0;
                    newLoad.LoadRight = 0.0;
                }
                tempLoad.Add(newLoad);

                newLoad = new LineLoadObj();
                if (Math.Abs(CleanDbl(TbLineLoadB4L.Text)) > 0.01)
                {
                    newLoad.LoadLength = CleanDbl(TbLineLoadB4L.Text);
                    newLoad.LoadLeft = CleanDbl(TbLineLoadB4Vl.Text);
                    newLoad.LoadRight = CleanDbl(TbLineLoadB4Vr.Text);
                }
                else
                {
                    newLoad.LoadLength = 0.0;
                    newLoad.LoadLeft = 0.0;
                    newLoad.LoadRight = 0.0;
                }
                tempLoad.Add(newLoad);

                newLoad = new LineLoadObj();
                if (Math.Abs(CleanDbl(TbLineLoadB5L.Text)) > Toleranz)
                {
                    newLoad.LoadLength = CleanDbl(TbLineLoadB5L.Text);
                    newLoad.LoadLeft = CleanDbl(TbLineLoadB5Vl.Text);
                    newLoad.LoadRight = CleanDbl(TbLineLoadB5Vr.Text);
                }
                else
                {
                    newLoad.LoadLength = 0.0;
                    newLoad.LoadLeft = 0.0;
                    newLoad.LoadRight = 0.0;
                }
                tempLoad.Add(newLoad);

                newLoad = new LineLoadObj();
                if (Math.Abs(CleanDbl(TbLineLoadB6L.Text)) > Toleranz)
                {
                    newLoad.LoadLength = CleanDbl(TbLineLoadB6L.Text);
                    newLoad.LoadLeft = CleanDbl(TbLineLoadB6Vl.Text);
                    newLoad.LoadRight = CleanDbl(TbLineLoadB6Vr.Text);
                }
                else
                {
                    newLoad.LoadLength = 0.0;
                    newLoad.LoadLeft = 0.0;
                    newLoad.LoadRight = 0.0;
                }
                tempLoad.Add(newLoad);

                newLoad = new LineLoadObj();
                if (Math.Abs(CleanDbl(TbLineLoadB7L.Text)) > Toleranz)
                {
                    newLoad.LoadLength = CleanDbl(TbLineLoadB7L.Text);
                    newLoad.LoadLeft = CleanDbl(TbLineLoadB7Vl.Text);
                    newLoad.LoadRight = CleanDbl(TbLineLoadB7Vr.Text);
                }
                else
                {
                    newLoad.LoadLength = 0.0;
                    newLoad.LoadLeft = 0.0;
                    newLoad.LoadRight = 0.0;
                }
                tempLoad.Add(newLoad);

                newLoad = new LineLoadObj();
                if (Math.Abs(CleanDbl(TbLineLoadB8L.Text)) > Toleranz)
                {
                    newLoad.LoadLength = CleanDbl(TbLineLoadB8L.Text);
                    newLoad.LoadLeft = CleanDbl(TbLineLoadB8Vl.Text);
                    newLoad.LoadRight = CleanDbl(TbLineLoadB8Vr.Text);
                }
                else
                {
                    newLoad.LoadLength = 0.0;
                    newLoad.LoadLeft = 0.0;
                    newLoad.LoadRight = 0.0;
                }
                tempLoad.Add(newLoad);

                // The new list replaces the previous LoadParts object rather than being merged
                // into it.
                _sldLdCalc.Item.LoadParts = tempLoad;
                _sldLdCalc.Item.SingleLoad = 0.0;
            } else
            {
                // LoadParts is null in the single-load case, which is why set_DS2ProjItem assigns
                // a new list before adding segments.
                _sldLdCalc.Item.LoadParts = null;
                _sldLdCalc.Item.SingleLoad = CleanDbl(TbSingleLoadEd.Text);
            }
        }

        #endregion


        #region set_BearingInput

        /// <summary>
        /// Maps the four bearing radio buttons to IsBearing and IsLeftLoad. The Re buttons set
        /// IsLeftLoad to true and the Li buttons set it to false. The Direkt buttons set IsBearing
        /// to true and the Indirekt buttons set it to false.
        /// </summary>
        private void set_BearingInput()
        {
            // The checks run in sequence, so if more than one button were checked the last one
            // would win. If none is checked, both flags keep their previous values.
            if (RbElementIndirektRe.IsChecked == true)
            {
                _sldLdCalc.Item.IsBearing = false;
                _sldLdCalc.Item.IsLeftLoad = true;
            }
            if (RbElementIndirektLi.IsChecked == true)
            {
                _sldLdCalc.Item.IsBearing = false;
                _sldLdCalc.Item.IsLeftLoad = false;
            }
            if (RbElementDirektRe.IsChecked == true)
            {
                _sldLdCalc.Item.IsBearing = true;
                _sldLdCalc.Item.IsLeftLoad = true;
            }
            if (RbElementDirektLi.IsChecked == true)
            {
                _sldLdCalc.Item.IsBearing = true;
                _sldLdCalc.Item.IsLeftLoad = false;
            }
        }

        #endregion


        #region set_GUI2Project

        /// <summary>
        /// Copies the project header from the form into _sldLdCalc.Project. Unlike set_DS2ProjItem,
        /// it does not call NormAktion after setting the norm.
        /// </summary>
        private void set_GUI2Project()
        {
            _sldLdCalc.Project.Name = TbProTitel.Text;
            _sldLdCalc.Project.Rem = TbProRem.Text;
            _sldLdCalc.Project.Number = TbProNo.Text;
            _sldLdCalc.Project.User = TbProUser.Text;
            // Both dates come from DatePicker.DisplayDate, not SelectedDate.
            _sldLdCalc.Project.DateStart = DatePiProDate.DisplayDate;
            _sldLdCalc.Project.DateChange = DatePiProDateC.DisplayDate;

            // Each checked norm button overwrites NormId in turn, so a later checked button wins.
            // With none checked, the previous NormId stays.
            if (RbNormDe.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.de;
            if (RbNormAt.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.at;
            if (RbNormUk.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.uk;
            if (RbNormPl.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.pl;
            if (RbNormNo.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.no;
            if (RbNormSe.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.se;
            if (RbNormFi.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.fi;
            if (RbNormDk.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.dk;
            if (RbNormCz.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.cz;
            if (RbNormHu.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.hu;
            if (RbNormBe.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.be;
            if (RbNormNl.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.nl;
            if (RbNormIt.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.it;
            if (RbNormSi.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.si;
            if (RbNormHr.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.hr;
            if (RbNormCh.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.ch;
            if (RbNormAu.IsChecked == true) _sldLdCalc.Project.NormId = SLDLD_calculation.LandesCode.au;
        }

        #endregion

        #region set_GUI2Item

        /// <summary>
        /// Reads the whole form into the model. It does nothing when _sldLdCalc is null. There is
        /// no overall exception handling, so a failing conversion stops the read partway and leaves
        /// the model partly updated.
        /// </summary>
        private void set_GUI2Item()
        {
            if (_sldLdCalc != null)
            {
                set_GUI2Project();
                _sldLdCalc.Item.Name = TbPosName.Text;
                _sldLdCalc.Item.Rem = TbPosRem.Text;
                // Convert.ToInt32 on the text throws FormatException for empty or non-integer
                // input such as "1.5".
                _sldLdCalc.Item.Number = Convert.ToInt32(TbPosNumber.Text);
                // The unboxing casts require each combo box's SelectedItem to be a boxed int. A
                // null selection or another type throws.
                _sldLdCalc.Item.MaxJoint = (int)CbPosJointMax.SelectedItem;
                _sldLdCalc.Item.MinJoint = (int)CbPosJointMin.SelectedItem;
                // The cast to int truncates toward zero. For example, 12.7 gives 12 and -12.7
                // gives -12.
                _sldLdCalc.Item.ShiftBt = (int)CleanDbl(TbPosHeightDiff.Text);
                // An indeterminate checkbox (null) counts as unchecked for IsQDowel, IsStuLi and
                // IsPrint.
                if (CheckbPosIsQ.IsChecked.HasValue)
                {
                    _sldLdCalc.Item.IsQDowel = CheckbPosIsQ.IsChecked.Value;
                }
                else
                {
                    _sldLdCalc.Item.IsQDowel = false;
                }
                if (CheckbPosIsStuLi.IsChecked.HasValue)
                {
                    _sldLdCalc.Item.IsStuLi = CheckbPosIsStuLi.IsChecked.Value;
                }
                else
                {
                    _sldLdCalc.Item.IsStuLi = false;
                }
                if (CheckbPosIsPrint.IsChecked.HasValue)
                {
                    _sldLdCalc.Item.IsPrint = CheckbPosIsPrint.IsChecked.Value;
                }
                else
                {
                    _sldLdCalc.Item.IsPrint = false;
                }
                // The selected index is stored as it is, so an empty selection stores -1.
                _sldLdCalc.Item.Bsk = CbPosBSK.SelectedIndex;

                _sldLdCalc.Item.ArrDowelId = CbArrTrue.SelectedIndex;
                // Only arrangement indices 2 and 3 use the preset distance, edge and count. Every
                // other index, including -1, zeroes all three.
                if (_sldLdCalc.Item.ArrDowelId < 2 || _sldLdCalc.Item.ArrDowelId > 3)
                {
                    _sldLdCalc.Item.PreDist = 0.0;
                    _sldLdCalc.Item.PreEdge = 0.0;
                    _sldLdCalc.Item.PreNo = 0;
                }
                // Indices 2 and 3 read the same three boxes. A box whose text fails IsNumeric or
                // IsInt leaves that field at its previous value instead of zeroing it.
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
                // When the checkbox is indeterminate, IsMultiVert keeps its previous value.
                if (Checkb2DTrue.IsChecked.HasValue)
                {
                    if (Checkb2DTrue.IsChecked == true)
                    {
                        _sldLdCalc.Item.IsMultiVert = true;
                    }
                    else
                    {
                        _sldLdCalc.Item.IsMultiVert = false;
                    }
                }
                // Unlike the other checkboxes, a null state here defaults to true.
                if (RbElementSleeveRi.IsChecked.HasValue)
                {
                    if (RbElementSleeveRi.IsChecked == true)
                    {
                        _sldLdCalc.Item.IsRightSleeve = true;
                    }
                    else
                    {
                        _sldLdCalc.Item.IsRightSleeve = false;
                    }
                }
                else
                {
                    _sldLdCalc.Item.IsRightSleeve = true;
                }
                // The two material combo indices map to variants: (0,0) gives "0", (1,0) gives "1"
                // and (1,1) gives "2". Any other pair, such as (0,1), leaves DowelLdVariant
                // unchanged.
                if (CbPosMatLdH.SelectedIndex == 0 && CbPosMatLdD.SelectedIndex == 0)
                {
                    _sldLdCalc.Item.DowelLdVariant = "0";
                }
                if (CbPosMatLdH.SelectedIndex == 1 && CbPosMatLdD.SelectedIndex == 0)
                {
                    _sldLdCalc.Item.DowelLdVariant = "1";
                }
                if (CbPosMatLdH.SelectedIndex == 1 && CbPosMatLdD.SelectedIndex == 1)
                {
                    _sldLdCalc.Item.DowelLdVariant = "2";
                }
                // Loads are read before the elements. set_LoadInput needs only the load text
                // boxes.
                set_LoadInput();
                _sldLdCalc.ElementLeft.IsLeft = true;
                _sldLdCalc.ElementLeft.Type = CbElementTypLi.SelectedIndex;
                _sldLdCalc.ElementLeft.Depth = Convert.ToInt32(TbElementDepthLe.Text);
                _sldLdCalc.ElementLeft.Width = Convert.ToInt32(TbElementLengthLe.Text);
                _sldLdCalc.ElementLeft.Height = Convert.ToInt32(TbElementHightLe.Text);
                // For types 2, 4 and 5, the left height is derived from the right height as it
                // stands in the model, before the right element is read below. For example, right
                // 200 gives left 500. The derived value is written back to the text box so the
                // form shows what is calculated. When the right side is of these types too, the
                // left height is the entered one and only the right height is derived.
                if ((_sldLdCalc.ElementLeft.Type == 2 || _sldLdCalc.ElementLeft.Type == 4 || _sldLdCalc.ElementLeft.Type == 5) &&
                    !(CbElementTypRe.SelectedIndex == 2 || CbElementTypRe.SelectedIndex == 4 || CbElementTypRe.SelectedIndex == 5))
                {
                    _sldLdCalc.ElementLeft.Height = (300 + _sldLdCalc.ElementRight.Height);
                    TbElementHightLe.Text = _sldLdCalc.ElementLeft.Height.ToString();
                }
                // CoverNominal is not read from the form, so each element keeps the value from the
                // last set_DS2ProjItem.
                _sldLdCalc.ElementLeft.CoverTop = Convert.ToInt32(TbElementCcTopLe.Text);
                _sldLdCalc.ElementLeft.CoverBottom = Convert.ToInt32(TbElementCcBotLe.Text);
                _sldLdCalc.ElementLeft.CoverEnd = Convert.ToInt32(TbElementCcVertLe.Text);
                
                _sldLdCalc.ElementLeft.DiamRv = Convert.ToDouble(CbElementQuerbewehrungLe.Text);
                _sldLdCalc.ElementLeft.ConcreteName = CbElementConcreteLe.Text;
                _sldLdCalc.ElementLeft.SteelName = CbElementSteelLe.Text;
                
                _sldLdCalc.ElementRight.IsLeft = false;
                _sldLdCalc.ElementRight.Type = CbElementTypRe.SelectedIndex;
                _sldLdCalc.ElementRight.Depth = Convert.ToInt32(TbElementDepthRi.Text);
                _sldLdCalc.ElementRight.Width = Convert.ToInt32(TbElementLengthRi.Text);
                _sldLdCalc.ElementRight.Height = Convert.ToInt32(TbElementHightRi.Text);
                // This uses the left height just set above, so when both sides are of these types,
                // the right height is 300 more than the entered left height.
                if (_sldLdCalc.ElementRight.Type == 2 || _sldLdCalc.ElementRight.Type == 4 || _sldLdCalc.ElementRight.Type == 5)
                {
                    _sldLdCalc.ElementRight.Height = (300 + _sldLdCalc.ElementLeft.Height);
                    TbElementHightRi.Text = _sldLdCalc.ElementRight.Height.ToString();
                }
                _sldLdCalc.ElementRight.CoverTop = Convert.ToInt32(TbElementCcTopRi.Text);
                _sldLdCalc.ElementRight.CoverBottom = Convert.ToInt32(TbElementCcBotRi.Text);
                _sldLdCalc.ElementRight.CoverEnd = Convert.ToInt32(TbElementCcVertRi.Text);
                _sldLdCalc.ElementRight.DiamRv = Convert.ToDouble(CbElementQuerbewehrungRi.Text);
                _sldLdCalc.ElementRight.ConcreteName = CbElementConcreteRi.Text;
                _sldLdCalc.ElementRight.SteelName = CbElementSteelRi.Text;

                // A checked box means manual reinforcement, so ReinfAuto is its negation. An
                // indeterminate box leaves ReinfAuto unchanged but still takes the default branch
                // below.
                if (CheckbReinfTrue.IsChecked.HasValue)
                {
                    _sldLdCalc.Item.ReinfAuto = !CheckbReinfTrue.IsChecked.Value;
                }
                // The x-direction counts are stored doubled while the y-direction counts are
                // stored as entered. For example, entering 4 for Sx stores NasxLe = 8. Any
                // non-integer combo text throws here.
                if (CheckbReinfTrue.IsChecked == true)
                {
                    _sldLdCalc.Item.DasxLe = Convert.ToInt32(CbReinfDiamSxL.Text);
                    _sldLdCalc.Item.NasxLe = Convert.ToInt32(CbReinfNumSxL.Text) * 2;
                    _sldLdCalc.Item.DasyLe = Convert.ToInt32(CbReinfDiamSyL.Text);
                    _sldLdCalc.Item.NasyLe = Convert.ToInt32(CbReinfNumSyL.Text);

                    _sldLdCalc.Item.DasxRi = Convert.ToInt32(CbReinfDiamSxR.Text);
                    _sldLdCalc.Item.NasxRi = Convert.ToInt32(CbReinfNumSxR.Text) * 2;
                    _sldLdCalc.Item.DasyRi = Convert.ToInt32(CbReinfDiamSyR.Text);
                    _sldLdCalc.Item.NasyRi = Convert.ToInt32(CbReinfNumSyR.Text);
                }
                else
                {
                    // Without manual reinforcement, every diameter becomes 10 and every count
                    // becomes 0 on both sides.
                    _sldLdCalc.Item.DasxLe = 10;
                    _sldLdCalc.Item.NasxLe = 0;
                    _sldLdCalc.Item.DasyLe = 10;
                    _sldLdCalc.Item.NasyLe = 0;

                    _sldLdCalc.Item.DasxRi = 10;
                    _sldLdCalc.Item.NasxRi = 0;
                    _sldLdCalc.Item.DasyRi = 10;
                    _sldLdCalc.Item.NasyRi = 0;
                }
                // This runs last, so the bearing radio buttons overwrite IsBearing. The type 2, 4
                // and 5 rule that set_DS2ProjItem applies on loading is not reapplied here.
                set_BearingInput();
            }
        }

        #endregion
    };

}
