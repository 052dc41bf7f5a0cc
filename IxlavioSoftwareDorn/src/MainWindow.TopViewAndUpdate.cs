/*
 * Builds a top-view drawing of two elements on either side of a joint as a list of WPF elements.
 * The list is then either placed on a canvas at a fitted scale or written to a DXF file at scale
 * 1. DrawTopFace sets the shared layout fields (_offSetX, the left and right centres _liCx/_liCy
 * and _reCx/_reCy, and _scFak) before any drawing helper reads them, and it collects every shape
 * in _myListSumUse. The rest of the file holds the startup helpers: a DNS reachability probe, an
 * administrator check, and a comparison of the embedded version file with a downloaded one. It
 * also downloads per-country news and expiry dates, and update_SLDLD3 can launch the separate
 * updater executable.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SLDLD_calculation;
using System.IO;
using System.Diagnostics;
using System.Media;
using System.Windows.Controls.Ribbon;
using System.Security.Principal;
using System.Net;
using System.Reflection;
using System.Globalization;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using System.Printing;

namespace Ixlavio.Software.Dorn
{
    public partial class MainWindow : RibbonWindow
    {
		/// <summary>
		/// Builds the top view for result entry idx. With withFac true, the shapes are scaled to
		/// fit zielX by zielY and added to canvas. With withFac false, they are drawn at scale 1
		/// with extra text lines and saved to dxfFileName. The canvas is cleared on both paths, so
		/// a DXF export leaves it empty. btOnly limits the output to the two outer bodies and skips
		/// every rod, dimension and text.
		/// </summary>
		private void DrawTopFace(Canvas canvas, double zielX, double zielY, int btTypeLe, int btTypeRi, int idx, bool btOnly, bool withFac, bool pr, string dxfFileName = "")
		{
			canvas.Children.Clear();
			// The canvas is cleared first, so a missing result list or a null entry at idx leaves
			// an empty canvas rather than a stale drawing.
			if (_sldLdCalc.ListDowelResultAll == null || _sldLdCalc.ListDowelResultAll[idx] == null)
				return;
			// The list and both drawing helpers are created fresh on each call, so shapes from an
			// earlier call never reach this drawing.
			_myListSumUse = new List<UIElement>();
            _drGeneral = new SldLdGraphic.DrawGeneral();
            _drTop = new SldLdGraphic.DrawSldLdTop();

			var asxMax = _maxWidthPrint;

			var pLe = new Point();

			GetBtSitu(idx);

			// The left margin is 200 plus the wider of _maxWidthPrint and the depth of the side
			// whose type is 1 or 2. For example, left type 0, right type 1, right depth 300 and
			// _maxWidthPrint 250 give 200 + 300 = 500. Type pairs not listed here keep the
			// _offSetX from the previous call.
			switch (_sldLdCalc.ElementLeft.Type)
			{
				case 0 when _sldLdCalc.ElementRight.Type == 0:
					_offSetX = 200 + _maxWidthPrint;
					break;
				case 0 when _sldLdCalc.ElementRight.Type == 1:
					_offSetX = 200 + Math.Max(_sldLdCalc.ElementRight.Depth, _maxWidthPrint);
					break;
				case 1 when _sldLdCalc.ElementRight.Type == 0:
					_offSetX = 200 + Math.Max(_sldLdCalc.ElementLeft.Depth, _maxWidthPrint);
					break;
				case 0 when _sldLdCalc.ElementRight.Type == 2:
					_offSetX = 200 + Math.Max(_sldLdCalc.ElementRight.Depth, _maxWidthPrint);
					break;
				case 2 when _sldLdCalc.ElementRight.Type == 0:
					_offSetX = 200 + Math.Max(_sldLdCalc.ElementLeft.Depth, _maxWidthPrint);
					break;
			}

			// The drawing width is the same margin on both sides of the joint. For example,
			// _offSetX 500 and MinJoint 20 give 1020.
			_maxXScale = _offSetX + _sldLdCalc.Item.MinJoint + _offSetX;
			_maxYScale = 6 * _offSetY;

			// Every listed type places the left centre at the left margin and the right centre one
			// MinJoint further right. Both centres sit at half the band height below _offSetY. A
			// type outside 0 to 2 keeps the centre from the previous call.
			if (btTypeLe == 0)
			{
				_liCx = _offSetX;
				_liCy = _offSetY + asxMax / 2;
			}
			if (btTypeRi == 0)
			{
				_reCx = _offSetX + _sldLdCalc.Item.MinJoint;
				_reCy = _offSetY + asxMax / 2;
			}

			if (btTypeLe == 1)
			{
				_liCx = _offSetX;
				_liCy = _offSetY + asxMax / 2;
			}
			if (btTypeRi == 1)
			{
				_reCx = _offSetX + _sldLdCalc.Item.MinJoint;
				_reCy = _offSetY + asxMax / 2;
			}

			if (btTypeLe == 2)
			{
				_liCx = _offSetX;
				_liCy = _offSetY + asxMax / 2;
			}
			if (btTypeRi == 2)
			{
				_reCx = _offSetX + _sldLdCalc.Item.MinJoint;
				_reCy = _offSetY + asxMax / 2;
			}

			// The smaller of the two axis factors is used, so the whole _maxXScale by _maxYScale
			// area fits the target in both directions without distortion.
			if (withFac)
			{
				_printFakX = _drGeneral.GetScale(zielX, zielY, _maxXScale, _maxYScale, 1);
				_printFakY = _drGeneral.GetScale(zielX, zielY, _maxXScale, _maxYScale, 2);
				_scFak = Math.Min(_printFakX, _printFakY);
			}
			else
			{
				// A factor of 1 keeps DXF output in drawing units.
				_scFak = 1;
			}
			int asxDimLeX = 0, asxDimLeY = 0, asxDimRiX = 0, asxDimRiY = 0;
			
			Point inP, enP = new Point();

			var diKu = new SldLdGraphic.Dimensioning();
			var myColorBr = new SolidColorBrush();


			myColorBr.Color = Colors.Black;
			// asxDimLeX/Y and asxDimRiX/Y anchor the Asx dimension chains 40 units inside the outer edge of each
			// side. Type 1 or 2 sides use their element depth instead of _maxWidthPrint. Pairs not
			// listed here leave all four at 0.
			if (btTypeLe == 0 && btTypeRi == 0)
			{
				_myListSumUse.AddRange(_drTop.GetElementsBt(_liCx, _liCy, true, _scFak, _maxWidthPrint, asxMax, 0, 1.2));
				asxDimLeX =	_liCx - _maxWidthPrint +  40;
				asxDimLeY = _liCy;
				_myListSumUse.AddRange(_drTop.GetElementsBt(_reCx, _reCy, false, _scFak, _maxWidthPrint, asxMax, 0, 1.2));
				asxDimRiX = _reCx + _maxWidthPrint -  40;
				asxDimRiY = _reCy;
			}
			if (btTypeLe == 0 && btTypeRi == 1)
			{
				_myListSumUse.AddRange(_drTop.GetElementsBt(_liCx, _liCy, true, _scFak, _maxWidthPrint, asxMax, 0, 1.2));
				asxDimLeX =	_liCx - _maxWidthPrint +  40;
				asxDimLeY = _liCy;
				_myListSumUse.AddRange(_drTop.GetElementsBt(_reCx, _reCy, false, _scFak, Math.Max(_sldLdCalc.ElementRight.Depth, _maxWidthPrint), asxMax, 2, 1.2));
				asxDimRiX = _reCx + _sldLdCalc.ElementRight.Depth -  40;
				asxDimRiY = _reCy;
			}
			if (btTypeLe == 1 && btTypeRi == 0)
			{
				_myListSumUse.AddRange(_drTop.GetElementsBt(_liCx, _liCy, true, _scFak, Math.Max(_sldLdCalc.ElementLeft.Depth, _maxWidthPrint), asxMax, 2, 1.2));
				asxDimLeX =	_liCx - _sldLdCalc.ElementLeft.Depth +  40;
				asxDimLeY = _liCy;
				_myListSumUse.AddRange(_drTop.GetElementsBt(_reCx, _reCy, false, _scFak, _maxWidthPrint, asxMax, 0, 1.2));
				asxDimRiX = _reCx + _maxWidthPrint -  40;
				asxDimRiY = _reCy;
			}
			if (btTypeLe == 0 && btTypeRi == 2)
			{
				_myListSumUse.AddRange(_drTop.GetElementsBt(_liCx, _liCy, true, _scFak, _maxWidthPrint, asxMax, 0, 1.2));
				asxDimLeX =	_liCx - _maxWidthPrint +  40;
				asxDimLeY = _liCy;
				_myListSumUse.AddRange(_drTop.GetElementsBt(_reCx, _reCy, false, _scFak, Math.Max(_sldLdCalc.ElementRight.Depth, _maxWidthPrint), asxMax, 2, 1.2));
				asxDimRiX = _reCx + _sldLdCalc.ElementRight.Depth -  40;
				asxDimRiY = _reCy;
			}
			if (btTypeLe == 2 && btTypeRi == 0)
			{
				_myListSumUse.AddRange(_drTop.GetElementsBt(_liCx, _liCy, true, _scFak, Math.Max(_sldLdCalc.ElementLeft.Depth, _maxWidthPrint), asxMax, 2, 1.2));
				asxDimLeX =	_liCx - _sldLdCalc.ElementLeft.Depth +  40;
				asxDimLeY = _liCy;
				_myListSumUse.AddRange(_drTop.GetElementsBt(_reCx, _reCy, false, _scFak, _maxWidthPrint, asxMax, 0, 1.2));
				asxDimRiX = _reCx + _maxWidthPrint -  40;
				asxDimRiY = _reCy;
			}
			// The text block for the DXF export starts from this point: the left centre x at the
			// lower edge of the band.
			pLe.X = _liCx ;
			pLe.Y = _offSetY + asxMax;

			if (!btOnly)
			{
				// The joint body and both DXF symbols are drawn only for entries with PriceId
				// below 100000.
				if (_sldLdCalc.ListDowelResultAll[idx].PriceId < 100000)
                {
                    _myListSumUse.AddRange(_drTop.GetElementsBsm(_liCx + _sldLdCalc.Item.MinJoint / 2.0, _liCy, _scFak,  _sldLdCalc.Item.MinJoint, 120, 1));

					//Dxf-Datei Links ----
					_dxfDateiLi = _appPath + "\\CAD\\" + _drGeneral.GetDxfName(_sldLdCalc.ListDowelResultAll[idx].DowelName, _sldLdCalc.Item.IsRightSleeve, true, SldLdGraphic.DrawGeneral.ParaView.Top);
					// The DXF symbol file name comes from the dowel name and IsRightSleeve, with
					// the left/right flag set to true here and false for the right side. Files are
					// read from the CAD folder under _appPath.
					_myListSumUse.AddRange(_drGeneral.GetElementsFromDxf(_dxfDateiLi, _liCx, _liCy, false, _scFak, 0.5));

					//SoBuegel ---
					_myListSumUse.AddRange(_drGeneral.GetElementsTopSideRod(_liCx, _liCy, true, _sldLdCalc.ListDowelResultAll[idx].DowelName, true, _scFak,  0.5, 
						_sldLdCalc.ListDowelResultAll[idx].SoBuegelD, _sldLdCalc.ListDowelResultAll[idx].SoBuegelE1, _sldLdCalc.ListDowelResultAll[idx].SoBuegelH, _sldLdCalc.ListDowelResultAll[idx].SoBuegelB));

					//Dxf-Datei Rechts ---
					_dxfDateiRe = _appPath + "\\CAD\\" + _drGeneral.GetDxfName(_sldLdCalc.ListDowelResultAll[idx].DowelName, _sldLdCalc.Item.IsRightSleeve, false, SldLdGraphic.DrawGeneral.ParaView.Top); 
					_myListSumUse.AddRange(_drGeneral.GetElementsFromDxf(_dxfDateiRe, _reCx, _reCy, false, _scFak, 0.5));

					//SoBuegel ----
					if (_sldLdCalc.ListDowelResultAll[idx].DowelType == "SLD" || _sldLdCalc.ListDowelResultAll[idx].DowelType == "SLD-Q")
					{
						_myListSumUse.AddRange(_drGeneral.GetElementsTopSideRod(_reCx, _reCy, true, _sldLdCalc.ListDowelResultAll[idx].DowelName, false, _scFak,  0.5, 
							_sldLdCalc.ListDowelResultAll[idx].SoBuegelD, _sldLdCalc.ListDowelResultAll[idx].SoBuegelE1, _sldLdCalc.ListDowelResultAll[idx].SoBuegelH, _sldLdCalc.ListDowelResultAll[idx].SoBuegelB));
					}

					//Asy-Stäbe/Asx-Stäbe links ------
					_myListSumUse.AddRange(_drTop.GetElementsAsy(_liCx, _liCy, true, _scFak, asxMax, 0, _asyPosLe, 0.5));

					// Only the first Asy entry whose fourth value is within Toleranz of 2 or 4
					// gets a label, placed below the top edge of the band. The label text is that
					// value, and its x is moved left from the centre by the entry's second value.
					for (var j = 0; j < _asyPosLe.Count; j++)
					{
						if (Math.Abs(_asyPosLe[j][3] - 2) < Toleranz || Math.Abs(_asyPosLe[j][3] - 4) < Toleranz)
						{
							_myListSumUse.AddRange(_drGeneral.GetItemText(_liCx - _asyPosLe[j][1],
								_liCy - asxMax / 2, 75, SldLdGraphic.DrawGeneral.ParaPosition.Below, 20, _asyPosLe[j][3].ToString(), _scFak, 0.75));
                            break;
						}
					}
					// In the same way, the first entry near 5 or 6 gets a single label, placed
					// above the edge.
					for (var j = 0; j < _asyPosLe.Count; j++)
					{
						if (Math.Abs(_asyPosLe[j][3] - 5) < Toleranz || Math.Abs(_asyPosLe[j][3] - 6) < Toleranz)
						{
							_myListSumUse.AddRange(_drGeneral.GetItemText(_liCx - _asyPosLe[j][1],
								_liCy - asxMax / 2, 75, SldLdGraphic.DrawGeneral.ParaPosition.Above, 20, _asyPosLe[j][3].ToString(), _scFak, 0.75));
                            break;
						}
					}

					if (SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SldLdMain.RelevanceType.Side) || SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu2))
					{
						// The count passed in is half of the computed NAsx (automatic
						// reinforcement) or half of the user's NasxLe. The dimension loop below
						// uses each position twice, once below and once above the centre.
						if(_sldLdCalc.Item.ReinfAuto)
                        {
                            _asxPosLe = GetRodListAsx(_sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.NAsx / 2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.Lc1D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.Lc2D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.Lc3D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.Lc4D2);
                        } else
                        {
                            _asxPosLe = GetRodListAsx(_sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx,
                            _sldLdCalc.Item.NasxLe / 2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.Lc1D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.Lc2D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.Lc3D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.Lc4D2);
                        }
						// Types 0, 3 and 4 use the common print width for the rod length. Any
						// other type uses the left element's own depth.
						if (_sldLdCalc.ElementLeft.Type == 0 || _sldLdCalc.ElementLeft.Type == 3 || _sldLdCalc.ElementLeft.Type == 4)
						{
							_myListSumUse.AddRange(_drTop.GetAsxRodTop(_liCx, _liCy, true, _scFak, _maxWidthPrint, _sldLdCalc.ElementLeft.CoverEnd, _asxPosLe, _sldLdCalc.ElementLeft.Type, 0.5, false));
						}
						else
						{
							_myListSumUse.AddRange(_drTop.GetAsxRodTop(_liCx, _liCy, true, _scFak, _sldLdCalc.ElementLeft.Depth, _sldLdCalc.ElementLeft.CoverEnd, _asxPosLe, _sldLdCalc.ElementLeft.Type, 0.5, false));
						}

						// This builds two mirrored chains of dimensions. Each segment runs from
						// the previous rod position to the current one, and the first segment
						// starts at the centre line. For example, positions 50 and 150 give
						// segments 0 to 50 and 50 to 150 below, and 0 to -50 and -50 to -150
						// above.
						for (var j = 0; j < _asxPosLe.Count; j++)
						{
							diKu = new SldLdGraphic.Dimensioning();
							if (j == 0)
							{
								inP = new Point(asxDimLeX, asxDimLeY);
							}
							else
							{
								inP = new Point(asxDimLeX, asxDimLeY + _asxPosLe[j - 1][1]);
							}

							enP = new Point(asxDimLeX, asxDimLeY + _asxPosLe[j][1]);
							diKu = diKu.GetDimChildren(inP, enP, 100, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Right, _fSside, 0);
							_myListSumUse.Add(diKu.Mhl1);
							_myListSumUse.Add(diKu.Mhl2);
							_myListSumUse.Add(diKu.Ml);
							_myListSumUse.Add(diKu.Ms0);
							_myListSumUse.Add(diKu.Ms2);
							// The text is moved left by 1.2 times its width and centred vertically
							// on its anchor point.
							diKu.Tb.RenderTransform = new TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
							_myListSumUse.Add(diKu.Tb);
							diKu = new SldLdGraphic.Dimensioning();
							if (j == 0)
							{
								inP = new Point(asxDimLeX, asxDimLeY);
							}
							else
							{
								inP = new Point(asxDimLeX, asxDimLeY - _asxPosLe[j - 1][1]);
							}
							enP = new Point(asxDimLeX, asxDimLeY - _asxPosLe[j][1]);
							diKu = diKu.GetDimChildren(inP, enP, 100, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Right, _fSside, 0);
							_myListSumUse.Add(diKu.Mhl1);
							_myListSumUse.Add(diKu.Mhl2);
							_myListSumUse.Add(diKu.Ml);
							_myListSumUse.Add(diKu.Ms0);
							_myListSumUse.Add(diKu.Ms2);
							diKu.Tb.RenderTransform = new TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
							_myListSumUse.Add(diKu.Tb);
						}
						// Here enP is the last point of the lower chain, so the label sits at its
						// end. With an empty list, enP keeps its earlier value.
						_myListSumUse.AddRange(_drGeneral.GetItemText(enP.X, enP.Y, 75, SldLdGraphic.DrawGeneral.ParaPosition.Above, 20, "1", _scFak, 0.75));
					}

					//Asy-Stäbe rechts ------
					_myListSumUse.AddRange(_drTop.GetElementsAsy(_reCx, _reCy, false, _scFak, asxMax, 0, _asyPosRi, 0.5));
					// This mirrors the left-side label search, but the x offset is added because
					// the right rods extend away from the joint to the right.
					for (var j = 0; j < _asyPosRi.Count; j++)
					{
						if (Math.Abs(_asyPosRi[j][3] - 2) < Toleranz || Math.Abs(_asyPosRi[j][3] - 4) < Toleranz)
						{
							_myListSumUse.AddRange(_drGeneral.GetItemText(_reCx + _asyPosRi[j][1],
								_reCy - asxMax / 2, 75, SldLdGraphic.DrawGeneral.ParaPosition.Below, 20, _asyPosRi[j][3].ToString(), _scFak, 0.75));
                            break;
						}
					}
					for (var j = 0; j < _asyPosRi.Count; j++)
					{
						if (Math.Abs(_asyPosRi[j][3] - 5) < Toleranz || Math.Abs(_asyPosRi[j][3] - 6) < Toleranz)
						{
							_myListSumUse.AddRange(_drGeneral.GetItemText(_reCx + _asyPosRi[j][1],
								_reCy - asxMax / 2, 75, SldLdGraphic.DrawGeneral.ParaPosition.Above, 20, _asyPosRi[j][3].ToString(), _scFak, 0.75));
                            break;
						}
					}

					// The right side repeats the left Asx logic. It uses NasxRi, the right
					// element's type and depth, the Left dimension direction, the _fStop text size
					// and the label "3".
					if (SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SldLdMain.RelevanceType.Side) || SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SldLdMain.RelevanceType.Stu2))
					{
                        
                        if(_sldLdCalc.Item.ReinfAuto)
                        {
                            _asxPosRi = GetRodListAsx(_sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.NAsx / 2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.Lc1D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.Lc2D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.Lc3D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.Lc4D2);
                        } else
                        {
                            _asxPosRi = GetRodListAsx(_sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx,
                            _sldLdCalc.Item.NasxRi / 2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.Lc1D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.Lc2D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.Lc3D2,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.Lc4D2);
                        }

						if (_sldLdCalc.ElementRight.Type == 0 || _sldLdCalc.ElementRight.Type == 3 || _sldLdCalc.ElementRight.Type == 4)
						{
							_myListSumUse.AddRange(_drTop.GetAsxRodTop(_reCx, _reCy, false, _scFak, _maxWidthPrint, _sldLdCalc.ElementRight.CoverEnd, _asxPosRi, _sldLdCalc.ElementRight.Type, 0.5, false));
						}
						else
						{
							_myListSumUse.AddRange(_drTop.GetAsxRodTop(_reCx, _reCy, false, _scFak, _sldLdCalc.ElementRight.Depth, _sldLdCalc.ElementRight.CoverEnd, _asxPosRi, _sldLdCalc.ElementRight.Type, 0.5, false));
						}

						for (var j = 0; j < _asxPosRi.Count; j++)
						{
							diKu = new SldLdGraphic.Dimensioning();
							if (j == 0)
							{
								inP = new Point(asxDimRiX, asxDimRiY);
							}
							else
							{
								inP = new Point(asxDimRiX, asxDimRiY + _asxPosRi[j - 1][1]);
							}
							enP = new Point(asxDimRiX, asxDimRiY + _asxPosRi[j][1]);
							diKu = diKu.GetDimChildren(inP, enP, 100, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Left, _fStop, 0);
							_myListSumUse.Add(diKu.Mhl1);
							_myListSumUse.Add(diKu.Mhl2);
							_myListSumUse.Add(diKu.Ml);
							_myListSumUse.Add(diKu.Ms0);
							_myListSumUse.Add(diKu.Ms2);
							diKu.Tb.RenderTransform = new TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
							_myListSumUse.Add(diKu.Tb);
							diKu = new SldLdGraphic.Dimensioning();
							if (j == 0)
							{
								inP = new Point(asxDimRiX, asxDimRiY);
							}
							else
							{
								inP = new Point(asxDimRiX, asxDimRiY - _asxPosRi[j - 1][1]);
							}
							enP = new Point(asxDimRiX, asxDimRiY - _asxPosRi[j][1]);
							diKu = diKu.GetDimChildren(inP, enP, 100, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Left, _fStop, 0);
							_myListSumUse.Add(diKu.Mhl1);
							_myListSumUse.Add(diKu.Mhl2);
							_myListSumUse.Add(diKu.Ml);
							_myListSumUse.Add(diKu.Ms0);
							_myListSumUse.Add(diKu.Ms2);
							diKu.Tb.RenderTransform = new TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
							_myListSumUse.Add(diKu.Tb);
						}
						// enP is the last point of the upper chain here. If the list is empty, it
						// is the last point set earlier in the call.
						_myListSumUse.AddRange(_drGeneral.GetItemText(enP.X, enP.Y, 75, SldLdGraphic.DrawGeneral.ParaPosition.Above, 20, "3", _scFak, 0.75));
					}

					//Text -------
					if (!withFac)
					{
						var sText = DxfTextList();
						var vOffset = _fSside * 2.5;
						for (var k = 0; k < DxfTextList().Count; k++)
						{
							_myListSumUse.Add(_drGeneral.GetSomeText(pLe.X , pLe.Y + vOffset, sText[k], _fSside));
							vOffset = vOffset + _fSside * 2;
						}
					}
				}
			}
			// When scaling is on, the elements go to the canvas only. When it is off, they go only
			// to the DXF file.
			if (withFac)
			{
				foreach (var element in _myListSumUse)
				{
					canvas.Children.Add(element);
				}
			}
			else
			{
				// A DXF name of four characters or fewer is rejected with a message, and no file
				// is written.
				if (dxfFileName.Length > 4)
                {
					_drGeneral.MakeDxfFromElements(dxfFileName, _myListSumUse);
                }
				else
				{
					MessageBox.Show("DXF-Name !?");
				}
			}
		}
		
        /// <summary>
        /// Returns true when at least one running process has exactly this name. The name is given
        /// without its file extension, as the Process API expects.
        /// </summary>
        private bool CheckIfAProcessIsRunning(string processname)
        {
            return Process.GetProcessesByName(processname).Length > 0;
        }

        /// <summary>
        /// Reachability is judged only by whether the host name resolves through DNS. Any exception
        /// from the lookup counts as offline, and no HTTP request is made.
        /// </summary>
        public static bool HasConnection()
        {
            try
            {
                System.Net.Dns.GetHostEntry("vendor.example");
                return true;
            }
            catch
            {
                return false;
            }
        }

		/// <summary>
		/// Starts from true. If GetCurrent returns null, that initial true is returned. An
		/// exception during the check gives false.
		/// </summary>
		public bool IsUserAdministrator()
		{
			//bool value to hold our return value
			bool isAdmin = true;
			try
			{
				//get the currently logged in user
				WindowsIdentity user = WindowsIdentity.GetCurrent();
				if (user != null)
				{
					var principal = new WindowsPrincipal(user);
					isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
				}
			}
			catch (Exception)
			{
				isAdmin = false;
			}
			return isAdmin;
		}
		
		/// <summary>
		/// Returns true only when the server version is known and not higher than the local one. No
		/// connection, a failed download, or a version string of two characters or fewer all give
		/// false. update_SLDLD3 treats false as a prompt to update.
		/// </summary>
		private bool check_akt_ver()
        {
            string path;
            string akt_ver = "";
            string ver = "";
            string urlPath = "https://bs.vendor.example/Software/SLDLD3/";
            string file = "Dorn_ver.txt";

            if (HasConnection())
            {
                path = _tempPath + @"\Dorn_ver.txt";

                try
                {
                    // The local version is the second line of the text file embedded as a resource
                    // named after the namespace plus the file name. The first line is skipped, and
                    // a value that is not numeric becomes "0000".
                    using (var streamReader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(GetType().Namespace + "." + file)))
                    {
                        streamReader.ReadLine();
                        akt_ver = streamReader.ReadLine();
                        if (!IsNumeric(akt_ver))
                            akt_ver = "0000";
                        streamReader.Close();
                    }
                }
                catch (System.Exception)
                {
                }

                using var myWebClient = new WebClient();
                var myStringWebResource = urlPath + file;
                var ok = false;
                try
                {
                    // The server copy overwrites any earlier download of the same file in the temp
                    // folder. ok lets a leftover file from an earlier run be ignored.
                    myWebClient.DownloadFile(myStringWebResource, path);
                    ok = true;
                }
                catch (System.Exception)
                {
                    ok = false;
                }

                if (File.Exists(path) & ok)
                {
                    try
                    {
                        using (var streamReader = new StreamReader(path))
                        {
                            streamReader.ReadLine();
                            ver = streamReader.ReadLine();
                            // A non-numeric server value becomes "9999", which is higher than any
                            // four-digit local value, so the result is false.
                            if (!IsNumeric(ver))
                                ver = "9999";
                            streamReader.Close();
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // Both strings are compared as integers. For example, a local "0312" and a server
                // "0315" give 312 < 315, so the result is false.
                if (ver.Length > 2)
                {
                    if (Convert.ToInt32(akt_ver) < Convert.ToInt32(ver))
                    { return false; }
                    return true;
                }

                return false;
            }

            return false;
        }
        /// <summary>
        /// Downloads the date file for the project's norm country into the temp folder and sets
        /// news_date, exp_date and exp_warning_date. Any norm code not listed in the switch falls
        /// back to "DE". Without a connection or a successful download, the three fields keep their
        /// earlier values.
        /// </summary>
        private void check_dates()
        {
            string path = null;
            bool ok = false;
            string local_path = "";
            string country = "DE";
            switch (_sldLdCalc.Project.NormId)
            {
                case LandesCode.de:
                    country = "DE";
                    break;
                case LandesCode.at:
                    country = "AT";
                    break;
                case LandesCode.uk:
                    country = "UK";
                    break;
                case LandesCode.pl:
                    country = "PL";
                    break;
                case LandesCode.no:
                    country = "NO";
                    break;
                case LandesCode.se:
                    country = "SE";
                    break;
                case LandesCode.fi:
                    country = "FI";
                    break;
                case LandesCode.dk:
                    country = "DK";
                    break;
                case LandesCode.cz:
                    country = "CZ";
                    break;
                case LandesCode.hu:
                    country = "HU";
                    break;
                case LandesCode.be:
                    country = "BE";
                    break;
                case LandesCode.nl:
                    country = "NL";
                    break;
                case LandesCode.it:
                    country = "IT";
                    break;
                case LandesCode.si:
                    country = "SI";
                    break;
                case LandesCode.hr:
                    country = "HR";
                    break;
                case LandesCode.ch:
                    country = "CH";
                    break;
                case LandesCode.au:
                    country = "AU";
                    break;
                    
            }
            string urlPath = "https://bs.vendor.example/Software/SLDLD3/";
            string file = "Dorn_dates_" + country + ".txt";

            if (HasConnection())
            {
                local_path = _tempPath + @"\Dorn_exp.txt";
                var myWebClient = new WebClient();
                path = urlPath + file;
                try {
                    myWebClient.DownloadFile(path, local_path);
                    ok = true;
                }
                catch (System.Exception) {
                    ok = false;
                }
                

                if (File.Exists(local_path) & ok)
                {
                    try {
                        string new_str = "";
                        string exp_str = "";
                        using (var streamReader = new StreamReader(local_path))
                        {
                            new_str = streamReader.ReadLine();
                            exp_str = streamReader.ReadLine();
                            streamReader.Close();
                        }
                        // Each line is read as two digits of day, then two digits of month, then
                        // the year from position 4 to the end.
                        int year = int.Parse(new_str.Substring(4));
                        int month = int.Parse(new_str.Substring(2, 2));
                        int day = int.Parse(new_str.Substring(0, 2));
                        news_date = new DateTime(year, month, day);
                        year = int.Parse(exp_str.Substring(4));
                        month = int.Parse(exp_str.Substring(2, 2));
                        day = int.Parse(exp_str.Substring(0, 2));
                        exp_date = new DateTime(year, month, day);
                        // The warning date is six months before the expiry date.
                        exp_warning_date = exp_date.AddMonths(-6);
                    }
                    catch (System.Exception) {
                        // An unreadable file or a bad date sets all three fields to
                        // DateTime.MaxValue.
                        news_date = DateTime.MaxValue;
                        exp_date = DateTime.MaxValue;
                        exp_warning_date = DateTime.MaxValue;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the result of check_akt_ver in _actVer, then shows a message for each outcome.
        /// The updater is offered only when the version is not confirmed as current, and it runs
        /// only when the user agrees and has administrator rights.
        /// </summary>
        private void update_SLDLD3()
        {
            
            _actVer = check_akt_ver();

            if (_actVer == false)
            {
                var message = SpList[423];

                var caption = SpList[424];

                var result = MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {

					if (IsUserAdministrator())
					{
                        // The main window is closed before DornUpdate.exe in the application
                        // folder is started. If that file is missing, a message is shown instead.
                        Close();

						var processInfo = new Process { StartInfo =
						{
							FileName = _appPath + "\\DornUpdate.exe",
						}
						};

						if (File.Exists(processInfo.StartInfo.FileName))
						{
							processInfo.Start();

                        }
						else
						{
							MessageBox.Show(SpList[355], SpList[221]);
						}
                    }

					else
					{
						MessageBox.Show(SpList[427], SpList[422]);
					}
                }
            }
            else
            {
                MessageBox.Show(SpList[421], SpList[422]);
            }
        }

		/// <summary>
		/// Converts the value to a string and parses it with the default integer rules, and the
		/// parsed value is discarded.
		/// </summary>
		private static bool IsInt(object expression)
		{
			int result;
			return int.TryParse(Convert.ToString(expression), out result);
		}
		/// <summary>
		/// NumberStyles.Any with the current culture accepts signs, thousands separators, exponents
		/// and currency symbols. As a result, a string can pass this test and still fail a later
		/// int conversion.
		/// </summary>
		private static bool IsNumeric(object expression)
		{
			double result;
			return double.TryParse(Convert.ToString(expression), NumberStyles.Any, NumberFormatInfo.CurrentInfo, out result);
		}
	}
}
