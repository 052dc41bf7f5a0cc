/*
 * Holds one dowel type's complete result set for a joint calculation as a flat set of
 * auto-properties with no logic of its own: dowel identity and price, allowed and existing dowel
 * counts, layout offsets, pass/fail flags, load-bearing resistances and additional reinforcement.
 * Most values come in Le/Ri pairs for the left and right member. Each property carries Category
 * and Description attributes from System.ComponentModel, so a PropertyGrid can group and label it,
 * and the nested result objects use ExpandableObjectConverter to open in place. Values are only
 * stored here; the class enforces no order of assignment, no ranges and no consistency between
 * related properties.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SLDLD_calculation
{
    /// <summary>
    /// Nothing is checked on set. A freshly constructed instance has zero numbers, null strings and
    /// false flags, and ResultLoadRow and ResultGrid are null. Only the four VRdc/VRdct results
    /// start as empty objects, so readers of a partly filled result must allow for these defaults.
    /// </summary>
    public class DowelResultAll
    {
        /// <summary>
        /// Beginning of variable InputDowel.
        /// </summary>
        /// <value>
        /// The name of the dowel.
        /// </value>
        [Category("00 Dowel")]
        [Description("Genaue Bezeichnung des Dorns")]
        public string DowelName { get; set; }

        /// <summary>
        /// Stored as a whole number of millimetres, unlike the welded-bar diameters below, which
        /// are doubles.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Durchmesser des Dorns in mm")]
        public int DowelDiam { get; set; }

        [Category("00 Dowel")]
        [Description("Höhe des angeschweißten Bügels in mm")]
        public double DowelUBarHeight { get; set; }

        /// <summary>
        /// Together with DowelUBarDiamH this splits the welded bar diameter into the dowel part
        /// (this one) and the sleeve part; both are set independently and nothing requires them to
        /// match.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Durchmesser des angeschweißten Bügels in mm (Dornteil)")]
        public double DowelUBarDiam { get; set; }
 
        [Category("00 Dowel")]
        [Description("Durchmesser des angeschweißten Bügels in mm (Hülsenteil)")]
        public double DowelUBarDiamH { get; set; }

        /// <summary>
        /// Free text like DowelName; it is null until assigned, so string consumers must handle
        /// null.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Genaue Bezeichnung des Dorntyps")]
        public string DowelType { get; set; }

        /// <summary>
        /// SoBuegelD, SoBuegelE1, SoBuegelH and SoBuegelB describe one special stirrup (diameter,
        /// spacing, height, width in mm) and share the 00SB Dowel group, so a categorized grid
        /// shows them together, apart from the main dowel data.
        /// </summary>
        [Category("00SB Dowel")]
        [Description("Durchmesser des Sonderbügels in mm")]
        public double SoBuegelD { get; set; }

        [Category("00SB Dowel")]
        [Description("Abstand des Sonderbügels in mm")]
        public double SoBuegelE1 { get; set; }

        [Category("00SB Dowel")]
        [Description("Höhe des Sonderbügels in mm")]
        public double SoBuegelH { get; set; }

        [Category("00SB Dowel")]
        [Description("Breite des Sonderbügels in mm")]
        public double SoBuegelB { get; set; }

        /// <summary>
        /// The fire-protection items come as three type/count pairs (suffix 0, 20 and 30); each
        /// string names the item and the matching int holds its count in pieces, with no link
        /// enforced between a null type and a non-zero count.
        /// </summary>
        [Category("00BSM Dowel")]
        [Description("Genaue Bezeichnung der Brandschutzabdichtung")]
        public string BsmType0 { get; set; }

        [Category("00BSM Dowel")]
        [Description("Anzahl der Brandschutzabdichtung in Stück")]
        public int BsmNumber0 { get; set; }

        [Category("00BSM Dowel")]
        [Description("Genaue Bezeichnung der Brandschutzmanschette 20mm")]
        public string BsmType20 { get; set; }

        [Category("00BSM Dowel")]
        [Description("Anzahl der Brandschutzmanschetten 20mm in Stück")]
        public int BsmNumber20 { get; set; }

        [Category("00BSM Dowel")]
        [Description("Genaue Bezeichnung der Brandschutzmanschette 30mm")]
        public string BsmType30 { get; set; }

        [Category("00BSM Dowel")]
        [Description("Anzahl der Brandschutzmanschetten 30mm in Stück")]
        public int BsmNumber30 { get; set; }

        /// <summary>
        /// Unit price in euros as a double; nothing here multiplies it by a dowel count, so any
        /// total such as PriceId is produced and stored separately.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Preis des Dorns in €")]
        public double DowelPrice { get; set; }

        /// <summary>
        /// End of variable InputDowel.
        /// Beginning of variable MinMaxDowels.
        /// </summary>
        [Category("05 DowelColRow")]
        [Description("Max. Anzahl der Dorne in X-Richtung in Stück")]
        public int MaxNumberX { get; set; }

        /// <summary>
        /// With MaxNumberX, MinNumberX and MinNumberY this bounds the dowel count per direction;
        /// the class does not check that a minimum stays at or below its maximum.
        /// </summary>
        [Category("05 DowelColRow")]
        [Description("Max. Anzahl der Dorne in Y-Richtung in Stück")]
        public int MaxNumberY { get; set; }

        [Category("05 DowelColRow")]
        [Description("min. Anzahl der Dorne in X-Richtung in Stück")]
        public int MinNumberX { get; set; }

        /// <summary>
        /// Zero is the default, so an unfilled result reads as a minimum of no dowels in Y.
        /// </summary>
        [Category("05 DowelColRow")]
        [Description("min. Anzahl der Dorne in Y-Richtung in Stück")]
        public int MinNumberY { get; set; }

        /// <summary>
        /// End of variable MinMaxDowels.
        /// Beginning of variable ExistDist.
        /// </summary>
        [Category("00 Dowel")]
        [Description("vorh. Anzahl der Dorne in horizontaler Richtung in Stück")]
        public int ExistNumberH { get; set; }

        /// <summary>
        /// The existing counts use horizontal/vertical wording and sit in the 00 Dowel group, while
        /// the limits above use X/Y and sit in 05 DowelColRow, so a categorized grid shows the two
        /// apart.
        /// </summary>
        [Category("00 Dowel")]
        [Description("vorh. Anzahl der Dorne in vertikaler Richtung in Stück")]
        public int ExistNumberV { get; set; }

        /// <summary>
        /// Critical spacing and critical edge distance are whole millimetres, whereas MinDist and
        /// MinEdgeDist further down are doubles described in metres.
        /// </summary>
        [Category("05 DowelColRow")]
        [Description("Kritischer Dornabstand in mm")]
        public int CritDist { get; set; }

        /// <summary>
        /// Paired with StatusDornEdgeDistance, which records whether the edge-distance check
        /// passed.
        /// </summary>
        [Category("05 DowelColRow")]
        [Description("Kritischer Dornrandabstand in mm")]
        public int CritEdge { get; set; }

        /// <summary>
        /// End of variable ExistDist.
        /// Beginning of variable CadData.
        /// </summary>
        [Category("05 DowelColRow")]
        [Description("Erster Dorn von links in der Übergreifungsfläche")]
        public double LayOutLe { get; set; }

        /// <summary>
        /// The layout offsets are doubles in millimetres; LayOutLe is grouped under 05 DowelColRow
        /// while this one and the other layout values are under 11 CAD, so in a categorized grid
        /// they appear in different sections.
        /// </summary>
        [Category("11 CAD")]
        [Description("Erster Dorn von rechts in der Übergreifungsfläche")]
        public double LayOutRi { get; set; }

        /// <summary>
        /// Spacing between dowels horizontally for the single-load case; LayOutVert is its vertical
        /// counterpart.
        /// </summary>
        [Category("11 CAD")]
        [Description("Abstand (horizontal) der Dorne in der Übergreifungsfläche bei Einzellasten")]
        public double LayOutHor { get; set; }

        [Category("11 CAD")]
        [Description("Erster Dorn von oben in der Übergreifungsfläche")]
        public double LayOutTop { get; set; }

        [Category("11 CAD")]
        [Description("Erster Dorn von unten in der Übergreifungsfläche")]
        public double LayOutBot { get; set; }

        [Category("11 CAD")]
        [Description("Abstand (vertikal) der Dorne in der Übergreifungsfläche bei Einzellasten")]
        public double LayOutVert { get; set; }

        /// <summary>
        /// End of variable CadData.
        /// Beginning of variable StatusArrangement.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Arrangement-Status")]
        public bool StatusArrangement { get; set; }

        /// <summary>
        /// End of variable StatusArrangement.
        /// Beginning of variable MinHeight.
        /// </summary>
        [Category("01 Dimensions")]
        [Description("Die minimale Höhe des Bauteils zu diesem Dorntyp in mm")]
        public int MinHeight { get; set; }

        /// <summary>
        /// StatusMinHeightLe and StatusMinHeightRi share one description, so in the grid only the
        /// property name tells the left member from the right; both default to false until set.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Ist das Bauteil von der Höhe her OK?")]
        public bool StatusMinHeightLe { get; set; }

        [Category("00 Dowel")]
        [Description("Ist das Bauteil von der Höhe her OK?")]
        public bool StatusMinHeightRi { get; set; }

        /// <summary>
        /// End of variable MinHeight.
        /// Beginning of variable MinWidth.
        /// </summary>
        [Category("01 Dimensions")]
        [Description("Die minimale Breite des Bauteils zu diesem Dorntyp in mm")]
        public int MinWidth { get; set; }

        /// <summary>
        /// Same Le/Ri pattern as the height flags, judged against MinWidth.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Ist das Bauteil von der Breite her OK?")]
        public bool StatusMinWidthLe { get; set; }

        [Category("00 Dowel")]
        [Description("Ist das Bauteil von der Breite her OK?")]
        public bool StatusMinWidthRi { get; set; }

        /// <summary>
        /// End of variable MinWidth.
        /// Beginning of variable MinDepth.
        /// </summary>
        [Category("01 Dimensions")]
        [Description("Die minimale Tiefe des Bauteils zu diesem Dorntyp in mm")]
        public int MinDepth { get; set; }

        /// <summary>
        /// Same Le/Ri pattern, judged against MinDepth.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Ist das Bauteil von der Tiefe her OK?")]
        public bool StatusMinDepthLe { get; set; }

        [Category("00 Dowel")]
        [Description("Ist das Bauteil von der Tiefe her OK?")]
        public bool StatusMinDepthRi { get; set; }

        /// <summary>
        /// End of variable MinDepth.
        /// Beginning of variable checks.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Status Breite der Übergreifungsfläche")]
        public bool StatusUfWidth { get; set; }

        /// <summary>
        /// The overlap-area and spacing flags default to false, so an unfilled result reports these
        /// checks as not passed rather than passed.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Status Höhe der Übergreifungsfläche")]
        public bool StatusUfHeight { get; set; }

        /// <summary>
        /// Flag for the minimum dowel spacing, the counterpart of CritDist.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Status minimaler Dornabstand")]
        public bool StatusDornDistance { get; set; }

        /// <summary>
        /// Flag for the minimum edge distance, the counterpart of CritEdge.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Status minimaler Dornrandabstand")]
        public bool StatusDornEdgeDistance { get; set; }

        /// <summary>
        /// End of variable checks.
        /// Beginning of variable DowelDat.
        /// </summary>
        [Category("02 DowelCapacitySteel")]
        [Description("Die max. Stahltragfähigkeit in kN/Dorn")]
        public double VRds { get; set; }

        /// <summary>
        /// Outcome of the steel check whose value is stored in VRds just above.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Status VRds")]
        public bool StatusVRds { get; set; }
        /// <summary>
        /// End of variable DowelDat.
        /// Beginning of variable StatusVRdc.
        /// </summary>
        [Category("03 DowelCapacityVRdc")]
        [Description("vertikaler Abstand linkes Bauteil: Mitte Dorn bis Rand in mm")]
        public int ExistEvertLe { get; set; }

        /// <summary>
        /// Anchorage length in mm for the left member; LbNetAsxRi holds the right-member value.
        /// </summary>
        [Category("03 DowelCapacityVRdc")]
        [Description("Die erforderliche Verankerungslänge für Asx im linken Bauteil in mm")]
        public double LbNetAsxLe { get; set; }

        [Category("03 DowelCapacityVRdc")]
        [Description("Die erforderliche Verankerungslänge für Asx im rechten Bauteil in mm")]
        public double LbNetAsxRi { get; set; }

        /// <summary>
        /// DistTopLe, DistBottomLe and DistInnerLe are whole millimetres for the left member: top
        /// edge, bottom edge and the inner dowel-to-dowel distance; the DistTopRi group mirrors
        /// them.
        /// </summary>
        [Category("00 Dowel")]
        [Description("Der vertikale Randabstand oberster Dorn in mm")]
        public int DistTopLe { get; set; }

        [Category("00 Dowel")]
        [Description("Der vertikale Randabstand unterster Dorn in mm")]
        public int DistBottomLe { get; set; }

        [Category("00 Dowel")]
        [Description("Der vertikale, innere Abstand Dorn zu Dorn in mm")]
        public int DistInnerLe { get; set; }

        /// <summary>
        /// DAsyMaxLe and DAsyMaxRi have identical descriptions, as do the two angle properties, so
        /// the Le/Ri suffix is the only thing separating the sides in the grid.
        /// </summary>
        [Category("03 DowelCapacityVRdc")]
        [Description("Der max. Durchmesser für Asy in mm")]
        public double DAsyMaxLe { get; set; }

        /// <summary>
        /// Stored in degrees, not radians; any trigonometric use has to convert first.
        /// </summary>
        [Category("03 DowelCapacityVRdc")]
        [Description("Der Winkel Stirnfläche Längsbewehrung Asy in °")]
        public double DAsyAlphaLe { get; set; }

        [Category("03 DowelCapacityVRdc")]
        [Description("Der max. Durchmesser für Asy in mm")]
        public double DAsyMaxRi { get; set; }

        [Category("03 DowelCapacityVRdc")]
        [Description("Der Winkel Stirnfläche Längsbewehrung Asy in °")]
        public double DAsyAlphaRi { get; set; }

        /// <summary>
        /// Right-member counterpart of ExistEvertLe, in whole millimetres.
        /// </summary>
        [Category("03 DowelCapacityVRdc")]
        [Description("vertikaler Abstand rechtes Bauteil: Mitte Dorn bis Rand in mm")]
        public int ExistEvertRi { get; set; }

        [Category("00 Dowel")]
        [Description("Der vertikale Randabstand oberster Dorn in mm")]
        public int DistTopRi { get; set; }

        [Category("00 Dowel")]
        [Description("Der vertikale Randabstand unterster Dorn in mm")]
        public int DistBottomRi { get; set; }

        [Category("00 Dowel")]
        [Description("Der vertikale, innere Abstand Dorn zu Dorn in mm")]
        public int DistInnerRi { get; set; }

        /// <summary>
        /// Initialized at construction, so this is non-null unless a caller assigns null.
        /// ExpandableObjectConverter lets the grid open the nested resistance values under this
        /// row.
        /// </summary>
        [Category("03 DowelCapacityVRdc")]
        [Description("Widerstand VRdc linkes Bauteil kN/Dorn")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DowelResultVRdc ResultVRdcLe { get; set; } = new DowelResultVRdc();

        /// <summary>
        /// Right-member VRdc result, initialized the same way as the left one.
        /// </summary>
        [Category("03 DowelCapacityVRdc")]
        [Description("Widerstand VRdc rechtes Bauteil kN/Dorn")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DowelResultVRdc ResultVRdcRi { get; set; } = new DowelResultVRdc();


        /// <summary>
        /// End of Class ConVRdc.
        /// Beginning of Class ConVRdct.
        /// </summary>
        [Category("04 DowelCapacityVRdct")]
        [Description("Widerstand VRdct linkes Bauteil kN/Dorn")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DowelResultVRdct ResultVRdctLe { get; set; } = new DowelResultVRdct();

        /// <summary>
        /// Like ResultVRdctLe, this is created with the object, unlike ResultLoadRow and
        /// ResultGrid, which stay null until assigned.
        /// </summary>
        [Category("04 DowelCapacityVRdct")]
        [Description("Widerstand VRdct rechtes Bauteil kN/Dorn")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DowelResultVRdct ResultVRdctRi { get; set; } = new DowelResultVRdct();


        /// <summary>
        /// End of Class ConVRdct.
        /// Beginning of Class Dowel Capacity.
        /// </summary>
        [Category("041 DowelCapacity")]
        [Description("kleinster Widerstand eines Dorns in kN")]
        public double VrdMin { get; set; }

        /// <summary>
        /// Largest action on a single dowel in kN; together with VrdMin it is the basis for the
        /// utilization stored in VedZuVrd.
        /// </summary>
        [Category("041 DowelCapacity")]
        [Description("größte Einwirkung auf einen Dorn in kN/Dorn")]
        public double VedMax { get; set; }

        /// <summary>
        /// An integer position number rather than a distance, identifying which dowel horizontally
        /// carries VedMax.
        /// </summary>
        [Category("041 DowelCapacity")]
        [Description("horizontale Position des Dorns mit der größten Einwirkung als Nummer")]
        public int VedMaxPosHor { get; set; }

        /// <summary>
        /// Described as a percentage, so a value of 75 is meant as 75 percent, not 0.75; the class
        /// does not compute or cap it.
        /// </summary>
        [Category("041 DowelCapacity")]
        [Description("Ausnutzungsgrad VEd / VRd in %")]
        public double VedZuVrd { get; set; }


        /// <summary>
        /// End of Class Dowel Capacity.
        /// Beginning of Class Dowel-Dist.
        /// </summary>
        [Category("042 DowelDist")]
        [Description("minimaler horizontaler Randabstand in m")]
        public double MinEdgeDist { get; set; }

        /// <summary>
        /// Described in metres, unlike most lengths in this class, which are millimetres; mixing it
        /// with CritDist needs a factor of 1000.
        /// </summary>
        [Category("042 DowelDist")]
        [Description("minimaler horizontaler Abstand in m")]
        public double MinDist { get; set; }

        /// <summary>
        /// The dowel spacings as one preformatted text chain in mm, for display; no numeric form of
        /// the chain is kept here.
        /// </summary>
        [Category("042 DowelDist")]
        [Description("Dornabstände als Maßkette in mm in einem Text")]
        public string ChainDist { get; set; }


        /// <summary>
        /// End of Class Dowel-Dist.
        /// Beginning of Class DowelResultRowLoad.
        /// </summary>
        [Category("06 DowelLoadRow")]
        [Description("Aufteilung der Dorne in einer horizontalen Reihe")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public List<DowelResultRowLoad> ResultLoadRow { get; set; }


        /// <summary>
        /// End of Class DowelResultRowLoad.
        /// Beginning of ConDowelColRow.
        /// </summary>
        [Category("05 DowelColRow")]
        [Description("Daten des Dornrasters wenn Einzellast maßgebend")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DowelResultGrid ResultGrid { get; set; }


        /// <summary>
        /// End of ConDowelColRow.
        /// Beginning of Class Costs.
        /// </summary>
        [Category("08 Costs")]
        [Description("Die Kosten für einen Anschluss in €")]
        public double PriceId { get; set; }


        /// <summary>
        /// End of Class Costs.
        /// Beginning of Class DowelReinforcement.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("VRdq in kN")]
        public double VRdqLe { get; set; }

        /// <summary>
        /// ReqAsQle is an area in mm² per dowel column, while VRdqLe and VEdqLe are forces in kN.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Die erforderliche Querkraftbewehrung in mm²/Dornspalte")]
        public double ReqAsQle { get; set; }

        /// <summary>
        /// The shear bar diameter is a double, while the suspension and splitting bar diameters
        /// (DAsxAle, DdAsSle) are ints.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Der Durchmesser der Querkraftbewehrung in mm.")]
        public double DdAsQle { get; set; }

        [Category("09 additional reinforcement")]
        [Description("VEdq in kN")]
        public double VEdqLe { get; set; }

        /// <summary>
        /// A required bar count stored as a double, so it can hold a fractional value; NAsxAle, by
        /// contrast, is an int.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("erf. Anzahl der Querkraftstäbe in Stück")]
        public double NqLe { get; set; }

        /// <summary>
        /// Resistance of the left member's suspension reinforcement per dowel column, in kN.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("VRdAsx der Aufhängebewehrung linkes Bauteil in kN/Dornspalte")]
        public double VRdAsxLe { get; set; }

        /// <summary>
        /// Required suspension reinforcement area per dowel column in mm²; DAsxAle and NAsxAle hold
        /// the chosen bar diameter and count.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Die erforderliche Aufhängebewehrung in mm²/Dornspalte")]
        public double ReqAsxAle { get; set; }

        [Category("09 additional reinforcement")]
        [Description("Der Durchmesser der Aufhängebewehrung in mm.")]
        public int DAsxAle { get; set; }

        /// <summary>
        /// Whole bars only, as an int.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Die Anzahl der Aufhängebewehrungsstäbe in Stück.")]
        public int NAsxAle { get; set; }

        /// <summary>
        /// Result flag for the left suspension reinforcement; false by default.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Status Aufhängebewehrung linkes Bauteil")]
        public bool StatusAufhLe { get; set; }

        /// <summary>
        /// Per dowel row in kN, unlike the per-column values above.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("VRdz in kN/Dornreihe")]
        public double VRdzLe { get; set; }

        /// <summary>
        /// Described per dowel (above and below one dowel), while the right-member ReqAsSri is
        /// described per dowel row, so the two sides do not share a basis.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Die erforderliche Spaltzugbewehrung in mm²/Dorn (für oberhalb und unterhalb eines Dorns)")]
        public double ReqAsSle { get; set; }

        [Category("09 additional reinforcement")]
        [Description("Der Durchmesser der Spaltzugbewehrung in mm.")]
        public int DdAsSle { get; set; }

        /// <summary>
        /// Result flag for the left splitting reinforcement; false by default.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Status Spaltzugbewehrung linkes Bauteil")]
        public bool StatusSpaltzLe { get; set; }

        /// <summary>
        /// From here on the right-member reinforcement values mirror the left ones, property for
        /// property.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("VRdq in kN")]
        public double VRdqRi { get; set; }

        [Category("09 additional reinforcement")]
        [Description("Die erforderliche Querkraftbewehrung in mm²/Dornspalte")]
        public double ReqAsQri { get; set; }

        /// <summary>
        /// Double here as well, matching DdAsQle.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Der Durchmesser der Querkraftbewehrung in mm.")]
        public double DdAsQri { get; set; }

        [Category("09 additional reinforcement")]
        [Description("VEdq in kN")]
        public double VEdqRi { get; set; }

        /// <summary>
        /// Double, like NqLe, so it may be fractional.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("erf. Anzahl der Querkraftstäbe in Stück")]
        public double NqRi { get; set; }

        /// <summary>
        /// Right-member suspension resistance in kN per dowel column; it shares its description
        /// text with VRdAsxLe, so the suffix identifies the side.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("VRdAsx der Aufhängebewehrung linkes Bauteil in kN/Dornspalte")]
        public double VRdAsxRi { get; set; }

        [Category("09 additional reinforcement")]
        [Description("Die erforderliche Aufhängebewehrung in mm²/Dornspalte")]
        public double ReqAsxAri { get; set; }

        /// <summary>
        /// Int diameter in mm, matching DAsxAle.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Der Durchmesser der Aufhängebewehrung in mm.")]
        public int DAsxAri { get; set; }

        /// <summary>
        /// Whole number of suspension bars for the right member.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Die Anzahl der Aufhängebewehrungsstäbe in Stück.")]
        public int NAsxAri { get; set; }

        /// <summary>
        /// Result flag for the right suspension reinforcement; false until assigned.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Status Aufhängebewehrung rechtes Bauteil")]
        public bool StatusAufhRi { get; set; }

        /// <summary>
        /// Right-member value in kN per dowel row.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("VRdz in kN/Dornreihe")]
        public double VRdzRi { get; set; }

        /// <summary>
        /// Area in mm² per dowel row, covering the reinforcement above and below that row.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Die erforderliche Spaltzugbewehrung in mm²/Dornzeile (für oberhalb und unterhalb einer Dornzeile)")]
        public double ReqAsSri { get; set; }

        /// <summary>
        /// Int diameter in mm, matching DdAsSle.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Der Durchmesser der Spaltzugbewehrung in mm.")]
        public int DdAsSri { get; set; }

        /// <summary>
        /// Result flag for the right splitting reinforcement; like every status flag here, it
        /// defaults to false.
        /// </summary>
        [Category("09 additional reinforcement")]
        [Description("Status Spaltzugbewehrung rechtes Bauteil")]
        public bool StatusSpaltzRi { get; set; }

        /// <summary>
        /// End of Class DowelReinforcement.
        /// </summary>
    }
}
