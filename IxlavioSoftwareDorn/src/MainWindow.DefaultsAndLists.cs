/*
 * Part of the MainWindow class that resets the inputs to defaults, rebuilds the position tree and
 * the dowel result list, and computes the row layout for the left and right elements. set_default
 * writes into TableProject, into _sldLdCalc.Item, ElementLeft and ElementRight, and into some
 * input controls. load_treeview reads _tableItem and uses TbPosName.Text to find and highlight the
 * current position. get_selectDowelIndex finds which entry of _sldLdCalc.ListDowelResultAll
 * matches that position's stored SelectDowel and passes its index to load_listview, which fills
 * ResultLView and then calls make_richtextbox. make_AsyList reads the result at a chosen index and
 * stores the row positions and counts for each side in fields.
 */
using System;
using System.Windows;
using SLDLD_calculation;
using SldLdGraphic;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input; // use e.Key
using System.Windows.Controls.Ribbon;
using System.Windows.Interop; // for WindowInteropHelper
using ListView = System.Windows.Controls.ListView;
using Button = System.Windows.Controls.Button;

namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// Programm SpZP
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {

        #region method name

        /// <summary>
        /// set_default //Standardwerte
        /// </summary>
        /// <param name="withProj"></param>
        private void set_default(bool withProj = true)
        {
            // With withProj false the existing project row is kept, and only the position and
            // element inputs are reset.
            if (withProj)
            {
                // The new row takes its columns from TableProject's schema; the name is the
                // localized text SpList[13] followed by " 1".
                _row = TableProject.NewRow();
                _row["Name"] = SpList[13] + " 1"; //string
                _row["Rem"] = "-/-"; //string
                _row["Number"] = "001"; //string
                _row["User"] = "-/-"; //string
                _row["DateStart"] = DateTime.Today.Date; //date
                _row["DateChange"] = DateTime.Today.Date; //date
                _row["NormID"] = Region.Norm.ToString(); //string Lokalisierung
                _row["DimID"] = 0;

                // Clearing before the Add leaves the project table with exactly one row, the new
                // default project.
                TableProject.Rows.Clear();
                TableProject.Rows.Add(_row);

            }


            _sldLdCalc.Item.Name = SpList[50];
            _sldLdCalc.Item.Rem = "-/-";
            _sldLdCalc.Item.Number = 1;
            _sldLdCalc.Item.MinJoint = 30;
            _sldLdCalc.Item.MaxJoint = 40;
            _sldLdCalc.Item.ShiftBt = 0;
            _sldLdCalc.Item.Point0 = 0;
            _sldLdCalc.Item.Point0X = 100;
            _sldLdCalc.Item.IsQDowel = false;
            _sldLdCalc.Item.IsStuLi = true;
            _sldLdCalc.Item.IsPrint = true;
            _sldLdCalc.Item.Bsk = 1;
            _sldLdCalc.Item.ReinfAuto = true;

            _sldLdCalc.Item.DasxLe = 10;
            _sldLdCalc.Item.NasxLe = 0;
            _sldLdCalc.Item.DasyLe = 10;
            _sldLdCalc.Item.NasyLe = 0;
            // The combo box text is set along with the item values, and CheckCbReinfDiamSy is
            // called with true after the left-side values and with false after the right-side
            // ones.
            CbReinfDiamSxL.Text = "10";
            CheckCbReinfDiamSy(true);

            _sldLdCalc.Item.DasxRi = 10;
            _sldLdCalc.Item.NasxRi = 0;
            _sldLdCalc.Item.DasyRi = 10;
            _sldLdCalc.Item.NasyRi = 0;
            CbReinfDiamSxR.Text = "10";
            CheckCbReinfDiamSy(false);

            _sldLdCalc.Item.ArrDowelId = 1; 
            _sldLdCalc.Item.PreDist = 0;
            _sldLdCalc.Item.PreEdge = 0;
            _sldLdCalc.Item.PreNo = 0;
            // Must follow the assignment of ArrDowelId, because it receives the value just set
            // (1).
            set_Anordnung(_sldLdCalc.Item.ArrDowelId); //01: 8d
            _sldLdCalc.Item.IsMultiVert = false;

            _sldLdCalc.Item.IsLeftLoad = true;
            _sldLdCalc.Item.IsBearing = false;
            _sldLdCalc.Item.IsRightSleeve = true;
            _sldLdCalc.Item.DowelLdVariant = "0";
            // Called after the load flags above are set, so it sees IsLeftLoad true, IsBearing
            // false and IsRightSleeve true.
            set_TextboxLoad(false, false);
            _sldLdCalc.Item.SingleLoad = 0;
            // The list is rebuilt as exactly eight line-load parts. Only the first carries a load
            // (length 4, 40 left and 40 right), and the other seven are zero. Each Insert index
            // equals the list's count at that moment, so the parts are appended in order.
            _sldLdCalc.Item.LoadParts.Clear();
            _sldLdCalc.Item.LoadParts.Insert(0, new LineLoadObj()
            { LoadLength = 4, LoadLeft = 40, LoadRight = 40 }); //1
            _sldLdCalc.Item.LoadParts.Insert(1, new LineLoadObj()
            { LoadLength = 0, LoadLeft = 0, LoadRight = 0 });
            _sldLdCalc.Item.LoadParts.Insert(2, new LineLoadObj()
            { LoadLength = 0, LoadLeft = 0, LoadRight = 0 });
            _sldLdCalc.Item.LoadParts.Insert(3, new LineLoadObj()
            { LoadLength = 0, LoadLeft = 0, LoadRight = 0 });
            _sldLdCalc.Item.LoadParts.Insert(4, new LineLoadObj()
            { LoadLength = 0, LoadLeft = 0, LoadRight = 0 });
            _sldLdCalc.Item.LoadParts.Insert(5, new LineLoadObj()
            { LoadLength = 0, LoadLeft = 0, LoadRight = 0 });
            _sldLdCalc.Item.LoadParts.Insert(6, new LineLoadObj()
            { LoadLength = 0, LoadLeft = 0, LoadRight = 0 });
            _sldLdCalc.Item.LoadParts.Insert(7, new LineLoadObj()
            { LoadLength = 0, LoadLeft = 0, LoadRight = 0 });

            // Both elements get identical defaults: type 0, height 250, width 4000, depth 8000,
            // covers of 30, DiamRv 6, C25/30 concrete and B500 steel.
            _sldLdCalc.ElementLeft.Type = 0;
            _sldLdCalc.ElementLeft.Height = 250;
            _sldLdCalc.ElementLeft.Width = 4000;
            _sldLdCalc.ElementLeft.Depth = 8000;
            _sldLdCalc.ElementLeft.CoverTop = 30;
            _sldLdCalc.ElementLeft.CoverBottom = 30;
            _sldLdCalc.ElementLeft.CoverEnd = 30;
            _sldLdCalc.ElementLeft.CoverNominal = 0;
            _sldLdCalc.ElementLeft.DiamRv = 6;
            _sldLdCalc.ElementLeft.ConcreteName = "C25/30";
            _sldLdCalc.ElementLeft.SteelName = "B500";
            _sldLdCalc.ElementRight.Type = 0;
            _sldLdCalc.ElementRight.Height = 250;
            _sldLdCalc.ElementRight.Width = 4000;
            _sldLdCalc.ElementRight.Depth = 8000;
            _sldLdCalc.ElementRight.CoverTop = 30;
            _sldLdCalc.ElementRight.CoverBottom = 30;
            _sldLdCalc.ElementRight.CoverEnd = 30;
            _sldLdCalc.ElementRight.CoverNominal = 0;
            _sldLdCalc.ElementRight.DiamRv = 6;
            _sldLdCalc.ElementRight.ConcreteName = "C25/30";
            _sldLdCalc.ElementRight.SteelName = "B500";
        }

        /// <summary>
        /// load_treeview
        /// </summary>
        private void load_treeview()
        {
            // The tree is rebuilt from scratch on each call, with one expanded root item per row
            // of _tableItem.
            TreeView.Items.Clear();

            for (int i = 0; i < _tableItem.Rows.Count; i++) //i = 1, 2, 3...
            {
                // The TypeLe codes "0" to "5" map to SpList[80] to SpList[85]. Any other value
                // leaves the text empty, so the child line shows only the label and colon.
                string sTypeLe = "";
                switch (_tableItem.Rows[i]["TypeLe"].ToString())
                {
                    case "0":
                        sTypeLe = SpList[80]; // Konsole
                        break;
                    case "1":
                        sTypeLe = SpList[81]; // Treppenpodest
                        break;
                    case "2":
                        sTypeLe = SpList[82]; // Ringanschluß
                        break;
                    case "3":
                        sTypeLe = SpList[83]; // Wand
                        break;
                    case "4":
                        sTypeLe = SpList[84]; // Brüstung
                        break;
                    case "5":
                        sTypeLe = SpList[85]; // Aufhängung
                        break;
                }

                // Same mapping as for the left side, applied to the TypeRi column.
                string sTypeRi = "";
                switch (_tableItem.Rows[i]["TypeRi"].ToString())
                {
                    case "0":
                        sTypeRi = SpList[80]; // Konsole
                        break;
                    case "1":
                        sTypeRi = SpList[81]; // Treppenpodest
                        break;
                    case "2":
                        sTypeRi = SpList[82]; // Ringanschluß
                        break;
                    case "3":
                        sTypeRi = SpList[83]; // Wand
                        break;
                    case "4":
                        sTypeRi = SpList[84]; // Brüstung
                        break;
                    case "5":
                        sTypeRi = SpList[85]; // Aufhängung
                        break;
                }

                // The root shows the row name, and its five children are the remark, number,
                // selected dowel name, left type and right type.
                TreeViewItem item = new TreeViewItem() //root item für TreeView()
                {
                    Header = _tableItem.Rows[i]["Name"].ToString(),
                    ItemsSource = new string[] //itemSource
                        {
                            SpList[53] + ": " + _tableItem.Rows[i]["Rem"].ToString(),
                            SpList[54] + ": " + _tableItem.Rows[i]["Number"].ToString(),
                            _tableItem.Rows[i]["SelectDowel"].ToString(), //dowel Name
                            SpList[79] + ": " + sTypeLe, // lo
                            SpList[86] + ": " + sTypeRi, //ro
                        }
                };


                // For the current position (its name equals TbPosName.Text) while _isGeaendert is
                // set, the item is replaced by one with four children, leaving out the SelectDowel
                // line.
                if (_tableItem.Rows[i]["Name"].ToString() == TbPosName.Text && _isGeaendert)
                {
                    item = new TreeViewItem() //root item für TreeView()
                    {
                        Header = _tableItem.Rows[i]["Name"].ToString(),
                        ItemsSource = new string[] //itemSource
                        {
                            SpList[53] + ": " + _tableItem.Rows[i]["Rem"].ToString(),
                            SpList[54] + ": " + _tableItem.Rows[i]["Number"].ToString(),
                            SpList[79] + ": " + sTypeLe, // lo
                            SpList[86] + ": " + sTypeRi, //ro
                        }
                    };
                }


                item.IsExpanded = true;
                TreeView.Items.Add(item);

                // This block runs inside the row loop, so every item added so far is rescanned
                // after each Add. Each item whose header equals TbPosName.Text gets the blue
                // background and orange foreground.
                if (TreeView.Items.Count > 0)
                {
                    BrushConverter converter = new BrushConverter();

                    //aktuelle item selektieren
                    foreach (Object obj in TreeView.Items)
                    {
                        // Every entry added above is a TreeViewItem, so this cast finds one for
                        // each entry.
                        TreeViewItem tvItem = obj as TreeViewItem;
                        if (tvItem.Header.ToString() == TbPosName.Text)
                        {
                            tvItem.Background = (Brush)converter.ConvertFrom("#FF006AB3");
                            tvItem.Foreground = (Brush)converter.ConvertFrom("#FFF9B200");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SelectItem
        /// </summary>
        /// <param name="someItem"></param>
        private void SelectItem(TreeViewItem someItem)
        {
            // Selects the item, then walks up its Parent chain and expands each ancestor
            // TreeViewItem. The loop ends at a null parent or at a parent that is not a
            // TreeViewItem, such as the TreeView itself.
            someItem.IsSelected = true;
            while (someItem != null && someItem.Parent != null)
            {
                someItem = someItem.Parent as TreeViewItem;
                if (someItem != null)
                {
                    someItem.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// get_selectDowelIndex
        /// </summary>
        private void get_selectDowelIndex()
        {
            // Stays 0 when nothing matches. When several results match, the last one found wins.
            // Example: results [A, B, C] with the current row's SelectDowel "B" give index 1.
            int iSelIndex = 0;
            if (_sldLdCalc.ListDowelResultAll != null)
            {
                for (int j = 0; j < _sldLdCalc.ListDowelResultAll.Count; j++) //j = 0, 1, 2...
                {
                    for (int i = 0; i < _tableItem.Rows.Count; i++) //i = 0, 1, 2, 3....
                    {
                        if (_tableItem.Rows[i]["Name"].ToString() == TbPosName.Text)
                        {
                            if (_sldLdCalc.ListDowelResultAll[j].DowelName == _tableItem.Rows[i]["SelectDowel"].ToString())
                            {
                                iSelIndex = j;
                            }
                        }
                    }
                }
                // Reached only when results exist, so with no results ResultLView is neither
                // cleared nor refilled here.
                load_listview(iSelIndex);
            }
        }

        /// <summary>
        /// load_listview
        /// </summary>
        private void load_listview(int selIndex)
        {
            ResultLView.Items.Clear();

            if (_sldLdCalc.ListDowelResultAll != null)
            {
                for (int j = 0; j < _sldLdCalc.ListDowelResultAll.Count; j++) //i = 0, 1, 2, 3, ...5
                {
                    // Stays 0 when a result has neither a grid nor a load row. When both are
                    // present, the load-row count is used because it is assigned last. Example: a
                    // grid with Nx 3 and Ny 2 gives 6; four load rows with MinNumberY 2 give 8.
                    int dowelCount = 0;

                    if (_sldLdCalc.ListDowelResultAll[j].ResultGrid != null)
                    {
                        dowelCount = _sldLdCalc.ListDowelResultAll[j].ResultGrid.Nx * _sldLdCalc.ListDowelResultAll[j].ResultGrid.Ny;
                    }
                    if (_sldLdCalc.ListDowelResultAll[j].ResultLoadRow != null)
                    {
                        dowelCount = _sldLdCalc.ListDowelResultAll[j].ResultLoadRow.Count * _sldLdCalc.ListDowelResultAll[j].MinNumberY;
                    }

                    // Rang is the 1-based position in ListDowelResultAll, and Gew marks the row at
                    // selIndex with "x". Because the insert index equals the current count, rows
                    // are appended in result order.
                    ResultLView.Items.Insert(j, new Results()
                    {
                        Dorn = _sldLdCalc.ListDowelResultAll[j].DowelName,
                        Gew = j == selIndex ? "x" : "", //"x";
                        NumberDowel = dowelCount,
                        Rang = j + 1
                    });
                }
            }
            // The selected index is set after the items are re-inserted, since an index set on
            // the empty list is reset to none. The "x" in the Gew column marks the chosen row
            // independently of this setting.
            ResultLView.SelectedIndex = selIndex;
            // Runs even when there are no results, after the list and its selection are updated.
            make_richtextbox();
        }

        /// <summary>
        /// Berechnet die Zeilenanordnung für beide Zugstangen, linkes und rechtes Element
        /// </summary>
        /// <param name="indexListview"></param>
        private void make_AsyList(int indexListview)
        {

            // indexListview must be a valid index into ListDowelResultAll. The left element is
            // processed first, and its results go to _asyPosLe, _asyAnz2 and _asyAnz5.
            if (_sldLdCalc.ListDowelResultAll != null) //linkes Element
            {
                _asyPos = new SldLdAsyList();
                _asyPos.Item = _sldLdCalc.Item;
                _asyPos.Component = _sldLdCalc.ElementLeft;
                _asyPos.DornErg = _sldLdCalc.ListDowelResultAll[indexListview];
                // Only component types 2, 4 and 5 set WandUeberstand, to half of _vertBegrLe (for
                // example, 200 gives 100). Other types keep the value of the new SldLdAsyList
                // object.
                if (_asyPos.Component.Type == 2 || _asyPos.Component.Type == 4 || _asyPos.Component.Type == 5) _asyPos.WandUeberstand = _vertBegrLe / 2d;

                _asyPos.CalcAsyList();
                _asyPosLe = _asyPos.LageAsy;
                _asyAnz2 = _asyPos.AnzStanz;
                _asyAnz5 = _asyPos.AnzSpaltzug;
            }

            if (_sldLdCalc.ListDowelResultAll != null) //rechtes Element
            {
                // A fresh instance is created, so left-side settings such as WandUeberstand do not
                // carry over. When the method ends, _asyPos holds the right-side calculation.
                _asyPos = new SldLdAsyList();
                _asyPos.Item = _sldLdCalc.Item;
                _asyPos.Component = _sldLdCalc.ElementRight;
                _asyPos.DornErg = _sldLdCalc.ListDowelResultAll[indexListview];
                if (_asyPos.Component.Type == 2 || _asyPos.Component.Type == 4 || _asyPos.Component.Type == 5) _asyPos.WandUeberstand = _vertBegrRi / 2d;

                _asyPos.CalcAsyList();
                // The right-side results are stored in _asyPosRi, _asyAnz4 and _asyAnz6.
                _asyPosRi = _asyPos.LageAsy;
                _asyAnz4 = _asyPos.AnzStanz;
                _asyAnz6 = _asyPos.AnzSpaltzug;

            }
        }
        #endregion
    }
}
