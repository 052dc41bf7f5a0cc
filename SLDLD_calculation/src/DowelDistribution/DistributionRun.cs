/*
 * Wraps one run of the dowel distribution. Callers set the inputs through the Set methods, call
 * RunDistribution, then read the row loads, the two sums and the HasRows flag through the Get
 * methods. RunDistribution builds a new DistCalc for each run, copies the inputs into it and calls
 * CalcDist with the calc count. It takes over the results only if more than one row came back, and
 * otherwise clears them. The result setters are private, so the results change only inside
 * RunDistribution and keep the values of the last run until the next call.
 */
using SLDLD_calculation;
using System.Collections.Generic;

namespace DowelDistribution
{
    /// <summary>
    /// Berechnung der Dornverteilung und der Dornlast je Reihe.
    /// </summary>
    internal class DistributionRun
    {
        /// <summary>Liste der Linienlasteingaben</summary>
        private List<LineLoadObj> _lineLoads;

        /// <summary>
        /// Handed to DistCalc as DowelResistance. The name differs there, so look for that property
        /// when tracing this value.
        /// </summary>
        private double _frd;

        private int _rowCountSetting;

        private double _aCrit;

        private double _arCrit;

        private double _aMax;

        private double _aMin;

        private double _arMin;

        /// <summary>Vorgabewert A</summary>
        private double _avorgabe;

        /// <summary>Vorgabewert Ar</summary>
        private double _arvorgabe;

        /// <summary>Vorgabewert N</summary>
        private int _nvorgabe;

        /// <summary>
        /// Unlike the other inputs, this is not assigned as a DistCalc property. It is passed as
        /// the argument of CalcDist.
        /// </summary>
        private int _calcCount;

        /// <summary>Ergebnisliste der Dornlasten je Reihe</summary>
        private List<DowelResultRowLoad> _rowLoads;

        /// <summary>
        /// Copied from DistCalc.SummF only when the run produced more than one row. After a run
        /// with no usable rows it is 0.
        /// </summary>
        private double _summF;

        /// <summary>
        /// Same rule as _summF: copied from DistCalc.SummL on success and set to 0 otherwise.
        /// </summary>
        private double _summL;

        /// <summary>Berechnung lieferte Reihen</summary>
        private bool _hasRows;

        /// <summary>
        /// Replaced on every RunDistribution call, so nothing computed in one run carries over into
        /// the next.
        /// </summary>
        private DistCalc _distCalc;

        public List<LineLoadObj> GetLineLoads()
        {
            return _lineLoads;
        }

        public void SetLineLoads(List<LineLoadObj> value)
        {
            _lineLoads = value;
        }

        public double GetFrd()
        {
            return _frd;
        }

        public void SetFrd(double value)
        {
            _frd = value;
        }

        public int GetRowCountSetting()
        {
            return _rowCountSetting;
        }

        public void SetRowCountSetting(int value)
        {
            _rowCountSetting = value;
        }

        public double GetACrit()
        {
            return _aCrit;
        }

        public void SetACrit(double value)
        {
            _aCrit = value;
        }

        public double GetArCrit()
        {
            return _arCrit;
        }

        public void SetArCrit(double value)
        {
            _arCrit = value;
        }

        public double GetAMax()
        {
            return _aMax;
        }

        public void SetAMax(double value)
        {
            _aMax = value;
        }

        public double GetAMin()
        {
            return _aMin;
        }

        public void SetAMin(double value)
        {
            _aMin = value;
        }

        public double GetArMin()
        {
            return _arMin;
        }

        public void SetArMin(double value)
        {
            _arMin = value;
        }

        public double GetAvorgabe()
        {
            return _avorgabe;
        }

        public void SetAvorgabe(double value)
        {
            _avorgabe = value;
        }

        public double GetArvorgabe()
        {
            return _arvorgabe;
        }

        public void SetArvorgabe(double value)
        {
            _arvorgabe = value;
        }

        public int GetNvorgabe()
        {
            return _nvorgabe;
        }

        public void SetNvorgabe(int value)
        {
            _nvorgabe = value;
        }

        public int GetCalcCount()
        {
            return _calcCount;
        }

        public void SetCalcCount(int value)
        {
            _calcCount = value;
        }

        public List<DowelResultRowLoad> GetRowLoads()
        {
            return _rowLoads;
        }

        /// <summary>
        /// Private, like the other result setters, so callers cannot put results out of step with
        /// HasRows.
        /// </summary>
        private void SetRowLoads(List<DowelResultRowLoad> value)
        {
            _rowLoads = value;
        }

        public double GetSummF()
        {
            return _summF;
        }

        private void SetSummF(double value)
        {
            _summF = value;
        }

        public double GetSummL()
        {
            return _summL;
        }

        private void SetSummL(double value)
        {
            _summL = value;
        }

        public bool GetHasRows()
        {
            return _hasRows;
        }

        private void SetHasRows(bool value)
        {
            _hasRows = value;
        }

        public void RunDistribution()
        {
            // A fresh instance for each run means inputs changed since the last run cannot mix
            // with values left in an earlier DistCalc.
            _distCalc = new DistCalc();
            _distCalc.LineLoads = GetLineLoads();
            _distCalc.DowelResistance = GetFrd();
            _distCalc.AMax = GetAMax();
            _distCalc.ACrit = GetACrit();
            _distCalc.ArCrit = GetArCrit();
            _distCalc.AMin = GetAMin();
            _distCalc.ArMin = GetArMin();
            _distCalc.Avorgabe = GetAvorgabe();
            _distCalc.Arvorgabe = GetArvorgabe();
            _distCalc.Nvorgabe = GetNvorgabe();
            // Must come after all property assignments above, because CalcDist works on what has
            // been set on _distCalc by then.
            _distCalc.CalcDist(GetCalcCount());

            // A list with a single entry is treated like no list. For example, one returned row
            // leaves RowLoads null, both sums 0 and HasRows false.
            if (_distCalc.RowLoadList != null && _distCalc.RowLoadList.Count > 1)
            {
                SetRowLoads(_distCalc.RowLoadList);
                SetSummF(_distCalc.SummF);
                SetSummL(_distCalc.SummL);
                SetHasRows(true);
                return;
            }

            // Clears every result together, so HasRows false always comes with null row loads and
            // zero sums.
            SetRowLoads(null);
            SetSummF(0);
            SetSummL(0);
            SetHasRows(false);
        }
    }
}
