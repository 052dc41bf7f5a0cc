/*
 * Lays out dowels along a joint that carries line loads. For each dowel it reports the stretch of
 * joint the dowel carries and the force on that stretch. Every force comes from GetFaXfWaLaR,
 * which samples the loads in 1 mm steps and walks from a start point until a force limit or a
 * length limit stops it. CalcDist first derives SummL, SummF and MinN from LineLoads, then applies
 * one of four layout rules to fill TabDataList and RowLoadList, so all input properties must be
 * set before calling it. When a layout fails, RowLoadList is reduced to a single row with No 0 and
 * all values zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SLDLD_calculation
{
    /// <summary>
    /// Inputs are plain settable properties. Results have private setters, are written only by
    /// CalcDist, and both result lists are replaced on every call.
    /// </summary>
    public class DistCalc
    {
        // Eingabeparameter
        List<LineLoadObj> lineLoads;
        /// <summary>
        /// Lower spacing limit in layouts 1 and 2. In layout 0 it decides between filling the gap
        /// alternately and placing one central dowel.
        /// </summary>
        double aCrit;
        /// <summary>
        /// Lower edge-spacing limit in layouts 1 and 2. In layout 1 the edge spacing is half the
        /// spacing, so the default 0.8 requires a spacing of at least 1.6 m.
        /// </summary>
        double arCrit;
        /// <summary>
        /// Upper spacing limit in layouts 1 to 3, one bound in MinN, and the longest stretch a
        /// single walk may cover in layout 0.
        /// </summary>
        double aMax;
        /// <summary>
        /// Used only by layout 3 as its spacing limit and by layout 0 as the smallest gap that
        /// still gets a central dowel.
        /// </summary>
        double aMin;
        /// <summary>
        /// Edge-spacing limit used only by layout 3.
        /// </summary>
        double arMin;
        /// <summary>
        /// Force limit per dowel in kN: the stop value of every dowel walk and the divisor for
        /// MinN.
        /// </summary>
        double dowelResistance;
        /// <summary>
        /// Read only by layout 2.
        /// </summary>
        double aVorgabe;
        /// <summary>
        /// Read only by layout 3; zero or less means the edge spacing becomes half the spacing.
        /// </summary>
        double arVorgabe;
        /// <summary>
        /// Dowel count read only by layout 3.
        /// </summary>
        int nVorgabe;

        // Ergebnisparameter
        int minN;
        /// <summary>
        /// Sum of all load part lengths longer than 1 mm, used as the joint length.
        /// </summary>
        double summL;
        /// <summary>
        /// Signed total force rounded to 0.1 kN, so loads of opposite sign cancel. The final check
        /// compares the dowel forces with its absolute value.
        /// </summary>
        double summF;
        /// <summary>
        /// Layout 1 adds one entry per count that passed its checks, layouts 2 and 3 add one entry,
        /// and layout 0 adds one entry per dowel.
        /// </summary>
        List<DistData> tabDataList;
        /// <summary>
        /// One row per dowel in joint order, or a single zero row with No 0 when the layout fails.
        /// </summary>
        List<DowelResultRowLoad> rowLoadList;

        /// <summary>
        /// Category and Description group and label the properties in a property grid; the
        /// expandable converter lets the list be opened there.
        /// </summary>
        [System.ComponentModel.Category("Eingaben"), System.ComponentModel.Description("Die Belastungsdaten (LoadParts in kN und m)")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public List<LineLoadObj> LineLoads
        {
            get { return lineLoads; }
            set { lineLoads = value; }
        }

        [System.ComponentModel.Category("Eingaben"), System.ComponentModel.Description("Der kritische Dornabstand in m")]
        public double ACrit
        {
            get { return aCrit; }
            set { aCrit = value; }
        }

        [System.ComponentModel.Category("Eingaben"), System.ComponentModel.Description("Der kritische Dornrandabstand in m")]
        public double ArCrit
        {
            get { return arCrit; }
            set { arCrit = value; }
        }

        [System.ComponentModel.Category("Eingaben"), System.ComponentModel.Description("Der maximale Dornabstand in m")]
        public double AMax
        {
            get { return aMax; }
            set { aMax = value; }
        }

        [System.ComponentModel.Category("Eingaben"), System.ComponentModel.Description("Der absolut minimale Dornabstand in m")]
        public double AMin
        {
            get { return aMin; }
            set { aMin = value; }
        }

        [System.ComponentModel.Category("Eingaben"), System.ComponentModel.Description("Der absolut minimale Dornrandabstand in m")]
        public double ArMin
        {
            get { return arMin; }
            set { arMin = value; }
        }

        [System.ComponentModel.Category("Eingaben"), System.ComponentModel.Description("Der Dornwiderstand in kN/Dorn")]
        public double DowelResistance
        {
            get { return dowelResistance; }
            set { dowelResistance = value; }
        }

        [System.ComponentModel.Category("Eingaben"), System.ComponentModel.Description("Ein gewünschter, vorgegebener Dornabstand in m")]
        public double Avorgabe
        {
            get { return aVorgabe; }
            set { aVorgabe = value; }
        }
        
        [System.ComponentModel.Category("Eingaben"), System.ComponentModel.Description("Ein gewünschter, vorgegebener Dornrandabstand in m")]
        public double Arvorgabe
        {
            get { return arVorgabe; }
            set { arVorgabe = value; }
        }

        [System.ComponentModel.Category("Eingaben"), System.ComponentModel.Description("Eine gewünschte, vorgegebene Dornanzahl in Stück/Fuge")]
        public int Nvorgabe
        {
            get { return nVorgabe; }
            set { nVorgabe = value; }
        }

        [System.ComponentModel.Category("Ergebnis"), System.ComponentModel.Description("Absolut minimale Anzahl von Dornen/Fuge")]
        public int MinN
        {
            get { return minN; }
            private set { minN = value; }
        }
        
        [System.ComponentModel.Category("Ergebnis"), System.ComponentModel.Description("Gesamtlänge der Fuge in m (infolge Lp-Auswertung)")]
        public double SummL
        {
            get { return summL; }
            private set { summL = value; }
        }

        [System.ComponentModel.Category("Ergebnis"), System.ComponentModel.Description("Summe der abzutragenden Kräfte je Fuge in kN")]
        public double SummF
        {
            get { return summF; }
            private set { summF = value; }
        }

        [System.ComponentModel.Category("Ergebnis"), System.ComponentModel.Description("Beurteilungstabelle mit Anordnungsdaten")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public List<DistData> TabDataList
        {
            get { return tabDataList; }
            private set { tabDataList = value; }
        }

        [System.ComponentModel.Category("Ergebnis"), System.ComponentModel.Description("Die Liste mit den verteilten Dorne für eine Fuge")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public List<DowelResultRowLoad> RowLoadList
        {
            get { return rowLoadList; }
            private set { rowLoadList = value; }
        }

        /// <summary>
        /// With these defaults layout 1 accepts only spacings from 1.6 m (twice ArCrit) up to AMax
        /// 2.0 m. Zero Avorgabe, Arvorgabe and Nvorgabe mean no value is given.
        /// </summary>
        public DistCalc()
        {
            // Defaultwerte
            this.ACrit = 1.0;
            this.ArCrit = 0.8;
            this.AMax = 2.0;
            this.AMin = 0.4;
            this.ArMin = 0.2;
            this.DowelResistance = 10.0;
            this.Avorgabe = 0.0;
            this.Arvorgabe = 0.0;
            this.Nvorgabe = 0;
        }

        // Ausgabearray
        // R = (xEnde, F, xSchwerpunkt, l, fL, fR)
        public double[] GetFaXfWaLaR(List<LineLoadObj> lp, double frd, double start, double maxL = 50.0, bool vonLinks = true)
        {
            // Walks along the sampled load from start and adds each 1 mm step's force. It stops
            // once the next step would reach frd or the stretch exceeds maxL m. For vonLinks false
            // the walk runs toward x 0, and R[0] then holds start rather than the far end.
            double[] R = new double[6];
            // Loads are sampled every 1 mm (1000 steps per m). The array sizes limit input to a
            // total joint length under 50 m; longer input throws IndexOutOfRangeException.
            double[,] Li = new double[lp.Count, 50000];
            // L holds all parts end to end. Index 0 stays 0, and L[k] is the intensity on the k-th
            // millimetre, so a position x in m maps to index x*1000.
            double[] L = new double[50000];
            // Ends as the total number of samples.
            int p = 0;
            double d = 0.001;       // Toleranz s. Lp-Werte
            double F, xf, Wrd;
            int xou;

            // die LoadParts je Laststab in die Einzellasten umrechnen
            for (int i = 0; i < lp.Count; i++)
            {
                // Each part gets round(length*1000) samples at indices 1..n; a constant part fills
                // every sample with LoadLeft.
                if (Math.Abs(lp[i].LoadLeft - lp[i].LoadRight) < d)
                {
                    for (int j = 1; j <= (int)Math.Round(lp[i].LoadLength * 1000.0); j++)
                    {
                        Li[i, j] = lp[i].LoadLeft;
                    }
                }

                // Rising part: sample j is LoadLeft plus j/n of the rise, so the last sample
                // equals LoadRight. Example: 0 to 10 over 0.004 m gives 2.5, 5, 7.5, 10.
                if (lp[i].LoadLeft < lp[i].LoadRight)
                {
                    for (int j = 1; j <= (int)Math.Round(lp[i].LoadLength * 1000.0); j++)
                    {
                        Li[i, j] = lp[i].LoadLeft + ((lp[i].LoadRight - lp[i].LoadLeft) / (int)Math.Round(lp[i].LoadLength * 1000.0)) * j;
                    }
                }

                // Falling part, measured from the right end: sample j is LoadRight plus (n-j)/n of
                // the drop, so 10 to 0 over 0.004 m gives 7.5, 5, 2.5, 0.
                if (lp[i].LoadLeft > lp[i].LoadRight)
                {
                    for (int j = 1; j <= (int)Math.Round(lp[i].LoadLength * 1000.0); j++)
                    {
                        Li[i, j] = lp[i].LoadRight + ((lp[i].LoadLeft - lp[i].LoadRight) /
                            (int)Math.Round(lp[i].LoadLength * 1000.0)) * ((int)Math.Round(lp[i].LoadLength * 1000.0) - j);
                    }
                }
            }

            // ins Ausgabearray L übertragen
            for (int i = 0; i < lp.Count; i++)
            {
                // Parts are placed one after another, so each part becomes the next consecutive
                // index range.
                for (int j = 1; j <= (int)Math.Round(lp[i].LoadLength * 1000.0); j++)
                {
                    p++;
                    L[p] = Li[i, j];
                }
            }

            // Rückgabewert füllen
            if (lp.Count <= 0 || frd <= 0.0 || Math.Round(start * 1000.0) > p)
            {
                // Reached for an empty load list, a force limit of zero or less, or a start beyond
                // the last sample.
                R[0] = 0;
                R[1] = 0;
                R[2] = 0;
                R[3] = 0;
                R[4] = 0;
                R[5] = 0;
            }
            else
            {
                // F sums kN, xf sums force times midpoint in mm, Wrd is their ratio (the centroid
                // in mm), and xou is the last sample index taken.
                F = 0.0;
                xf = 0.0;
                Wrd = 0.0;
                xou = 0;

                // Berechnung Fuss - Kopf
                if (vonLinks == true)   // von Links
                {
                    // Sample i covers the millimetre from i-1 to i, so its midpoint is i-0.5.
                    // Example: 10 kN/m from 0 with frd 5 adds 0.01 kN per step. The stop test
                    // reaches 5 at about i = 499, giving an end of 0.499 m, F of about 4.99 kN and
                    // a centroid of 0.2495 m.
                    for (int i = (int)(start * 1000.0 + 1); i <= p; i++)
                    {
                        F += L[i] / 1000.0;
                        xf += L[i] / 1000.0 * (i - 0.5);
                        Wrd = xf / F;
                        xou = i;

                        // The look-ahead takes the previous sample as the estimate of the next
                        // step, so F normally ends within one step below frd. The length test
                        // stops at the first sample past maxL.
                        if (F + (L[i - 1] / 1000.0) >= frd || (i - start * 1000.0) > (int)(maxL * 1000.0))
                        {
                            break;
                        }
                    }

                    // R[4] is the sample ending at start and R[5] is the last sample taken.
                    R[0] = xou / 1000.0;
                    R[1] = F;
                    R[2] = Wrd / 1000.0;
                    R[3] = (xou / 1000.0) - start;
                    R[4] = L[(int)Math.Abs(start * 1000.0)];
                    R[5] = L[xou];
                }
                else    // von Rechts
                {
                    // Walks from start back toward 0. Step i + 1 lies between i and i + 1 mm, so its
                    // midpoint is i + 0.5.
                    for (int i = (int)Math.Round(start * 1000.0) - 1; i >= 0; i--)
                    {
                        F += L[i + 1] / 1000.0;
                        xf += L[i + 1] / 1000.0 * (i + 0.5);
                        Wrd = xf / F;
                        xou = i;

                        // Here the current sample stands in for the next step, and the length
                        // limit counts millimetres back from start.
                        if (F + (L[i + 1] / 1000.0) >= frd || (start * 1000.0 - i) > (int)(maxL * 1000.0))
                        {
                            break;
                        }
                    }

                    // The stretch runs from xou/1000 up to start, so callers derive its left edge
                    // as R[0] - R[3].
                    R[0] = start;
                    R[1] = F;
                    R[2] = Wrd / 1000.0;
                    R[3] = start - (xou / 1000.0);
                    // R[4] is the sample at the left end of the stretch and R[5] the sample ending
                    // at start.
                    R[4] = L[xou];
                    R[5] = L[(int)Math.Abs(start * 1000.0)];
                }
            }

            return R;
        }

        // Berechnet die Dornanordnung je Fuge
        // fallAnordnung (0)  = automatische Anordnung mit sinnvollem Dornlinientausch am Eckstoss (keine vorgegebenen Werte in den Variablen Avorgabe, Arvorgabe und Nvorgabe)
        // fallAnordnung (1)  = automatische Anordnung (keine vorgegebenen Werte in den Variablen Avorgabe, Arvorgabe und Nvorgabe)
        // fallAnordnung (2)  = vorgegebener Dornabstand (Variable Avorgabe)
        // fallAnordnung (3)  = vorgegebene Dornanzahl (Variable Nvorgabe)
        public void CalcDist(int fallAnordnung = 1)
        {
            // Layout values 0 and 1 both become 1 for uniform load. Any other value outside 0 to 3
            // runs no layout and reaches the final check with an empty row list. xanf holds the
            // right edge of the previous dowel's stretch.
            double xanf = 0.0;

            // Both result lists and SummL are rebuilt on every call, so earlier results are lost.
            TabDataList = new List<DistData>();
            RowLoadList = new List<DowelResultRowLoad>();
            SummL = 0;

            // uniform stays true only if both end values of every part longer than 1 mm lie within
            // 0.01 of the first part's left value.
            bool uniform = true;
            double load = LineLoads[0].LoadLeft;

            // Berechnung Gesamtfugenlänge und ob Gleichlast
            foreach (LineLoadObj ll in LineLoads)
            {
                if (ll.LoadLength > 0.001)
                {
                    SummL += ll.LoadLength;

                    if (Math.Abs(ll.LoadLeft - load) > 0.01)
                    {
                        uniform = false;
                    }

                    if (Math.Abs(ll.LoadRight - load) > 0.01)
                    {
                        uniform = false;
                    }
                }
            }

            // Berechnung Summenlast der Fuge
            SummF = Math.Round(GetFaXfWaLaR(LineLoads, 25000, 0, 50.0)[1], 1);

            // Berechnung minimale Anzahl Dorne je Fuge
            // Voraussetzung: a_critmit = a_critohne (Variable ArCrit = Variable ACrit)
            bool sign = false;
            // Collects the distinct nonzero signs of all end values. More than one sign means
            // positive and negative loads both occur, which sets the eckstössig case.
            List<int> leftSigns = LineLoads.Where(f => (Math.Sign(f.LoadLeft) != 0)).Select(f => Math.Sign(f.LoadLeft)).ToList();
            List<int> rightSigns = LineLoads.Where(f => (Math.Sign(f.LoadRight) != 0)).Select(f => Math.Sign(f.LoadRight)).ToList();

            if (leftSigns.Union(rightSigns).Count() > 1) { sign = true; }

            if (sign == false)
            {
                // min N nach Fmax/frd bzw. Lmax/AMax
                MinN = (int)Math.Max(Math.Ceiling(SummF / DowelResistance), Math.Ceiling(SummL / AMax));
            }
            else
            {
                // eckstössig
                // min N nach Fmax/frd
                MinN = (int)Math.Ceiling(LineLoads.Sum(f => f.LoadLength * (Math.Abs(f.LoadLeft) + Math.Abs(f.LoadRight)) / 2) / DowelResistance);
            }

            // immer mindestens zwei Dorne auch bei homogener Last "anhängen"
            MinN = Math.Max(MinN, 2);

            // uniform = true
            if (uniform == true && fallAnordnung < 2)
            {
                // For uniform load layout 0 is replaced by layout 1; the given-value layouts 2 and
                // 3 are kept.
                fallAnordnung = 1;
            }

            // automatische Anordnung
            if (fallAnordnung == 1)
            {
                // Tries dowel counts from MinN up to 249. Spacing shrinks as the count grows, so a
                // spacing above AMax tries the next count; when a minimum check fails no larger
                // count can help and the method gives up.
                for (int n1 = MinN; n1 < 250; n1++)
                {
                    // Each dowel gets an equal stretch of SummL/n, and the outer dowels sit half a
                    // spacing from the ends. With defaults, 6 m and n = 3 give spacing 2.0 and
                    // edge 1.0, which pass all checks; n = 4 gives 1.5 and 0.75, which fails
                    // ArCrit.
                    DistData dd = new DistData();
                    {
                        dd.DowelCount = n1;
                        dd.Spacing = SummL / n1;
                        dd.EdgeSpacing = dd.Spacing / 2;
                        dd.IntervalCount = dd.DowelCount - 1;
                        dd.StatA = (dd.Spacing >= ACrit);
                        dd.StatAr = (dd.EdgeSpacing >= ArCrit);
                        dd.StatAmax = (dd.Spacing <= AMax);
                    }

                    if (dd.StatAmax == false)
                    {
                        continue;
                    }

                    // StatAmax is already true here, so only StatA or StatAr can fail. The method
                    // then returns the zero row without adding dd.
                    if (dd.StatAr == false || dd.StatAmax == false || dd.StatA == false)
                    {
                        RowLoadList.Clear();
                        DowelResultRowLoad RowLoad0 = new DowelResultRowLoad();
                        RowLoad0.No = 0;
                        RowLoad0.XStart = 0;
                        RowLoad0.XEnd = 0;
                        RowLoad0.XDowel = 0;
                        RowLoad0.VDowel = 0;
                        RowLoadList.Add(RowLoad0);
                        return;
                    }

                    // Only counts that passed the checks are listed, so the last entry is the
                    // count the rows belong to.
                    TabDataList.Add(dd);

                    // Rows from the previous count are discarded before the new set is built.
                    RowLoadList.Clear();
                    DowelResultRowLoad RowLoad;

                    for (int i = 1; i <= dd.DowelCount; i++)
                    {
                        RowLoad = new DowelResultRowLoad();

                        // Dowel 1's stretch runs from 0 to EdgeSpacing + Spacing/2, which here
                        // equals Spacing because the edge spacing is half of it.
                        if (i == 1)
                        {
                            RowLoad.No = i;
                            RowLoad.XStart = 0;
                            RowLoad.XEnd = dd.EdgeSpacing + dd.Spacing / 2;
                            RowLoad.XDowel = dd.EdgeSpacing;
                            // The walk stops at DowelResistance and at most at the stretch length.
                            // A stretch carrying more than the resistance therefore returns a
                            // force near the limit instead of the full stretch force.
                            RowLoad.VDowel = GetFaXfWaLaR(LineLoads, DowelResistance, RowLoad.XStart, RowLoad.XEnd - RowLoad.XStart)[1];
                        }

                        if (i == dd.DowelCount)
                        {
                            RowLoad.No = i;
                            RowLoad.XStart = SummL - dd.EdgeSpacing - dd.Spacing / 2;
                            RowLoad.XEnd = SummL;
                            RowLoad.XDowel = SummL - dd.EdgeSpacing;
                            RowLoad.VDowel = GetFaXfWaLaR(LineLoads, DowelResistance, RowLoad.XStart, RowLoad.XEnd - RowLoad.XStart)[1];
                        }

                        // Middle dowels take the next Spacing after the previous stretch's end
                        // xanf, with the dowel at its centre.
                        if (i > 1 && i < dd.DowelCount)
                        {
                            RowLoad.No = i;
                            RowLoad.XStart = xanf;
                            RowLoad.XEnd = xanf + dd.Spacing;
                            RowLoad.XDowel = xanf + dd.Spacing / 2;
                            RowLoad.VDowel = GetFaXfWaLaR(LineLoads, DowelResistance, RowLoad.XStart, RowLoad.XEnd - RowLoad.XStart)[1];
                        }

                        RowLoadList.Add(RowLoad);

                        xanf = RowLoad.XEnd;

                        // A force over the limit empties the rows to the zero row and leaves this
                        // count.
                        if (Math.Abs(RowLoad.VDowel) > DowelResistance)
                        {
                            RowLoadList.Clear();
                            DowelResultRowLoad RowLoad0 = new DowelResultRowLoad();
                            RowLoad0.No = 0;
                            RowLoad0.XStart = 0;
                            RowLoad0.XEnd = 0;
                            RowLoad0.XDowel = 0;
                            RowLoad0.VDowel = 0;
                            RowLoadList.Add(RowLoad0);
                            break;
                        }
                    }

                    // Accepts the count once the rounded dowel forces add up to |SummF|. A walk
                    // stopped early at the resistance leaves the sum short, so the next larger
                    // count is tried. If no count up to 249 is accepted, the last attempt's rows
                    // go to the final check.
                    if (Math.Abs(Math.Round(RowLoadList.Sum(f => f.VDowel), 1)) - Math.Abs(SummF) >= 0)
                    {
                        break;
                    }
                }
            }

            // automatische Anordnung mit sinnvollem Dornlinientausch am Eckstoss
            if (fallAnordnung == 0)
            {
                // Layout 0 works on copies, so splitting parts and taking absolute values leave
                // LineLoads unchanged.
                List<LineLoadObj> llCopy = new List<LineLoadObj>();

                foreach (LineLoadObj ll in LineLoads)
                {
                    LineLoadObj llc = new LineLoadObj();
                    llc.LoadLeft = ll.LoadLeft;
                    llc.LoadRight = ll.LoadRight;
                    llc.LoadLength = ll.LoadLength;
                    llCopy.Add(llc);
                }

                // eckstössig
                if (sign == true)
                {
                    // Count is reread on each pass, so inserted parts are visited too; an inserted
                    // part starts at 0 and is therefore not split again.
                    for (int i = 0; i < llCopy.Count; i++)
                    {
                        LineLoadObj llc = new LineLoadObj();
                        llc.LoadLeft = llCopy[i].LoadLeft;
                        llc.LoadRight = llCopy[i].LoadRight;
                        llc.LoadLength = llCopy[i].LoadLength;

                        if (Math.Sign(llc.LoadLeft) != 0 && Math.Sign(llc.LoadRight) != 0)
                        {
                            if (Math.Sign(llc.LoadLeft) != Math.Sign(llc.LoadRight))
                            {
                                // Cuts the part at the zero crossing of its linear ramp: length
                                // times |left|/(|left|+|right|). Example: 10 to -5 over 3 m
                                // becomes 10 to 0 over 2 m and 0 to -5 over 1 m.
                                llCopy[i].LoadLength = Math.Abs(llc.LoadLeft) * llc.LoadLength / (Math.Abs(llc.LoadLeft) + Math.Abs(llc.LoadRight));
                                llCopy[i].LoadRight = 0;

                                LineLoadObj newlc = new LineLoadObj();
                                newlc.LoadLeft = 0;
                                newlc.LoadRight = llc.LoadRight;
                                newlc.LoadLength = llc.LoadLength - llCopy[i].LoadLength;
                                llCopy.Insert(i + 1, newlc);
                            }
                        }
                    }
                }

                // From here on all intensities are absolute, so every walk adds up force
                // magnitudes.
                llCopy = llCopy.Select(f => new LineLoadObj
                {
                    LoadLeft = Math.Abs(f.LoadLeft),
                    LoadRight = Math.Abs(f.LoadRight),
                    LoadLength = Math.Abs(f.LoadLength)
                }).ToList();

                // First dowel from the left end. The walk runs to the resistance or to at most
                // half the joint or AMax, and the dowel sits at the force centroid of the stretch.
                double[] LeftData = GetFaXfWaLaR(llCopy, DowelResistance, 0, Math.Min(SummL / 2, AMax), true);

                DowelResultRowLoad RowLoadLeft = new DowelResultRowLoad();
                {
                    RowLoadLeft.No = 1;
                    RowLoadLeft.XStart = 0;
                    RowLoadLeft.XEnd = LeftData[0];
                    RowLoadLeft.XDowel = LeftData[2];
                    RowLoadLeft.VDowel = LeftData[1];
                }
                RowLoadList.Add(RowLoadLeft);

                // Mirror walk from the right end. No 999 is a provisional number that sorts this
                // row last; rows are renumbered after sorting.
                double[] RightData = GetFaXfWaLaR(llCopy, DowelResistance, SummL, Math.Min(SummL / 2, AMax), false);

                DowelResultRowLoad RowLoadRight = new DowelResultRowLoad();
                {
                    RowLoadRight.No = 999;
                    RowLoadRight.XEnd = SummL;
                    RowLoadRight.XStart = SummL - RightData[3];
                    RowLoadRight.XDowel = RightData[2];
                    RowLoadRight.VDowel = RightData[1];
                }
                RowLoadList.Add(RowLoadRight);

                // xOuL and xOuR track the free edges of the covered stretches on each side, and
                // distRest is the length between them still without a dowel.
                double xOuL = RowLoadLeft.XEnd;
                double xOuR = RowLoadRight.XEnd;
                double distRest = RowLoadRight.XStart - xOuL;
                double xDowL = RowLoadLeft.XDowel;
                double xDowR = RowLoadRight.XDowel;
                int nDowL = 1;
                int nDowR = 999;
                // The fill starts with a left step and switches side after every step.
                bool alternating = true;

                if (distRest > 0)   // distRest = 0 --> Dorn genau in der Mitte
                {
                    // If the two end dowels are at least ACrit apart, the gap is filled
                    // alternately from both sides. Each step walks at most the remaining gap or
                    // AMax.
                    if (xDowR - xDowL >= ACrit)
                    {
                        while (distRest > 0.001)
                        {
                            if (alternating)
                            {
                                nDowL++;

                                LeftData = GetFaXfWaLaR(llCopy, DowelResistance, xOuL, Math.Min(distRest, AMax), true);

                                DowelResultRowLoad RowL = new DowelResultRowLoad();
                                {
                                    RowL.No = nDowL;
                                    RowL.XStart = xOuL;
                                    RowL.VDowel = LeftData[1];
                                    RowL.XDowel = LeftData[2];
                                    RowL.XEnd = xOuL + LeftData[3];
                                }

                                // A stretch with 0.1 kN or less gets no dowel, but its length
                                // still counts as covered.
                                if (RowL.VDowel > 0.1)
                                {
                                    RowLoadList.Add(RowL);
                                }

                                alternating = false;
                                distRest -= LeftData[3];
                                xOuL = LeftData[0];
                            }
                            else
                            {
                                // Right dowels are numbered downward from 998, so they sort after
                                // every left dowel numbered upward from 2.
                                nDowR--;

                                // On the first right step xOuR moves from the joint end to the
                                // start of the end dowel's stretch.
                                if (nDowR == 998)
                                {
                                    xOuR = RowLoadRight.XStart;
                                }

                                RightData = GetFaXfWaLaR(llCopy, DowelResistance, xOuR, Math.Min(distRest, AMax), false);
                                DowelResultRowLoad RowR = new DowelResultRowLoad();
                                {
                                    RowR.No = nDowR;
                                    RowR.XStart = xOuR - RightData[3];
                                    RowR.VDowel = RightData[1];
                                    RowR.XDowel = RightData[2];
                                    RowR.XEnd = xOuR;
                                }

                                if (RowR.VDowel > 0.1)
                                {
                                    RowLoadList.Add(RowR);
                                }

                                alternating = true;
                                distRest -= RightData[3];
                                // RightData[0] is the walk's start, so subtracting the length
                                // gives the stretch's left edge, where the next right step begins.
                                xOuR = RightData[0] - RightData[3];
                            }
                        }
                    }
                    else if (xDowR - xDowL >= AMin)  // zentrischer Innendorn
                    {
                        // End dowels closer than ACrit but at least AMin apart get one middle
                        // dowel from a single left walk. It is kept only if it fits in the gap and
                        // carries more than 0.1 kN.
                        DowelResultRowLoad Row = new DowelResultRowLoad();
                        {
                            LeftData = GetFaXfWaLaR(llCopy, DowelResistance, xOuL, Math.Min(distRest, AMax), true);

                            if (LeftData[3] <= distRest)
                            {
                                Row.No = 2;
                                Row.XStart = xOuL;
                                Row.XEnd = xOuL + LeftData[3];
                                Row.XDowel = LeftData[2];
                                Row.VDowel = LeftData[1];

                                if (Row.VDowel > 0.1)
                                {
                                    RowLoadList.Add(Row);
                                }
                            }
                        }
                    }
                    else
                    {
                        // End dowels closer than AMin make the layout fail with the zero row.
                        RowLoadList.Clear();
                        DowelResultRowLoad RowLoad0 = new DowelResultRowLoad();
                        RowLoad0.No = 0;
                        RowLoad0.XStart = 0;
                        RowLoad0.XEnd = 0;
                        RowLoad0.XDowel = 0;
                        RowLoad0.VDowel = 0;
                        RowLoadList.Add(RowLoad0);
                    }
                }

                // Sorting by the provisional numbers puts the rows in joint order: 1, then the
                // left fill, then the right fill ending with 999.
                RowLoadList = RowLoadList.OrderBy(f => f.No).ToList();

                int i1 = 1;
                xanf = 0;

                // Builds one DistData per dowel. DowelCount holds the dowel's number, Spacing the
                // distance to the previous dowel, and EdgeSpacing the distance to the joint end
                // for outer dowels. A zero Spacing or EdgeSpacing is marked as passed; with a
                // single row only the first-dowel branch applies.
                foreach (DowelResultRowLoad drrl in RowLoadList)
                {
                    drrl.No = i1;
                    i1++;
                    DistData dd = new DistData();
                    dd.DowelCount = drrl.No;

                    if (drrl.No == 1 || drrl.No == RowLoadList.Count)
                    {
                        if (drrl.No == 1)
                        {
                            dd.Spacing = 0;
                            dd.EdgeSpacing = drrl.XDowel;
                        }
                        else
                        {
                            dd.Spacing = drrl.XDowel - xanf;
                            dd.EdgeSpacing = drrl.XEnd - drrl.XDowel;
                        }
                    }
                    else
                    {
                        dd.Spacing = drrl.XDowel - xanf;
                        dd.EdgeSpacing = 0;
                    }

                    xanf = drrl.XDowel;

                    dd.IntervalCount = 1;

                    dd.StatA = (dd.Spacing >= ACrit);
                    if (dd.Spacing <= 0) { dd.StatA = true; }
                    dd.StatAr = (dd.EdgeSpacing >= ArCrit);
                    if (dd.EdgeSpacing <= 0) { dd.StatAr = true; }
                    dd.StatAmax = (dd.Spacing <= AMax);
                    TabDataList.Add(dd);
                }
            }

            // vorgegebener Dornabstand
            if (fallAnordnung == 2)
            {
                DistData dd = new DistData();

                // The dowel count is the whole number of spacings that fit in the joint, and the
                // remainder is split between both edges. Example: 6 m with Avorgabe 1.7 gives 3
                // dowels and an edge spacing of (6 - 3.4) / 2 = 1.3 m.
                int nDo = (int)(SummL / Avorgabe);

                dd.Spacing = Avorgabe;
                dd.EdgeSpacing = (SummL - (Avorgabe * (nDo - 1))) / 2;
                dd.DowelCount = nDo;
                dd.IntervalCount = dd.DowelCount - 1;
                dd.StatA = (dd.Spacing >= ACrit);
                dd.StatAr = (dd.EdgeSpacing >= ArCrit);
                dd.StatAmax = (dd.Spacing <= AMax);

                if (dd.StatAr == false || dd.StatAmax == false || dd.StatA == false)
                {
                    RowLoadList.Clear();
                    DowelResultRowLoad RowLoad0 = new DowelResultRowLoad();
                    RowLoad0.No = 0;
                    RowLoad0.XStart = 0;
                    RowLoad0.XEnd = 0;
                    RowLoad0.XDowel = 0;
                    RowLoad0.VDowel = 0;
                    RowLoadList.Add(RowLoad0);
                    return;
                }

                TabDataList.Add(dd);

                for (int i = 1; i <= dd.DowelCount; i++)
                {
                    DowelResultRowLoad RowLoad = new DowelResultRowLoad();

                    if (i == 1)
                    {
                        RowLoad.No = i;
                        RowLoad.XStart = 0;
                        // Dowel 1's stretch reaches half a spacing past the dowel; the last
                        // dowel's stretch mirrors this at the other end.
                        RowLoad.XEnd = dd.EdgeSpacing + dd.Spacing / 2;
                        RowLoad.XDowel = dd.EdgeSpacing;
                        RowLoad.VDowel = GetFaXfWaLaR(LineLoads, DowelResistance, RowLoad.XStart, RowLoad.XEnd - RowLoad.XStart)[1];
                        RowLoadList.Add(RowLoad);
                    }

                    // The i > 1 guard keeps a one-dowel layout from adding the same row twice.
                    if (i == dd.DowelCount && i > 1)
                    {
                        RowLoad.No = i;
                        RowLoad.XStart = SummL - dd.EdgeSpacing - dd.Spacing / 2;
                        RowLoad.XEnd = SummL;
                        RowLoad.XDowel = SummL - dd.EdgeSpacing;
                        RowLoad.VDowel = GetFaXfWaLaR(LineLoads, DowelResistance, RowLoad.XStart, RowLoad.XEnd - RowLoad.XStart)[1];
                        RowLoadList.Add(RowLoad);
                    }

                    if (i > 1 && i < dd.DowelCount)
                    {
                        RowLoad.No = i;
                        RowLoad.XStart = xanf;
                        RowLoad.XEnd = xanf + dd.Spacing;
                        RowLoad.XDowel = xanf + dd.Spacing / 2;
                        RowLoad.VDowel = GetFaXfWaLaR(LineLoads, DowelResistance, RowLoad.XStart, RowLoad.XEnd - RowLoad.XStart)[1];
                        RowLoadList.Add(RowLoad);
                    }

                    // Unlike layout 1, one overloaded dowel ends the method at once and no other
                    // count is tried.
                    if (Math.Abs(RowLoad.VDowel) > DowelResistance)
                    {
                        RowLoadList.Clear();
                        DowelResultRowLoad RowLoad0 = new DowelResultRowLoad();
                        RowLoad0.No = 0;
                        RowLoad0.XStart = 0;
                        RowLoad0.XEnd = 0;
                        RowLoad0.XDowel = 0;
                        RowLoad0.VDowel = 0;
                        RowLoadList.Add(RowLoad0);
                        return;
                    }

                    xanf = RowLoad.XEnd;
                }
            }

            // vorgegebene Dornanzahl
            if (fallAnordnung == 3)
            {
                int nDo = Nvorgabe;

                DistData dd = new DistData();

                dd.DowelCount = nDo;

                // Without a given edge spacing the spacing is SummL/n with half a spacing at each
                // edge. With one, the rest of the joint is split into n - 1 spacings: 6 m, 4
                // dowels and edge 0.6 give (6 - 1.2) / 3 = 1.6 m.
                if (Arvorgabe <= 0.0)
                {
                    dd.Spacing = SummL / nDo;
                    dd.EdgeSpacing = dd.Spacing / 2;
                }
                else
                {
                    dd.Spacing = (SummL - (Arvorgabe * 2)) / (nDo - 1);
                    dd.EdgeSpacing = Arvorgabe;
                }
                dd.IntervalCount = dd.DowelCount - 1;
                // Layout 3 checks against the absolute minima AMin and ArMin rather than ACrit and
                // ArCrit. A count of 1 with a given edge spacing divides by zero, and the
                // resulting infinity or NaN fails at least one of these checks.
                dd.StatA = (dd.Spacing >= AMin);
                dd.StatAr = (dd.EdgeSpacing >= ArMin);
                dd.StatAmax = (dd.Spacing <= AMax);

                if (dd.StatAr == false || dd.StatAmax == false || dd.StatA == false)
                {
                    RowLoadList.Clear();
                    DowelResultRowLoad RowLoad0 = new DowelResultRowLoad();
                    RowLoad0.No = 0;
                    RowLoad0.XStart = 0;
                    RowLoad0.XEnd = 0;
                    RowLoad0.XDowel = 0;
                    RowLoad0.VDowel = 0;
                    RowLoadList.Add(RowLoad0);
                    return;
                }

                TabDataList.Add(dd);

                for (int i = 1; i <= dd.DowelCount; i++)
                {
                    DowelResultRowLoad RowLoad = new DowelResultRowLoad();

                    if (i == 1)
                    {
                        RowLoad.No = i;
                        RowLoad.XStart = 0;
                        RowLoad.XEnd = dd.EdgeSpacing + dd.Spacing / 2;
                        RowLoad.XDowel = dd.EdgeSpacing;
                        RowLoad.VDowel = GetFaXfWaLaR(LineLoads, DowelResistance, RowLoad.XStart, RowLoad.XEnd - RowLoad.XStart)[1];
                        RowLoadList.Add(RowLoad);
                    }

                    if (i == dd.DowelCount && i > 1)
                    {
                        RowLoad.No = i;
                        RowLoad.XStart = SummL - dd.EdgeSpacing - dd.Spacing / 2;
                        RowLoad.XEnd = SummL;
                        RowLoad.XDowel = SummL - dd.EdgeSpacing;
                        RowLoad.VDowel = GetFaXfWaLaR(LineLoads, DowelResistance, RowLoad.XStart, RowLoad.XEnd - RowLoad.XStart)[1];
                        RowLoadList.Add(RowLoad);
                    }

                    if (i > 1 && i < dd.DowelCount)
                    {
                        RowLoad.No = i;
                        RowLoad.XStart = xanf;
                        RowLoad.XEnd = xanf + dd.Spacing;
                        RowLoad.XDowel = xanf + dd.Spacing / 2;
                        RowLoad.VDowel = GetFaXfWaLaR(LineLoads, DowelResistance, RowLoad.XStart, RowLoad.XEnd - RowLoad.XStart)[1];
                        RowLoadList.Add(RowLoad);
                    }

                    // Same overload handling as layout 2: the zero row is returned immediately.
                    if (Math.Abs(RowLoad.VDowel) > DowelResistance)
                    {
                        RowLoadList.Clear();
                        DowelResultRowLoad RowLoad0 = new DowelResultRowLoad();
                        RowLoad0.No = 0;
                        RowLoad0.XStart = 0;
                        RowLoad0.XEnd = 0;
                        RowLoad0.XDowel = 0;
                        RowLoad0.VDowel = 0;
                        RowLoadList.Add(RowLoad0);
                        return;
                    }

                    xanf = RowLoad.XEnd;
                }
            }

            // Abbruch bei nicht definierter Restkraft
            if (Math.Abs(Math.Round(RowLoadList.Sum(f => f.VDowel), 1)) - Math.Abs(SummF) < 0)
            {
                // Reached for any layout whose rounded dowel forces fall short of |SummF|,
                // including an empty row list. TabDataList is kept as built.
                RowLoadList.Clear();
                DowelResultRowLoad RowLoad0 = new DowelResultRowLoad();
                RowLoad0.No = 0;
                RowLoad0.XStart = 0;
                RowLoad0.XEnd = 0;
                RowLoad0.XDowel = 0;
                RowLoad0.VDowel = 0;
                RowLoadList.Add(RowLoad0);
                return;
            }

        }
    }

    /// <summary>
    /// One spacing set with its check results. In layouts 1 to 3 it describes the whole joint; in
    /// layout 0 each instance describes one dowel, DowelCount holds that dowel's number and
    /// IntervalCount is 1.
    /// </summary>
    public class DistData
    {
        // Anzahl der Dorne je Fuge
        int dowelCount;
        // zugehöriger Dornrandabstand
        double edgeSpacing;
        // zugehöriger Dornabstand
        double spacing;
        // Anzahl der Dornabstände
        int intervalCount;
        // Nachweis des kritischen Randabstandes
        bool statAr;
        // Nachweis des kritischen Dornabstandes
        bool statA;
        // Nachweis des maximalen Dornabstandes
        bool statAmax;

        public int DowelCount
        {
            get { return dowelCount; }
            set { dowelCount = value; }
        }

        public double EdgeSpacing
        {
            get { return edgeSpacing; }
            set { edgeSpacing = value; }
        }

        public double Spacing
        {
            get { return spacing; }
            set { spacing = value; }
        }

        public int IntervalCount
        {
            get { return intervalCount; }
            set { intervalCount = value; }
        }

        public bool StatAr
        {
            get { return statAr; }
            set { statAr = value; }
        }

        public bool StatA
        {
            get { return statA; }
            set { statA = value; }
        }

        public bool StatAmax
        {
            get { return statAmax; }
            set { statAmax = value; }
        }
    }
}
