/*
 * Code-behind helpers for the main window. They parse and range-check numbers typed into text
 * boxes and save or load the data set DataSetSldLd as XML with its schema. They also keep an
 * eight-slot recent-file list in SldLd_file.list under _iniPath, fill the material combo boxes for
 * a chosen norm, derive dowel count, spacing and edge distance from the left element length, and
 * show or hide tabs and line-load rows. Edits share _pufferStr (the text before the edit),
 * _isGeaendert with EinAusErg, and _sldLdCalc.Item. Opening a file runs load_DS before
 * set_DS2ProjItem and the GUI refresh, and make_file_list reads the list through load_file_list
 * before rewriting it with save_file_list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml;
using SLDLD_calculation;
using SldLdGraphic;
using Microsoft.Win32;
using Window = System.Windows.Window;

namespace Ixlavio.Software.Dorn
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow
	{

		/// <summary>
		/// get the comma point double value from stRvalue
		/// </summary>
		/// <param name="stRvalue">string with double input</param>
		/// <returns>double value, 0 if invalid parse</returns>
		private static double get_pars(string stRvalue)
		{
			// Parsing uses the current culture with NumberStyles.Any, so a culture with a decimal
			// comma reads "1,5" as 1.5. Text that fails to parse yields 0, so callers cannot tell
			// "0" from invalid input.
			double result;
			bool success = double.TryParse(Convert.ToString(stRvalue), NumberStyles.Any, NumberFormatInfo.CurrentInfo,
				out result);
			if (!success)
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// checks if wert is 0 in Toleranz deltaW
		/// </summary>
		/// <param name="wert">value to check</param>
		/// <param name="deltaW">absolute accurancy</param>
		/// <returns>true, if >= 0 in Toleranz</returns>
		private static bool checkNull(double wert, double deltaW = Toleranz)
		{
			// The comparison is strict: with deltaW 0.001, -0.0005 counts as zero but exactly
			// 0.001 does not.
			return deltaW > Math.Abs(wert);
		}

		private static double CleanDbl(object Expression)
		{
			// Same culture-based parse as get_pars but for any object, which is first turned into
			// text with Convert.ToString. Failure returns 0.
			double val;
			return double.TryParse(Convert.ToString(Expression), NumberStyles.Any, NumberFormatInfo.CurrentInfo, out val)
				? val
				: 0;
		}

		private string IntOKStr(string tbtext, int min, int max, string def)
		{
			// Both bounds are inclusive: with min 1 and max 10, "10" is returned as "10" and "12"
			// returns def. Non-integer text and out-of-range values show the same error message.
			if (IsInt(tbtext))
			{
				int Result = Convert.ToInt32(tbtext);
				if ((Result > max) || (Result < min))
				{
					MessageBox.Show(SpList[535], SpList[445], MessageBoxButton.OK, MessageBoxImage.Error);
					return (def);
				}

				return Result.ToString();
			}

			MessageBox.Show(SpList[535], SpList[445], MessageBoxButton.OK, MessageBoxImage.Error);
			return (def);
		}


		private string DblOKStr(string tbtext, double min, double max, string def, string nks = "F2")
		{
			if (IsNumeric(tbtext))
			{
				// The range check runs on the parsed value before formatting, so with min 0, max 5
				// and the default "F2", "4.567" passes and comes back as "4.57". Anything else
				// returns def unchanged.
				double Result = CleanDbl(tbtext);
				if ((Result > max) || (Result < min))
				{
					MessageBox.Show(SpList[535], SpList[445], MessageBoxButton.OK, MessageBoxImage.Error);
					return (def);
				}

				return Result.ToString(nks);
			}

			MessageBox.Show(SpList[535], SpList[445], MessageBoxButton.OK, MessageBoxImage.Error);
			return (def);
		}

		public void save_DS(string pathFileName)
		{
			if (pathFileName != null)
			{
				// Paths of six characters or fewer are skipped silently. FileMode.Create
				// overwrites an existing file.
				if (pathFileName.Length > 6)
				{
					using (FileStream writeStream = new FileStream(pathFileName, FileMode.Create))
					{
						XmlTextWriter xmlWriteStream = new XmlTextWriter(writeStream, System.Text.Encoding.Unicode);
						// The schema is written with the data so that load_DS can rebuild tables
						// and columns with XmlReadMode.ReadSchema. The text is UTF-16.
						DataSetSldLd.WriteXml(xmlWriteStream, XmlWriteMode.WriteSchema);
						writeStream.Close();
					}
				}
			}
		}


		public bool load_DS(string pathFileName)
		{
			// Only a failed read returns false. A null path or a missing file returns true without
			// loading anything, so callers that need the file check File.Exists themselves, as
			// OpenFileFromList does.
			if (pathFileName != null)
			{
				if (File.Exists(pathFileName))
				{
					try
					{
						using (FileStream readStream = new FileStream(pathFileName, FileMode.Open))
						{
							XmlTextReader xmlReadStream = new XmlTextReader(readStream);
							// With DTDs prohibited and no resolver, a file containing a DTD makes
							// the read throw, which lands in the catch below.
							xmlReadStream.DtdProcessing = DtdProcessing.Prohibit;
							xmlReadStream.XmlResolver = null;
							// The data set is cleared first so the loaded rows replace the current
							// ones instead of being appended to them. If the read fails, the data
							// set stays cleared, the title is not updated and false is returned.
							DataSetSldLd.Clear();
							DataSetSldLd.ReadXml(xmlReadStream, XmlReadMode.ReadSchema);
							readStream.Close();

							DornWindow.Title = SpList[2] + " - " + pathFileName;      // Zeige Bauteilname davor
						}
					}
					catch
					{
						MessageBox.Show(SpList[355], SpList[221]);
						return false;
					}
				}
			}
			return true;
		}

		private void NormAktion(LandesCode tempNormID)
		{
			// The same list instances feed the left and right boxes, so clearing a list changes
			// both boxes at once.
			DowelNormData normData = new DowelNormData();

			betonKlassenCombobox.Clear();
			foreach (Beton item in normData.Betonfestigkeiten[tempNormID])
			{
				betonKlassenCombobox.Add((string)TypeDescriptor.GetConverter(item.Bezeichnung).ConvertTo(item.Bezeichnung, typeof(string)));
			}
			CbElementConcreteLe.ItemsSource = betonKlassenCombobox;
			CbElementConcreteRi.ItemsSource = betonKlassenCombobox;

			stahlKlassenCombobox.Clear();
			foreach (Betonstahl item in normData.Stahlfestigkeiten[tempNormID])
			{
				stahlKlassenCombobox.Add((string)TypeDescriptor.GetConverter(item.Bezeichnung).ConvertTo(item.Bezeichnung, typeof(string)));
			}
			CbElementSteelLe.ItemsSource = stahlKlassenCombobox;
			CbElementSteelRi.ItemsSource = stahlKlassenCombobox;

			CbElementSteelLe.SelectedIndex = 0;						// StandardSette setzen
			CbElementSteelRi.SelectedIndex = 0;
			CbElementConcreteLe.SelectedIndex = 0;
			CbElementConcreteRi.SelectedIndex = 0;

			// The arguments follow the signature order (TiPr, TiNo, TiPo, TiEl, TiSl, TiLl, …), so
			// this shows the position, element and line-load tabs and hides the single-load tab.
			setTabControl(false, false, true, true, false, true, false, false, false, false );
			TabItemPosition.IsSelected = true;
			// Region.Norm is set before set_ini runs. The chosen norm is also stored on the local
			// normData.
			Region.Norm = tempNormID;

			set_ini();
			normData.NormCountry = tempNormID;

			ReinfDiamSxL18.IsEnabled = false;                            // Bsp. mit Standardsetzung
			ReinfDiamSxR18.IsEnabled = false;
			ReinfDiamSyL18.IsEnabled = false;
			ReinfDiamSyR18.IsEnabled = false;
			// The 18 buttons stay disabled unless some row of RangeDAsxN has 18 in column 0. The
			// loop below does the same for 14.
			for (int i = 0; i < normData.Material.RangeDAsxN.GetLength(0); i++)
			{
				if (normData.Material.RangeDAsxN[i, 0] == 18)
				{
					ReinfDiamSxL18.IsEnabled = true;
					ReinfDiamSxR18.IsEnabled = true;
					ReinfDiamSyL18.IsEnabled = true;
					ReinfDiamSyR18.IsEnabled = true;
				}
			}

			ReinfDiamSxL14.IsEnabled = false;                        // Bsp. mit Standardsetzung
			ReinfDiamSxR14.IsEnabled = false;
			ReinfDiamSyL14.IsEnabled = false;
			ReinfDiamSyR14.IsEnabled = false;
			for (int i = 0; i < normData.Material.RangeDAsxN.GetLength(0); i++)
			{
				if (normData.Material.RangeDAsxN[i, 0] == 14)
				{
					ReinfDiamSxL14.IsEnabled = true;
					ReinfDiamSxR14.IsEnabled = true;
					ReinfDiamSyL14.IsEnabled = true;
					ReinfDiamSyR14.IsEnabled = true;
				}
			}
		}

		private void preNoChange()
		{
			// _pufferStr holds the text the box had before the edit. It is restored when the new
			// entry is not an integer or is below 1.
			if (!IsInt(TbArrTrueN.Text) || Convert.ToInt32(TbArrTrueN.Text) < 1)
			{
				TbArrTrueN.Text = _pufferStr;
				MessageBox.Show(SpList[445], SpList[223], MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			// _pufferStr is converted as an integer here, so it must hold the count shown before
			// the edit.
			int varOldNo = Convert.ToInt32(_pufferStr);
			int varNewNo = Convert.ToInt32(TbArrTrueN.Text);

			if (Math.Abs(varOldNo - varNewNo) > Toleranz)
			{
				_sldLdCalc.Item.PreNo = varNewNo;
				// Length in the text box is divided by 1000 for getPreDist. For example, "2000"
				// and 4 dowels give 2.0, then spacing 0.500 and edge 0.250.
				_sldLdCalc.Item.PreDist = getPreDist(Convert.ToDouble(TbElementLengthLe.Text) / 1000, varNewNo)[0];
				TbArrTrueDist.Text = _sldLdCalc.Item.PreDist.ToString("F3");
				_sldLdCalc.Item.PreEdge = getPreDist(Convert.ToDouble(TbElementLengthLe.Text) / 1000, varNewNo)[1];
				TbArrTrueEdge.Text = _sldLdCalc.Item.PreEdge.ToString("F3");
				_isGeaendert = true;
				EinAusErg(_isGeaendert);
				handle_Anordnung(false, false, true);
			}
		}

		private void preDistChange()
		{
			if (!IsNumeric(TbArrTrueDist.Text))
			{
				TbArrTrueDist.Text = _pufferStr;
				MessageBox.Show(SpList[445], SpList[223], MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			// Both texts go through get_pars, so an unparsable _pufferStr counts as 0 and any
			// valid new value counts as a change.
			double varOld = get_pars(_pufferStr);
			double varNew = get_pars(TbArrTrueDist.Text);

			if (Math.Abs(varOld - varNew) > Toleranz)
			{
				_sldLdCalc.Item.PreDist = varNew;
				// Index 1 of getPreEdge is the edge distance and index 0 the count. For 2000 and
				// 0.5, PreEdge is 0.250 and PreNo is 4. A joint shorter than twice the spacing
				// gives 0 for both.
				_sldLdCalc.Item.PreEdge = getPreEdge(Convert.ToDouble(TbElementLengthLe.Text) / 1000, varNew)[1];
				TbArrTrueEdge.Text = _sldLdCalc.Item.PreEdge.ToString("F3");
				_sldLdCalc.Item.PreNo = (int)getPreEdge(Convert.ToDouble(TbElementLengthLe.Text) / 1000, varNew)[0];
				TbArrTrueN.Text = _sldLdCalc.Item.PreNo.ToString("F0");
				_isGeaendert = true;
				EinAusErg(_isGeaendert);
				handle_Anordnung(true, false, false);
			}
		}

		private double[] getPreEdge(double laengeFuge, double abstandDorn)
		{
			// The result holds the count in [0] and the edge distance in [1], both 0 when the
			// inputs fail the checks or the joint is shorter than two spacings.
			double[] ret = new double[2];
			if (IsNumeric(laengeFuge) && IsNumeric(abstandDorn))
			{
				if (laengeFuge >= (abstandDorn * 2))
				{
					// The count is the spacing count truncated toward zero. For laengeFuge 2.1 and
					// abstandDorn 0.5: anzahlAbst 4, anzahlDorn 3, randAbst (2.1 − 1.5) / 2 = 0.3.
					int anzahlAbst = (int)(laengeFuge / abstandDorn);
					int anzahlDorn = anzahlAbst - 1;
					double randAbst = (laengeFuge - (abstandDorn * anzahlDorn)) / 2;
					ret[0] = anzahlAbst;
					ret[1] = randAbst;
				}
				else
				{
					ret[0] = 0;
					ret[1] = 0;
				}
			}
			else
			{
				ret[0] = 0;
				ret[1] = 0;
			}
			return ret;
		}

		private double[] getPreDist(double laengeFuge, int anzDorn)
		{
			double[] ret = new double[2];
			if (IsNumeric(laengeFuge) && IsInt(anzDorn))
			{
				// The spacing is the length divided by the count, so the edge distance always
				// comes out as half a spacing. For length 2.0 and 4: abstand 0.5, zahl 3, randAbst
				// (2.0 − 1.5) / 2 = 0.25, which getPreEdge maps back to 4.
				double abstand = laengeFuge / anzDorn;
				int zahl = anzDorn - 1;
				double randAbst = (laengeFuge - (abstand * zahl)) / 2;
				ret[0] = abstand;
				ret[1] = randAbst;
			}
			else
			{
				ret[0] = 0;
				ret[1] = 0;
			}
			return ret;
		}



		private void set_DokuInternetLink()
		{
			if (HasConnection())
			{
				// A Belgian project viewed in any language other than nl_BE opens a fixed page.
				// Every other case opens the link stored for the current norm. UseShellExecute
				// lets the shell open the link in the default handler.
				if (DataSetSldLd.Tables["Project"].Rows[0]["NormID"].ToString() == "be" && Region.Sprache != SprachCode.nl_BE)
				{
					Process.Start(new ProcessStartInfo("https://www.docs-portal.example/documentations/product-6") { UseShellExecute = true });    // AbZ BE
				}
				else
				{
					Process.Start(new ProcessStartInfo(Region.WebLinkZulassung[Region.Norm]) { UseShellExecute = true });    // AbZ 
				}
			}
			else
			{
				MessageBox.Show(SpList[548] + " " + SpList[550], SpList[547], MessageBoxButton.OK, MessageBoxImage.Information);
			}
		}

		private void OpenFileFromList(string profile)
		{
			// Only an explicit No cancels the open.
			if (MessageBox.Show(SpList[435] + "\n" + profile, SpList[223], MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.No)
			{
				if (File.Exists(profile))
				{
					_filename = profile;
					// The steps run in order: the data set is loaded, the project item is filled
					// from row 0, and then the GUI, tree and results are refreshed from that item.
					// A file that cannot be read leaves a new document.
					set_nsf();
					set_p_txt();
					// A failed read falls back to a new document and skips the file-list update.
					if (!load_DS(profile)) { NewDocument(); return; }
					set_DS2ProjItem(0);
					set_Item2GUI();
					load_treeview();
					berechne_Alles();
					get_selectDowelIndex();
					TabItemPosition.IsSelected = true;
					DornWindow.Title = SpList[2] + " - " + profile;
					// This moves the opened file to the top of the recent list and refreshes the
					// menu box.
					make_file_list(profile);
				}
				else
				{
					MessageBox.Show(SpList[436], SpList[223], MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}
		}

		/// <summary>
		/// reads a (new) profilename from *.list to update the file-history in SldLdWindow and ExitWindow
		/// </summary>
		/// <returns></returns>
		private string[] load_file_list()
		{
			// Slot 0 gets a "#" marker and slots 1–7 get the first seven lines of the file, so
			// each saved entry moves down one slot on loading. A file with fewer lines leaves null
			// in the remaining slots. A missing or unreadable file fills all eight slots with
			// "-/-".
			string[] fileList = new string[8];
			if (File.Exists(_iniPath + "\\" + "SldLd_file.list"))
			{
				try
				{
					using (StreamReader stRead = new StreamReader(_iniPath + "\\" + "SldLd_file.list"))
					{
						fileList[0] = "#";
						for (int i = 1; i < 8; i++)
						{
							fileList[i] = stRead.ReadLine();
						}
						stRead.Close();
					}
				}
				catch
				{
					for (int i = 0; i < 8; i++)
					{
						fileList[i] = "-/-";
					}
				}
			}
			else
			{
				for (int i = 0; i < 8; i++)
				{
					fileList[i] = "-/-";
				}
			}
			return (fileList);
		}

		/// <summary>
		/// set the visibility of the language radio buttons
		/// </summary>
		private void set_language_rb()
		{
			// Each language button is enabled only if Region.VorhandeneSprachen marks that
			// language as available.
			RbLangDe.IsEnabled = Region.VorhandeneSprachen[SprachCode.de_DE];
			RbLangUk.IsEnabled = Region.VorhandeneSprachen[SprachCode.en_UK];
			RbLangFr.IsEnabled = Region.VorhandeneSprachen[SprachCode.fr_FR];
			RbLangIt.IsEnabled = Region.VorhandeneSprachen[SprachCode.it_IT];
			RbLangNl.IsEnabled = Region.VorhandeneSprachen[SprachCode.nl_NL];
			RbLangCz.IsEnabled = Region.VorhandeneSprachen[SprachCode.cs_CZ];
			RbLangPl.IsEnabled = Region.VorhandeneSprachen[SprachCode.pl_PL];
			RbLangRu.IsEnabled = Region.VorhandeneSprachen[SprachCode.ru_RU];
			RbLangSi.IsEnabled = Region.VorhandeneSprachen[SprachCode.sl_SI];
			RbLangHr.IsEnabled = Region.VorhandeneSprachen[SprachCode.hr_HR];
			RbLangNlBe.IsEnabled = Region.VorhandeneSprachen[SprachCode.nl_BE];
			RbLangHu.IsEnabled = Region.VorhandeneSprachen[SprachCode.hu_HU];
		}

		private void make_file_list(string tempfilename)
		{
			int j = 0;
			_lastFileList = load_file_list();

			// A list read from the file starts with "#", so this branch runs whenever the file
			// could be read. Only a missing or unreadable list takes the else branch.
			if (_lastFileList[0] != ("-/-"))
			{
				// The extension check is case-sensitive, so ".sldld" takes the other branch.
				if (Path.GetExtension(tempfilename) == ".SLDLD")
				{
					// The new name goes to slot 0, and j skips the slot that already held it, so
					// later entries move up over it. Read as #,A,B,C,D,E,F,G, opening N gives
					// N,A,…,G and opening B gives B,A,C,D,E,F,G,G.
					_lastFileList[0] = tempfilename;
					for (int i = 1; i < 8; i++)
					{
						j++;
						if (_lastFileList[i] == tempfilename)
						{
							j++;
						}

						if (j < 8)
							_lastFileList[i] = _lastFileList[j];
					}
				}
				else
				{
					// Every entry moves up one slot, so #,A,…,G becomes A,B,C,D,E,F,G,G.
					for (int i = 0; i < 8; i++)
					{
						j++;
						if (j < 8)
							_lastFileList[i] = _lastFileList[j];
					}
				}
			}
			else
			{
				if (Path.GetExtension(tempfilename) == ".SLDLD")
				{
					_lastFileList[0] = tempfilename;
				}
			}
			save_file_list(_lastFileList);
			LastFilesBox.Items.Clear();
			// At most five names are shown, and the loop stops after adding the first "-/-".
			int k = 0;
			foreach (string item in _lastFileList)
			{
				k++;
				LastFilesBox.Items.Add(Path.GetFileName(item));
				if (k == 5 || (item == "-/-"))
					break;
			}
		}

		private void save_file_list(string[] tempfilelist)
		{
			try
			{
				// Any error, such as an unwritable folder, is swallowed, so the recent-file list
				// is simply left as it was.
				StreamWriter stwrite = new StreamWriter(_iniPath + "\\" + "SldLd_file.list");
				for (int i = 0; i < 8; i++)
				{
					stwrite.WriteLine(tempfilelist[i]);
				}
				stwrite.Close();
			}
			catch
			{
				// ignored
			}
		}

		#region Methoden


		/// <summary>
		/// 
		/// </summary>
		/// <param name="TiPr"></param>
		/// <param name="TiNo"></param>
		/// <param name="TiPo"></param>
		/// <param name="TiEl"></param>
		/// <param name="TiLl"></param>
		/// <param name="TiSl"></param>
		/// <param name="TiAn"></param>
		/// <param name="TiRe"></param>
		/// <param name="TiLa"></param>
		/// <param name="TiOf"></param>
		private void setTabControl(bool TiPr, bool TiNo, bool TiPo, bool TiEl,
			bool TiSl, bool TiLl, bool TiAn, bool TiRe,
			bool TiLa, bool TiOf)
		{
			// TiSl comes before TiLl in the parameter list, so callers must pass the single-load
			// flag fifth and the line-load flag sixth.
			TabItemProject.Visibility = (TiPr ? Visibility.Visible : Visibility.Collapsed);
			TabItemNorm.Visibility = (TiNo ? Visibility.Visible : Visibility.Collapsed);
			TabItemPosition.Visibility = (TiPo ? Visibility.Visible : Visibility.Collapsed);
			TabItemElement.Visibility = (TiEl ? Visibility.Visible : Visibility.Collapsed);
			TabItemLineload.Visibility = (TiLl ? Visibility.Visible : Visibility.Collapsed);
			TabItemSingleLoad.Visibility = (TiSl ? Visibility.Visible : Visibility.Collapsed);
			TabItemArr.Visibility = (TiAn ? Visibility.Visible : Visibility.Collapsed);
			TabItemReinf.Visibility = (TiRe ? Visibility.Visible : Visibility.Collapsed);
			TabItemLang.Visibility = (TiLa ? Visibility.Visible : Visibility.Collapsed);
			TabItemOffice.Visibility = (TiOf ? Visibility.Visible : Visibility.Collapsed);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="tb"></param>
		/// <param name="minVar"></param>
		/// <param name="maxVar"></param>
		/// <param name="oldVarText"></param>
		/// <param name="lmass"></param>
		/// <param name="mindest"></param>
		private void LostTb(TextBox tb, double minVar, double maxVar, string oldVarText, bool lmass = false, double mindest = 0)
		{
			// Invalid or out-of-range text is replaced by oldVarText, so nothing below runs unless
			// a valid value differs from the old one.
			tb.Text = DblOKStr(tb.Text, minVar, maxVar, oldVarText, "F2");
			if (Math.Abs(CleanDbl(oldVarText) - CleanDbl(tb.Text)) > Toleranz)
			{
				_isGeaendert = true;
				EinAusErg(_isGeaendert);
				if (tb.Name == "TbLineLoadB1Vl")
				{
					// With a rectangular load, the right value follows the left so both ends stay
					// equal.
					if (RbLineLoadRec.IsChecked == true)    // Last rechteckig
					{
						TbLineLoadB1Vr.Text = tb.Text;
					}
				}

				if (lmass)
				{
					SortLoadInput();
					check_Lineload(tb.Text);
				}

				// A nonzero mindest pushes small values out to its sign's bound. With mindest 0.5,
				// 0.2 becomes 0.50, -0.2 becomes -0.50 and 0 becomes 0.50. This adjustment runs
				// after the range check.
				if (Math.Abs(mindest) > Toleranz)
				{
					if (CleanDbl(tb.Text) >= 0 && CleanDbl(tb.Text) < mindest)
					{
						tb.Text = mindest.ToString("F2");
					}

					if (CleanDbl(tb.Text) <= 0 && CleanDbl(tb.Text) > -mindest)
					{
						tb.Text = (-mindest).ToString("F2");
					}
				}

			}
		}

		/// <summary>
		/// get unical name for openting item
		/// </summary>
		/// <param name="startName">name</param>
		/// <param name="tblItems">data table</param>
		/// <param name="colName">column name</param>
		/// <returns></returns>
		private string get_NewItemName(string startName, DataTable tblItems, string colName)
		{
			// Comparison is exact and case-sensitive. With "Pos" and "Pos (1)" taken, the result
			// is "Pos (2)".
			bool nameTaken = false;
			for (int j = 0; j < tblItems.Rows.Count; j++)
			{
				if (tblItems.Rows[j][colName].ToString() == startName)
				{
					nameTaken = true;
				}
			}

			if (!nameTaken) return startName;
			for (int i = 1; i < 100; i++)
			{
				nameTaken = false;
				for (int j = 0; j < tblItems.Rows.Count; j++)
				{
					if (tblItems.Rows[j][colName].ToString() == startName + " (" + i + ")")
					{
						nameTaken = true;
					}
				}

				if (!nameTaken) return startName + " (" + i + ")";
			}

			// Once suffixes 1 to 99 are all taken, "(100)" is returned without checking whether it
			// exists.
			return startName + " (100)";
		}

		/// <summary>
		/// clear and empty the lineload input vector
		/// update graph pic
		/// </summary>
		private void setLbTbEmpty(double neuL, double neuVl, double neuVr)
		{
			// neuL is divided by 1000 for display, so 2500 shows as "2.50". Rows 2–8 are reset to
			// zero.
			TbLineLoadB1L.Text = (neuL / 1000).ToString("F2");
			TbLineLoadB1Vl.Text = neuVl.ToString("F2");
			TbLineLoadB1Vr.Text = neuVr.ToString("F2");
			TbLineLoadB2L.Text = "0";
			TbLineLoadB2Vl.Text = "0";
			TbLineLoadB2Vr.Text = "0";
			TbLineLoadB3L.Text = "0";
			TbLineLoadB3Vl.Text = "0";
			TbLineLoadB3Vr.Text = "0";
			TbLineLoadB4L.Text = "0";
			TbLineLoadB4Vl.Text = "0";
			TbLineLoadB4Vr.Text = "0";
			TbLineLoadB5L.Text = "0";
			TbLineLoadB5Vl.Text = "0";
			TbLineLoadB5Vr.Text = "0";
			TbLineLoadB6L.Text = "0";
			TbLineLoadB6Vl.Text = "0";
			TbLineLoadB6Vr.Text = "0";
			TbLineLoadB7L.Text = "0";
			TbLineLoadB7Vl.Text = "0";
			TbLineLoadB7Vr.Text = "0";
			TbLineLoadB8L.Text = "0";
			TbLineLoadB8Vl.Text = "0";
			TbLineLoadB8Vr.Text = "0";
		}

		/// <summary>
		/// set label and TxtFelder visible or not visible
		/// </summary>
		/// <param name="lab">label</param>
		/// <param name="tbL">TextBoy length</param>
		/// <param name="tbVl">left</param>
		/// <param name="tbVr">right</param>
		/// <param name="sichtbar">bool value visible</param>
		private void setLbTb(Label lab, TextBox tbL, TextBox tbVl, TextBox tbVr, bool sichtbar)
		{
			if (sichtbar)
			{
				lab.Visibility = Visibility.Visible;
				tbL.Visibility = Visibility.Visible;
				tbVl.Visibility = Visibility.Visible;
				tbVr.Visibility = Visibility.Visible;
			}
			else
			{
				// Hidden rows are zeroed so their values contribute nothing. Hidden keeps their
				// layout space, unlike Collapsed.
				lab.Visibility = Visibility.Hidden;
				tbL.Text = "0";
				tbL.Visibility = Visibility.Hidden;
				tbVl.Text = "0";
				tbVl.Visibility = Visibility.Hidden;
				tbVr.Text = "0";
				tbVr.Visibility = Visibility.Hidden;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		/// <param name="isTrapez"></param>
		/// <param name="isFreeLoad"></param>
		private void set_TextboxLoad(bool isTrapez, bool isFreeLoad)
		{
			// With neither flag set, the load is rectangular: only the left value is shown, the
			// right value copies it and the length is locked to the element length. If both flags
			// are set, both blocks below run and the length stays editable.
			if (!isTrapez && !isFreeLoad)
			{
				LabLineLoadVl.Content = ("v Ed");
				LabLineLoadVr.Visibility = Visibility.Hidden;
				LabLineLoadVrDim.Visibility = Visibility.Hidden;
				TbLineLoadB1Vr.Visibility = Visibility.Hidden;
				TbLineLoadB1Vr.Text = TbLineLoadB1Vl.Text;
				TbLineLoadB1L.IsEnabled = false;
				// The element length must be integer text, and dividing by 1000.0 avoids integer
				// division, so "2500" becomes "2.50".
				TbLineLoadB1L.Text = (Convert.ToInt32(TbElementLengthLe.Text) / 1000.0).ToString("F2");
			}
			if (isTrapez)
			{
				LabLineLoadVl.Content = SpList[97];                 // Detail Trapez
				LabLineLoadVr.Visibility = Visibility.Visible;
				LabLineLoadVrDim.Visibility = Visibility.Visible;
				TbLineLoadB1Vr.Visibility = Visibility.Visible;
				TbLineLoadB1L.IsEnabled = false;
				TbLineLoadB1L.Text = (Convert.ToInt32(TbElementLengthLe.Text) / 1000.0).ToString("F2");
			}
			if (isFreeLoad)
			{
				LabLineLoadVl.Content = SpList[97];                 // Detail
				LabLineLoadVr.Visibility = Visibility.Visible;
				LabLineLoadVrDim.Visibility = Visibility.Visible;
				TbLineLoadB1Vr.Visibility = Visibility.Visible;
				TbLineLoadB1L.IsEnabled = true;
			}

			// Rows 2–8 are shown only for a free load. Otherwise they are hidden and their values
			// zeroed by setLbTb.
			setLbTb(LabLineLoadB2, TbLineLoadB2L, TbLineLoadB2Vl, TbLineLoadB2Vr, isFreeLoad);
			setLbTb(LabLineLoadB3, TbLineLoadB3L, TbLineLoadB3Vl, TbLineLoadB3Vr, isFreeLoad);
			setLbTb(LabLineLoadB4, TbLineLoadB4L, TbLineLoadB4Vl, TbLineLoadB4Vr, isFreeLoad);
			setLbTb(LabLineLoadB5, TbLineLoadB5L, TbLineLoadB5Vl, TbLineLoadB5Vr, isFreeLoad);
			setLbTb(LabLineLoadB6, TbLineLoadB6L, TbLineLoadB6Vl, TbLineLoadB6Vr, isFreeLoad);
			setLbTb(LabLineLoadB7, TbLineLoadB7L, TbLineLoadB7Vl, TbLineLoadB7Vr, isFreeLoad);
			setLbTb(LabLineLoadB8, TbLineLoadB8L, TbLineLoadB8Vl, TbLineLoadB8Vr, isFreeLoad);
			// Any mode switch marks the document as changed before the load graphic is redrawn.
			_isGeaendert = true;
			EinAusErg(_isGeaendert);

			DrawLoadRow(CanLineLoad, _canLineLoadWidth, _canLineLoadHeight, 250, 20);
		}

		#endregion

	}
}
