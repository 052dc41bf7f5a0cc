/*
 * Loads and saves print margins for a page-setup dialog and draws a load diagram onto a WPF
 * canvas. load_prnSet reads four margins from edge.set under _iniPath, falls back to fixed
 * defaults on any error, and derives _maxWidthPrint from them. prn_setup calls it, scales the
 * margins by 2.54 and shows the dialog, then either writes the result back or reloads the stored
 * values, and recomputes the width. DrawLoadRow clears the canvas and draws one of two things. If
 * the single load is within Toleranz of zero, it draws the distributed load parts as trapezoids
 * scaled to the target size. Otherwise it draws a centered arrow with a caption.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Resources;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;

namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Controls.Ribbon.RibbonWindow
    {
        #region "Drucken"

        /// <summary>
        /// Margins are read one per line in the order left, top, right, bottom, the same order
        /// prn_setup writes them. Any exception sets all four to the defaults, so a partly read
        /// file never leaves mixed values. A line missing at end of file yields null, which
        /// Convert.ToInt16 turns into 0 rather than an error.
        /// </summary>
        private void load_prnSet()
        { // lädt die gespeicherten Druckrändern aus edge.set
            try
            {
                using (StreamReader sr = new StreamReader(_iniPath + @"\edge.set"))
                {
                    _setdlg.PageSettings.Margins.Left = Convert.ToInt16(sr.ReadLine());
                    _setdlg.PageSettings.Margins.Top = Convert.ToInt16(sr.ReadLine());
                    _setdlg.PageSettings.Margins.Right = Convert.ToInt16(sr.ReadLine());
                    _setdlg.PageSettings.Margins.Bottom = Convert.ToInt16(sr.ReadLine());
                }
            }
            catch
            {
                _setdlg.PageSettings.Margins.Left = 75;
                _setdlg.PageSettings.Margins.Top = 38;
                _setdlg.PageSettings.Margins.Right = 38;
                _setdlg.PageSettings.Margins.Bottom = 38;
            }
            // Usable print width is the printable area width minus the left and right margins. For
            // example, a width of 827 with the default margins 75 and 38 gives 714.
            _maxWidthPrint = (int)(_setdlg.PageSettings.PrintableArea.Width -
                             _setdlg.PageSettings.Margins.Left -
                             _setdlg.PageSettings.Margins.Right);
        }

        private void prn_setup()
        { //Printerrändern speichern
            load_prnSet();
            _setdlg.AllowOrientation = false;

            // Each stored margin is multiplied by 2.54 and truncated before the dialog shows it.
            // For example, the default left margin 75 becomes 190 and 38 becomes 96.
            _setdlg.PageSettings.Margins.Left =
                (int)(_setdlg.PageSettings.Margins.Left * 2.54);
            _setdlg.PageSettings.Margins.Top =
                (int)(_setdlg.PageSettings.Margins.Top * 2.54);
            _setdlg.PageSettings.Margins.Right =
                (int)(_setdlg.PageSettings.Margins.Right * 2.54);
            _setdlg.PageSettings.Margins.Bottom =
                (int)(_setdlg.PageSettings.Margins.Bottom * 2.54);

            // On Cancel nothing is written, and the stored margins replace the scaled ones again.
            if (_setdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // On OK, the values now in the dialog are written in the same order load_prnSet
                // reads them. Write errors are ignored, and those values stay in use for this
                // session.
                try
                { // Randeinstellungen im edge.set speichern
                    StreamWriter sw = new StreamWriter(_iniPath + @"\edge.set");
                    sw.WriteLine(_setdlg.PageSettings.Margins.Left);
                    sw.WriteLine(_setdlg.PageSettings.Margins.Top);
                    sw.WriteLine(_setdlg.PageSettings.Margins.Right);
                    sw.WriteLine(_setdlg.PageSettings.Margins.Bottom);
                    sw.Close();
                }
                catch
                {
                }
            }
            else
            {
                load_prnSet();
            }
            // This reflects whichever margins are now in effect: the dialog's after OK, or the
            // reloaded ones after Cancel.
            _maxWidthPrint = (int)(_setdlg.PageSettings.PrintableArea.Width -
                             _setdlg.PageSettings.Margins.Left -
                             _setdlg.PageSettings.Margins.Right);
        }

        #endregion

        #region Grapik

        /// <summary>
        /// zielX and zielY are the target drawing size, and offsetX and offsetY are padding in
        /// model units. Clearing first makes each call replace the previous drawing instead of
        /// stacking onto it.
        /// </summary>
        private void DrawLoadRow(Canvas canvas, double zielX, double zielY,
            double offsetX, double offsetY)
        {
            canvas.Children.Clear();

            System.Windows.Media.SolidColorBrush sd_fillBrush = new System.Windows.Media.SolidColorBrush();
            // ConvertFromString returns an object, so it is checked for null before the cast to
            // Color.
            object fillColor = System.Windows.Media.ColorConverter.ConvertFromString("#FF006AB3");

            if (fillColor != null) sd_fillBrush.Color = (System.Windows.Media.Color)fillColor;
            System.Windows.Media.SolidColorBrush sd_strokeBrush = new System.Windows.Media.SolidColorBrush();
            sd_strokeBrush.Color = System.Windows.Media.Colors.Black;

            // A single load within Toleranz of zero selects the distributed-load drawing. Any
            // other value selects the single-force arrow.
            if (Math.Abs(_sldLdCalc.Item.SingleLoad) < Toleranz)
            {
                double bLength = 0;

                for (int j = 0; j < _sldLdCalc.Item.LoadParts.Count; j++)
                {
                    bLength += _sldLdCalc.Item.LoadParts[j].LoadLength;
                }

                // Part lengths are summed in metres and multiplied by 1000. Each part's length
                // below gets the same factor, so the trapezoids end exactly at the base line's
                // end.
                bLength *= 1000;

                double vY = 0;
                for (int j = 0; j < _sldLdCalc.Item.LoadParts.Count; j++)
                {
                    vY = Math.Max(vY,
                        Math.Max(_sldLdCalc.Item.LoadParts[j].LoadLeft, _sldLdCalc.Item.LoadParts[j].LoadRight));
                }

                // vY is the largest left or right intensity over all parts, plus 20% headroom
                // above the tallest load.
                vY *= 1.2;
                double b = bLength + 2 * offsetX;
                double v = vY + 2 * offsetY;

                // X and Y scale independently, so the drawing fills the target box without keeping
                // its aspect ratio. For example, parts totalling 6 m with offsetX 200 give b =
                // 6400, and zielX 640 gives ratioX = 0.1.
                double ratioX = zielX / b;
                double ratioY = zielY / v;

                double xFrom = offsetX;
                // Canvas Y grows downward, so the base line sits offsetY above the bottom of the
                // model box and load heights are subtracted from it.
                double yFrom = v - offsetY;
                double xTo = xFrom + bLength;
                double yTo = v - offsetY;


                Line baseLine = new Line();
                baseLine.X1 = xFrom * ratioX;
                baseLine.X2 = xTo * ratioX;
                baseLine.Y1 = yFrom * ratioY;
                baseLine.Y2 = yTo * ratioY;

                baseLine.Stroke = System.Windows.Media.Brushes.Black;
                baseLine.StrokeThickness = 3;
                canvas.Children.Add(baseLine);

                List<Polygon> loadPolygons = new List<Polygon>();

                xFrom = offsetX;

                for (int j = 0; j < _sldLdCalc.Item.LoadParts.Count; j++) //Lasten einzeichen
                {
                    // Zero-length parts get no polygon and do not advance xFrom. This also keeps
                    // loadPolygons[k] aligned with the second loop, which skips the same parts.
                    if (Math.Abs(_sldLdCalc.Item.LoadParts[j].LoadLength) > Toleranz)
                    {
                        // The five points trace a closed trapezoid: bottom-left, top-left at the
                        // left intensity, top-right at the right intensity, bottom-right, and back
                        // to the start. For example, LoadLeft 5, LoadRight 10 and LoadLength 2
                        // span 2000 units in x, rising 5 and then 10 above the base line.
                        Polygon pol = new Polygon();
                        System.Windows.Point point = new System.Windows.Point();
                        point.X = xFrom * ratioX;
                        point.Y = yFrom * ratioY;
                        pol.Points.Add(point);
                        point.X = xFrom * ratioX;
                        point.Y = (yFrom - _sldLdCalc.Item.LoadParts[j].LoadLeft) * ratioY;
                        pol.Points.Add(point);
                        point.X = (xFrom + _sldLdCalc.Item.LoadParts[j].LoadLength * 1000) * ratioX;
                        point.Y = (yFrom - _sldLdCalc.Item.LoadParts[j].LoadRight) * ratioY;
                        pol.Points.Add(point);
                        point.X = (xFrom + _sldLdCalc.Item.LoadParts[j].LoadLength * 1000) * ratioX;
                        point.Y = (yFrom) * ratioY;
                        pol.Points.Add(point);
                        point.X = xFrom * ratioX;
                        point.Y = (yFrom) * ratioY;
                        pol.Points.Add(point);
                        loadPolygons.Add(pol);
                        xFrom = xFrom + _sldLdCalc.Item.LoadParts[j].LoadLength * 1000;
                    }
                }

                // k counts only the parts that received a polygon, so loadPolygons[k] matches part
                // j.
                int k = 0;
                for (int j = 0; j < _sldLdCalc.Item.LoadParts.Count; j++) //Lasten einzeichen
                {
                    if (Math.Abs(_sldLdCalc.Item.LoadParts[j].LoadLength) > Toleranz)
                    {
                        loadPolygons[k].Stroke = sd_strokeBrush;
                        loadPolygons[k].Fill = sd_fillBrush;
                        canvas.Children.Add(loadPolygons[k]);
                        TextBlock textblock = new TextBlock();
                        textblock.FontSize = 10;
                        textblock.Text = _sldLdCalc.Item.LoadParts[j].LoadLeft.ToString("F1") + "/" + _sldLdCalc.Item.LoadParts[j].LoadRight.ToString("F1") + " kN/m";
                        // Both labels start at the polygon's left edge and sit in two fixed rows
                        // near the top of the canvas, at y 0 and y 11. Intensities are shown with
                        // one decimal, lengths with two.
                        textblock.RenderTransform = new TranslateTransform() { X = loadPolygons[k].Points[0].X, Y = 0 };
                        canvas.Children.Add(textblock);

                        textblock = new TextBlock();
                        textblock.FontSize = 10;
                        textblock.Text = _sldLdCalc.Item.LoadParts[j].LoadLength.ToString("F2") + " m";
                        textblock.RenderTransform = new TranslateTransform() { X = loadPolygons[k].Points[0].X, Y = 11 };
                        canvas.Children.Add(textblock);
                        k++;
                    }
                }
            }
            else
            {
                double x = 100;
                double y = 100;
                // The arrow is designed in a 100 by 100 box and scaled uniformly by the smaller
                // ratio so its shape is kept. For example, a 300 by 200 target gives ratio 2.
                double ratio = Math.Min(zielX / x, zielY / y);

                _drGeneral = new SldLdGraphic.DrawGeneral();

                Polygon pol = new Polygon();

                pol.Stroke = sd_strokeBrush;
                pol.Fill = sd_fillBrush;

                System.Windows.Point center = new System.Windows.Point();
                center.X = zielX / 2;
                center.Y = zielY / 2;

                // The points outline a downward arrow around the center. The shaft is 10 units
                // wide and runs from 40 above to 20 below, the head widens to 40 units, and the
                // tip lies 30 units below center.
                System.Windows.Point point = new System.Windows.Point(center.X + 5 * ratio, center.Y - 40 * ratio);
                pol.Points.Add(point);
                point = new System.Windows.Point(center.X + 5 * ratio, center.Y + 20 * ratio);
                pol.Points.Add(point);
                point = new System.Windows.Point(center.X + 20 * ratio, center.Y + 20 * ratio);
                pol.Points.Add(point);
                point = new System.Windows.Point(center.X + 0 * ratio, center.Y + 30 * ratio);
                pol.Points.Add(point);
                point = new System.Windows.Point(center.X - 20 * ratio, center.Y + 20 * ratio);
                pol.Points.Add(point);
                point = new System.Windows.Point(center.X - 5 * ratio, center.Y + 20 * ratio);
                pol.Points.Add(point);
                point = new System.Windows.Point(center.X - 5 * ratio, center.Y - 40 * ratio);
                pol.Points.Add(point);
                canvas.Children.Add(pol);

                TextBlock tb = new TextBlock()
                {
                    FontSize = 18,
                    Text = SpList[231], //Einzelkraft
                };
                // The caption is centered horizontally by shifting it left by half the first value
                // returned by MeasureString. It is placed at the height of the arrow tip.
                tb.RenderTransform = new TranslateTransform() { X = center.X - _dimensioning.MeasureString(tb.Text, tb)[0] / 2, Y = center.Y + 30 * ratio };
                canvas.Children.Add(tb);
            }
        }

        #endregion

    }
}
