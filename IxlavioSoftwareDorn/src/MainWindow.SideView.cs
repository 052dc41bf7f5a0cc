/*
 * Builds a scaled side view of the joint between a left and a right element for one entry of the
 * dowel result list, gathering every WPF shape, dimension and label in the shared _myListSumUse
 * list before any output happens. DrawSideFace first derives extents, origins and the scale factor
 * into window fields. It then adds outlines and dimensions for the recognised pair of element
 * types and, unless only the outline is wanted, the dowels with their vertical dimension chain,
 * the reinforcement pieces and their labels. The finished list goes either onto the supplied
 * canvas or, in unscaled mode, into a DXF file through DrawGeneral.MakeDxfFromElements. Fields
 * such as _offSetX, _liOx, _reOx, _scFak and _cutBewBt are written by earlier steps and read by
 * later ones, so the order of the steps matters.
 */
using System;
using System.Collections.Generic;

namespace Ixlavio.Software.Dorn
{
    public partial class MainWindow : System.Windows.Controls.Ribbon.RibbonWindow
    {
/// <summary>
/// zielX and zielY are the target size passed to GetScale, and idx selects the entry of
/// ListDowelResultAll to draw. btOnly limits the drawing to the element outlines and their
/// dimensions. withFac chooses canvas output with a fitted scale; when it is false the drawing is
/// unscaled and written to dxfFileName. Nothing is drawn, and the canvas is not cleared, when the
/// result list or its idx entry is null.
/// </summary>
private void DrawSideFace(System.Windows.Controls.Canvas canvas, double zielX, double zielY, int idx, bool btOnly, bool withFac, string dxfFileName = "")
        {
            // dik is the vertical extent used for the left element where its real height is not
            // drawn. It sets the outline height in the type (2,0) case and the y position of the
            // bottom and depth dimensions in the (1,0) and (2,0) cases.
            double dik;
            // The element height is used when the three left distances add up to almost nothing
            // (0.1 or less) or when the left type is 2, 4 or 5. Otherwise the distance sum is
            // used. For example, types 0 and 0 with distances 50, 100 and 50 give dik = 200.
            if ((_distTopLe + _distVert + _distBotLe) <= 0.1 || ((_sldLdCalc.ElementLeft.Type == 2) || (_sldLdCalc.ElementLeft.Type == 4)) || (_sldLdCalc.ElementLeft.Type == 5))
            {
                dik = _sldLdCalc.ElementLeft.Height;
                // For left types 2, 4 and 5 the value is taken from the opposite element plus a
                // fixed 300. A right height of 250 therefore gives dik = 550, so the left outline
                // reaches well below the right one.
                if ((_sldLdCalc.ElementLeft.Type == 2) || (_sldLdCalc.ElementLeft.Type == 4) || (_sldLdCalc.ElementLeft.Type == 5)) dik = _sldLdCalc.ElementRight.Height + 300;
            }
            else
            {
                // This is the sum of the top, vertical and bottom distances. _distVert is shared
                // by both sides, while the top and bottom parts are specific to the left side.
                dik = _distTopLe + _distVert + _distBotLe;
            }

            // dir mirrors dik for the right element. It uses the right distances, and for right
            // types 2, 4 and 5 it takes the left height plus 300.
            double dir;
            if ((_distTopRi + _distVert + _distBotRi) <= 0.1 || ((_sldLdCalc.ElementRight.Type == 2) || (_sldLdCalc.ElementRight.Type == 4)) || (_sldLdCalc.ElementRight.Type == 5))
            {
                dir = _sldLdCalc.ElementRight.Height;
                if ((_sldLdCalc.ElementRight.Type == 2) || (_sldLdCalc.ElementRight.Type == 4) || (_sldLdCalc.ElementRight.Type == 5)) dir = _sldLdCalc.ElementLeft.Height + 300;
            }
            else
            {
                // With right distances of 40, 100 and 60 and right type 0 or 1, dir becomes 200.
                dir = _distTopRi + _distVert + _distBotRi;
            }
            // The remaining drawing, including the final output to the canvas or the DXF file,
            // happens only inside this check. A null result list or a null idx entry therefore
            // produces no output at all.
            if ((_sldLdCalc.ListDowelResultAll != null) && (_sldLdCalc.ListDowelResultAll[idx] != null))
            {
                // A new element list and new drawing helpers are created on every call. Elements
                // from an earlier drawing never carry over into this one.
                _myListSumUse = new System.Collections.Generic.List<System.Windows.UIElement>();
                _drGeneral = new SldLdGraphic.DrawGeneral();
                _drSide = new SldLdGraphic.DrawSldLdSide();
                // The canvas is cleared in both modes. In DXF mode nothing is added back later, so
                // the canvas stays empty after the call.
                canvas.Children.Clear();
                // Marks where the text lines under the drawing start in DXF mode. Only the five
                // type branches below set it, so any other pair of types leaves it at (0,0).
                System.Windows.Point StartTextSeitePrint = new System.Windows.Point();
            #region TL-TL

            // _offSetX is the horizontal margin from the drawing edge to the left joint face. It
            // is 200 plus the space needed by the wider element part. For example, types (0,1)
            // with _maxWidthPrint 300 and a right Depth of 450 give 200 + 450 = 650. Pairs of
            // types not listed here keep the value from an earlier call.
            if ((_sldLdCalc.ElementLeft.Type == 0) && (_sldLdCalc.ElementRight.Type == 0))
            {
                _offSetX = 200 + _maxWidthPrint;
            }
            if ((_sldLdCalc.ElementLeft.Type == 0) && (_sldLdCalc.ElementRight.Type == 1))
            {
                _offSetX = 200 + Math.Max(_maxWidthPrint, _sldLdCalc.ElementRight.Depth);
            }
            if ((_sldLdCalc.ElementLeft.Type == 1) && (_sldLdCalc.ElementRight.Type == 0))
            {
                _offSetX = 200 + Math.Max(_maxWidthPrint, _sldLdCalc.ElementLeft.Depth);
            }
            if ((_sldLdCalc.ElementLeft.Type == 0) && (_sldLdCalc.ElementRight.Type == 2))
            {
                _offSetX = 200 + Math.Max(_maxWidthPrint, _sldLdCalc.ElementRight.Depth);
            }
            if ((_sldLdCalc.ElementLeft.Type == 2) && (_sldLdCalc.ElementRight.Type == 0))
            {
                _offSetX = 200 + Math.Max(_maxWidthPrint, _sldLdCalc.ElementLeft.Depth);
            }

            // The total width is a margin on each side plus the joint width. With _offSetX 500 and
            // MinJoint 20, this gives 1020 before _distEdgeHori is added.
            _maxXScale = _offSetX + _sldLdCalc.Item.MinJoint + _offSetX;

            // ShiftBt is the vertical offset between the two elements, and its sign decides which
            // side the extra height is added to. For example, a left height of 200, a right height
            // of 220 and ShiftBt -30 give max(230, 220) = 230, plus _offSetY above and below.
            if (_sldLdCalc.Item.ShiftBt <= 0)
            {
                _maxYScale = _offSetY + Math.Max(_sldLdCalc.ElementLeft.Height + Math.Abs(_sldLdCalc.Item.ShiftBt), _sldLdCalc.ElementRight.Height) + _offSetY;
            }
            else
            {
                _maxYScale = _offSetY + Math.Max(_sldLdCalc.ElementLeft.Height, _sldLdCalc.ElementRight.Height + _sldLdCalc.Item.ShiftBt) + _offSetY;
            }

            // _liOx is the x coordinate of the left joint face, and _reOx is the right joint face,
            // one MinJoint further to the right. Every later left or right shape is placed
            // relative to these two values.
            _liOx = _offSetX;
            _reOx = _offSetX + _sldLdCalc.Item.MinJoint;

            // _distEdgeHori and _distEdgeVert are read right after this call to enlarge the
            // extents. The y origins _liOy and _reOy are used from here on as well.
            GetBtSitu(idx);

            _maxXScale = _maxXScale + _distEdgeHori;
            _maxYScale = _maxYScale + _distEdgeVert;

            // GetScale is asked for a factor along each axis, and the smaller one is kept. One
            // uniform factor means neither axis is stretched more than the other.
            if (withFac)
            {
                _printFakX = _drGeneral.GetScale(zielX, zielY, _maxXScale, _maxYScale, 1);
                _printFakY = _drGeneral.GetScale(zielX, zielY, _maxXScale, _maxYScale, 2);
                _scFak = Math.Min(_printFakX, _printFakY);
            }
            else
            {
                // In DXF mode the elements are produced at factor 1.0, so the coordinates written
                // to the file stay unscaled.
                _scFak = 1.0;
            }

            // A single black brush is shared by every dimension drawn below.
            System.Windows.Media.SolidColorBrush myColorBr = new System.Windows.Media.SolidColorBrush();
            myColorBr.Color = System.Windows.Media.Colors.Black;
            SldLdGraphic.Dimensioning diKu;
            System.Windows.Point inP, enP;

            #region TOPLEFT
            // Case for two type 0 elements. Both outlines use the fixed print width
            // _maxWidthPrint, and _cutBewBt is true for each.
            if ((_sldLdCalc.ElementLeft.Type == 0) && (_sldLdCalc.ElementRight.Type == 0))
            {
                _cutBewBt = true;
                //>>>>Items of closure
                #region  'Left Element
                _myListSumUse.AddRange(_drSide.GetElementsBt(_liOx, _liOy, true, _scFak, _maxWidthPrint, _sldLdCalc.ElementLeft.Height, _cutBewBt, false, 1.2));

                // A support piece goes under the left element only when IsBearing is set and
                // IsLeftLoad is false. The mirrored check on the right needs IsLeftLoad to be
                // true, so at most one support is drawn. Its width is capped at 240: a
                // _maxWidthPrint of 300 gives 240.
                if ((_sldLdCalc.Item.IsBearing) && (!_sldLdCalc.Item.IsLeftLoad))
                {
                    _myListSumUse.AddRange(_drSide.GetElementsBtSupp(_liOx, _liOy + _sldLdCalc.ElementLeft.Height, true, _scFak, Math.Min(_maxWidthPrint, 240), 25, 0.8));
                }
                #endregion 'Left Element
                #region  'Right Element
                _cutBewBt = true;
                _myListSumUse.AddRange(_drSide.GetElementsBt(_reOx, _reOy, false, _scFak, _maxWidthPrint, _sldLdCalc.ElementRight.Height, _cutBewBt, false, 1.2));

                if ((_sldLdCalc.Item.IsBearing) && (_sldLdCalc.Item.IsLeftLoad))
                {
                    _myListSumUse.AddRange(_drSide.GetElementsBtSupp(_reOx, _reOy + _sldLdCalc.ElementRight.Height, false, _scFak, Math.Min(_maxWidthPrint, 240), 25, 0.8));
                }
                #endregion 'Right Element
                #region 'Bottom
                diKu = new SldLdGraphic.Dimensioning();
                // The joint-width dimension runs from _liOx to _reOx at the lower edge of
                // whichever element reaches lower. With the left bottom at 200 and the right
                // bottom at 220, it sits at y = 220.
                inP = new System.Windows.Point(_liOx, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                enP = new System.Windows.Point(_reOx, inP.Y);
                diKu = diKu.GetDimChildren(inP, enP, 80, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                // The label is shifted left by half of TbWidth around the Tp point, so it sits
                // centred under the dimension.
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                _myListSumUse.Add(diKu.Tb);
                // The text block for DXF output starts at the left end of this dimension, 80 units
                // below it.
                StartTextSeitePrint.X = inP.X;
                StartTextSeitePrint.Y = inP.Y + 80;

                #region 'shift bt
                // The offset dimension is drawn only when ShiftBt differs from zero by more than
                // Toleranz. It spans _liOy to _reOy vertically, so it shows the offset between the
                // two elements.
                if (Math.Abs(_sldLdCalc.Item.ShiftBt) > Toleranz)
                {
                    // A positive offset is dimensioned 200 to the right of the right joint face. A
                    // negative one is placed 200 to the left of the left joint face, with its text
                    // direction flipped to Left.
                    if (_sldLdCalc.Item.ShiftBt > 0)
                    {
                        diKu = new SldLdGraphic.Dimensioning();
                        inP = new System.Windows.Point(_reOx + 200, _liOy);
                        enP = new System.Windows.Point(_reOx + 200, _reOy);
                        diKu = diKu.GetDimChildren(inP, enP, 75, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Right, _fSside);
                    }
                    else
                    {
                        diKu = new SldLdGraphic.Dimensioning();
                        inP = new System.Windows.Point(_liOx - 200, _liOy);
                        enP = new System.Windows.Point(_liOx - 200, _reOy);
                        diKu = diKu.GetDimChildren(inP, enP, 75, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Left, _fSside);
                    }
                    _myListSumUse.Add(diKu.Mhl1);
                    _myListSumUse.Add(diKu.Mhl2);
                    _myListSumUse.Add(diKu.Ml);
                    _myListSumUse.Add(diKu.Ms0);
                    _myListSumUse.Add(diKu.Ms2);
                    // The label is moved left by 1.2 times its width and centred vertically on Tp,
                    // so it stays clear of the vertical dimension line.
                    diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                    _myListSumUse.Add(diKu.Tb);
                }
                #endregion 'shift bt

                #region 'Left dimension
                // This dimension gives the height of the left element, placed at its outer edge
                // (_liOx - _maxWidthPrint) and offset 100 outward.
                inP = new System.Windows.Point(_liOx - _maxWidthPrint, _liOy);
                enP = new System.Windows.Point(_liOx - _maxWidthPrint, _liOy + _sldLdCalc.ElementLeft.Height);
                diKu = new SldLdGraphic.Dimensioning();
                diKu = diKu.GetDimChildren(inP, enP, 100, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Left, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                _myListSumUse.Add(diKu.Tb);
                #endregion 'Left dimension

                #region 'Right dimension
                // This mirrors the left height dimension at the outer edge of the right element.
                // Its label is shifted by 0.75 of its width because it reads to the right of the
                // line.
                inP = new System.Windows.Point(_reOx + _maxWidthPrint, _reOy);
                enP = new System.Windows.Point(_reOx + _maxWidthPrint, _reOy + _sldLdCalc.ElementRight.Height);
                diKu = new SldLdGraphic.Dimensioning();
                diKu = diKu.GetDimChildren(inP, enP, 100, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Right, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 0.75, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                _myListSumUse.Add(diKu.Tb);
                #endregion 'Right dimension
                #endregion 'Bottom
                //<<<<Items of closure
            } 
            #endregion

            #region TOPRIGHT
            // Case with a type 0 left element and a type 1 right element. The right element is
            // drawn with its real Depth and _cutBewBt set to false, while the left one keeps the
            // fixed print width.
            if ((_sldLdCalc.ElementLeft.Type == 0) && (_sldLdCalc.ElementRight.Type == 1))
            {
                _cutBewBt = true;
                //>>>>Items of closure
                #region  'Left Element
                _myListSumUse.AddRange(_drSide.GetElementsBt(_liOx, _liOy, true, _scFak, _maxWidthPrint, _sldLdCalc.ElementLeft.Height, _cutBewBt, false, 1.2));

                if ((_sldLdCalc.Item.IsBearing) && (!_sldLdCalc.Item.IsLeftLoad))
                {
                    _myListSumUse.AddRange(_drSide.GetElementsBtSupp(_liOx, _liOy + _sldLdCalc.ElementLeft.Height, true, _scFak, Math.Min(_maxWidthPrint, 240), 25, 0.8));
                }
                #endregion 'Left Element

                #region  'Right Element
                _cutBewBt = false;
                _myListSumUse.AddRange(_drSide.GetElementsBt(_reOx, _reOy, false, _scFak, _sldLdCalc.ElementRight.Depth, _sldLdCalc.ElementRight.Height, _cutBewBt, false, 1.2));

                if ((_sldLdCalc.Item.IsBearing) && (_sldLdCalc.Item.IsLeftLoad))
                {
                    // Here the support under the right element uses the element Depth instead of
                    // the 240 cap.
                    _myListSumUse.AddRange(_drSide.GetElementsBtSupp(_reOx, _reOy + _sldLdCalc.ElementRight.Height, false, _scFak, _sldLdCalc.ElementRight.Depth, 25, 0.8));
                }
                #endregion 'Right Element

                #region 'Bottom
                diKu = new SldLdGraphic.Dimensioning();
                inP = new System.Windows.Point(_liOx, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                enP = new System.Windows.Point(_reOx, inP.Y);
                diKu = diKu.GetDimChildren(inP, enP, 80, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                _myListSumUse.Add(diKu.Tb);
                StartTextSeitePrint.X = inP.X;
                StartTextSeitePrint.Y = inP.Y + 80;

                #region 'shift bt
                if (Math.Abs(_sldLdCalc.Item.ShiftBt) > Toleranz)
                {
                    if (_sldLdCalc.Item.ShiftBt > 0)
                    {
                        diKu = new SldLdGraphic.Dimensioning();
                        inP = new System.Windows.Point(_reOx + 200, _liOy);
                        enP = new System.Windows.Point(_reOx + 200, _reOy);
                        diKu = diKu.GetDimChildren(inP, enP, 75, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Right, _fSside);
                    }
                    else
                    {
                        diKu = new SldLdGraphic.Dimensioning();
                        inP = new System.Windows.Point(_liOx - 200, _liOy);
                        enP = new System.Windows.Point(_liOx - 200, _reOy);
                        diKu = diKu.GetDimChildren(inP, enP, 75, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Left, _fSside);
                    }
                    _myListSumUse.Add(diKu.Mhl1);
                    _myListSumUse.Add(diKu.Mhl2);
                    _myListSumUse.Add(diKu.Ml);
                    _myListSumUse.Add(diKu.Ms0);
                    _myListSumUse.Add(diKu.Ms2);
                    diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                    _myListSumUse.Add(diKu.Tb);
                }
                #endregion 'shift bt

                #region 'Right dimension
                diKu = new SldLdGraphic.Dimensioning();
                // The depth of the right element is dimensioned horizontally at _reOy + dir, so it
                // sits at the level derived for the right side rather than at the element bottom.
                inP = new System.Windows.Point(_reOx, _reOy + dir);
                enP = new System.Windows.Point(_reOx + _sldLdCalc.ElementRight.Depth, _reOy + dir);
                diKu = diKu.GetDimChildren(inP, enP, 80, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                _myListSumUse.Add(diKu.Tb);

                #endregion 'Right dimension

                #region 'Left dimension
                diKu = new SldLdGraphic.Dimensioning();
                inP = new System.Windows.Point(_liOx - _maxWidthPrint, _liOy);
                enP = new System.Windows.Point(_liOx - _maxWidthPrint, _liOy + _sldLdCalc.ElementLeft.Height);
                diKu = diKu.GetDimChildren(inP, enP, 100, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Left, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                _myListSumUse.Add(diKu.Tb);

                #endregion 'Left dimension
                #endregion 'Bottom
                //<<<<Items of closure
            } 
            #endregion

            #region BOTTOMLEFT
            // Case with a type 1 left element and a type 0 right element, the mirror of the
            // previous case. The left element is drawn with its Depth and an uncut end.
            if ((_sldLdCalc.ElementLeft.Type == 1) && (_sldLdCalc.ElementRight.Type == 0))
            {
                //>>>>Items of closure
                #region  'Left Element
                _cutBewBt = false;
                _myListSumUse.AddRange(_drSide.GetElementsBt(_liOx, _liOy, true, _scFak, _sldLdCalc.ElementLeft.Depth, _sldLdCalc.ElementLeft.Height, _cutBewBt, false, 1.2));
                if ((_sldLdCalc.Item.IsBearing) && (!_sldLdCalc.Item.IsLeftLoad))
                {
                    _myListSumUse.AddRange(_drSide.GetElementsBtSupp(_liOx, _liOy + _sldLdCalc.ElementLeft.Height, true, _scFak, _sldLdCalc.ElementLeft.Depth, 25, 0.8));
                }
                #endregion 'Left Element

                #region  'Right Element
                _cutBewBt = true;
                _myListSumUse.AddRange(_drSide.GetElementsBt(_reOx, _reOy, false, _scFak, _maxWidthPrint, _sldLdCalc.ElementRight.Height, _cutBewBt, false, 1.2));

                if ((_sldLdCalc.Item.IsBearing) && (_sldLdCalc.Item.IsLeftLoad))
                {
                    _myListSumUse.AddRange(_drSide.GetElementsBtSupp(_reOx, _reOy + _sldLdCalc.ElementRight.Height, false, _scFak, Math.Min(_maxWidthPrint, 240), 25, 0.8));
                }
                #endregion 'Right Element

                #region 'Bottom
                diKu = new SldLdGraphic.Dimensioning();
                inP = new System.Windows.Point(_liOx, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                enP = new System.Windows.Point(_reOx, inP.Y);
                diKu = diKu.GetDimChildren(inP, enP, 80, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                _myListSumUse.Add(diKu.Tb);
                StartTextSeitePrint.X = inP.X;
                StartTextSeitePrint.Y = inP.Y + 80;

                #region 'shift bt
                if (Math.Abs(_sldLdCalc.Item.ShiftBt) > Toleranz)
                {
                    if (_sldLdCalc.Item.ShiftBt > 0)
                    {
                        diKu = new SldLdGraphic.Dimensioning();
                        inP = new System.Windows.Point(_reOx + 200, _liOy);
                        enP = new System.Windows.Point(_reOx + 200, _reOy);
                        diKu = diKu.GetDimChildren(inP, enP, 75, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Right, _fSside);
                    }
                    else
                    {
                        diKu = new SldLdGraphic.Dimensioning();
                        inP = new System.Windows.Point(_liOx - 200, _liOy);
                        enP = new System.Windows.Point(_liOx - 200, _reOy);
                        diKu = diKu.GetDimChildren(inP, enP, 75, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Left, _fSside);
                    }
                    _myListSumUse.Add(diKu.Mhl1);
                    _myListSumUse.Add(diKu.Mhl2);
                    _myListSumUse.Add(diKu.Ml);
                    _myListSumUse.Add(diKu.Ms0);
                    _myListSumUse.Add(diKu.Ms2);
                    diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                    _myListSumUse.Add(diKu.Tb);
                }
                #endregion 'shift bt

                #region 'Left dimension
                diKu = new SldLdGraphic.Dimensioning();
                // The left depth dimension runs leftward from _liOx to _liOx - Depth at height
                // _liOy + dik.
                inP = new System.Windows.Point(_liOx, _liOy + dik);
                enP = new System.Windows.Point(_liOx - _sldLdCalc.ElementLeft.Depth, _liOy + dik);
                diKu = diKu.GetDimChildren(inP, enP, 80, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                _myListSumUse.Add(diKu.Tb);
                #endregion 'Left dimension

                #region 'Right dimension
                diKu = new SldLdGraphic.Dimensioning();
                inP = new System.Windows.Point(_reOx + _maxWidthPrint, _reOy);
                enP = new System.Windows.Point(_reOx + _maxWidthPrint, _reOy + _sldLdCalc.ElementRight.Height);
                diKu = diKu.GetDimChildren(inP, enP, 100, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Right, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 0.75, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                _myListSumUse.Add(diKu.Tb);
                #endregion 'Right dimension
                #endregion 'Bottom
                //<<<<Items of closure
            } 
            #endregion

            #region LEFTBOTTOM
            // Case with a type 0 left element and a type 2 right element. The left outline uses
            // dik as its height, and the right outline uses dir with the ninth GetElementsBt
            // argument set to true. No support is drawn under the right element in this case.
            if ((_sldLdCalc.ElementLeft.Type == 0) && (_sldLdCalc.ElementRight.Type == 2))
            {
                _cutBewBt = true;
                //>>>>Items of closure
                #region  'Left Element
                _myListSumUse.AddRange(_drSide.GetElementsBt(_liOx, _liOy, true, _scFak, _maxWidthPrint, dik, _cutBewBt, false, 1.2));

                if ((_sldLdCalc.Item.IsBearing) && (!_sldLdCalc.Item.IsLeftLoad))
                {
                    _myListSumUse.AddRange(_drSide.GetElementsBtSupp(_liOx, _liOy + _sldLdCalc.ElementLeft.Height, true, _scFak, Math.Min(_maxWidthPrint, 240), 25, 0.8));
                }
                #endregion 'Left Element

                #region  'Right Element
                _cutBewBt = false;
                _myListSumUse.AddRange(_drSide.GetElementsBt(_reOx, _reOy, false, _scFak, _sldLdCalc.ElementRight.Depth, dir, _cutBewBt, true, 1.2));
                #endregion 'Right Element

                #region 'Bottom
                diKu = new SldLdGraphic.Dimensioning();
                // The joint-width dimension sits at the bottom of the right element (_reOy + dir)
                // instead of the lower of the two real heights. With right height 250 and the left
                // type 0, dir is the right height when its distances add up to 0.1 or less.
                inP = new System.Windows.Point(_liOx, _reOy + dir);
                enP = new System.Windows.Point(_reOx, inP.Y);
                diKu = diKu.GetDimChildren(inP, enP, 80, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                _myListSumUse.Add(diKu.Tb);
                StartTextSeitePrint.X = inP.X;
                StartTextSeitePrint.Y = inP.Y + 80;

                #region 'Right dimension
                diKu = new SldLdGraphic.Dimensioning();
                inP = new System.Windows.Point(_reOx, _reOy + dir);
                enP = new System.Windows.Point(_reOx + _sldLdCalc.ElementRight.Depth, _reOy + dir);
                // An offset of 50 instead of 80 keeps this depth dimension apart from the
                // joint-width dimension on the same level.
                diKu = diKu.GetDimChildren(inP, enP, 50, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                _myListSumUse.Add(diKu.Tb);
                #endregion 'Right dimension
                #region 'Left dimension
                diKu = new SldLdGraphic.Dimensioning();
                inP = new System.Windows.Point(_liOx - _maxWidthPrint, _liOy);
                enP = new System.Windows.Point(_liOx - _maxWidthPrint, _liOy + _sldLdCalc.ElementLeft.Height);
                diKu = diKu.GetDimChildren(inP, enP, 100, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Left, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                _myListSumUse.Add(diKu.Tb);
                #endregion 'Left dimension
                #endregion 'Bottom
                //<<<<Items of closure
            } 
            #endregion

            #region BOTTOMRIGHT
            // Case with a type 2 left element and a type 0 right element, the mirror of the
            // previous case. It has no support under the left element, and the bottom and depth
            // dimensions sit at _liOy + dik.
            if ((_sldLdCalc.ElementLeft.Type == 2) && (_sldLdCalc.ElementRight.Type == 0))
            {
                _cutBewBt = false;
                //>>>>Items of closure                
                #region  'Left Element
                _myListSumUse.AddRange(_drSide.GetElementsBt(_liOx, _liOy, true, _scFak, _sldLdCalc.ElementLeft.Depth, dik, _cutBewBt, true, 1.2));
                #endregion 'Left Element

                #region  'Right Element
                _cutBewBt = true;
                _myListSumUse.AddRange(_drSide.GetElementsBt(_reOx, _reOy, false, _scFak, _maxWidthPrint, dir, _cutBewBt, false, 1.2));

                if ((_sldLdCalc.Item.IsBearing) && (_sldLdCalc.Item.IsLeftLoad))
                {
                    _myListSumUse.AddRange(_drSide.GetElementsBtSupp(_reOx, _reOy + _sldLdCalc.ElementRight.Height, false, _scFak, Math.Min(_maxWidthPrint, 240), 25, 0.8));
                }
                #endregion 'Right Element

                #region 'Bottom
                diKu = new SldLdGraphic.Dimensioning();
                inP = new System.Windows.Point(_liOx, _liOy + dik);
                enP = new System.Windows.Point(_reOx, inP.Y);
                diKu = diKu.GetDimChildren(inP, enP, 80, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                _myListSumUse.Add(diKu.Tb);
                StartTextSeitePrint.X = inP.X;
                StartTextSeitePrint.Y = inP.Y + 80;

                #region 'Left dimension
                diKu = new SldLdGraphic.Dimensioning();
                inP = new System.Windows.Point(_liOx, _liOy + dik);
                enP = new System.Windows.Point(_liOx - _sldLdCalc.ElementLeft.Depth, _liOy + dik);
                diKu = diKu.GetDimChildren(inP, enP, 50, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                _myListSumUse.Add(diKu.Tb);
                #endregion 'Left dimension
                #region 'Right dimension
                diKu = new SldLdGraphic.Dimensioning();
                inP = new System.Windows.Point(_reOx + _maxWidthPrint, _reOy);
                enP = new System.Windows.Point(_reOx + _maxWidthPrint, _reOy + _sldLdCalc.ElementRight.Height);
                diKu = diKu.GetDimChildren(inP, enP, 100, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Right, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 0.75, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                _myListSumUse.Add(diKu.Tb);
                #endregion 'Right dimension
                #endregion 'Bottom
                //<<<<Items of closure
            } 
            #endregion
            #endregion 'Items of closure

            // This runs even when btOnly is set. It comes before the reinforcement part, which
            // reads _asyPosLe and _asyPosRi.
            make_AsyList(idx);

            // Dowels and reinforcement are drawn only when more than the outline is requested and
            // the entry's PriceId is below 100000.
            if ((!btOnly) && (_sldLdCalc.ListDowelResultAll[idx].PriceId < 100000))
            {
                double distTop;
                int xStart = 0;
                // xStart is the outer x edge of the left element, where the dowel dimension chain
                // is placed. Types 0, 3 and 4 use the fixed print width, and types 1, 2 and 5 use
                // the element Depth. Any other type leaves xStart at 0.
                switch (_sldLdCalc.ElementLeft.Type)
                {
                    case 4:
                    case 0:
                        xStart = _liOx - _maxWidthPrint;
                        break;
                    case 1:
                        xStart = _liOx - _sldLdCalc.ElementLeft.Depth;
                        break;
                    case 2:
                        xStart = _liOx - _sldLdCalc.ElementLeft.Depth;
                        break;
                    case 3:
                        xStart = _liOx - _maxWidthPrint;
                        break;
                    case 5:
                        xStart = _liOx - _sldLdCalc.ElementLeft.Depth;
                        break;
                }
                // The net effect is that a left type of 0, 1 or 3 measures the chain along the
                // left element from DistTopLe. Otherwise the chain is measured along the right
                // element, from _reOy over its height, starting at DistTopRi.
                if (((_sldLdCalc.ElementLeft.Type == 0) || (_sldLdCalc.ElementLeft.Type == 1) || (_sldLdCalc.ElementLeft.Type == 3)) && ((_sldLdCalc.ElementRight.Type == 0) || (_sldLdCalc.ElementRight.Type == 1) || (_sldLdCalc.ElementRight.Type == 3)))
                {
                    inP = new System.Windows.Point(xStart, _liOy);
                    enP = new System.Windows.Point(xStart, _liOy + _sldLdCalc.ElementLeft.Height);
                    distTop = _sldLdCalc.ListDowelResultAll[idx].DistTopLe;
                }
                else
                {
                    if ((_sldLdCalc.ElementLeft.Type == 0) || (_sldLdCalc.ElementLeft.Type == 1) || (_sldLdCalc.ElementLeft.Type == 3))
                    {
                        inP = new System.Windows.Point(xStart, _liOy);
                        enP = new System.Windows.Point(xStart, _liOy + _sldLdCalc.ElementLeft.Height);
                        distTop = _sldLdCalc.ListDowelResultAll[idx].DistTopLe;
                    }
                    else
                    {
                        inP = new System.Windows.Point(xStart, _reOy);
                        enP = new System.Windows.Point(xStart, _reOy + _sldLdCalc.ElementRight.Height);
                        distTop = _sldLdCalc.ListDowelResultAll[idx].DistTopRi;
                    }
                }

                // Two DXF symbol files are resolved under the CAD folder of _appPath. The third
                // GetDxfName argument is true for the left part and false for the right part, both
                // in side view.
                _dxfDateiLi = _appPath + "\\CAD\\" + _drGeneral.GetDxfName(_sldLdCalc.ListDowelResultAll[idx].DowelName, _sldLdCalc.Item.IsRightSleeve, true, SldLdGraphic.DrawGeneral.ParaView.Side);
                _dxfDateiRe = _appPath + "\\CAD\\" + _drGeneral.GetDxfName(_sldLdCalc.ListDowelResultAll[idx].DowelName, _sldLdCalc.Item.IsRightSleeve, false, SldLdGraphic.DrawGeneral.ParaView.Side);

                // pY is the y position of the first dowel, which is the top of the measured
                // element plus the top distance.
                double pY = inP.Y + distTop;
                System.Windows.Point AnfangsPunkt = inP;
                System.Windows.Point EndPunkt = enP;
                // Each of the ExistNumberV dowels is drawn at pY, and pY then steps down by
                // LayOutVert. For example, a top at 0, DistTopLe 60, LayOutVert 80 and two dowels
                // give dowels at 60 and 140.
                for (int i = 1; i <= _sldLdCalc.ListDowelResultAll[idx].ExistNumberV; i++)
                {
                    // When Bsk is positive, an extra piece centred in the joint (at _liOx +
                    // MinJoint / 2) is drawn at each dowel.
                    if (_sldLdCalc.Item.Bsk > 0)
                    {
                        _myListSumUse.AddRange(_drSide.GetElementsBsm(_liOx + (double)_sldLdCalc.Item.MinJoint / 2, pY, _scFak, _sldLdCalc.Item.MinJoint, 160, 1));
                    }
                    _myListSumUse.AddRange(_drGeneral.GetElementsFromDxf(_dxfDateiLi, _liOx, pY, false, _scFak, 0.5)); //Side
                    // Only the dowel types "SLD" and "SLD-Q" get the extra rod graphics on each
                    // side, sized from the SoBuegel values of the result.
                    if ((_sldLdCalc.ListDowelResultAll[idx].DowelType == "SLD") || (_sldLdCalc.ListDowelResultAll[idx].DowelType == "SLD-Q"))
                    {
                        _myListSumUse.AddRange(_drGeneral.GetElementsTopSideRod(_liOx, pY, false, _sldLdCalc.ListDowelResultAll[idx].DowelName, true, _scFak, 0.5, _sldLdCalc.ListDowelResultAll[idx].SoBuegelD, _sldLdCalc.ListDowelResultAll[idx].SoBuegelE1,
                            _sldLdCalc.ListDowelResultAll[idx].SoBuegelH, _sldLdCalc.ListDowelResultAll[idx].SoBuegelB));
                    }
                    _myListSumUse.AddRange(_drGeneral.GetElementsFromDxf(_dxfDateiRe, _reOx, pY, false, _scFak, 0.5)); //Side
                    if ((_sldLdCalc.ListDowelResultAll[idx].DowelType == "SLD") || (_sldLdCalc.ListDowelResultAll[idx].DowelType == "SLD-Q"))
                    {
                        _myListSumUse.AddRange(_drGeneral.GetElementsTopSideRod(_reOx, pY, false, _sldLdCalc.ListDowelResultAll[idx].DowelName, false, _scFak, 0.5, _sldLdCalc.ListDowelResultAll[idx].SoBuegelD, _sldLdCalc.ListDowelResultAll[idx].SoBuegelE1,
                            _sldLdCalc.ListDowelResultAll[idx].SoBuegelH, _sldLdCalc.ListDowelResultAll[idx].SoBuegelB));
                    }

                    // Each pass adds one segment of the chain, from the previous point to the
                    // current dowel at the xStart line. AnfangsPunkt then moves to that dowel. In
                    // the example, the segments are 0→60 and 60→140.
                    enP = new System.Windows.Point(inP.X, pY);

                    diKu = new SldLdGraphic.Dimensioning();
                    diKu = diKu.GetDimChildren(AnfangsPunkt, enP, 50, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Left, _fSside);
                    _myListSumUse.Add(diKu.Mhl1);
                    _myListSumUse.Add(diKu.Mhl2);
                    _myListSumUse.Add(diKu.Ml);
                    _myListSumUse.Add(diKu.Ms0);
                    _myListSumUse.Add(diKu.Ms2);
                    diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                    _myListSumUse.Add(diKu.Tb);
                    AnfangsPunkt = enP;
                    pY = pY + _sldLdCalc.ListDowelResultAll[idx].LayOutVert;
                }
                // The closing segment runs from the last dowel to the bottom of the measured
                // element. With a height of 200 in the example it covers 140→200. With zero
                // dowels, one segment spans the full height.
                enP = EndPunkt;
                diKu = new SldLdGraphic.Dimensioning();
                diKu = diKu.GetDimChildren(AnfangsPunkt, enP, 50, 10, myColorBr, _scFak, "", SldLdGraphic.Dimensioning.ParaDirction.Left, _fSside);
                _myListSumUse.Add(diKu.Mhl1);
                _myListSumUse.Add(diKu.Mhl2);
                _myListSumUse.Add(diKu.Ml);
                _myListSumUse.Add(diKu.Ms0);
                _myListSumUse.Add(diKu.Ms2);
                diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth * 1.2, Y = diKu.Tp.Y - diKu.TbHeight / 2 };
                _myListSumUse.Add(diKu.Tb);

                #region'Left
                // Detailed reinforcement with its size-based spacing and labels is drawn only when
                // the left element counts as relevant for either the Side or the Stu2 check.
                // Otherwise the placeholder branch below is used.
                if ((SLDLD_calculation.SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Side))
                    || (SLDLD_calculation.SldLdMain.IsRelevant(_sldLdCalc.ElementLeft, _sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Stu2)))
                {
                    // _brdAsxLe is four times DAsx, or seven times from 20 upward. So DAsx 12
                    // gives 48 and DAsx 20 gives 140, and half of this value is passed to
                    // GetElementsAsx.
                    _brdAsxLe = _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx * 4;
                    if (_sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx >= 20)
                    {
                        _brdAsxLe = _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx * 7;
                    }
                    // _cutBewBt is reset here because the type branches above left it in an
                    // earlier state. It is false for types 1, 2 and 5 and true otherwise.
                    _cutBewBt = true;
                    if ((_sldLdCalc.ElementLeft.Type == 1) || (_sldLdCalc.ElementLeft.Type == 2) || (_sldLdCalc.ElementLeft.Type == 5))
                    {
                        _cutBewBt = false;
                    }
                    // For type 0 the reinforcement is clipped to the print area, taking the
                    // smaller of Depth and _maxWidthPrint and the smaller of Height and
                    // _maxVertBegr.
                    if (_sldLdCalc.ElementLeft.Type == 0)
                    {
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_liOx, _liOy, true, _scFak,
                            Math.Min(_sldLdCalc.ElementLeft.Depth, _maxWidthPrint),
                            Math.Min(_sldLdCalc.ElementLeft.Height, _maxVertBegr),
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx, _brdAsxLe / (double)2,
                            _sldLdCalc.ElementLeft.CoverTop, _sldLdCalc.ElementLeft.CoverBottom, _sldLdCalc.ElementLeft.CoverEnd, _cutBewBt, 0.5));

                        // Label "1" is placed left of the bar end, at _liOx - CoverEnd - DAsx -
                        // 2·_brdAsxLe. With CoverEnd 30, DAsx 12 and _brdAsxLe 48, this is _liOx -
                        // 138, at the CoverTop level.
                        _myListSumUse.AddRange(_drGeneral.GetItemText(_liOx - _sldLdCalc.ElementLeft.CoverEnd - _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx - (_brdAsxLe * 2), _liOy + _sldLdCalc.ElementLeft.CoverTop, 75, SldLdGraphic.DrawGeneral.ParaPosition.Center, 20, "1", _scFak, 0.75));

                    }

                    // Type 2 is drawn only when DAsx is positive. It uses the left distance sum as
                    // its height and a zero half-spacing, and its label sits at the end cover on
                    // the top edge.
                    if ((_sldLdCalc.ElementLeft.Type == 2) && (_sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx > 0))
                    {
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_liOx, _liOy, true, _scFak, _sldLdCalc.ElementLeft.Depth, _distTopLe + _distVert + _distBotLe,
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx, 0,
                            _sldLdCalc.ElementLeft.CoverTop, _sldLdCalc.ElementLeft.CoverBottom, _sldLdCalc.ElementLeft.CoverEnd, false, 0.5));
                        _myListSumUse.AddRange(_drGeneral.GetItemText(_liOx - _sldLdCalc.ElementLeft.CoverEnd, _liOy, 50, SldLdGraphic.DrawGeneral.ParaPosition.Center, 20, "1", _scFak, 0.5));
                    }

                    // Type 1 uses the full Depth but clips the height to _maxVertBegr, like type
                    // 0.
                    if ((_sldLdCalc.ElementLeft.Type == 1) && (_sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx > 0))
                    {
                        _cutBewBt = false;
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_liOx, _liOy, true, _scFak, _sldLdCalc.ElementLeft.Depth,
                            Math.Min(_sldLdCalc.ElementLeft.Height, _maxVertBegr),
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx, _brdAsxLe / (double)2,
                            _sldLdCalc.ElementLeft.CoverTop, _sldLdCalc.ElementLeft.CoverBottom, _sldLdCalc.ElementLeft.CoverEnd, _cutBewBt, 0.5));
                        _myListSumUse.AddRange(_drGeneral.GetItemText(_liOx - _sldLdCalc.ElementLeft.CoverEnd - _sldLdCalc.ListDowelResultAll[idx].ResultVRdcLe.DAsx - (_brdAsxLe * 2), _liOy + _sldLdCalc.ElementLeft.CoverTop, 75, SldLdGraphic.DrawGeneral.ParaPosition.Center, 20, "1", _scFak, 0.75));

                    }
                    // The anchorage dimension is drawn for left types 0 and 3 only. For those
                    // types exactly one of the two point settings below applies, depending on
                    // whether the right type is 2, 4 or 5.
                    if ((_sldLdCalc.ElementLeft.Type == 0) || (_sldLdCalc.ElementLeft.Type == 3))
                    {
                        diKu = new SldLdGraphic.Dimensioning();
                        if ((_sldLdCalc.ElementLeft.Type != 2) && (_sldLdCalc.ElementRight.Type != 2) && (_sldLdCalc.ElementLeft.Type != 4) && (_sldLdCalc.ElementRight.Type != 4) && (_sldLdCalc.ElementLeft.Type != 5) && (_sldLdCalc.ElementRight.Type != 5))
                        {
                            // When neither element has type 2, 4 or 5, the dimension runs from the
                            // outer print edge to the end cover, at the bottom of the lower
                            // element.
                            inP = new System.Windows.Point(_liOx - _maxWidthPrint, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                            enP = new System.Windows.Point(_liOx - _sldLdCalc.ElementLeft.CoverEnd, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                        }
                        if ((_sldLdCalc.ElementRight.Type == 2) || (_sldLdCalc.ElementRight.Type == 4) || (_sldLdCalc.ElementRight.Type == 5))
                        {
                            // When the right element is type 2, 4 or 5, the dimension moves to
                            // _vertBegrLe below the bottom of the left element.
                            inP = new System.Windows.Point(_liOx - _maxWidthPrint, _liOy + _vertBegrLe + _sldLdCalc.ElementLeft.Height);
                            enP = new System.Windows.Point(_liOx - _sldLdCalc.ElementLeft.CoverEnd, _liOy + _vertBegrLe + _sldLdCalc.ElementLeft.Height);
                        }
                        // The label combines the text at SpList index 526, " >= " and LbNetAsxLe
                        // rounded to whole units. A value of 412.6 shows as "413".
                        diKu = diKu.GetDimChildren(inP, enP, 50, 10, myColorBr, _scFak, SpList[526] + " >= " + _sldLdCalc.ListDowelResultAll[idx].LbNetAsxLe.ToString("F0"), SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                        _myListSumUse.Add(diKu.Mhl1);
                        _myListSumUse.Add(diKu.Mhl2);
                        _myListSumUse.Add(diKu.Ml);
                        _myListSumUse.Add(diKu.Ms0);
                        _myListSumUse.Add(diKu.Ms2);
                        diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                        _myListSumUse.Add(diKu.Tb);
                    }
                }
                else
                {
                    // In the non-relevant case, GetElementsAsx gets fixed values of 10 and 20 (0
                    // for type 2) instead of the computed size and spacing, plus a final true
                    // argument. No "1" label is added here.
                    _cutBewBt = true;
                    if ((_sldLdCalc.ElementLeft.Type == 1) || (_sldLdCalc.ElementLeft.Type == 2) || (_sldLdCalc.ElementLeft.Type == 5))
                    {
                        _cutBewBt = false;
                    }
                    if (_sldLdCalc.ElementLeft.Type == 0)
                    {
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_liOx, _liOy, true, _scFak, _maxWidthPrint, Math.Min(_sldLdCalc.ElementLeft.Height, _maxVertBegr), 10, 20, _sldLdCalc.ElementLeft.CoverTop, _sldLdCalc.ElementLeft.CoverBottom, _sldLdCalc.ElementLeft.CoverEnd, _cutBewBt, 0.5, true));
                    }
                    if (_sldLdCalc.ElementLeft.Type == 2)
                    {
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_liOx, _liOy, true, _scFak, _sldLdCalc.ElementLeft.Depth, _distTopLe + _distVert + _distBotLe, 10, 0, _sldLdCalc.ElementLeft.CoverTop, _sldLdCalc.ElementLeft.CoverBottom, _sldLdCalc.ElementLeft.CoverEnd, false, 0.5, true));
                    }
                    if (_sldLdCalc.ElementLeft.Type == 1)
                    {
                        _cutBewBt = false;
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_liOx, _liOy, true, _scFak, _sldLdCalc.ElementLeft.Depth, Math.Min(_sldLdCalc.ElementLeft.Height, _maxVertBegr), 10, 20, _sldLdCalc.ElementLeft.CoverTop, _sldLdCalc.ElementLeft.CoverBottom, _sldLdCalc.ElementLeft.CoverEnd, _cutBewBt, 0.5, true));
                    }
                }

                // This dimension shows the left CoverEnd, between _liOx - CoverEnd and the joint
                // face, with the cover value as its text. Its points follow the same level rule as
                // the anchorage dimension.
                diKu = new SldLdGraphic.Dimensioning();
                if ((_sldLdCalc.ElementLeft.Type != 2) && (_sldLdCalc.ElementRight.Type != 2) && (_sldLdCalc.ElementLeft.Type != 4) && (_sldLdCalc.ElementRight.Type != 4) && (_sldLdCalc.ElementLeft.Type != 5) && (_sldLdCalc.ElementRight.Type != 5))
                {
                    inP = new System.Windows.Point(_liOx - _sldLdCalc.ElementLeft.CoverEnd, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                    enP = new System.Windows.Point(_liOx, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                }
                if ((_sldLdCalc.ElementRight.Type == 2) || (_sldLdCalc.ElementRight.Type == 4) || (_sldLdCalc.ElementRight.Type == 5))
                {
                    inP = new System.Windows.Point(_liOx - _sldLdCalc.ElementLeft.CoverEnd, _liOy + _vertBegrLe + _sldLdCalc.ElementLeft.Height);
                    enP = new System.Windows.Point(_liOx, _liOy + _vertBegrLe + _sldLdCalc.ElementLeft.Height);
                }

                // The cover dimension is skipped for a type 2 left element.
                if (_sldLdCalc.ElementLeft.Type != 2)
                {
                    diKu = diKu.GetDimChildren(inP, enP, 50, 10, myColorBr, _scFak, _sldLdCalc.ElementLeft.CoverEnd.ToString("F0"), SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                    _myListSumUse.Add(diKu.Mhl1);
                    _myListSumUse.Add(diKu.Mhl2);
                    _myListSumUse.Add(diKu.Ml);
                    _myListSumUse.Add(diKu.Ms0);
                    _myListSumUse.Add(diKu.Ms2);
                    diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                    _myListSumUse.Add(diKu.Tb);
                }
                // The _asyPosLe entries are drawn relative to the left joint face. Each entry
                // holds an x offset at [1], a y offset at [2] and a kind number at [3].
                _myListSumUse.AddRange(_drSide.GetElementsAsy(_liOx, _liOy, true, _scFak, _asyPosLe, 0.5));

                // Only the first entry of kind 2 or 4 gets a centred label showing its kind
                // number. The break stops after that single label. The kinds are compared within
                // Toleranz because the entries are doubles.
                for (int m = 0; m < _asyPosLe.Count; m++)
                {
                    if ((Math.Abs(_asyPosLe[m][3] - 2) < Toleranz) || (Math.Abs(_asyPosLe[m][3] - 4) < Toleranz))
                    {
                        _myListSumUse.AddRange(_drGeneral.GetItemText(_liOx - _asyPosLe[m][1], _liOy + _asyPosLe[m][2],
                                            100, SldLdGraphic.DrawGeneral.ParaPosition.Center, 20, _asyPosLe[m][3].ToString(), _scFak, 0.5));
                        break;
                    }
                }
                // Likewise, only the first entry of kind 5 or 6 is labelled, with the label placed
                // Up.
                for (int m = 0; m < _asyPosLe.Count; m++)
                {
                    if ((Math.Abs(_asyPosLe[m][3] - 5) < Toleranz) || (Math.Abs(_asyPosLe[m][3] - 6) < Toleranz))
                    {
                        _myListSumUse.AddRange(_drGeneral.GetItemText(_liOx - _asyPosLe[m][1], _liOy + _asyPosLe[m][2],
                                            100, SldLdGraphic.DrawGeneral.ParaPosition.Up, 20, _asyPosLe[m][3].ToString(), _scFak, 0.5));
                        break;
                    }
                }
                #endregion'Left

                #region'Right
                // The right side repeats the left logic, mirrored. x offsets are added to _reOx
                // instead of subtracted, and the labels read "3".
                if ((SLDLD_calculation.SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Side))
                  || (SLDLD_calculation.SldLdMain.IsRelevant(_sldLdCalc.ElementRight, _sldLdCalc.Item, SLDLD_calculation.SldLdMain.RelevanceType.Stu2)))
                {
                    // This uses the same rule as on the left side: DAsx 16 gives 64, and DAsx 25
                    // gives 175.
                    _brdAsxRi = _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx * 4;
                    if (_sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx >= 20)
                    {
                        _brdAsxRi = _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx * 7;
                    }
                    _cutBewBt = true;
                    if ((_sldLdCalc.ElementRight.Type == 1) || (_sldLdCalc.ElementRight.Type == 2) || (_sldLdCalc.ElementRight.Type == 5))
                    {
                        _cutBewBt = false;
                    }
                    if (_sldLdCalc.ElementRight.Type == 0)
                    {
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_reOx, _reOy, false, _scFak, _maxWidthPrint, Math.Min(_sldLdCalc.ElementRight.Height, _maxVertBegr), _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx, _brdAsxRi / (double)2, _sldLdCalc.ElementRight.CoverTop, _sldLdCalc.ElementRight.CoverBottom, _sldLdCalc.ElementRight.CoverEnd, _cutBewBt, 0.5));
                        // Label "3" is placed at _reOx + CoverEnd + DAsx + 2·_brdAsxRi. It is the
                        // mirror of the "1" label position.
                        _myListSumUse.AddRange(_drGeneral.GetItemText(_reOx + _sldLdCalc.ElementRight.CoverEnd + _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx + (_brdAsxRi * 2), _reOy + _sldLdCalc.ElementRight.CoverTop, 75, SldLdGraphic.DrawGeneral.ParaPosition.Center, 20, "3", _scFak, 0.75));

                    }

                    // For a type 2 right element, the _cutBewBt value computed above (false) is
                    // passed on, where the left side passes a literal false.
                    if ((_sldLdCalc.ElementRight.Type == 2) && (_sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx > 0))
                    {
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_reOx, _reOy, false, _scFak, _sldLdCalc.ElementRight.Depth, _distTopRi + _distVert + _distBotRi, _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx, 0, _sldLdCalc.ElementRight.CoverTop, _sldLdCalc.ElementRight.CoverBottom, _sldLdCalc.ElementRight.CoverEnd, _cutBewBt, 0.5));
                        _myListSumUse.AddRange(_drGeneral.GetItemText(_reOx + _sldLdCalc.ElementRight.CoverEnd, _reOy, 50, SldLdGraphic.DrawGeneral.ParaPosition.Center, 20, "3", _scFak, 0.5));
                    }

                    if ((_sldLdCalc.ElementRight.Type == 1) && (_sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx > 0))
                    {
                        _cutBewBt = false;
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_reOx, _reOy, false, _scFak, _sldLdCalc.ElementRight.Depth,
                            Math.Min(_sldLdCalc.ElementRight.Height, _maxVertBegr),
                            _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx, _brdAsxRi / (double)2,
                            _sldLdCalc.ElementRight.CoverTop, _sldLdCalc.ElementRight.CoverBottom, _sldLdCalc.ElementRight.CoverEnd, _cutBewBt, 0.5));
                        _myListSumUse.AddRange(_drGeneral.GetItemText(_reOx + _sldLdCalc.ElementRight.CoverEnd + _sldLdCalc.ListDowelResultAll[idx].ResultVRdcRi.DAsx + (_brdAsxRi * 2), _reOy + _sldLdCalc.ElementRight.CoverTop, 75, SldLdGraphic.DrawGeneral.ParaPosition.Center, 20, "3", _scFak, 0.75));
                    }
                    // The anchorage dimension for the right side is drawn for right types 0 and 3.
                    // It falls back to the _vertBegrRi level when the left type is 2, 4 or 5.
                    if ((_sldLdCalc.ElementRight.Type == 0) || (_sldLdCalc.ElementRight.Type == 3))
                    {
                        diKu = new SldLdGraphic.Dimensioning();
                        if ((_sldLdCalc.ElementLeft.Type != 2) && (_sldLdCalc.ElementRight.Type != 2) && (_sldLdCalc.ElementLeft.Type != 4) && (_sldLdCalc.ElementRight.Type != 4) && (_sldLdCalc.ElementLeft.Type != 5) && (_sldLdCalc.ElementRight.Type != 5))
                        {
                            inP = new System.Windows.Point(_reOx + _maxWidthPrint, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                            enP = new System.Windows.Point(_reOx + _sldLdCalc.ElementRight.CoverEnd, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                        }
                        if ((_sldLdCalc.ElementLeft.Type == 2) || (_sldLdCalc.ElementLeft.Type == 4) || (_sldLdCalc.ElementLeft.Type == 5))
                        {
                            inP = new System.Windows.Point(_reOx + _maxWidthPrint, _reOy + _vertBegrRi + _sldLdCalc.ElementRight.Height);
                            enP = new System.Windows.Point(_reOx + _sldLdCalc.ElementRight.CoverEnd, _reOy + _vertBegrRi + _sldLdCalc.ElementRight.Height);
                        }
                        diKu = diKu.GetDimChildren(inP, enP, 50, 10, myColorBr, _scFak, SpList[526] + " >= " + _sldLdCalc.ListDowelResultAll[idx].LbNetAsxRi.ToString("F0"), SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                        _myListSumUse.Add(diKu.Mhl1);
                        _myListSumUse.Add(diKu.Mhl2);
                        _myListSumUse.Add(diKu.Ml);
                        _myListSumUse.Add(diKu.Ms0);
                        _myListSumUse.Add(diKu.Ms2);
                        diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                        _myListSumUse.Add(diKu.Tb);
                    }
                }
                else
                {
                    // As on the left side, _cutBewBt is reset first, so the type 0 case does not use
                    // the value left from the earlier steps.
                    _cutBewBt = true;
                    if (_sldLdCalc.ElementRight.Type == 0)
                    {
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_reOx, _reOy, false, _scFak,
                            _maxWidthPrint, Math.Min(_sldLdCalc.ElementRight.Height, _maxVertBegr), 10, 20, _sldLdCalc.ElementRight.CoverTop, _sldLdCalc.ElementRight.CoverBottom, _sldLdCalc.ElementRight.CoverEnd, _cutBewBt,
                            0.5, true));
                    }
                    if (_sldLdCalc.ElementRight.Type == 2)
                    {
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_reOx, _reOy, false, _scFak, _sldLdCalc.ElementRight.Depth, _distTopRi + _distVert + _distBotRi, 10, 0, _sldLdCalc.ElementRight.CoverTop, _sldLdCalc.ElementRight.CoverBottom, _sldLdCalc.ElementRight.CoverEnd, false, 0.5, true));
                    }
                    if (_sldLdCalc.ElementRight.Type == 1)
                    {
                        _cutBewBt = false;
                        _myListSumUse.AddRange(_drSide.GetElementsAsx(_reOx, _reOy, false, _scFak, _sldLdCalc.ElementRight.Depth,
                            Math.Min(_sldLdCalc.ElementRight.Height, _maxVertBegr), 10, 20, _sldLdCalc.ElementRight.CoverTop, _sldLdCalc.ElementRight.CoverBottom, _sldLdCalc.ElementRight.CoverEnd, _cutBewBt, 0.5, true));
                    }
                }

                // The right cover dimension runs from _reOx to _reOx + CoverEnd. It is skipped for
                // a type 2 right element.
                diKu = new SldLdGraphic.Dimensioning();
                if ((_sldLdCalc.ElementLeft.Type != 2) && (_sldLdCalc.ElementRight.Type != 2) && (_sldLdCalc.ElementLeft.Type != 4) && (_sldLdCalc.ElementRight.Type != 4) && (_sldLdCalc.ElementLeft.Type != 5) && (_sldLdCalc.ElementRight.Type != 5))
                {
                    inP = new System.Windows.Point(_reOx, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                    enP = new System.Windows.Point(_reOx + _sldLdCalc.ElementRight.CoverEnd, Math.Max(_liOy + _sldLdCalc.ElementLeft.Height, _reOy + _sldLdCalc.ElementRight.Height));
                }
                if ((_sldLdCalc.ElementLeft.Type == 2) || (_sldLdCalc.ElementLeft.Type == 4) || (_sldLdCalc.ElementLeft.Type == 5))
                {
                    inP = new System.Windows.Point(_reOx, _reOy + _vertBegrRi + _sldLdCalc.ElementRight.Height);
                    enP = new System.Windows.Point(_reOx + _sldLdCalc.ElementRight.CoverEnd, _reOy + _vertBegrRi + _sldLdCalc.ElementRight.Height);
                }

                if (_sldLdCalc.ElementRight.Type != 2)
                {
                    diKu = diKu.GetDimChildren(inP, enP, 50, 10, myColorBr, _scFak, _sldLdCalc.ElementRight.CoverEnd.ToString("F0"), SldLdGraphic.Dimensioning.ParaDirction.Down, _fSside);
                    _myListSumUse.Add(diKu.Mhl1);
                    _myListSumUse.Add(diKu.Mhl2);
                    _myListSumUse.Add(diKu.Ml);
                    _myListSumUse.Add(diKu.Ms0);
                    _myListSumUse.Add(diKu.Ms2);
                    diKu.Tb.RenderTransform = new System.Windows.Media.TranslateTransform { X = diKu.Tp.X - diKu.TbWidth / 2, Y = diKu.Tp.Y };
                    _myListSumUse.Add(diKu.Tb);
                }
                // The right _asyPosRi entries are drawn relative to _reOx. Their labels follow the
                // same first-match rule as on the left side.
                _myListSumUse.AddRange(_drSide.GetElementsAsy(_reOx, _reOy, false, _scFak, _asyPosRi, 0.5));

                for (int m = 0; m < _asyPosRi.Count; m++)
                {
                    if ((Math.Abs(_asyPosRi[m][3] - 2) < Toleranz) || (Math.Abs(_asyPosRi[m][3] - 4) < Toleranz))
                    {
                        _myListSumUse.AddRange(_drGeneral.GetItemText(_reOx + _asyPosRi[m][1], _reOy + _asyPosRi[m][2],
                                            100, SldLdGraphic.DrawGeneral.ParaPosition.Center, 20, _asyPosRi[m][3].ToString(), _scFak, 0.5));
                        break;
                    }
                }

                for (int m = 0; m < _asyPosRi.Count; m++)
                {
                    if ((Math.Abs(_asyPosRi[m][3] - 5) < Toleranz) || (Math.Abs(_asyPosRi[m][3] - 6) < Toleranz))
                    {
                        // On this side the kind 5 or 6 label is placed Down, where the left side
                        // uses Up.
                        _myListSumUse.AddRange(_drGeneral.GetItemText(_reOx + _asyPosRi[m][1], _reOy + _asyPosRi[m][2],
                                            100, SldLdGraphic.DrawGeneral.ParaPosition.Down, 20, _asyPosRi[m][3].ToString(), _scFak, 0.5));
                        break;
                    }
                }
                    #endregion'Right
                    #region.Texte Seitenansicht

                // Extra text lines are added only in DXF mode, below StartTextSeitePrint. They
                // start 2.5·_fSside down and then step 2·_fSside. With _fSside 10 the lines sit at
                // offsets 25, 45, 65 and so on.
                if (!withFac)
                {
                    List<string> texte = DxfTextList();
                    double textOffsetY = _fSside * 2.5;
                    for (int i = 0; i < DxfTextList().Count; i++)
                    {
                        _myListSumUse.Add(_drGeneral.GetSomeText(StartTextSeitePrint.X, StartTextSeitePrint.Y + textOffsetY, texte[i], _fSside, 1));
                        textOffsetY = textOffsetY + _fSside * 2;
                    }
                }

                #endregion 
            }

            #region 'draw to print canvas
            // In canvas mode every collected element is added in list order, so later shapes are
            // drawn over earlier ones.
            if (withFac)
            {
                foreach (System.Windows.UIElement element in _myListSumUse)
                {
                    canvas.Children.Add(element);
                }
            }
            #endregion
            #region'draw to dxf-file
            else
            {
                // A file name of at most four characters (for example ".dxf") is refused with a
                // message box. "a.dxf", with five characters, is accepted and written by
                // MakeDxfFromElements.
                if (dxfFileName.Length > 4)
                {
                    DxfTextList();
                    _drGeneral.MakeDxfFromElements(dxfFileName, _myListSumUse);
                }
                else System.Windows.MessageBox.Show("DXF-Name !?");
            }
            #endregion
        }
    }
}
}
