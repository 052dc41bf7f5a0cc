/*
 * Works out where two adjoining elements and their dowels sit vertically, and builds rod position
 * lists. GetBtSitu takes the dowel result at an index. It sorts each of the left and right
 * elements into type group {0,1,3} or {2,4,5}. For that pair of groups it sets instance fields
 * rather than returning anything: the offsets _liOy and _reOy, the top and bottom distances for
 * each side, and the _vertBegr values. GetRodListAsx is a separate static helper that turns rod
 * counts and positions into rows.
 */
namespace Ixlavio.Software.Dorn
{
  using System;
  using System.Collections.Generic;
  using System.Windows;
  using System.Windows.Documents;
  using Microsoft.Win32;


  public partial class MainWindow
  {
    /// <summary>
    /// Does nothing for a negative idx or a null result entry, so every field keeps its earlier
    /// value. If a type falls outside both groups, only _distVert is updated.
    /// </summary>
    private void GetBtSitu(int idx)
    {
      if (idx >= 0)
      {
        if (_sldLdCalc.ListDowelResultAll[idx] != null)
        {
          _distVert = _sldLdCalc.ListDowelResultAll[idx].LayOutVert;
          if (_sldLdCalc.ElementLeft.Type == 0 || _sldLdCalc.ElementLeft.Type == 1 || _sldLdCalc.ElementLeft.Type == 3)
          {
            if (_sldLdCalc.ElementRight.Type == 0 || _sldLdCalc.ElementRight.Type == 1 || _sldLdCalc.ElementRight.Type == 3)
            {
              // With a non-negative shift the right element is offset down. For example, with
              // _offSetY 50, ShiftBt 20 and LayOutTop 100, _liOy is 50, _reOy is 70, _distTopLe is
              // 120 and _distTopRi is 100.
              if (_sldLdCalc.Item.ShiftBt >= 0)
              {
                _liOy = _offSetY;
                _reOy = _offSetY + _sldLdCalc.Item.ShiftBt;
                if (_sldLdCalc.ListDowelResultAll != null)
                {
                  _distTopLe = _sldLdCalc.Item.ShiftBt + _sldLdCalc.ListDowelResultAll[idx].LayOutTop;
                  _distTopRi = _sldLdCalc.ListDowelResultAll[idx].LayOutTop;
                }
              }
              else
              {
                // A negative shift mirrors this. ShiftBt -20 gives _liOy 70, _reOy 50, _distTopLe
                // 100 and _distTopRi 120.
                _liOy = _offSetY + Math.Abs(_sldLdCalc.Item.ShiftBt);
                _reOy = _offSetY;
                if (_sldLdCalc.ListDowelResultAll != null)
                {
                  _distTopLe = _sldLdCalc.ListDowelResultAll[idx].LayOutTop;
                  _distTopRi = Math.Abs(_sldLdCalc.Item.ShiftBt) + _sldLdCalc.ListDowelResultAll[idx].LayOutTop;
                }
              }

              if (_sldLdCalc.ListDowelResultAll != null)
              {
                // The bottom distance is the part of the element height left after the top
                // distance and _distVert. For example, Height 500, top 120 and _distVert 200 give
                // 180.
                _distBotLe = _sldLdCalc.ElementLeft.Height - _distTopLe - _distVert;
                _distBotRi = _sldLdCalc.ElementRight.Height - _distTopRi - _distVert;
              }

              _vertBegrLe = 0;
              _vertBegrRi = 0;
            }
          }

          if (_sldLdCalc.ElementLeft.Type == 2 || _sldLdCalc.ElementLeft.Type == 4 || _sldLdCalc.ElementLeft.Type == 5)
          {
            if (_sldLdCalc.ElementRight.Type == 2 || _sldLdCalc.ElementRight.Type == 4 || _sldLdCalc.ElementRight.Type == 5)
            {
              // When both elements are in group {2,4,5}, fixed values of 300 are used and all four
              // distances become 150. No LayOut value from the result is read here.
              _vertBegrLe = 300;
              _liOy = _offSetY;
              _vertBegrRi = 300;

              _reOy = _offSetY;
              _distTopLe = (double)_vertBegrLe / 2;
              _distTopRi = (double)_vertBegrLe / 2;
              _distBotLe = (double)_vertBegrLe / 2;
              _distBotRi = (double)_vertBegrLe / 2;
            }
          }

          if (_sldLdCalc.ElementLeft.Type == 0 || _sldLdCalc.ElementLeft.Type == 1 || _sldLdCalc.ElementLeft.Type == 3)
          {
            if (_sldLdCalc.ElementRight.Type == 2 || _sldLdCalc.ElementRight.Type == 4 || _sldLdCalc.ElementRight.Type == 5)
            {
              _vertBegrLe = 0;
              _vertBegrRi = 300;
              // Only the right element is in group {2,4,5}, so the left offset moves down by 150.
              // The right distances are the LayOut values plus 150.
              _liOy = _offSetY + (int)(_vertBegrRi / 2.0);
              _reOy = _offSetY;
              _distTopRi = (double)_vertBegrRi / 2 + _sldLdCalc.ListDowelResultAll[idx].LayOutTop;
              _distBotRi = ((double)_vertBegrRi / 2) + _sldLdCalc.ListDowelResultAll[idx].LayOutBot;
              _distTopLe = _sldLdCalc.ListDowelResultAll[idx].LayOutTop;
              _distBotLe = _sldLdCalc.ListDowelResultAll[idx].LayOutBot;
            }
          }

          if (_sldLdCalc.ElementLeft.Type == 2 || _sldLdCalc.ElementLeft.Type == 4 || _sldLdCalc.ElementLeft.Type == 5)
          {
            if (_sldLdCalc.ElementRight.Type == 0 || _sldLdCalc.ElementRight.Type == 1 || _sldLdCalc.ElementRight.Type == 3)
            {
              _vertBegrLe = 300;
              _vertBegrRi = 0;
              _liOy = _offSetY;
              // This is the mirror of the block above: the right offset moves down by 150 and the
              // left distances get the extra 150.
              _reOy = _offSetY + (int)(_vertBegrLe / 2.0);

              _distTopLe = (double)_vertBegrLe / 2 + _sldLdCalc.ListDowelResultAll[idx].LayOutTop;
              _distBotLe = ((double)_vertBegrLe / 2) + _sldLdCalc.ListDowelResultAll[idx].LayOutBot;
              _distTopRi = _sldLdCalc.ListDowelResultAll[idx].LayOutTop;
              _distBotRi = _sldLdCalc.ListDowelResultAll[idx].LayOutBot;
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns one row of [diameter, position] per rod, with at most six rows. An NAsx of zero or
    /// less gives an empty list, and any value above six still gives six rows.
    /// </summary>
    private static List<double[]> GetRodListAsx(int DAsx, int NAsx, double Lc1D2, double Lc2D2, double Lc3D2, double Lc4D2)
    {
      double[] tempRow;
      List<double[]> liPuD = new List<double[]>();
      if (NAsx >= 1)
      {
        tempRow = new double[2];
        tempRow[0] = DAsx;
        tempRow[1] = Lc1D2;
        liPuD.Add(tempRow);
      }

      if (NAsx >= 2)
      {
        tempRow = new double[2];
        tempRow[0] = DAsx;
        tempRow[1] = Lc2D2;
        liPuD.Add(tempRow);
      }

      if (NAsx >= 3)
      {
        tempRow = new double[2];
        tempRow[0] = DAsx;
        tempRow[1] = Lc3D2;
        liPuD.Add(tempRow);
      }

      if (NAsx >= 4)
      {
        tempRow = new double[2];
        tempRow[0] = DAsx;
        tempRow[1] = Lc4D2;
        liPuD.Add(tempRow);
      }

      if (NAsx >= 5)
      {
        tempRow = new double[2];
        tempRow[0] = DAsx;
        // Rows five and six continue the spacing between positions three and four. With Lc3D2 100
        // and Lc4D2 150 they are 200 and 250.
        tempRow[1] = Lc4D2 + (Lc4D2 - Lc3D2);
        liPuD.Add(tempRow);
      }

      if (NAsx >= 6)
      {
        tempRow = new double[2];
        tempRow[0] = DAsx;
        tempRow[1] = Lc4D2 + ((Lc4D2 - Lc3D2) * 2);
        liPuD.Add(tempRow);
      }

      return liPuD;
    }
  }
}
