/*
 * Builds the printable text of the calculation report for the dowel selected in ResultLView, as a
 * grid of cells that set_PrnCell writes into PrnList. make_prn_TextList reads the project norm
 * from DataSetSldLd, the element and item settings and the per-dowel results from _sldLdCalc, and,
 * for line loads, the raw text of the load text boxes. It turns codes into entries of SpList and
 * numbers into formatted strings. It starts a new PrnList and writes from top to bottom: the
 * header in rows 0 and 1, input data in rows 3 to 19, dowel counts from row 37, then resistances,
 * actions, utilization and spacings in rows 41 to 50.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Ribbon;
using SLDLD_calculation;

namespace Ixlavio.Software.Dorn
{
	public partial class MainWindow : RibbonWindow
	{
		/// <summary>
		/// Fills PrnList with the text of the calculation report for the selected dowel. The first
		/// two arguments of set_PrnCell place the text, with rows increasing down the page. The last
		/// argument is 2 for the heading and dowel-count lines and 1 elsewhere.
		/// </summary>
		private void make_prn_TextList()
		{
			// text1 is the one buffer for every cell and is overwritten before each set_PrnCell
			// call. The two element texts stay empty when a side's Type is outside 0 to 5, so that
			// side's part of the row prints blank.
			var          text1    = "";
			var          elementTypeTextLe = "";
			var          elementTypeTextRi = "";
			// Replaces PrnList with a new empty list, so no cell from an earlier report remains
			// after this method runs.
			PrnList = new List<string[]>();

			// Most rows pair a label in column 0 with its value in column 3; rows with only a
			// column 3 cell continue the label of the row above.
			text1 = SpList[255] + ":";
			set_PrnCell(0, 0, text1, 2);

			// ResultLView.SelectedIndex is used throughout as a position in ListDowelResultAll, so
			// it must point at an existing entry; an index of -1, as with no selection, points at
			// none.
			text1 = SpList[256] + " " + SpList[257] + " " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelName;
			set_PrnCell(0, 3, text1, 2);

			text1 = SpList[258] + ": ";
			set_PrnCell(1, 0, text1, 2);

			var sld = false;

			// sld is true only for the exact type strings "SLD" and "SLD-Q". It goes with the
			// project's NormID to get_NormBez.
			if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD" || _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelType == "SLD-Q")
			{
				sld = true;
			}

			// NormID is read from the first row of the Project table, so that table needs at least
			// one row. get_NormBez is called twice with the same arguments, and its first and
			// second strings are joined with " + ".
			text1 = get_NormBez(DataSetSldLd.Tables["Project"].Rows[0]["NormID"].ToString(), sld)[0] + " + " + get_NormBez(DataSetSldLd.Tables["Project"].Rows[0]["NormID"].ToString(), sld)[1];
			set_PrnCell(1, 3, text1, 2);

			text1 = SpList[260] + ":";
			set_PrnCell(3, 0, text1, 1);

			// A Type of 0 to 5 selects SpList[80 + Type]; for example, Type 3 gives SpList[83].
			// The separate ifs act as one choice because Type can equal only one value.
			if (_sldLdCalc.ElementLeft.Type == 0)
			{
				elementTypeTextLe = SpList[80];
			}

			if (_sldLdCalc.ElementLeft.Type == 1)
			{
				elementTypeTextLe = SpList[81];
			}

			if (_sldLdCalc.ElementLeft.Type == 2)
			{
				elementTypeTextLe = SpList[82];
			}

			if (_sldLdCalc.ElementLeft.Type == 3)
			{
				elementTypeTextLe = SpList[83];
			}

			if (_sldLdCalc.ElementLeft.Type == 4)
			{
				elementTypeTextLe = SpList[84];
			}

			if (_sldLdCalc.ElementLeft.Type == 5)
			{
				elementTypeTextLe = SpList[85];
			}

			// The right element uses the same mapping as the left, so both halves of the row read
			// from the same range of SpList.
			if (_sldLdCalc.ElementRight.Type == 0)
			{
				elementTypeTextRi = SpList[80];
			}

			if (_sldLdCalc.ElementRight.Type == 1)
			{
				elementTypeTextRi = SpList[81];
			}

			if (_sldLdCalc.ElementRight.Type == 2)
			{
				elementTypeTextRi = SpList[82];
			}

			if (_sldLdCalc.ElementRight.Type == 3)
			{
				elementTypeTextRi = SpList[83];
			}

			if (_sldLdCalc.ElementRight.Type == 4)
			{
				elementTypeTextRi = SpList[84];
			}

			if (_sldLdCalc.ElementRight.Type == 5)
			{
				elementTypeTextRi = SpList[85];
			}

			// SpList[429] and SpList[430] name the left and right sides here and in every later
			// cell that shows both elements.
			text1 = SpList[429] + ": " + elementTypeTextLe + " - " + SpList[430] + ": " + elementTypeTextRi;
			set_PrnCell(3, 3, text1, 1);

			text1 = SpList[104] + ":";
			set_PrnCell(4, 0, text1, 1);

			// An ArrDowelId of 0 to 3 selects SpList[270 + ArrDowelId]; for example, 2 gives
			// SpList[272].
			if (_sldLdCalc.Item.ArrDowelId == 0)
			{
				text1 = SpList[270];
			}

			if (_sldLdCalc.Item.ArrDowelId == 1)
			{
				text1 = SpList[271];
			}

			if (_sldLdCalc.Item.ArrDowelId == 2)
			{
				text1 = SpList[272];
			}

			if (_sldLdCalc.Item.ArrDowelId == 3)
			{
				text1 = SpList[273];
			}

			set_PrnCell(4, 3, text1, 1);

			text1 = SpList[234];
			set_PrnCell(5, 0, text1, 1);

			// A single load whose absolute value exceeds Toleranz prints SpList[156] in place of a
			// distance. Otherwise MaxDowelDist times 1000 is rounded to a whole number, so 0.4567
			// prints as "457 mm".
			if (Math.Abs(_sldLdCalc.Item.SingleLoad) > Toleranz)
			{
				text1 = SpList[156];
			}
			else
			{
				text1 = (_sldLdCalc.MaxDowelDist * 1000).ToString("F0") + " mm";
			}

			set_PrnCell(5, 3, text1, 1);

			text1 = SpList[417] + ":";
			set_PrnCell(6, 0, text1, 1);

			// IsQDowel true selects SpList[419] and false selects SpList[418].
			if (_sldLdCalc.Item.IsQDowel)
			{
				text1 = SpList[419];
			}
			else
			{
				text1 = SpList[418];
			}

			set_PrnCell(6, 3, text1, 1);

			text1 = SpList[286] + ":";
			set_PrnCell(7, 0, text1, 1);

			// The left element's concrete name, its covers co, cu and cs rounded to whole
			// millimetres, and its steel name share one cell. The right element follows one row
			// lower in the same column.
			text1 = SpList[429] + ": " + _sldLdCalc.ElementLeft.ConcreteName + ", " + SpList[287] + " co = " + _sldLdCalc.ElementLeft.CoverTop.ToString("F0") + " mm, cu = " + _sldLdCalc.ElementLeft.CoverBottom.ToString("F0") + " mm, cs = " +
			        _sldLdCalc.ElementLeft.CoverEnd.ToString("F0") + " mm / " + _sldLdCalc.ElementLeft.SteelName;
			set_PrnCell(7, 3, text1, 1);

			text1 = SpList[430] + ": " + _sldLdCalc.ElementRight.ConcreteName + ", " + SpList[287] + " co = " + _sldLdCalc.ElementRight.CoverTop.ToString("F0") + " mm, cu = " + _sldLdCalc.ElementRight.CoverBottom.ToString("F0") + " mm, cs = " +
			        _sldLdCalc.ElementRight.CoverEnd.ToString("F0") + " mm / " + _sldLdCalc.ElementRight.SteelName;
			set_PrnCell(8, 3, text1, 1);

			text1 = SpList[288] + ":";
			set_PrnCell(9, 0, text1, 1);

			// Bsk values 1 and 0 choose different texts. The same Bsk == 1 test later decides
			// whether accessory lines appear below the dowel count.
			if (_sldLdCalc.Item.Bsk == 1)
			{
				text1 = SpList[289];
			}

			if (_sldLdCalc.Item.Bsk == 0)
			{
				text1 = SpList[290];
			}

			set_PrnCell(9, 3, text1, 1);

			text1 = SpList[291] + ":";
			set_PrnCell(10, 0, text1, 1);

			// MaxJoint and MinJoint are concatenated in their default string form with no fixed
			// format, and SpList[61] follows each value with no space.
			text1 = SpList[55] + ": fmax. = " + _sldLdCalc.Item.MaxJoint + SpList[61] + ", " + SpList[56] + ": fmin. = " + _sldLdCalc.Item.MinJoint + SpList[61];
			set_PrnCell(10, 3, text1, 1);

			// OlLx is rounded to a whole number. The row has no label of its own.
			text1 = SpList[195] + ": L = " + _sldLdCalc.OlLx.ToString("F0") + " " + SpList[61];
			set_PrnCell(11, 3, text1, 1);

			text1 = SpList[420] + ":";
			set_PrnCell(12, 0, text1, 1);

			// Element types 1, 2 and 5 add the depth to the width and height; every other type
			// prints width and height only.
			if (_sldLdCalc.ElementLeft.Type == 1 || _sldLdCalc.ElementLeft.Type == 2 || _sldLdCalc.ElementLeft.Type == 5)
			{
				text1 = SpList[429] + ": " + SpList[73] + " = " + _sldLdCalc.ElementLeft.Width.ToString("F0") + " " + SpList[61] + ", " + SpList[74] + " = " + _sldLdCalc.ElementLeft.Height.ToString("F0") + " " + SpList[61] + ", " + SpList[75] + " = " +
				        _sldLdCalc.ElementLeft.Depth.ToString("F0") + " " + SpList[61];
			}
			else
			{
				text1 = SpList[429] + ": " + SpList[73] + " = " + _sldLdCalc.ElementLeft.Width.ToString("F0") + " " + SpList[61] + ", " + SpList[74] + " = " + _sldLdCalc.ElementLeft.Height.ToString("F0") + " " + SpList[61];
			}

			// The SpList[515] suffix goes on the left row when IsRightSleeve is false and on the
			// right row when it is true, so exactly one of the two rows carries it.
			if (_sldLdCalc.Item.IsRightSleeve == false)
			{
				text1 = text1 + ", " + SpList[515];
			}

			set_PrnCell(12, 3, text1, 1);

			if (_sldLdCalc.ElementRight.Type == 1 || _sldLdCalc.ElementRight.Type == 2 || _sldLdCalc.ElementRight.Type == 5)
			{
				text1 = SpList[430] + ": " + SpList[73] + " = " + _sldLdCalc.ElementRight.Width.ToString("F0") + " " + SpList[61] + ", " + SpList[74] + " = " + _sldLdCalc.ElementRight.Height.ToString("F0") + " " + SpList[61] + ", " + SpList[75] + " = " +
				        _sldLdCalc.ElementRight.Depth.ToString("F0") + " " + SpList[61];
			}
			else
			{
				text1 = SpList[430] + ": " + SpList[73] + " = " + _sldLdCalc.ElementRight.Width.ToString("F0") + " " + SpList[61] + ", " + SpList[74] + " = " + _sldLdCalc.ElementRight.Height.ToString("F0") + " " + SpList[61];
			}

			if (_sldLdCalc.Item.IsRightSleeve)
			{
				text1 = text1 + ", " + SpList[515];
			}

			set_PrnCell(13, 3, text1, 1);

			// The hv row is written only when neither side has Type 2, 4 or 5; otherwise no cell
			// is written in row 14.
			if (_sldLdCalc.ElementLeft.Type != 2 && _sldLdCalc.ElementLeft.Type != 4 && _sldLdCalc.ElementLeft.Type != 5 && _sldLdCalc.ElementRight.Type != 2 && _sldLdCalc.ElementRight.Type != 4 && _sldLdCalc.ElementRight.Type != 5)
			{
				text1 = SpList[57] + ":";
				set_PrnCell(14, 0, text1, 1);

				// The sign of ShiftBt chooses the suffix: negative adds SpList[374], positive adds
				// SpList[375], and zero prints "0" with the unit only. For example, -12.4 prints
				// as "hv  = -12", the unit and SpList[374].
				if (_sldLdCalc.Item.ShiftBt < 0)
				{
					text1 = "hv  = " + _sldLdCalc.Item.ShiftBt.ToString("F0") + " " + SpList[61] + " " + SpList[374];
				}

				if (_sldLdCalc.Item.ShiftBt > 0)
				{
					text1 = "hv  = " + _sldLdCalc.Item.ShiftBt.ToString("F0") + " " + SpList[61] + " " + SpList[375];
				}

				if (_sldLdCalc.Item.ShiftBt == 0)
				{
					text1 = "hv  = " + 0.ToString("F0") + " " + SpList[61];
				}

				set_PrnCell(14, 3, text1, 1);
			}

			text1 = SpList[300] + ":";
			set_PrnCell(15, 0, text1, 1);

			// The dm values come from the VRdct results and are printed only for the sides that
			// IsRelevant accepts with argument 2. With no such side the value stays empty.
			text1 = "";
			// When both sides are relevant, both dm values share one cell. When only one side is
			// relevant, only that side's label and value appear.
			if (SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu1) && SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu1))
			{
				text1 = SpList[429] + ": dm  = " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.Dm.ToString("F0") + " mm, " + SpList[430] + ": dm = " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.Dm.ToString("F0") + " mm";
			}

			if (SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu1) && !SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu1))
			{
				text1 = SpList[429] + ": dm  = " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.Dm.ToString("F0") + " mm";
			}

			if (!SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu1) && SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu1))
			{
				text1 = SpList[430] + ": dm  = " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.Dm.ToString("F0") + " mm";
			}

			set_PrnCell(15, 3, text1, 1);

			text1 = SpList[89] + ":";
			set_PrnCell(16, 0, text1, 1);

			// A non-null ResultGrid selects the single-load layout, one line built from the
			// single-load label, text box and unit label. Otherwise rows 16 to 19 become a table
			// of line-load bays.
			if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid != null)
			{
				// The labels' Content is concatenated through its string form, and the text box
				// value is printed exactly as typed, without reformatting.
				text1 = SpList[302] + " " + LabSingleLoadEd.Content + " " + TbSingleLoadEd.Text + " " + LabSingleLoadEdDim.Content;
				set_PrnCell(16, 3, text1, 1);
			}
			else
			{
				// v is the column of bay 1; the row labels sit at v - 3 and bay n sits at v + n -
				// 1. When bay 8 has a length above zero, v drops to 5: labels go to column 2 and
				// bays 1 to 8 to columns 5 to 12. Otherwise labels sit at column 3 and bays 1 to 7
				// at columns 6 to 12. This check has to run first because every later column
				// depends on v.
				var v = 6;

				if (Convert.ToDouble(TbLineLoadB8L.Text) > 0)
				{
					v = 5;

					text1 = "-8-";
					set_PrnCell(16, v + 7, text1, 1);

					text1 = TbLineLoadB8L.Text;
					set_PrnCell(17, v + 7, text1, 1);

					text1 = TbLineLoadB8Vl.Text;
					set_PrnCell(18, v + 7, text1, 1);

					text1 = TbLineLoadB8Vr.Text;
					set_PrnCell(19, v + 7, text1, 1);
				}

				text1 = SpList[301];
				set_PrnCell(16, v - 3, text1, 1);

				text1 = "l " + SpList[561] + " [m]";
				set_PrnCell(17, v - 3, text1, 1);

				// For each bay, rows 17 to 19 hold the length and the two vEd values, copied as
				// the raw text of the bay's three boxes.
				text1 = "vEd ← [kN/m]";
				set_PrnCell(18, v - 3, text1, 1);

				text1 = "vEd → [kN/m]";
				set_PrnCell(19, v - 3, text1, 1);

				// Bay 1 is always printed. Bays 2 to 8 appear only when their length parses to
				// more than zero, and each keeps its fixed column even when an earlier bay is left
				// out.
				text1 = "-1-";
				set_PrnCell(16, v, text1, 1);

				text1 = TbLineLoadB1L.Text;
				set_PrnCell(17, v, text1, 1);

				text1 = TbLineLoadB1Vl.Text;
				set_PrnCell(18, v, text1, 1);

				text1 = TbLineLoadB1Vr.Text;
				set_PrnCell(19, v, text1, 1);

				if (Convert.ToDouble(TbLineLoadB2L.Text) > 0)
				{
					text1 = "-2-";
					set_PrnCell(16, v + 1, text1, 1);

					text1 = TbLineLoadB2L.Text;
					set_PrnCell(17, v + 1, text1, 1);

					text1 = TbLineLoadB2Vl.Text;
					set_PrnCell(18, v + 1, text1, 1);

					text1 = TbLineLoadB2Vr.Text;
					set_PrnCell(19, v + 1, text1, 1);
				}

				if (Convert.ToDouble(TbLineLoadB3L.Text) > 0)
				{
					text1 = "-3-";
					set_PrnCell(16, v + 2, text1, 1);

					text1 = TbLineLoadB3L.Text;
					set_PrnCell(17, v + 2, text1, 1);

					text1 = TbLineLoadB3Vl.Text;
					set_PrnCell(18, v + 2, text1, 1);

					text1 = TbLineLoadB3Vr.Text;
					set_PrnCell(19, v + 2, text1, 1);
				}

				if (Convert.ToDouble(TbLineLoadB4L.Text) > 0)
				{
					text1 = "-4-";
					set_PrnCell(16, v + 3, text1, 1);

					text1 = TbLineLoadB4L.Text;
					set_PrnCell(17, v + 3, text1, 1);

					text1 = TbLineLoadB4Vl.Text;
					set_PrnCell(18, v + 3, text1, 1);

					text1 = TbLineLoadB4Vr.Text;
					set_PrnCell(19, v + 3, text1, 1);
				}

				if (Convert.ToDouble(TbLineLoadB5L.Text) > 0)
				{
					text1 = "-5-";
					set_PrnCell(16, v + 4, text1, 1);

					text1 = TbLineLoadB5L.Text;
					set_PrnCell(17, v + 4, text1, 1);

					text1 = TbLineLoadB5Vl.Text;
					set_PrnCell(18, v + 4, text1, 1);

					text1 = TbLineLoadB5Vr.Text;
					set_PrnCell(19, v + 4, text1, 1);
				}

				if (Convert.ToDouble(TbLineLoadB6L.Text) > 0)
				{
					text1 = "-6-";
					set_PrnCell(16, v + 5, text1, 1);

					text1 = TbLineLoadB6L.Text;
					set_PrnCell(17, v + 5, text1, 1);

					text1 = TbLineLoadB6Vl.Text;
					set_PrnCell(18, v + 5, text1, 1);

					text1 = TbLineLoadB6Vr.Text;
					set_PrnCell(19, v + 5, text1, 1);
				}

				if (Convert.ToDouble(TbLineLoadB7L.Text) > 0)
				{
					text1 = "-7-";
					set_PrnCell(16, v + 6, text1, 1);

					text1 = TbLineLoadB7L.Text;
					set_PrnCell(17, v + 6, text1, 1);

					text1 = TbLineLoadB7Vl.Text;
					set_PrnCell(18, v + 6, text1, 1);

					text1 = TbLineLoadB7Vr.Text;
					set_PrnCell(19, v + 6, text1, 1);
				}
			}

			text1 = SpList[303] + ":";
			set_PrnCell(37, 0, text1, 2);

			if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid != null)
			{
				// The dowel count is Nx * Ny of the result grid when there is one, otherwise
				// ExistNumberH * ExistNumberV. The multiplication binds before the string
				// concatenation, so Nx = 3 and Ny = 2 prints "6 x " before the dowel name.
				text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid.Nx * _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid.Ny + " x " + SpList[256] + " " + SpList[257] + " " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelName;
			}
			else
			{
				text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberH * _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberV + " x " + SpList[256] + " " + SpList[257] + " " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].DowelName;
			}

			set_PrnCell(37, 3, text1, 2);

			// With Bsk == 1, each accessory kind whose count is above zero gets a line: the same
			// dowel count, then that kind's count and type name. The kind with BsmNumber20 always
			// takes row 38.
			if (_sldLdCalc.Item.Bsk == 1 && _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber20 > 0)
			{
				if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid != null)
				{
					text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid.Nx * _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid.Ny + " x " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber20 + " " + SpList[361] + " " + SpList[257] + " " +
					        _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmType20;
				}
				else
				{
					text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberH * _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberV + " x " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber20 + " " + SpList[361] +
					        " " + SpList[257] + " " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmType20;
				}

				set_PrnCell(38, 3, text1, 2);
			}

			if (_sldLdCalc.Item.Bsk == 1 && _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber30 > 0)
			{
				if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid != null)
				{
					text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid.Nx * _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid.Ny + " x " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber30 + " " + SpList[361] + " " + SpList[257] + " " +
					        _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmType30;
				}
				else
				{
					text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberH * _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberV + " x " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber30 + " " + SpList[361] +
					        " " + SpList[257] + " " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmType30;
				}

				// The BsmNumber30 line moves down to row 39 only when a BsmNumber20 line already
				// holds row 38.
				if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber20 > 0)
				{
					set_PrnCell(39, 3, text1, 2);
				}
				else
				{
					set_PrnCell(38, 3, text1, 2);
				}
			}

			if (_sldLdCalc.Item.Bsk == 1 && _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber0 > 0)
			{
				if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid != null)
				{
					text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid.Nx * _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultGrid.Ny + " x " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber0 + " " + SpList[361] + " " + SpList[257] + " " +
					        _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmType0;
				}
				else
				{
					text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberH * _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ExistNumberV + " x " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber0 + " " + SpList[361] +
					        " " + SpList[257] + " " + _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmType0;
				}

				// The BsmNumber0 line goes to row 39 when either other kind is present, otherwise
				// to row 38. For example, counts 0, 2 and 1 for the 20, 30 and 0 kinds put the 30
				// line at row 38 and the 0 line at row 39.
				if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber20 > 0 || _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].BsmNumber30 > 0)
				{
					set_PrnCell(39, 3, text1, 2);
				}
				else
				{
					set_PrnCell(38, 3, text1, 2);
				}
			}

			// Rows 42 to 50 use a fixed column scheme: a group label in column 0, a description in
			// column 3, a symbol in column 6 and a value in column 7. The utilization is added in
			// column 10 of row 48.
			text1 = SpList[384];
			set_PrnCell(41, 0, text1, 1);

			var vMin = 1000000.0;
			var vMinRi   = 1000000.0;
			text1 = SpList[305] + ":";
			set_PrnCell(42, 0, text1, 1);

			text1 = SpList[306];
			set_PrnCell(42, 3, text1, 1);

			text1 = "V Rd,s:";
			set_PrnCell(42, 6, text1, 1);

			// When StatusVRds is true, VRds prints with two decimals per SpList[107]; when it is
			// false, SpList[157] prints instead of a number.
			if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].StatusVRds)
			{
				text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].VRds.ToString("F2") + " kN/" + SpList[107];
				vMin  = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].VRds;
				vMinRi    = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].VRds;
			}
			else
			{
				text1 = SpList[157];
			}

			set_PrnCell(42, 7, text1, 1);

			text1 = SpList[307];
			set_PrnCell(43, 3, text1, 1);

			text1 = "V Rd,ce:";
			set_PrnCell(43, 6, text1, 1);

			// Status 0 prints SpList[156], 1 prints the value with two decimals and the side
			// label, and 2 prints SpList[157]. Any other status leaves the value cell empty. Rows
			// 43 and 44 show the left element.
			switch (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.VRdcStatus)
			{
				case 0:
					text1 = SpList[156];
					break;
				case 1:
					text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.VRdc.ToString("F2") + " kN/" + SpList[107] + " (" + SpList[429] + ")";

					if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.VRdc < vMin)
					{
						vMin = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcLe.VRdc;
					}

					break;
				case 2:
					text1 = SpList[157];
					break;
				default:
					text1 = "";
					break;
			}

			set_PrnCell(43, 7, text1, 1);

			text1 = SpList[308];
			set_PrnCell(44, 3, text1, 1);

			text1 = "V Rd,ct:";
			set_PrnCell(44, 6, text1, 1);

			switch (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.VRdctStatus)
			{
				case 0:
					text1 = SpList[156];
					break;
				case 1:
					text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.VRdct.ToString("F2") + " kN/" + SpList[107] + " (" + SpList[429] + ")";

					if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.VRdct < vMin)
					{
						vMin = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctLe.VRdct;
					}

					break;
				case 2:
					text1 = SpList[157];
					break;
				default:
					text1 = "";
					break;
			}

			set_PrnCell(44, 7, text1, 1);

			text1 = SpList[307];
			set_PrnCell(45, 3, text1, 1);

			text1 = "V Rd,ce:";
			set_PrnCell(45, 6, text1, 1);

			// Rows 45 and 46 repeat the same status mapping for the right element and tag values
			// with SpList[430].
			switch (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.VRdcStatus)
			{
				case 0:
					text1 = SpList[156];
					break;
				case 1:
					text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.VRdc.ToString("F2") + " kN/" + SpList[107] + " (" + SpList[430] + ")";

					if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.VRdc < vMinRi)
					{
						vMinRi = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdcRi.VRdc;
					}

					break;
				case 2:
					text1 = SpList[157];
					break;
				default:
					text1 = "";
					break;
			}

			set_PrnCell(45, 7, text1, 1);

			text1 = SpList[308];
			set_PrnCell(46, 3, text1, 1);

			text1 = "V Rd,ct:";
			set_PrnCell(46, 6, text1, 1);

			switch (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.VRdctStatus)
			{
				case 0:
					text1 = SpList[156];
					break;
				case 1:
					text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.VRdct.ToString("F2") + " kN/" + SpList[107] + " (" + SpList[430] + ")";

					if (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.VRdct < vMinRi)
					{
						vMinRi = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].ResultVRdctRi.VRdct;
					}

					break;
				case 2:
					text1 = SpList[157];
					break;
				default:
					text1 = "";
					break;
			}

			set_PrnCell(46, 7, text1, 1);

			text1 = SpList[324];
			set_PrnCell(47, 3, text1, 1);

			text1 = "V Rd:";
			set_PrnCell(47, 6, text1, 1);

			// VrdMin and VedMax are printed as stored in the selected result; this method does not
			// derive them from the values above.
			text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].VrdMin.ToString("F2") + " kN/" + SpList[107];
			set_PrnCell(47, 7, text1, 1);

			text1 = SpList[309] + ":";
			set_PrnCell(48, 0, text1, 1);

			text1 = SpList[310];
			set_PrnCell(48, 3, text1, 1);

			text1 = "V Ed:";
			set_PrnCell(48, 6, text1, 1);

			text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].VedMax.ToString("F2") + " kN/" + SpList[107];
			set_PrnCell(48, 7, text1, 1);

			// η is VedMax divided by VrdMin, times 100, with two decimals; for example, VedMax 45
			// and VrdMin 60 give "η = 75.00 %".
			text1 = SpList[311] + ": η = " + (_sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].VedMax / _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].VrdMin * 100).ToString("F2") + " %";
			set_PrnCell(48, 10, text1, 1);

			text1 = SpList[325] + ":";
			set_PrnCell(49, 0, text1, 1);

			text1 = SpList[312] + ":";
			set_PrnCell(49, 3, text1, 1);

			text1 = "eh:";
			set_PrnCell(49, 6, text1, 1);

			// MinDist and MinEdgeDist print with two decimals and the unit " m", unlike the
			// millimetre values earlier in the report.
			text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].MinDist.ToString("F2") + " m";
			set_PrnCell(49, 7, text1, 1);

			text1 = SpList[313] + ":";
			set_PrnCell(50, 3, text1, 1);

			text1 = "er:";
			set_PrnCell(50, 6, text1, 1);

			text1 = _sldLdCalc.ListDowelResultAll[ResultLView.SelectedIndex].MinEdgeDist.ToString("F2") + " m";
			set_PrnCell(50, 7, text1, 1);
		}
	}
}
