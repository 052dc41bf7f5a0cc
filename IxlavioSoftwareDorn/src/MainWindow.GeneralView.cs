/*
 * Renders a scaled general view of two elements and the joint between them onto a WPF canvas, then
 * adds an optional load row and the dowel layout with its spacing dimensions. The method clears
 * the canvas, creates new DrawGeneral, DrawSldLdView and Dimensioning objects in shared fields,
 * and has DrawSldLdView compute the outline point collections from the element sizes in
 * _sldLdCalc. Those points are in unscaled drawing units: each shape is shifted by fixed offsets
 * and then multiplied by the horizontal and vertical scales from GetScale. Dowels are placed
 * either along a load row result or on a regular grid, depending on the single load and on which
 * result lists of the chosen entry are filled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Media;
using System.Windows.Shapes;
using SldLdGraphic;

namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// This partial class is used to extract the drawing code from the main part.
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {

        /// <summary>
        /// Draws the general view.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="zielX">The ziel x.</param>
        /// <param name="zielY">The ziel y.</param>
        /// <param name="idx">The index.</param>
        /// <param name="withLoads">Whether the load row is drawn.</param>

        void DrawGenerally(Canvas canvas, double zielX, double zielY, int idx, bool withLoads)
        {
            // ShiftBt is the default for the view's Hv value; it is replaced by zero for the
            // element types tested below.
            double hv = _sldLdCalc.Item.ShiftBt;

            // Either element alone having one of these type codes is enough to zero hv.
            if ((_sldLdCalc.ElementLeft.Type == 2) || (_sldLdCalc.ElementRight.Type == 2) || (_sldLdCalc.ElementLeft.Type == 5) || (_sldLdCalc.ElementRight.Type == 5))
            {
                hv = 0; // no details behind
            }

            // The cut values are the margins DrawSldLdView uses for the cut-off element outlines,
            // and the same margins place the dimension lines outside the outline below.
            double cutHor = 100;
            double cutVert = 100;
            // The offsets are added to every unscaled drawing coordinate before scaling, which
            // shifts the whole view right and down so that dimensions and texts left of and above
            // the outline stay on the canvas.
            double offSetHor = 350;
            double offSetVert = 750;

            // Clearing first makes each call a full redraw, because everything below is only ever
            // added to the canvas.
            canvas.Children.Clear();

            // These fields are replaced on every call, so their state from an earlier drawing is
            // never reused.
            _drGeneral = new DrawGeneral();
            _drView = new DrawSldLdView();
            _dimensioning = new Dimensioning();

            // All view inputs must be set before DrawSldLdGeneralView runs, because it reads them
            // to build PointCollLe, PointCollRi, PointCollRel, MaxX and MaxY, which everything
            // below depends on.
            _drView.Lle = _sldLdCalc.ElementLeft.Width;
            _drView.Hle = _sldLdCalc.ElementLeft.Height;
            _drView.Lri = _sldLdCalc.ElementRight.Width;
            _drView.Hri = _sldLdCalc.ElementRight.Height;
            _drView.Hv = hv;
            _drView.CutVert = cutVert;
            _drView.CutHor = cutHor;
            _drView.DrawSldLdGeneralView(); // calculates the points collection

            // The drawing extent is the computed view size plus offsets and margins, with the
            // width held to at least 5550 units and 400 extra units added to the height.
            double maxX = System.Math.Max(_drView.MaxX + offSetHor + cutHor, 5550);
            double maxY = _drView.MaxY + offSetVert + cutVert + 400.0;

            // this scale is needed for loads row
            double scX = _drGeneral.GetScale(zielX, zielY, maxX, maxY, 1);
            // GetScale is called once per axis (mode 1 and mode 2), so the horizontal and vertical
            // scales can differ; dimensions and text get both values passed in.
            double scY = _drGeneral.GetScale(zielX, zielY, maxX, maxY, 2);
            if (maxX < 5550)
            {
                scY = scX;
            }

            // brushes:
            SolidColorBrush brLightGray = new SolidColorBrush();
            brLightGray.Color = Colors.LightGray;
            SolidColorBrush brWhiteSmoke = new SolidColorBrush();
            brWhiteSmoke.Color = Colors.WhiteSmoke;
            SolidColorBrush brBL = new SolidColorBrush();
            brBL.Color = Colors.Black;

            // GetBtSitu is called only when dowel results exist, before the element outlines are
            // drawn.
            if (_sldLdCalc.ListDowelResultAll != null)
            {
                GetBtSitu(0);
            }

            //-------- draw element left ------------
            double offsetLe = 0.0;
            double offsetRi = 0.0;

            // For these element types the outline is raised by one sixth of the field value for
            // that side; the other types keep a zero shift.
            if ((_sldLdCalc.ElementLeft.Type == 2) || (_sldLdCalc.ElementLeft.Type == 4) || (_sldLdCalc.ElementLeft.Type == 5))
            {
                offsetLe = _vertBegrLe / 6.0;  // das ist der reduzierte e-rand in den anderen zeichnungen
            }

            if ((_sldLdCalc.ElementRight.Type == 2) || (_sldLdCalc.ElementRight.Type == 4) || (_sldLdCalc.ElementRight.Type == 5))
            {
                offsetRi = _vertBegrRi / 6.0;
            }

            System.Windows.Shapes.Polygon plg = new System.Windows.Shapes.Polygon();
            // ConvPointColl moves the left outline by the offsets, lowering the vertical offset by
            // offsetLe, and applies the scales to turn the point collection into canvas
            // coordinates.
            plg.Points = _drGeneral.ConvPointColl(_drView.PointCollLe, offSetHor, offSetVert - offsetLe, scX, scY);
            plg.StrokeThickness = 1F;
            plg.Stroke = brBL;
            plg.Fill = brWhiteSmoke;
            canvas.Children.Add(plg);

            //-------- draw element right ------------
            plg = new System.Windows.Shapes.Polygon();
            // The right element uses its own vertical shift offsetRi, so the two elements can sit
            // at different heights.
            plg.Points = _drGeneral.ConvPointColl(_drView.PointCollRi, offSetHor, offSetVert - offsetRi, scX, scY);
            plg.StrokeThickness = 1F;
            plg.Stroke = brBL;
            plg.Fill = brWhiteSmoke;
            canvas.Children.Add(plg);

            //-------- draw Dämmung (material) -------
            plg = new System.Windows.Shapes.Polygon();
            // The joint outline is drawn last and with a thicker stroke, so it lies over both
            // element polygons; it gets no vertical shift.
            plg.Points = _drGeneral.ConvPointColl(_drView.PointCollRel, offSetHor, offSetVert, scX, scY);
            plg.StrokeThickness = 2F;
            plg.Stroke = brBL;
            plg.Fill = brLightGray;
            canvas.Children.Add(plg);

            //------dimensions -------------

            Point dimStart = new Point(
                _drView.PointCollRel[0].X + offSetHor,
                _drView.PointCollRel[2].Y + offSetVert + cutVert);
            // The overall dimension runs from the left to the right corner of the joint outline,
            // cutVert below its lower edge; with PointCollRel[0].X = 0 and [1].X = 1000 it spans
            // 350 to 1350 before scaling.
            Point dimEnd = new Point(
                _drView.PointCollRel[1].X + offSetHor,
                _drView.PointCollRel[3].Y + offSetVert + cutVert);

            // GetDimChildren returns a Dimensioning whose lines, ticks and text box are added
            // below; the returned object replaces the field, so only the latest dimension is held
            // there while earlier parts stay on the canvas.
            _dimensioning = _dimensioning.GetDimChildren(dimStart, dimEnd, 200.0, 0, brBL, scX, "", SldLdGraphic.Dimensioning.ParaDirction.Vertical, _fSgeneral, scY);
            canvas.Children.Add(_dimensioning.Mhl1);
            canvas.Children.Add(_dimensioning.Mhl2);
            canvas.Children.Add(_dimensioning.Ml);
            canvas.Children.Add(_dimensioning.Ms0);
            canvas.Children.Add(_dimensioning.Ms2);
            TranslateTransform trafoRel = new TranslateTransform();
            // Subtracting half the text box width centres the label horizontally on the text point
            // Tp.
            trafoRel.X = _dimensioning.Tp.X - _dimensioning.TbWidth / 2.0;
            trafoRel.Y = _dimensioning.Tp.Y;
            _dimensioning.Tb.RenderTransform = trafoRel; // verschieben
            canvas.Children.Add(_dimensioning.Tb);

            //------------loads ------------
            if (withLoads && _sldLdCalc.Item.LoadParts != null && _sldLdCalc.Item.LoadParts.Count > 0)
            {
                // The load row gets its own canvas, as high as the scaled vertical offset and as
                // wide as the scaled joint outline, so it fills the band above the drawing.
                Canvas cnvLoadRow = new Canvas();
                cnvLoadRow.Height = offSetVert * scY;
                cnvLoadRow.Width = (_drView.PointCollRel[1].X * scX) - _drView.PointCollRel[0].X * scX;

                // DrawLoadRow draws into the child canvas in its own local coordinates, which is
                // why it receives the width and height rather than the scales.
                DrawLoadRow(cnvLoadRow, cnvLoadRow.Width, cnvLoadRow.Height, 0, 35);

                // Only a horizontal move is applied, aligning the child canvas with the joint
                // outline's left edge; it stays at the top of the main canvas.
                cnvLoadRow.RenderTransform = new TranslateTransform((_drView.PointCollRel[0].X + offSetHor) * scX, 0);
                canvas.Children.Add(cnvLoadRow);
            }

            // For an index of 99 or more only the outlines, the overall dimension and the load row
            // are drawn; a smaller index must be a valid position in ListDowelResultAll.
            if (idx < 99) // eine vereibudnung
            {
                //------------dowels ------------
                Ellipse ellDow;

                int dowelDiam = 0;

                // Without dowel results, dowelDiam stays 0 and no dowels or spacing dimensions are
                // drawn.
                if (_sldLdCalc.ListDowelResultAll != null)
                {
                    // The diameter of the chosen result entry sizes every dowel circle in both the
                    // load row and the grid layout.
                    dowelDiam = _sldLdCalc.ListDowelResultAll[idx].DowelDiam;
                    // A single load within Toleranz of zero counts as none; only then, and only
                    // with a non-empty load row result, are dowels placed along the row, otherwise
                    // the grid branch below is used.
                    if ((Math.Abs(_sldLdCalc.Item.SingleLoad) <= MainWindow.Toleranz) && ((_sldLdCalc.ListDowelResultAll[idx].ResultLoadRow != null) && (_sldLdCalc.ListDowelResultAll[idx].ResultLoadRow.Count > 0)))
                    {
                        // The loop runs once more than there are dowels: the extra pass draws no
                        // dowel or text and only adds the last spacing segment up to the row end.
                        for (int i = 0; i < (_sldLdCalc.ListDowelResultAll[idx].ResultLoadRow.Count + 1); i++)
                        {
                            if ((_sldLdCalc.ListDowelResultAll[idx].MinNumberY == 1) && (i < _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow.Count))
                            {
                                ellDow = new Ellipse();
                                ellDow.StrokeThickness = 1;  // im Zentrum des dorns
                                ellDow.Stroke = brBL;
                                ellDow.Fill = brWhiteSmoke;
                                // Width and height both use the vertical scale, so the dowel stays
                                // a circle even when the two scales differ.
                                ellDow.Width = dowelDiam * scY;
                                ellDow.Height = ellDow.Width;
                                // XDowel is multiplied by 1000 to match the drawing units, and
                                // half the diameter is subtracted so the circle is centred on the
                                // dowel position; vertically it sits at half the joint height.
                                ellDow.RenderTransform = new TranslateTransform((_drView.PointCollRel[0].X + _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i].XDowel * 1000 - dowelDiam * 0.5 + offSetHor)
                                        * scX, (_drView.PointCollRel[0].Y + (_drView.PointCollRel[3].Y - _drView.PointCollRel[0].Y) * 0.5 - dowelDiam * 0.5 + offSetVert) * scY);
                                canvas.Children.Add(ellDow);
                            }
                            // With two dowels per position they are placed at one quarter and
                            // three quarters of the joint height, at the same horizontal position.
                            if ((_sldLdCalc.ListDowelResultAll[idx].MinNumberY == 2) && (i < _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow.Count))
                            {
                                ellDow = new Ellipse();
                                ellDow.StrokeThickness = 1;
                                ellDow.Stroke = brBL;
                                ellDow.Fill = brWhiteSmoke;
                                ellDow.Width = dowelDiam * scY;
                                ellDow.Height = ellDow.Width;
                                ellDow.RenderTransform = new TranslateTransform((_drView.PointCollRel[0].X + _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i].XDowel * 1000 - dowelDiam * 0.5 + offSetHor)
                                        * scX, (_drView.PointCollRel[0].Y + (_drView.PointCollRel[3].Y - _drView.PointCollRel[0].Y) * 0.25 - dowelDiam * 0.5 + offSetVert) * scY);
                                canvas.Children.Add(ellDow);
                                ellDow = new Ellipse();
                                ellDow.StrokeThickness = 1;
                                ellDow.Stroke = brBL;
                                ellDow.Fill = brWhiteSmoke;
                                ellDow.Width = dowelDiam * scY;
                                ellDow.Height = ellDow.Width;
                                ellDow.RenderTransform = new TranslateTransform((_drView.PointCollRel[0].X + _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i].XDowel * 1000 - dowelDiam * 0.5 + offSetHor)
                                        * scX, (_drView.PointCollRel[0].Y + (_drView.PointCollRel[3].Y - _drView.PointCollRel[0].Y) * 3 / 4 - dowelDiam * 0.5 + offSetVert) * scY);
                                canvas.Children.Add(ellDow);
                            }
                            // The dowel force label is drawn only for real dowels, 25 units right
                            // of and below the circle's corner, rounded to one decimal.
                            if (i < _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow.Count)
                            {
                                // Below a length of 25000 the force is shown with one decimal at
                                // the normal text size _fkN.
                                if (Math.Max(_drView.Lle, _drView.Lri) < 25000)
                                {
                                    canvas.Children.Add(_drGeneral.GetSomeText(
                                        (
                                        _drView.PointCollRel[0].X + _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i].XDowel * 1000 -
                                        dowelDiam * 0.5 + offSetHor + 25
                                        ) * scX,
                                        (_drView.PointCollRel[0].Y + (_drView.PointCollRel[3].Y - _drView.PointCollRel[0].Y) * 0.5 - dowelDiam * 0.5 + offSetVert + 25) * scY,
                                        Math.Round(_sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i].VDowel, 1).ToString("F1") + "kN",
                                        _fkN, 1
                                    ));
                                }
                                else // dirty trick to fit the text in the box if the element gets to long
                                {
                                    // For longer elements the text size shrinks in proportion to
                                    // 25000 divided by the longer element length and the force is
                                    // shown without decimals; a length of 50000 halves the size.
                                    canvas.Children.Add(_drGeneral.GetSomeText(
                                        (
                                         _drView.PointCollRel[0].X + _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i].XDowel * 1000 -
                                         dowelDiam * 0.5 + offSetHor + 25
                                         ) * scX,
                                         (_drView.PointCollRel[0].Y + (_drView.PointCollRel[3].Y - _drView.PointCollRel[0].Y) * 0.5 -
                                         dowelDiam * 0.5 + offSetVert + 25) * scY,
                                         Math.Round(_sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i].VDowel, 1).ToString("F0") + "kN",
                                         (_fkN * 25000 / Math.Max(_drView.Lle, _drView.Lri)), 1
                                     ));

                                }
                            }
                            // The spacing chain starts at the row start XStart of the first entry;
                            // each later segment starts at the previous dowel.
                            if (i == 0)
                            {
                                dimStart = new Point(
                                        _drView.PointCollRel[3].X + _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i].XStart * 1000 +
                                        offSetHor, _drView.PointCollRel[3].Y + offSetVert + cutVert);
                            }
                            else
                            {
                                dimStart = new Point(
                                        _drView.PointCollRel[3].X + _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i - 1].XDowel * 1000 +
                                        offSetHor, _drView.PointCollRel[3].Y + offSetVert + cutVert);
                            }
                            // On the extra pass the segment ends at XEnd of the last entry, so
                            // three dowels give four segments: start to first, first to second,
                            // second to third and third to the end.
                            if (i == _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow.Count)
                            {
                                dimEnd = new Point(
                                        _drView.PointCollRel[3].X + _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i - 1].XEnd * 1000 +
                                        offSetHor, _drView.PointCollRel[3].Y + offSetVert + cutVert);
                            }
                            else
                            {
                                dimEnd = new Point(
                                        _drView.PointCollRel[3].X + _sldLdCalc.ListDowelResultAll[idx].ResultLoadRow[i].XDowel * 1000 +
                                        offSetHor, _drView.PointCollRel[3].Y + offSetVert + cutVert);
                            }
                            // Long elements shrink the dimension text with the same 25000 ratio as
                            // the force labels.
                            if (Math.Max(_drView.Lle, _drView.Lri) < 25000)
                            {
                                // These segment dimensions sit at offset 100, closer to the
                                // outline than the overall dimension drawn at 200.
                                _dimensioning = _dimensioning.GetDimChildren(dimStart, dimEnd, 100.0, 0, brBL, scX, "", SldLdGraphic.Dimensioning.ParaDirction.Vertical, _fSgeneral, scY);
                            }
                            else
                            {
                                _dimensioning = _dimensioning.GetDimChildren(dimStart, dimEnd, 100.0, 0, brBL, scX, "", SldLdGraphic.Dimensioning.ParaDirction.Vertical, (_fSgeneral * 25000 / Math.Max(_drView.Lle, _drView.Lri)), scY);
                            }

                            // The five line and tick parts of each dimension are added for every
                            // segment, including the extra last one.
                            canvas.Children.Add(_dimensioning.Mhl1);
                            canvas.Children.Add(_dimensioning.Mhl2);
                            canvas.Children.Add(_dimensioning.Ml);
                            canvas.Children.Add(_dimensioning.Ms0);
                            canvas.Children.Add(_dimensioning.Ms2);
                            TranslateTransform trafo = new TranslateTransform();
                            // The segment label is centred horizontally on its text point, as for
                            // the overall dimension.
                            trafo.X = _dimensioning.Tp.X - _dimensioning.TbWidth / 2.0;
                            trafo.Y = _dimensioning.Tp.Y;
                            _dimensioning.Tb.RenderTransform = trafo; // verschieben
                            canvas.Children.Add(_dimensioning.Tb);
                        }
                        // For one dowel per position, a vertical dimension left of the outline
                        // measures from the top edge down to half the joint height, where the
                        // dowels lie.
                        if (_sldLdCalc.ListDowelResultAll[idx].MinNumberY == 1)
                        {
                            dimStart = new Point(
                                offSetHor - cutHor + _drView.PointCollRel[0].X,
                                offSetVert + _drView.PointCollRel[0].Y
                            );
                            dimEnd = new Point(
                                offSetHor - cutHor + _drView.PointCollRel[0].X,
                                offSetVert + (_drView.PointCollRel[3].Y + _drView.PointCollRel[0].Y) / 2
                            );
                            // Unlike the other dimensions, this one receives scY as its first
                            // scale.
                            _dimensioning = _dimensioning.GetDimChildren(dimStart, dimEnd, 50.0, 0, brBL, scY, "", SldLdGraphic.Dimensioning.ParaDirction.Horizontal, _fSgeneral, scY);
                            canvas.Children.Add(_dimensioning.Mhl1);
                            canvas.Children.Add(_dimensioning.Mhl2);
                            canvas.Children.Add(_dimensioning.Ml);
                            canvas.Children.Add(_dimensioning.Ms0);
                            canvas.Children.Add(_dimensioning.Ms2);
                            TranslateTransform trafo = new TranslateTransform();
                            // The label is moved left by its width adjusted by the ratio scY / scX
                            // and centred vertically on the text point.
                            trafo.X = _dimensioning.Tp.X - _dimensioning.TbWidth * scY / scX;
                            trafo.Y = _dimensioning.Tp.Y - _dimensioning.TbHeight / 2.0;
                            _dimensioning.Tb.RenderTransform = trafo; // verschieben
                            canvas.Children.Add(_dimensioning.Tb);
                        }
                        // For two dowels per position, two stacked dimensions are drawn: from the
                        // top edge to the upper dowel at a quarter, then from there to the lower
                        // dowel at three quarters.
                        if (_sldLdCalc.ListDowelResultAll[idx].MinNumberY == 2)
                        {
                            dimStart = new Point(
                                offSetHor - cutHor + _drView.PointCollRel[0].X,
                                offSetVert + _drView.PointCollRel[0].Y
                            );
                            dimEnd = new Point(
                                offSetHor - cutHor + _drView.PointCollRel[0].X,
                                offSetVert + _drView.PointCollRel[0].Y + (_drView.PointCollRel[3].Y - _drView.PointCollRel[0].Y) / 4
                            );

                            _dimensioning = _dimensioning.GetDimChildren(dimStart, dimEnd, 50.0, 0, brBL, scY, "", SldLdGraphic.Dimensioning.ParaDirction.Horizontal, _fSgeneral, scY);
                            canvas.Children.Add(_dimensioning.Mhl1);
                            canvas.Children.Add(_dimensioning.Mhl2);
                            canvas.Children.Add(_dimensioning.Ml);
                            canvas.Children.Add(_dimensioning.Ms0);
                            canvas.Children.Add(_dimensioning.Ms2);
                            TranslateTransform trafo = new TranslateTransform();
                            // Moving the text box left by 1.2 times its width keeps the label
                            // clear of the dimension line on the left side.
                            trafo.X = _dimensioning.Tp.X - _dimensioning.TbWidth * 1.2;
                            trafo.Y = _dimensioning.Tp.Y - _dimensioning.TbHeight / 2.0;
                            _dimensioning.Tb.RenderTransform = trafo; // verschieben
                            canvas.Children.Add(_dimensioning.Tb);

                            // The second dimension starts where the first one ended, so the two
                            // read as one chain down to the lower dowel row.
                            dimStart = new Point(
                                offSetHor - cutHor + _drView.PointCollRel[0].X,
                                offSetVert + _drView.PointCollRel[0].Y + (_drView.PointCollRel[3].Y - _drView.PointCollRel[0].Y) / 4
                            );
                            dimEnd = new Point(
                                offSetHor - cutHor + _drView.PointCollRel[0].X,
                                offSetVert + _drView.PointCollRel[0].Y + (_drView.PointCollRel[3].Y - _drView.PointCollRel[0].Y) * 3 / 4
                            );
                            _dimensioning = _dimensioning.GetDimChildren(dimStart, dimEnd, 50.0, 0, brBL, scY, "", SldLdGraphic.Dimensioning.ParaDirction.Horizontal, _fSgeneral, scY);
                            canvas.Children.Add(_dimensioning.Mhl1);
                            canvas.Children.Add(_dimensioning.Mhl2);
                            canvas.Children.Add(_dimensioning.Ml);
                            canvas.Children.Add(_dimensioning.Ms0);
                            canvas.Children.Add(_dimensioning.Ms2);
                            TranslateTransform tf = new TranslateTransform();
                            tf.X = _dimensioning.Tp.X - _dimensioning.TbWidth * 1.2;
                            tf.Y = _dimensioning.Tp.Y - _dimensioning.TbHeight / 2.0;
                            _dimensioning.Tb.RenderTransform = tf; // verschieben
                            canvas.Children.Add(_dimensioning.Tb);
                        }
                    }
                    else
                    {
                        // Without a grid result nothing more is drawn for this entry, neither
                        // dowels nor spacing dimensions.
                        if (_sldLdCalc.ListDowelResultAll[idx].ResultGrid != null)
                        {
                            // The grid counters run from 1, so column i sits at LayOutLe +
                            // LayOutHor * (i - 1) from the left edge and row j at LayOutTop +
                            // LayOutVert * (j - 1) from the top edge.
                            for (int i = 1; i <= _sldLdCalc.ListDowelResultAll[idx].ResultGrid.Nx; i++)
                            {
                                for (int j = 1; j <= _sldLdCalc.ListDowelResultAll[idx].ResultGrid.Ny; j++)
                                {
                                    ellDow = new Ellipse();
                                    ellDow.StrokeThickness = 1;
                                    ellDow.Stroke = brBL;
                                    ellDow.Fill = brWhiteSmoke;
                                    ellDow.Width = dowelDiam * scY;
                                    ellDow.Height = ellDow.Width;
                                    // These layout values are used directly in drawing units,
                                    // without the factor 1000 applied to the load row positions;
                                    // the circle is again centred by subtracting half the
                                    // diameter.
                                    ellDow.RenderTransform = new TranslateTransform(
                                                (_drView.PointCollRel[0].X + _sldLdCalc.ListDowelResultAll[idx].LayOutLe + _sldLdCalc.ListDowelResultAll[idx].LayOutHor * (i - 1) - dowelDiam * 0.5 + offSetHor)
                                                * scX,
                                                (_drView.PointCollRel[0].Y + _sldLdCalc.ListDowelResultAll[idx].LayOutTop + _sldLdCalc.ListDowelResultAll[idx].LayOutVert * (j - 1) - dowelDiam * 0.5 + offSetVert) * scY);
                                    canvas.Children.Add(ellDow);
                                }
                            }
                            // One horizontal dimension per column: the first runs from the
                            // outline's left edge to the first column, each later one from the
                            // previous column to the current one.
                            for (int ix = 0; ix < _sldLdCalc.ListDowelResultAll[idx].ResultGrid.Nx; ix++)
                            {
                                if (ix <= 0)
                                {
                                    dimStart = new Point(
                                                _drView.PointCollRel[0].X + offSetHor,
                                                _drView.PointCollRel[3].Y + offSetVert + cutVert);
                                }
                                else
                                {
                                    dimStart = new Point(
                                                _drView.PointCollRel[0].X + offSetHor +
                                                _sldLdCalc.ListDowelResultAll[idx].LayOutLe + _sldLdCalc.ListDowelResultAll[idx].LayOutHor * (ix - 1),
                                                _drView.PointCollRel[3].Y + offSetVert + cutVert);
                                }
                                // Example: LayOutLe 150, LayOutHor 300 and Nx 3 give segments 0 to
                                // 150, 150 to 450 and 450 to 750 from the left edge; the chain
                                // ends at the last column.
                                dimEnd = new Point(
                                            _drView.PointCollRel[0].X + offSetHor +
                                            _sldLdCalc.ListDowelResultAll[idx].LayOutLe +
                                            _sldLdCalc.ListDowelResultAll[idx].LayOutHor * ix,
                                            _drView.PointCollRel[3].Y + offSetVert + cutVert);
                                // Grid dimensions pass 10 as the fourth argument, where all other
                                // dimensions in this method pass 0.
                                _dimensioning = _dimensioning.GetDimChildren(dimStart, dimEnd, 100.0, 10, brBL, scX, "", SldLdGraphic.Dimensioning.ParaDirction.Vertical, _fSgeneral, scY);
                                canvas.Children.Add(_dimensioning.Mhl1);
                                canvas.Children.Add(_dimensioning.Mhl2);
                                canvas.Children.Add(_dimensioning.Ml);
                                canvas.Children.Add(_dimensioning.Ms0);
                                canvas.Children.Add(_dimensioning.Ms2);
                                TranslateTransform trafo = new TranslateTransform();
                                trafo.X = _dimensioning.Tp.X - _dimensioning.TbWidth / 2.0;
                                trafo.Y = _dimensioning.Tp.Y;
                                _dimensioning.Tb.RenderTransform = trafo; // verschieben
                                canvas.Children.Add(_dimensioning.Tb);
                            }
                            // The row spacings form a vertical chain cutHor left of the outline,
                            // from the top edge to the first row and then from row to row.
                            for (int iy = 0; iy < _sldLdCalc.ListDowelResultAll[idx].ResultGrid.Ny; iy++)
                            {
                                if (iy <= 0)
                                {
                                    dimStart = new Point(
                                                _drView.PointCollRel[0].X + offSetHor - cutHor,
                                                _drView.PointCollRel[0].Y + offSetVert);
                                }
                                else
                                {
                                    dimStart = new Point(
                                                _drView.PointCollRel[0].X + offSetHor - cutHor,
                                                _drView.PointCollRel[0].Y + offSetVert +
                                                _sldLdCalc.ListDowelResultAll[idx].LayOutTop + _sldLdCalc.ListDowelResultAll[idx].LayOutVert * (iy - 1));
                                }
                                // Each segment ends at LayOutTop + LayOutVert * iy, the row that
                                // the iy-th pass reaches.
                                dimEnd = new Point(
                                                _drView.PointCollRel[0].X + offSetHor - cutHor,
                                                _drView.PointCollRel[0].Y + offSetVert +
                                                _sldLdCalc.ListDowelResultAll[idx].LayOutTop +
                                                _sldLdCalc.ListDowelResultAll[idx].LayOutVert * iy);
                                _dimensioning = _dimensioning.GetDimChildren(dimStart, dimEnd, 100.0, 0, brBL, scX, "", SldLdGraphic.Dimensioning.ParaDirction.Horizontal, _fSgeneral, scY);

                                canvas.Children.Add(_dimensioning.Mhl1);
                                canvas.Children.Add(_dimensioning.Mhl2);
                                canvas.Children.Add(_dimensioning.Ml);
                                canvas.Children.Add(_dimensioning.Ms0);
                                canvas.Children.Add(_dimensioning.Ms2);
                                TranslateTransform trafo = new TranslateTransform();
                                // As with the other vertical dimensions, the label is moved left
                                // of the line by 1.2 times its width and centred vertically.
                                trafo.X = _dimensioning.Tp.X - _dimensioning.TbWidth * 1.2;
                                trafo.Y = _dimensioning.Tp.Y - _dimensioning.TbHeight / 2.0;
                                _dimensioning.Tb.RenderTransform = trafo; // verschieben
                                canvas.Children.Add(_dimensioning.Tb);
                            }
                        }
                    }
                }
            }
        }
    }
}
