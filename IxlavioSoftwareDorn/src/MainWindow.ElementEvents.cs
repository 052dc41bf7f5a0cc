/*
 * Handles the ribbon window's editor events for one joint item. Each handler copies a control's
 * new value into the shared calculation object _sldLdCalc, through its Item, ElementLeft and
 * ElementRight. Most handlers then set _isGeaendert and call EinAusErg and set_AktuellGrafikSeite
 * so that results and graphics follow the edit. The Changed... methods work the other way: they
 * push model values back into the controls and enable or lock the controls that depend on them.
 * The drop-down handlers share _cbPuffer, which the Opened handler fills and the Closed handler
 * compares, so only real selection changes are acted on. The joint-distance methods keep min no
 * greater than max and, when Bsk is not 0, clamp both to paired ranges.
 */
using System.IO;
using System.IO.Compression;
using System.Windows.Controls;
using SLDLD_calculation;
using System;
using System.Windows;
using System.Linq;
using System.Windows.Controls.Ribbon;
using System.Windows.Shapes;
using Path = System.IO.Path;
using System.Windows.Markup;
using DataGrid = System.Windows.Controls.DataGrid;
using Image = System.Windows.Controls.Image;
using Point = System.Windows.Point;
using Window = System.Windows.Window;

namespace Ixlavio.Software.Dorn
{
    public partial class MainWindow : RibbonWindow
	{
		#region RbLineLoad
		//Welch Belastung soll gezeichnet werden
		private void RbLineLoadRec_Click(object sender, RoutedEventArgs e)
		{
			LabLineLoadBtViewDir.Visibility = Visibility.Hidden;
			set_TextboxLoad(false, false);
			// A rectangular load has a single value, so the right-end text and
			// LoadParts[0].LoadRight are both made equal to the left end before the inputs are
			// applied.
			TbLineLoadB1Vr.Text = TbLineLoadB1Vl.Text;
			_sldLdCalc.Item.LoadParts[0].LoadRight = _sldLdCalc.Item.LoadParts[0].LoadLeft;
			set_LoadInput();
			// Redraws the load row after the model has been updated. All three load-shape handlers
			// end with this same call and the same fixed arguments.
			DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250d, 20d);
		}

		/// <summary>
		/// Trapezoid and free modes show the view-direction label and only change which boxes
		/// set_TextboxLoad enables. Unlike rectangular mode, they keep the stored right-end value.
		/// </summary>
		private void RbLineLoadTrap_Click(object sender, RoutedEventArgs e)
		{
			LabLineLoadBtViewDir.Visibility = Visibility.Visible;
			set_TextboxLoad(true, false);
			set_LoadInput();
			DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250d, 20d);
		}

		private void RbLineLoadFree_Click(object sender, RoutedEventArgs e)
		{
			LabLineLoadBtViewDir.Visibility = Visibility.Visible;
			set_TextboxLoad(false, true);
			set_LoadInput();
			DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250d, 20d);
		}
		#endregion

		//neue Ergebnissauswahl
		private void ResultLView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Selection changes are ignored while there is no result list, so _aktListSel is only
			// set when results exist.
			if (_sldLdCalc.ListDowelResultAll == null || _sldLdCalc.ListDowelResultAll.Count <= 0)
			{
				return;
			}
			// Stored before make_richtextbox and ReactionSelIdxChange run, because they are called
			// after it. A cleared selection gives -1, and that value is stored as is.
			_aktListSel = ResultLView.SelectedIndex;
			make_richtextbox();
			ReactionSelIdxChange();
		}

		#region Running Code

		#region ButElementCc
		//setzt Betondeckung für alle Platten mit gleichem Wert, wie links
		private void ButElementCcAll_Click(object sender, RoutedEventArgs e)
		{
			// Every cover takes the left top value, both as text and as ElementLeft.CoverTop in the
			// model.
			TbElementCcBotLe.Text = TbElementCcTopLe.Text;
			_sldLdCalc.ElementLeft.CoverBottom = _sldLdCalc.ElementLeft.CoverTop;

			TbElementCcTopRi.Text = TbElementCcTopLe.Text;
			_sldLdCalc.ElementRight.CoverTop = _sldLdCalc.ElementLeft.CoverTop;

			TbElementCcBotRi.Text = TbElementCcTopLe.Text;
			_sldLdCalc.ElementRight.CoverBottom = _sldLdCalc.ElementLeft.CoverTop;
			// This is the same tail that follows most model edits in this file: mark the item
			// changed, then refresh the result and graphic state.
			_isGeaendert = true;
			EinAusErg(_isGeaendert);
			set_AktuellGrafikSeite(_isGeaendert);
		}
		#endregion

		#endregion

		#region EditPos

		/// <summary>
		/// Bsk is stored as the combo index, and the joint checks treat index 0 as having no
		/// restriction. Example: min 10 and max 60, then Bsk becomes 1. PruefeFugenAbstaende raises
		/// min to 20 and shows the notice. SetMaxFugenAbstand then sees min 20, caps max at 40 and
		/// shows the notice a second time. Only after that is everything recalculated and written
		/// back through set_ProjItem2DS.
		/// </summary>
		private void CbPosBSK_DropDownClosed(object sender, EventArgs e)
		{
			_sldLdCalc.Item.Bsk = CbPosBSK.SelectedIndex;
			PruefeFugenAbstaende();
			SetMaxFugenAbstand();
			berechne_Alles();
			set_ProjItem2DS(_sldLdCalc.Item.Name);
			_isGeaendert = true;
			EinAusErg(_isGeaendert);
			set_AktuellGrafikSeite(_isGeaendert);
		}

		/// <summary>
		/// After a new min is chosen, max is derived from it. The max handler below does the
		/// reverse and derives min from max.
		/// </summary>
		private void CbPosJointMin_DropDownClosed(object sender, EventArgs e)
		{
			PruefeFugenAbstaende();
			SetMaxFugenAbstand();
			berechne_Alles();
			set_ProjItem2DS(_sldLdCalc.Item.Name);
			_isGeaendert = true;
			EinAusErg(_isGeaendert);
			set_AktuellGrafikSeite(_isGeaendert);
		}

		private void CbPosJointMax_DropDownClosed(object sender, EventArgs e)
		{
			PruefeFugenAbstaende();
			SetMinFugenAbstand();
			berechne_Alles();
			set_ProjItem2DS(_sldLdCalc.Item.Name);
			_isGeaendert = true;
			EinAusErg(_isGeaendert);
			set_AktuellGrafikSeite(_isGeaendert);
		}

		/// <summary>
		/// Raises either joint distance to 20 when Bsk is set. Both combos must hold integer items,
		/// because SelectedItem.ToString() is parsed with int.Parse. A null selection throws here.
		/// </summary>
		private void PruefeFugenAbstaende()
		{
			if (_sldLdCalc.Item.Bsk == 0)
			{
				return;
			}

			// The check is taken before the values are raised, so the notice below is shown.
			bool isRaised = int.Parse(CbPosJointMin.SelectedItem.ToString()) < 20 || int.Parse(CbPosJointMax.SelectedItem.ToString()) < 20;

			// set the min/max values to 20, if the selected ones dont match the BSK
			if (int.Parse(CbPosJointMin.SelectedItem.ToString()) < 20)
			{
				// First requires 20 to be present in the list; without it, First throws
				// InvalidOperationException.
				CbPosJointMin.SelectedItem = minFugenAbstandCombobox.First(f => f == 20);
			}
			if (int.Parse(CbPosJointMax.SelectedItem.ToString()) < 20)
			{
				CbPosJointMax.SelectedItem = maxFugenAbstandCombobox.First(f => f == 20);
			}

			if (isRaised)
			{
				MessageBox.Show(SpList[EnumStringList.DorReleaseBscFuge], SpList[EnumStringList.TipTitle], MessageBoxButton.OK, MessageBoxImage.Asterisk);
			}
		}

		// set min fugenabstand on base of a changed max abstand
		// the value is always lowerd to the potential min
		// the user will be informed if the automatically changed
		// min value doesn't match the BSK value and will be set to the minimum allowed by BSK
		private void SetMinFugenAbstand()
		{
			// set Min fugenabstand on base of max fugenabstand
			if (int.Parse(CbPosJointMax.SelectedItem.ToString()) < int.Parse(CbPosJointMin.SelectedItem.ToString()))
			{
				// When max has dropped below min, min takes the max value. This requires the min
				// list to contain that value.
				CbPosJointMin.SelectedItem = minFugenAbstandCombobox.First(f => f == int.Parse(CbPosJointMax.SelectedItem.ToString()));
			}

			if (_sldLdCalc.Item.Bsk == 0)
			{
				return;
			}

			// Minimum allowed with Bsk set: max 50 needs at least 30, max 60 needs at least 40,
			// and any other max allows 20. Example: max 60 with min 20 sets min to 40 and shows
			// the notice.
			int minFuge = 20;

			switch (int.Parse(CbPosJointMax.SelectedItem.ToString()))
			{
				case 50:
					minFuge = 30;
					break;
				case 60:
					minFuge = 40;
					break;
			}

			if (int.Parse(CbPosJointMin.SelectedItem.ToString()) < minFuge)
			{
				CbPosJointMin.SelectedItem = minFugenAbstandCombobox.First(f => f == minFuge);
				MessageBox.Show(SpList[EnumStringList.DorReleaseBscFuge], SpList[EnumStringList.TipTitle], MessageBoxButton.OK, MessageBoxImage.Asterisk);
			}
		}

		// set max fugenabstand on base of a changed min abstand
		// the value is always upped to the potential max
		// the user will be informed if the automatically changed
		// max value doesn't match the BSK value and will be set to the maximum allowed by BSK
		private void SetMaxFugenAbstand()
		{
			// setzt Max Fugenabstand anhand der Wahl von Min Fugenabstand
			if (int.Parse(CbPosJointMax.SelectedItem.ToString()) < int.Parse(CbPosJointMin.SelectedItem.ToString()))
			{
				// When min has risen above max, max takes the min value. First requires that value
				// to be present in the list.
				CbPosJointMax.SelectedItem = maxFugenAbstandCombobox.First(f => f == int.Parse(CbPosJointMin.SelectedItem.ToString()));
			}

			// Prüfung bei BSK
			if (_sldLdCalc.Item.Bsk == 0)
			{
				return;
			}

			// Maximum allowed with Bsk set: min 20 allows at most 40, min 30 allows at most 50,
			// and any other min allows 60. Example: min 30 with max 60 lowers max to 50.
			int maxFuge = 60;

			switch (int.Parse(CbPosJointMin.SelectedItem.ToString()))
			{
				case 20:
					maxFuge = 40;
					break;
				case 30:
					maxFuge = 50;
					break;
			}

			// The notice appears only when this clamp actually changes the max.
			if (int.Parse(CbPosJointMax.SelectedItem.ToString()) > maxFuge)
			{
				CbPosJointMax.SelectedItem = minFugenAbstandCombobox.First(f => f == maxFuge);
				MessageBox.Show(SpList[EnumStringList.DorReleaseBscFuge], SpList[EnumStringList.TipTitle], MessageBoxButton.OK, MessageBoxImage.Asterisk);
			}
		}

		private void CheckbPosIsQ_Click(object sender, RoutedEventArgs e)
		{
			// IsChecked is a bool?, so a null (indeterminate) state changes nothing. Unlike most
			// handlers, this one does not call set_AktuellGrafikSeite.
			if (CheckbPosIsQ.IsChecked != null)
			{
				_sldLdCalc.Item.IsQDowel = (bool)CheckbPosIsQ.IsChecked;
				ChangedPosIsQ();
				_isGeaendert = true;
				EinAusErg(_isGeaendert);
			}
		}

		/// <summary>
		/// Returns early if any of the three checked controls is null. Otherwise it mirrors
		/// IsQDowel onto the checkbox, then sets the material combos from the model.
		/// </summary>
		private void ChangedPosIsQ()
		{
			if (CheckbPosIsQ == null || CbPosMatLdH == null || CbPosMatLdD == null)
			{
				return;
			}

			CheckbPosIsQ.IsChecked = _sldLdCalc.Item.IsQDowel;
			// With IsQDowel set, all three material combos go to index 0 and the H and D combos
			// are locked.
			if (_sldLdCalc.Item.IsQDowel)
			{
				CbPosMat.SelectedIndex = 0;
				CbPosMatLdH.SelectedIndex = 0;
				CbPosMatLdH.IsEnabled = false;
				CbPosMatLdD.SelectedIndex = 0;
				CbPosMatLdD.IsEnabled = false;
			}
			else
			{
				CbPosMatLdH.IsEnabled = true;
				CbPosMatLdD.IsEnabled = true;

				// Maps DowelLdVariant to indices for Mat, H and D: "0" gives 0/0/0, "1" gives
				// 1/1/0, "2" gives 2/1/1. Any other string leaves the current selections as they
				// are.
				if (_sldLdCalc.Item.DowelLdVariant == "0")
				{
					CbPosMat.SelectedIndex = 0;
					CbPosMatLdH.SelectedIndex = 0;
					CbPosMatLdD.SelectedIndex = 0;
				}

				if (_sldLdCalc.Item.DowelLdVariant == "1")
				{
					CbPosMat.SelectedIndex = 1;
					CbPosMatLdH.SelectedIndex = 1;
					CbPosMatLdD.SelectedIndex = 0;
				}

				if (_sldLdCalc.Item.DowelLdVariant == "2")
				{
					CbPosMat.SelectedIndex = 2;
					CbPosMatLdH.SelectedIndex = 1;
					CbPosMatLdD.SelectedIndex = 1;
				}
			}
		}

		private void CbPosMatLdH_DropDownOpened(object sender, EventArgs e)
		{
			// Remembers the index so the close handler can tell whether the user changed it.
			_cbPuffer = CbPosMatLdH.SelectedIndex;
		}

		private void CbPosMatLdH_DropDownClosed(object sender, EventArgs e)
		{
			if (_cbPuffer == CbPosMatLdH.SelectedIndex)
			{
				return;
			}

			// When the checkbox is checked, the combos are forced back to index 0 and locked,
			// whatever was picked.
			if (CheckbPosIsQ.IsChecked == true)
			{
				CbPosMat.SelectedIndex = 0;
				CbPosMatLdH.SelectedIndex = 0;
				CbPosMatLdH.IsEnabled = false;
				CbPosMatLdD.SelectedIndex = 0;
				CbPosMatLdD.IsEnabled = false;
			}

			// With H at 0, D is reset and disabled first. That is why the variant checks below
			// never see the pair H 0 and D 1.
			if (CbPosMatLdH.SelectedIndex == 0)
			{
				// wenn keine H - Verankerung gewählt wird, muss auch Druckverankerung unwirksam sein
				CbPosMatLdD.SelectedIndex = 0;
				CbPosMatLdD.IsEnabled = false;
			}

			if (CbPosMatLdH.SelectedIndex == 1)
			{
				CbPosMatLdD.IsEnabled = true;
			}

			// Derives the variant from the pair (H, D): (0,0) gives "0", (1,0) gives "1", (1,1)
			// gives "2". Any other pair leaves DowelLdVariant unchanged. CbPosMat is not updated
			// here.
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
		}

		/// <summary>
		/// Works the same way as ChangedPosIsQ, but reads the checkbox rather than IsQDowel and
		/// does not write the checkbox back.
		/// </summary>
		private void ChangedPosMatLd()
		{
			if (CbPosMatLdH == null || CbPosMatLdD == null)
			{
				return;
			}

			if (CheckbPosIsQ.IsChecked == true)
			{
				CbPosMat.SelectedIndex = 0;
				CbPosMatLdH.SelectedIndex = 0;
				CbPosMatLdH.IsEnabled = false;
				CbPosMatLdD.SelectedIndex = 0;
				CbPosMatLdD.IsEnabled = false;
			}
			else
			{
				CbPosMatLdH.IsEnabled = true;
				CbPosMatLdD.IsEnabled = true;
				if (_sldLdCalc.Item.DowelLdVariant == "0")
				{
					CbPosMat.SelectedIndex = 0;
					CbPosMatLdH.SelectedIndex = 0;
					CbPosMatLdD.SelectedIndex = 0;
				}

				if (_sldLdCalc.Item.DowelLdVariant == "1")
				{
					CbPosMat.SelectedIndex = 1;
					CbPosMatLdH.SelectedIndex = 1;
					CbPosMatLdD.SelectedIndex = 0;
				}

				if (_sldLdCalc.Item.DowelLdVariant == "2")
				{
					CbPosMat.SelectedIndex = 2;
					CbPosMatLdH.SelectedIndex = 1;
					CbPosMatLdD.SelectedIndex = 1;
				}
			}
		}

		private void CbPosMatLdD_DropDownOpened(object sender, EventArgs e)
		{
			_cbPuffer = CbPosMatLdD.SelectedIndex;
		}

		private void CbPosMatLdD_DropDownClosed(object sender, EventArgs e)
		{
			// Uses the same (H, D) to variant mapping as the H close handler. It runs only when D
			// actually changed and does not alter which controls are enabled.
			if (_cbPuffer != CbPosMatLdD.SelectedIndex)
			{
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
			}
		}
		#endregion

		#region CheckLi
		//Stufenlast
		private void CheckbPosIsStuLi_Click(object sender, RoutedEventArgs e)
		{
			if (CheckbPosIsStuLi.IsChecked != null)
			{
				_sldLdCalc.Item.IsStuLi = (bool)CheckbPosIsStuLi.IsChecked;
				ChangedCheckbPosIsStuLi();
			}
		}

		/// <summary>
		/// Syncs the checkbox from the model. When the item table has rows, it also writes the flag
		/// into the "IsStuli" column of the row that get_ItemIdx finds for the current item name.
		/// </summary>
		private void ChangedCheckbPosIsStuLi()
		{
			if (_sldLdCalc == null || _tableItem.Rows == null)
			{
				return;
			}

			CheckbPosIsStuLi.IsChecked = _sldLdCalc.Item.IsStuLi;
			if (_tableItem.Rows != null && _tableItem.Rows.Count > 0)
			{
				_tableItem.Rows[get_ItemIdx(_sldLdCalc.Item.Name)]["IsStuli"] = _sldLdCalc.Item.IsStuLi;
			}
		}

		//Print LDBT
		private void CheckbPosIsPrint_Click(object sender, RoutedEventArgs e)
		{
			if (CheckbPosIsPrint.IsChecked != null)
			{
				_sldLdCalc.Item.IsPrint = (bool)CheckbPosIsPrint.IsChecked;
				ChangedCheckbPosIsPrint();
			}
		}

		/// <summary>
		/// Works like the step-load sync, but writes IsPrint into the "IsPrint" column.
		/// </summary>
		private void ChangedCheckbPosIsPrint()
		{
			if (_sldLdCalc == null || _tableItem.Rows == null)
			{
				return;
			}

			CheckbPosIsPrint.IsChecked = _sldLdCalc.Item.IsPrint;
			if (_tableItem.Rows != null && _tableItem.Rows.Count > 0)
			{
				_tableItem.Rows[get_ItemIdx(_sldLdCalc.Item.Name)]["IsPrint"] = _sldLdCalc.Item.IsPrint;
			}
		}
		#endregion


		#region CbElementType

		#region CbElementTypLi
		private void CbElementTypLi_DropDownOpened(object sender, EventArgs e)
		{
			// Saves the index for the close handler and refreshes the graphic page with the
			// current changed flag before the user picks.
			_cbPuffer = CbElementTypLi.SelectedIndex;
			set_AktuellGrafikSeite(_isGeaendert);
		}

		private void CbElementTypLi_DropDownClosed(object sender, EventArgs e)
		{
			// The type is stored first, then ChangedElementTypLi updates the dependent controls.
			// Only after that does this handler overwrite depth and height with the defaults for
			// the new type.
			if (_cbPuffer != CbElementTypLi.SelectedIndex)
			{
				_sldLdCalc.ElementLeft.Type = CbElementTypLi.SelectedIndex;
				ChangedElementTypLi();

				if (CbElementTypLi.SelectedIndex == 0 || CbElementTypLi.SelectedIndex == 4) // Typ 1 & 5
				// Beton <=> GK Holz Platte
				{
					_sldLdCalc.ElementLeft.Depth = 8000;
					TbElementDepthLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Depth);
					_sldLdCalc.ElementLeft.Height = 300;
					TbElementHightLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Height);

					// alle direktlast zurücksetzen
					if (CbElementTypLi.SelectedIndex == 4)
					{
						RbElementDirektLi.IsChecked = true;
						_sldLdCalc.Item.IsBearing = true;
					}
				}
				if (CbElementTypLi.SelectedIndex == 1)
				// Beton <=> Stahl Platte
				{
					_sldLdCalc.ElementLeft.Depth = 300;
					TbElementDepthLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Depth);
					_sldLdCalc.ElementLeft.Height = 500;
					TbElementHightLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Height);
				}
				if (CbElementTypLi.SelectedIndex == 2 || CbElementTypLi.SelectedIndex == 5) // Typ 3 & 6
				// GK Holz <=> GK Holz Platte | GK Holz <=> Circa
				{
					_sldLdCalc.ElementLeft.Depth = 300;
					TbElementDepthLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Depth);
					// The left height is 300 above the right one. Example: a right height of 300
					// gives a left height of 600.
					_sldLdCalc.ElementLeft.Height = 300 + _sldLdCalc.ElementRight.Height;
					TbElementHightLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Height);
					// alle direktlast zurücksetzen
					RbElementDirektLi.IsChecked = true;
					_sldLdCalc.Item.IsBearing = true;
				}
				if (CbElementTypLi.SelectedIndex == 3)
				{
					// Stahl <=> Stahl Träger
					_sldLdCalc.ElementLeft.Depth = 8000;
					TbElementDepthLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Depth);
					_sldLdCalc.ElementLeft.Height = 500;
					TbElementHightLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Height);
				}

				berechne_Alles();
				_isGeaendert = true;
				EinAusErg(_isGeaendert);
				set_AktuellGrafikSeite(_isGeaendert);

				// Only type index 2 gets the correction-factor tooltip. Every other type clears
				// it.
				if (CbElementTypLi.SelectedIndex == 2)
				{
					CbElementTypLi.ToolTip = SpList[EnumStringList.DorFBCorrectionFactorTooltip];
				}
				else
				{
					CbElementTypLi.ToolTip = "";
				}
			}
		}

		/// <summary>
		/// Refreshes the table-driven combos and the tree, then the image. For left types 0, 1 and
		/// 2 it also sets which types are enabled through SetTypEnabled; other types keep the
		/// current enable state.
		/// </summary>
		private void ChangedElementTypLi()
		{
			if (_tableItem.Rows != null && CbElementTypLi != null && CbElementTypRe != null)
			{
				SetCbTb(_sldLdCalc.ElementLeft.Type, _sldLdCalc.ElementRight.Type);
				load_treeview();
			}

			if (PlatteRe == null || CbElementTypLi == null)
			{
				return;
			}

			set_Image();
			if (_sldLdCalc.ElementLeft.Type == 0)
			// Beton <=> GK Holz Platte
			{
				SetTypEnabled(false, true, true, false, false, false);
			}

			if (_sldLdCalc.ElementLeft.Type == 1)
			// Beton u. Stahl Platte
			{
				SetTypEnabled(false, false, false, false, false, false);
			}

			if (_sldLdCalc.ElementLeft.Type == 2)
			// GK Holz <=> GK Holz Platte
			{
				SetTypEnabled(false, false, false, false, false, false);
			}

			if (RbElementDirektLi == null || RbElementDirektRe == null || RbElementIndirektLi == null || RbElementIndirektRe == null)
			{
				return;
			}

			// setze Alle indirekten Last auf direkt (Platte mit GK unten und unten mit Platte)
			if (_sldLdCalc.ElementLeft.Type == 2||
			    _sldLdCalc.ElementLeft.Type == 4||
			    _sldLdCalc.ElementLeft.Type == 5)
			{
				RbElementDirektLi.IsChecked = true;
				RbElementDirektRe.IsChecked = false;
				RbElementIndirektLi.IsChecked = false;
				RbElementIndirektRe.IsChecked = false;

				RbElementDirektLi.IsEnabled = false;
				RbElementDirektRe.IsEnabled = false;
				RbElementIndirektLi.IsEnabled = false;
				RbElementIndirektRe.IsEnabled = false;
				TbPosHeightDiff.Text = 150.ToString();
				_sldLdCalc.Item.ShiftBt = 150;
			}
			else
			{
				// When no bearing radio is checked, indirect-right becomes the default. The radios
				// are re-enabled only if the right side is not a locked type, so one side does not
				// undo the other side's lock.
				if (RbElementDirektLi.IsChecked == false && RbElementDirektRe.IsChecked == false
				&& RbElementIndirektLi.IsChecked == false && RbElementIndirektRe.IsChecked == false)
				{
					RbElementIndirektRe.IsChecked = true;
				}
				if ((_sldLdCalc.ElementRight.Type != 2) &&
				    (_sldLdCalc.ElementRight.Type != 4) &&
				    (_sldLdCalc.ElementRight.Type != 5))
				{
					RbElementDirektLi.IsEnabled = true;
					RbElementDirektRe.IsEnabled = true;
					RbElementIndirektLi.IsEnabled = true;
					RbElementIndirektRe.IsEnabled = true;
				}

				// For unlocked types, the height-difference box shows the stored ShiftBt instead
				// of a fixed value.
				TbPosHeightDiff.Text = _sldLdCalc.Item.ShiftBt.ToString();
			}

			// Types 0, 4 and 3 always get a depth of 8000, even when this method is called from
			// somewhere other than the drop-down.
			if (CbElementTypLi.SelectedIndex == 0 || CbElementTypLi.SelectedIndex == 4) // Typ 1 & 5
			// Beton <=> GK Holz Platte
			{
				_sldLdCalc.ElementLeft.Depth = 8000;
				TbElementDepthLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Depth);
			}

			// When the right side is of type 2, 4 or 5 too, the left height is kept and only the
			// right one is derived from it.
			if ((CbElementTypLi.SelectedIndex == 2 || CbElementTypLi.SelectedIndex == 5) && // Typ 3 & 6
			    !(_sldLdCalc.ElementRight.Type == 2 || _sldLdCalc.ElementRight.Type == 4 || _sldLdCalc.ElementRight.Type == 5))
			// GK Holz <=> GK Holz Platte | GK Holz <=> Circa
			{
				_sldLdCalc.ElementLeft.Height = 300 + _sldLdCalc.ElementRight.Height;
				TbElementHightLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Height);
			}

			if (CbElementTypLi.SelectedIndex == 3)
			{
				// Stahl <=> Stahl Träger
				_sldLdCalc.ElementLeft.Depth = 8000;
				TbElementDepthLe.Text = Convert.ToString(_sldLdCalc.ElementLeft.Depth);
			}
		}

		#endregion

		#region CbElementTypRe
		private void CbElementTypRe_DropDownOpened(object sender, EventArgs e)
		{
			// Saves the index that the right-side close handler compares against, and refreshes
			// the graphic page.
			_cbPuffer = CbElementTypRe.SelectedIndex;
			set_AktuellGrafikSeite(_isGeaendert);
		}

		private void CbElementTypRe_DropDownClosed(object sender, EventArgs e)
		{
			// Mirrors the left handler. The right-side defaults also set IsLeftLoad, which matches
			// the direct-right radio meaning bearing plus left load.
			if (_cbPuffer != CbElementTypRe.SelectedIndex)
			{
				_sldLdCalc.ElementRight.Type = CbElementTypRe.SelectedIndex;
				ChangedElementTypRe();

				if (CbElementTypRe.SelectedIndex == 0 || CbElementTypRe.SelectedIndex == 4) // Typ 1 & 5
				// Beton <=> GK Holz Platte
				{
					_sldLdCalc.ElementRight.Depth = 8000;
					TbElementDepthRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Depth);
					_sldLdCalc.ElementRight.Height = 300;
					TbElementHightRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Height);

					// alle direktlast zurücksetzen
					if (CbElementTypRe.SelectedIndex == 4)
					{
						RbElementDirektRe.IsChecked = true;
						_sldLdCalc.Item.IsBearing = true;
						_sldLdCalc.Item.IsLeftLoad = true;
					}
				}
				if (CbElementTypRe.SelectedIndex == 1)
				// Beton <=> Stahl Platte
				{
					_sldLdCalc.ElementRight.Depth = 300;
					TbElementDepthRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Depth);
					_sldLdCalc.ElementRight.Height = 500;
					TbElementHightRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Height);
				}
				if (CbElementTypRe.SelectedIndex == 2 || CbElementTypRe.SelectedIndex == 5) // Typ 3 & 6
				// GK Holz <=> GK Holz Platte | GK Holz <=> Circa
				{
					_sldLdCalc.ElementRight.Depth = 300;
					TbElementDepthRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Depth);
					// The right height is 300 above the left one. Example: a left height of 300
					// gives a right height of 600.
					_sldLdCalc.ElementRight.Height = 300 + _sldLdCalc.ElementLeft.Height;
					TbElementHightRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Height);
					// alle direktlast zurücksetzen
					RbElementDirektRe.IsChecked = true;
					_sldLdCalc.Item.IsBearing = true;
					_sldLdCalc.Item.IsLeftLoad = true;
				}
				if (CbElementTypRe.SelectedIndex == 3)
				// Stahl <=> Stahl Träger
				{
					_sldLdCalc.ElementRight.Depth = 8000;
					TbElementDepthRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Depth);
					_sldLdCalc.ElementRight.Height = 500;
					TbElementHightRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Height);
				}

				berechne_Alles();
				_isGeaendert = true;
				EinAusErg(_isGeaendert);
				set_AktuellGrafikSeite(_isGeaendert);

				if (CbElementTypRe.SelectedIndex == 2)
				{
					CbElementTypRe.ToolTip = SpList[EnumStringList.DorFBCorrectionFactorTooltip];
				}
				else
				{
					CbElementTypRe.ToolTip = "";
				}
			}
		}

		private void ChangedElementTypRe()
		{
			// Unlike the left method, the table and tree reload here also requires _cbPuffer to
			// differ from the right selection. It therefore depends on the value left by the last
			// DropDownOpened.
			if (_tableItem.Rows != null && CbElementTypLi != null && CbElementTypRe != null && _cbPuffer != CbElementTypRe.SelectedIndex)
			{
				SetCbTb(_sldLdCalc.ElementLeft.Type, _sldLdCalc.ElementRight.Type);
				load_treeview();
			}

			if (PlatteLi == null || CbElementTypRe == null)
			{
				return;
			}
			set_Image();
			if (_sldLdCalc.ElementRight.Type == 0)
				// Beton <=> GK Holz Platte
			{
				SetTypEnabled(true, true, true, false, false, false);
			}

			if (_sldLdCalc.ElementRight.Type == 1)
				// Beton u. Stahl Platte
			{
				SetTypEnabled(true, false, false, false, false, false);
			}

			if (_sldLdCalc.ElementRight.Type == 2)
			// GK Holz <=> GK Holz Platte
			{
				SetTypEnabled(true, false, false, false, false, false);
			}

			if (RbElementDirektLi == null || RbElementDirektRe == null || RbElementIndirektLi == null || RbElementIndirektRe == null)
			{
				return;
			}

			// setzt alle indirekten Lasten auf direkt (Platte mit GK unten und unten mit Platte)
			if (_sldLdCalc.ElementRight.Type == 2 ||
			    _sldLdCalc.ElementRight.Type == 4 ||
			    _sldLdCalc.ElementRight.Type == 5)
			{
				RbElementDirektRe.IsChecked = true;
				RbElementDirektLi.IsChecked = false;
				RbElementIndirektLi.IsChecked = false;
				RbElementIndirektRe.IsChecked = false;

				RbElementDirektLi.IsEnabled = false;
				RbElementDirektRe.IsEnabled = false;
				RbElementIndirektLi.IsEnabled = false;
				RbElementIndirektRe.IsEnabled = false;
				TbPosHeightDiff.Text = (-150).ToString();
				_sldLdCalc.Item.ShiftBt = -150;
			}
			else
			{
				if (RbElementDirektLi.IsChecked == false && RbElementDirektRe.IsChecked == false
				&& RbElementIndirektLi.IsChecked == false && RbElementIndirektRe.IsChecked == false)
				{
					RbElementIndirektRe.IsChecked = true;
				}

				if ((_sldLdCalc.ElementLeft.Type != 2) &&
			    (_sldLdCalc.ElementLeft.Type != 4) &&
			    (_sldLdCalc.ElementLeft.Type != 5))
				{
					RbElementDirektLi.IsEnabled = true;
					RbElementDirektRe.IsEnabled = true;
					RbElementIndirektLi.IsEnabled = true;
					RbElementIndirektRe.IsEnabled = true;
				}

				TbPosHeightDiff.Text = _sldLdCalc.Item.ShiftBt.ToString();
			}
			
			if (CbElementTypRe.SelectedIndex == 0 || CbElementTypRe.SelectedIndex == 4) // Typ 1 & 5
			// Beton <=> GK Holz Platte
			{
				_sldLdCalc.ElementRight.Depth = 8000;
				TbElementDepthRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Depth);
			}

			// Unlike the left-side method, the derived height is applied here whatever the left
			// type is.
			if (CbElementTypRe.SelectedIndex == 2 || CbElementTypRe.SelectedIndex == 5) // Typ 3 & 6
			// GK Holz <=> GK Holz Platte | GK Holz <=> Circa
			{
				_sldLdCalc.ElementRight.Height = 300 + _sldLdCalc.ElementLeft.Height;
				TbElementHightRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Height);
			}

			if (CbElementTypRe.SelectedIndex == 3)
			// Stahl <=> Stahl Träger
			{
				_sldLdCalc.ElementRight.Depth = 8000;
				TbElementDepthRi.Text = Convert.ToString(_sldLdCalc.ElementRight.Depth);
			}
		}

		#endregion

		#endregion

		#region Element

		#region Links
		private void RbElementIndirektLi_Click(object sender, RoutedEventArgs e)
		{
			// Each radio maps to a pair (IsBearing, IsLeftLoad): IndirektLi gives (false, false),
			// DirektLi (true, false), IndirektRe (false, true), DirektRe (true, true). The model
			// changes only when the radio ends up checked. The bearing image is refreshed in every
			// case.
			if (RbElementIndirektLi.IsChecked == true)
			{
				_sldLdCalc.Item.IsBearing = false;
				_sldLdCalc.Item.IsLeftLoad = false;
				_isGeaendert = true;
				EinAusErg(_isGeaendert);
				set_AktuellGrafikSeite(_isGeaendert);
			}
			set_ImageBearing();
		}

		private void RbElementDirektLi_Click(object sender, RoutedEventArgs e)
		{
			if (RbElementDirektLi.IsChecked == true)
			{
				_sldLdCalc.Item.IsBearing = true;
				_sldLdCalc.Item.IsLeftLoad = false;
				_isGeaendert = true;
				EinAusErg(_isGeaendert);
				set_AktuellGrafikSeite(_isGeaendert);
			}
			set_ImageBearing();
		}
		#endregion

		#region Rechts
		private void RbElementIndirektRe_Click(object sender, RoutedEventArgs e)
		{
			if (RbElementIndirektRe.IsChecked == true)
			{
				_sldLdCalc.Item.IsBearing = false;
				_sldLdCalc.Item.IsLeftLoad = true;
				_isGeaendert = true;
				EinAusErg(_isGeaendert);
				set_AktuellGrafikSeite(_isGeaendert);
			}
			set_ImageBearing();
		}

		private void RbElementDirektRe_Click(object sender, RoutedEventArgs e)
		{
			if (RbElementDirektRe.IsChecked == true)
			{
				_sldLdCalc.Item.IsBearing = true;
				_sldLdCalc.Item.IsLeftLoad = true;
				_isGeaendert = true;
				EinAusErg(_isGeaendert);
				set_AktuellGrafikSeite(_isGeaendert);
			}
			set_ImageBearing();
		}
		#endregion

		/// <summary>
		/// Inverse of the four radio handlers. It checks the radio that matches the (IsBearing,
		/// IsLeftLoad) pair; WPF grouping is what clears the other radios.
		/// </summary>
		private void ChangedElementBearing()
		{
			// setzt Direkt / Indirekt Links
			if (!_sldLdCalc.Item.IsBearing && !_sldLdCalc.Item.IsLeftLoad)
			{
				RbElementIndirektLi.IsChecked = true;
			}
			if (_sldLdCalc.Item.IsBearing && !_sldLdCalc.Item.IsLeftLoad)
			{
				RbElementDirektLi.IsChecked = true;
			}
			if (!_sldLdCalc.Item.IsBearing && _sldLdCalc.Item.IsLeftLoad)
			{
				RbElementIndirektRe.IsChecked = true;
			}
			// beiden AN
			if (_sldLdCalc.Item.IsBearing && _sldLdCalc.Item.IsLeftLoad)
			{
				RbElementDirektRe.IsChecked = true;
			}
		}

		private void RbElementSleeveRi_Click(object sender, RoutedEventArgs e)
		{
			// The sleeve side is a single flag: true means right, false means left.
			// ChangedElementSleeve reads it back into the radios.
			_sldLdCalc.Item.IsRightSleeve = true;
			_isGeaendert = true;
			EinAusErg(_isGeaendert);
			set_AktuellGrafikSeite(_isGeaendert);
		}

		private void RbElementSleeveLe_Click(object sender, RoutedEventArgs e)
		{
			_sldLdCalc.Item.IsRightSleeve = false;
			_isGeaendert = true;
			EinAusErg(_isGeaendert);
			set_AktuellGrafikSeite(_isGeaendert);
		}

		private void ChangedElementSleeve()
		{
			// setzt Hülse links oder rechts
			if (_sldLdCalc.Item.IsRightSleeve)
			{
				RbElementSleeveRi.IsChecked = true;
			}
			else
			{
				RbElementSleeveLe.IsChecked = true;
			}
		}

		#region CbElementConcrete

		#region CbElementConcreteLi
		private void CbElementConcreteLe_DropDownOpened(object sender, EventArgs e)
		{
			_cbPuffer = CbElementConcreteLe.SelectedIndex;
			set_AktuellGrafikSeite(_isGeaendert);
		}

		private void CbElementConcreteLe_DropDownClosed(object sender, EventArgs e)
		{
			// Returns when the combo is empty or its index did not change since it was opened. The
			// concrete is stored by its displayed name, not by its index.
			if (CbElementConcreteLe == null || CbElementConcreteLe.Text == "" || _cbPuffer == CbElementConcreteLe.SelectedIndex)
			{
				return;
			}
			_sldLdCalc.ElementLeft.ConcreteName = CbElementConcreteLe.Text;
			_isGeaendert = true;
			EinAusErg(_isGeaendert);
			set_AktuellGrafikSeite(_isGeaendert);
		}
		#endregion

		#region CbElementConcreteRi
		private void CbElementConcreteRi_DropDownOpened(object sender, EventArgs e)
		{
			// Only saves the index and refreshes the graphic page. Unlike the left side, this file
			// has no handler that stores the right concrete name.
			_cbPuffer = CbElementConcreteRi.SelectedIndex;
			set_AktuellGrafikSeite(_isGeaendert);
		}
		#endregion

		#endregion

		#endregion
	}
}
