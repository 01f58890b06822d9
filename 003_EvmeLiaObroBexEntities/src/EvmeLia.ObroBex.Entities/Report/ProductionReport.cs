/*
 * Holds one production record as a flat set of independently settable properties, most of them
 * strings, on top of the feature dictionaries inherited from BaseFeaturableEntity. No property
 * checks or converts its value. None depends on another except AreaCortadaDouble, which recomputes
 * itself from PieceDouble, DiameterDouble and ThicknessDouble on every read. Several quantities
 * exist twice, such as Weight and WeightDouble or Diameter and DiameterDouble, and each copy is
 * stored separately. A caller that fills one copy must also fill the other if both are read.
 */
using System;

namespace Evmelia.ObroBex.Entities.Report {
    /// <summary>
    /// Declares no constructor, so creating one runs the base constructor. That gives every report
    /// empty RawFeatures and Features collections with the change handler already attached.
    /// </summary>
    public class ProductionReport : Features.BaseFeaturableEntity {
        /// <summary>
        /// All backing fields start at their type defaults: strings are null, int, short, decimal
        /// and double fields are zero, and DateTime fields are DateTime.MinValue. An unset date
        /// therefore cannot be told apart from one explicitly set to that value.
        /// </summary>
        private string _batch;
        private string _fatherBatch;
        private string _productGroup;
        private string _productCode;
        private string _productVersion;
        private string _productDesc;
        private string _workcenter;
        private string _po;
        private string _opr;
        private string _so;
        private string _pos;
        /// <summary>
        /// Weight and Piece are whole numbers. Their fractional counterparts live in _weightDouble
        /// and _pieceDouble further down and are not derived from these.
        /// </summary>
        private int _weight;
        private int _piece;
        /// <summary>
        /// A decimal, so amounts keep exact base-ten fractions, unlike the double fields used by
        /// the area calculation.
        /// </summary>
        private decimal _meters;
        /// <summary>
        /// No rule ties _start to _end, so an end before the start is stored as given.
        /// </summary>
        private DateTime _start;
        private DateTime _end;
        private string _shift;
        private string _operator;
        private int _consConf;
        private DateTime _insDate;
        private string _issue;
        private string _coupling;
        private string _material;
        private int _pass;
        private string _heat;
        private string _brightness;
        private string _certificate;
        private string _destination;
        /// <summary>
        /// Dimensions such as diameter, length, thickness and width are kept as text here. They are
        /// never parsed and do not feed AreaCortadaDouble.
        /// </summary>
        private string _diameter;
        private string _elongation;
        private string _firstBatch;
        private string _firstMaterial;
        private string _innerDiameter;
        private string _length;
        /// <summary>
        /// Three fixed slots for mother batches; there is no list, so a fourth value has nowhere to
        /// go.
        /// </summary>
        private string _motherBatch1;
        private string _motherBatch2;
        private string _motherBatch3;
        private string _note;
        private string _origin;
        private string _position;
        private string _process;
        private string _quality;
        private string _realLength;
        private string _realThickness;
        private string _realWidth;
        private string _side1;
        private string _side2;
        private string _slitted;
        private string _steelMill;
        private string _shape;
        private string _standard;
        private string _thickness;
        private string _width;
        private string _qualityDescription;
        private string _targetCustomer;
        private string _tubeSpecification;
        private string _norm;
        private string _normDescription;
        private string _labelNorm;
        private string _annealingDescription;
        private string _specialPipe;
        /// <summary>
        /// These dimension fields are text, and nothing checks that _spLengthMin is below
        /// _spLengthMax.
        /// </summary>
        private string _spDiameter1;
        private string _spDiameter2;
        private string _spThickness;
        private string _spLengthMin;
        private string _spLengthMax;
        private string _packagePieces;
        private string _packageCircle;
        private string _surfaceProtection;
        private string _freeLength;
        private string _segmentation;
        /// <summary>
        /// The two description fields are spelled Descritpion while their properties are spelled
        /// Description, so a text search for one name will not find the other.
        /// </summary>
        private string _segmentationDescritpion;
        private string _subSegmentation;
        private string _subSegmentationDescritpion;
        private string _testProduct;
        private string _prototype;
        private string _theoreticalSpeed;
        private string _orderNote;
        private string _qualityNote;
        private string _planningNote;
        private string _packagingNote;
        private string _stencialFeature;
        private string _supplier;
        private string _transactionType;
        private string _targetStockLocation;
        private string _subcontractor;
        private string _targetLocation;
        private string _assemblingCutNumber;
        private string _warehouse;
        private string _totalLength;
        /// <summary>
        /// An int, so a lot value with leading zeros or letters cannot be held here.
        /// </summary>
        private int _lot;
        private string _status;
        private DateTime _statusDate;
        /// <summary>
        /// Year, month and day are separate shorts with no range checks and no link to any DateTime
        /// field, so a month of 13 or a day of 0 is stored as given.
        /// </summary>
        private short _year;
        private short _month;
        private short _day;
        private string _productLinea;
        /// <summary>
        /// The double fields hold numeric weight, piece, diameter and thickness values that are
        /// separate from the int and string fields of similar names. Only three of them feed the
        /// area calculation.
        /// </summary>
        private double _weightDouble;
        private double _pieceDouble;
        /// <summary>
        /// Acts only as a cache of the last computed area, because its getter overwrites it on
        /// every read.
        /// </summary>
        private double _areaCortadaDouble;
        private double _diameterDouble;
        private double _thicknessDouble;

        #region Fields

        /// <summary>
        /// Like every property in this region except AreaCortadaDouble, a plain pass-through: the
        /// getter returns the field and the setter assigns it, null and empty strings included.
        /// </summary>
        public string Batch {
            get {
                return _batch;
            }
            set {
                _batch = value;
            }
        }

        public string FatherBatch {
            get {
                return _fatherBatch;
            }
            set {
                _fatherBatch = value;
            }
        }

        public string ProductGroup {
            get {
                return _productGroup;
            }
            set {
                _productGroup = value;
            }
        }

        public string ProductCode {
            get {
                return _productCode;
            }
            set {
                _productCode = value;
            }
        }

        public string ProductVersion {
            get {
                return _productVersion;
            }
            set {
                _productVersion = value;
            }
        }

        public string ProductDesc {
            get {
                return _productDesc;
            }
            set {
                _productDesc = value;
            }
        }

        public string Workcenter {
            get {
                return _workcenter;
            }
            set {
                _workcenter = value;
            }
        }

        public string Po {
            get {
                return _po;
            }
            set {
                _po = value;
            }
        }

        public string Opr {
            get {
                return _opr;
            }
            set {
                _opr = value;
            }
        }

        public string So {
            get {
                return _so;
            }
            set {
                _so = value;
            }
        }

        public string Pos {
            get {
                return _pos;
            }
            set {
                _pos = value;
            }
        }

        /// <summary>
        /// Assigning Weight leaves WeightDouble untouched, and the reverse holds too.
        /// </summary>
        public int Weight {
            get {
                return _weight;
            }
            set {
                _weight = value;
            }
        }

        /// <summary>
        /// Piece and PieceDouble are independent, and only PieceDouble scales AreaCortadaDouble.
        /// </summary>
        public int Piece {
            get {
                return _piece;
            }
            set {
                _piece = value;
            }
        }

        /// <summary>
        /// Has no link to Length, RealLength or TotalLength, which are text.
        /// </summary>
        public decimal Meters {
            get {
                return _meters;
            }
            set {
                _meters = value;
            }
        }

        public DateTime Start {
            get {
                return _start;
            }
            set {
                _start = value;
            }
        }

        public DateTime End {
            get {
                return _end;
            }
            set {
                _end = value;
            }
        }

        public string Shift {
            get {
                return _shift;
            }
            set {
                _shift = value;
            }
        }

        public string Operator {
            get {
                return _operator;
            }
            set {
                _operator = value;
            }
        }

        public int ConsConf {
            get {
                return _consConf;
            }
            set {
                _consConf = value;
            }
        }

        /// <summary>
        /// Not set automatically at construction; it stays DateTime.MinValue until a caller assigns
        /// it.
        /// </summary>
        public DateTime InsDate {
            get {
                return _insDate;
            }
            set {
                _insDate = value;
            }
        }

        public string Issue {
            get {
                return _issue;
            }
            set {
                _issue = value;
            }
        }

        public string Coupling {
            get {
                return _coupling;
            }
            set {
                _coupling = value;
            }
        }

        public string Material {
            get {
                return _material;
            }
            set {
                _material = value;
            }
        }

        public int Pass {
            get {
                return _pass;
            }
            set {
                _pass = value;
            }
        }

        public string Heat {
            get {
                return _heat;
            }
            set {
                _heat = value;
            }
        }

        public string Brightness {
            get {
                return _brightness;
            }
            set {
                _brightness = value;
            }
        }

        public string Certificate {
            get {
                return _certificate;
            }
            set {
                _certificate = value;
            }
        }

        public string Destination {
            get {
                return _destination;
            }
            set {
                _destination = value;
            }
        }

        /// <summary>
        /// Text form only. This class never converts it into DiameterDouble, so any parsing is left
        /// to the caller.
        /// </summary>
        public string Diameter {
            get {
                return _diameter;
            }
            set {
                _diameter = value;
            }
        }

        public string Elongation {
            get {
                return _elongation;
            }
            set {
                _elongation = value;
            }
        }

        /// <summary>
        /// Stored apart from Batch and FatherBatch; none of the batch properties is derived from
        /// another.
        /// </summary>
        public string FirstBatch {
            get {
                return _firstBatch;
            }
            set {
                _firstBatch = value;
            }
        }

        public string FirstMaterial {
            get {
                return _firstMaterial;
            }
            set {
                _firstMaterial = value;
            }
        }

        public string InnerDiameter {
            get {
                return _innerDiameter;
            }
            set {
                _innerDiameter = value;
            }
        }

        /// <summary>
        /// Length, RealLength, FreeLength and TotalLength are four separate strings, and none is
        /// derived from another.
        /// </summary>
        public string Length {
            get {
                return _length;
            }
            set {
                _length = value;
            }
        }

        public string MotherBatch1 {
            get {
                return _motherBatch1;
            }
            set {
                _motherBatch1 = value;
            }
        }

        public string MotherBatch2 {
            get {
                return _motherBatch2;
            }
            set {
                _motherBatch2 = value;
            }
        }

        public string MotherBatch3 {
            get {
                return _motherBatch3;
            }
            set {
                _motherBatch3 = value;
            }
        }

        public string Note {
            get {
                return _note;
            }
            set {
                _note = value;
            }
        }

        public string Origin {
            get {
                return _origin;
            }
            set {
                _origin = value;
            }
        }

        public string Position {
            get {
                return _position;
            }
            set {
                _position = value;
            }
        }

        public string Process {
            get {
                return _process;
            }
            set {
                _process = value;
            }
        }

        public string Quality {
            get {
                return _quality;
            }
            set {
                _quality = value;
            }
        }

        public string RealLength {
            get {
                return _realLength;
            }
            set {
                _realLength = value;
            }
        }

        public string RealThickness {
            get {
                return _realThickness;
            }
            set {
                _realThickness = value;
            }
        }

        public string RealWidth {
            get {
                return _realWidth;
            }
            set {
                _realWidth = value;
            }
        }

        public string Side1 {
            get {
                return _side1;
            }
            set {
                _side1 = value;
            }
        }

        public string Side2 {
            get {
                return _side2;
            }
            set {
                _side2 = value;
            }
        }

        public string Slitted {
            get {
                return _slitted;
            }
            set {
                _slitted = value;
            }
        }

        public string SteelMill {
            get {
                return _steelMill;
            }
            set {
                _steelMill = value;
            }
        }

        public string Shape {
            get {
                return _shape;
            }
            set {
                _shape = value;
            }
        }

        public string Standard {
            get {
                return _standard;
            }
            set {
                _standard = value;
            }
        }

        /// <summary>
        /// Text form only; AreaCortadaDouble reads ThicknessDouble, not this.
        /// </summary>
        public string Thickness {
            get {
                return _thickness;
            }
            set {
                _thickness = value;
            }
        }

        public string Width {
            get {
                return _width;
            }
            set {
                _width = value;
            }
        }

        /// <summary>
        /// Stored apart from Quality, so setting one does not fill the other.
        /// </summary>
        public string QualityDescription {
            get {
                return _qualityDescription;
            }
            set {
                _qualityDescription = value;
            }
        }

        public string TargetCustomer {
            get {
                return _targetCustomer;
            }
            set {
                _targetCustomer = value;
            }
        }

        public string TubeSpecification {
            get {
                return _tubeSpecification;
            }
            set {
                _tubeSpecification = value;
            }
        }

        public string Norm {
            get {
                return _norm;
            }
            set {
                _norm = value;
            }
        }

        /// <summary>
        /// Norm, NormDescription and LabelNorm are three separate strings with no shared logic.
        /// </summary>
        public string NormDescription {
            get {
                return _normDescription;
            }
            set {
                _normDescription = value;
            }
        }

        public string LabelNorm {
            get {
                return _labelNorm;
            }
            set {
                _labelNorm = value;
            }
        }

        public string AnnealingDescription {
            get {
                return _annealingDescription;
            }
            set {
                _annealingDescription = value;
            }
        }

        public string SpecialPipe {
            get {
                return _specialPipe;
            }
            set {
                _specialPipe = value;
            }
        }

        public string SpDiameter1 {
            get {
                return _spDiameter1;
            }
            set {
                _spDiameter1 = value;
            }
        }

        public string SpDiameter2 {
            get {
                return _spDiameter2;
            }
            set {
                _spDiameter2 = value;
            }
        }

        public string SpThickness {
            get {
                return _spThickness;
            }
            set {
                _spThickness = value;
            }
        }

        public string SpLengthMin {
            get {
                return _spLengthMin;
            }
            set {
                _spLengthMin = value;
            }
        }

        public string SpLengthMax {
            get {
                return _spLengthMax;
            }
            set {
                _spLengthMax = value;
            }
        }

        public string PackagePieces {
            get {
                return _packagePieces;
            }
            set {
                _packagePieces = value;
            }
        }

        public string PackageCircle {
            get {
                return _packageCircle;
            }
            set {
                _packageCircle = value;
            }
        }

        public string SurfaceProtection {
            get {
                return _surfaceProtection;
            }
            set {
                _surfaceProtection = value;
            }
        }

        public string FreeLength {
            get {
                return _freeLength;
            }
            set {
                _freeLength = value;
            }
        }

        /// <summary>
        /// No check relates SubSegmentation to Segmentation, so either can be set without the
        /// other.
        /// </summary>
        public string Segmentation {
            get {
                return _segmentation;
            }
            set {
                _segmentation = value;
            }
        }

        public string SegmentationDescription {
            get {
                return _segmentationDescritpion;
            }
            set {
                _segmentationDescritpion = value;
            }
        }

        public string SubSegmentation {
            get {
                return _subSegmentation;
            }
            set {
                _subSegmentation = value;
            }
        }

        public string SubSegmentationDescription {
            get {
                return _subSegmentationDescritpion;
            }
            set {
                _subSegmentationDescritpion = value;
            }
        }

        public string TestProduct {
            get {
                return _testProduct;
            }
            set {
                _testProduct = value;
            }
        }

        public string Prototype {
            get {
                return _prototype;
            }
            set {
                _prototype = value;
            }
        }

        public string TheoreticalSpeed {
            get {
                return _theoreticalSpeed;
            }
            set {
                _theoreticalSpeed = value;
            }
        }

        /// <summary>
        /// OrderNote, QualityNote, PlanningNote, PackagingNote and Note are separate strings, and
        /// none is built from the others.
        /// </summary>
        public string OrderNote {
            get {
                return _orderNote;
            }
            set {
                _orderNote = value;
            }
        }

        public string QualityNote {
            get {
                return _qualityNote;
            }
            set {
                _qualityNote = value;
            }
        }

        public string PlanningNote {
            get {
                return _planningNote;
            }
            set {
                _planningNote = value;
            }
        }

        public string PackagingNote {
            get {
                return _packagingNote;
            }
            set {
                _packagingNote = value;
            }
        }

        public string StencialFeature {
            get {
                return _stencialFeature;
            }
            set {
                _stencialFeature = value;
            }
        }

        public string Supplier {
            get {
                return _supplier;
            }
            set {
                _supplier = value;
            }
        }

        public string TransactionType {
            get {
                return _transactionType;
            }
            set {
                _transactionType = value;
            }
        }

        /// <summary>
        /// Kept apart from TargetLocation and Warehouse; the three are never compared or merged.
        /// </summary>
        public string TargetStockLocation {
            get {
                return _targetStockLocation;
            }
            set {
                _targetStockLocation = value;
            }
        }

        public string Subcontractor {
            get {
                return _subcontractor;
            }
            set {
                _subcontractor = value;
            }
        }

        public string TargetLocation {
            get {
                return _targetLocation;
            }
            set {
                _targetLocation = value;
            }
        }

        public string AssemblingCutNumber {
            get {
                return _assemblingCutNumber;
            }
            set {
                _assemblingCutNumber = value;
            }
        }

        public string Warehouse {
            get {
                return _warehouse;
            }
            set {
                _warehouse = value;
            }
        }

        public string TotalLength {
            get {
                return _totalLength;
            }
            set {
                _totalLength = value;
            }
        }

        public int Lot {
            get {
                return _lot;
            }
            set {
                _lot = value;
            }
        }

        /// <summary>
        /// Free text, with no set of allowed values enforced.
        /// </summary>
        public string Status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        /// <summary>
        /// Independent of Status, so changing Status does not touch this date.
        /// </summary>
        public DateTime StatusDate {
            get {
                return _statusDate;
            }
            set {
                _statusDate = value;
            }
        }
        /// <summary>
        /// Can disagree with StatusDate or InsDate, since nothing keeps them in step.
        /// </summary>
        public short Year {
            get {
                return _year;
            }

            set {
                _year = value;
            }
        }
        /// <summary>
        /// Accepts any short, negative values included.
        /// </summary>
        public short Month {
            get {
                return _month;
            }

            set {
                _month = value;
            }
        }
        public short Day {
            get {
                return _day;
            }

            set {
                _day = value;
            }
        }

        public string ProductLinea {
            get {
                return _productLinea;
            }

            set {
                _productLinea = value;
            }
        }

        /// <summary>
        /// Stored only; no calculation in this class reads it.
        /// </summary>
        public double WeightDouble {
            get {
                return _weightDouble;
            }

            set {
                _weightDouble = value;
            }
        }

        /// <summary>
        /// Multiplies the area directly, so doubling it doubles AreaCortadaDouble and 0 makes the
        /// area 0.
        /// </summary>
        public double PieceDouble {
            get {
                return _pieceDouble;
            }

            set {
                _pieceDouble = value;
            }
        }

        /// <summary>
        /// Computes PieceDouble × 3.14 × t × (d − t), with d = DiameterDouble / 1000 and t =
        /// ThicknessDouble / 1000. The term π·t·(d − t) is the area of a ring with outer diameter d
        /// and wall t. With PieceDouble 2, DiameterDouble 100 and ThicknessDouble 10, the result is
        /// 2 × 3.14 × 0.01 × 0.09 = 0.005652.
        /// </summary>
        public double AreaCortadaDouble {
            get {
                // Both lengths are divided by 1000 before multiplying, so the result is one
                // millionth of the same formula applied to the raw values. The formula uses 3.14
                // for π, and a thickness greater than the diameter yields a negative area.
                _areaCortadaDouble = (this.PieceDouble * 3.14 * (this.ThicknessDouble / 1000) * ((this.DiameterDouble / 1000) - (this.ThicknessDouble / 1000)));
                return _areaCortadaDouble;
            }

            // The assigned value is kept only until the next read, which recomputes and replaces
            // it, so setting this property has no visible effect.
            set {
                _areaCortadaDouble = value;
            }
        }

        /// <summary>
        /// Read by AreaCortadaDouble, so changing it changes the next area read.
        /// </summary>
        public double DiameterDouble {
            get {
                return _diameterDouble;
            }

            set {
                _diameterDouble = value;
            }
        }

        /// <summary>
        /// Appears twice in the area formula, as the wall t and inside d − t. For a fixed diameter,
        /// a thickness of half the diameter gives the largest area.
        /// </summary>
        public double ThicknessDouble {
            get {
                return _thicknessDouble;
            }

            set {
                _thicknessDouble = value;
            }
        }

        #endregion
    }
}
