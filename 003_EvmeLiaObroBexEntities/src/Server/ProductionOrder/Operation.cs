/*
 * Holds one operation of a production order: order (Po) and operation code (Opr), product,
 * planned, remaining and produced quantities, status, scheduling dates and the linked OpPicking
 * collection. Opr has the form main-row, for example "0010-02". OprMain and OprRow split it and
 * rebuild it through ComposeOpr. Every write through the Opr setter also pushes the new code into
 * each OpPicking in the collection. Remaining meters, pieces and weight use the stored quantity
 * when its unit matches and fall back to product features otherwise. The scheduled and remaining
 * quantities in meters are estimated from a weight coefficient or from the product's geometry.
 * Provider type and assembly names are read from the "Providers" configuration section.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.Admin.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using static Evmelia.ObroBex.Entities.Language.QuickTranslator;
using System.Configuration;

namespace Evmelia.ObroBex.Entities.ProductionOrder.PO
{
    public class Operation : BaseFeaturableEntity,
        IScrappable, IWorkcenterProfilable, ILazyLoadable
    {
        /// <summary>
        /// May be null. Opr and UpdatePickingQuantity check for null before iterating, but
        /// RawMaterial in derived code also relies on that check.
        /// </summary>
        protected EntityCollection<OpPicking> _opPicking;

        private string _opr;
        private string _workcenter;
        private string _operationType;
        private string _operationTypeDesc;
        private string _po;
        private string _oprDescription;
        private string _productGroup;
        private string _productCode;
        private string _productVersion;
        private string _productDesc;
        private float _quantity;
        /// <summary>
        /// Defaults for a new operation: quantity in Kg, status Released, and a status date equal
        /// to the time of construction.
        /// </summary>
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        private ProductionOrderSplit _split;
        private float _scheduledQuantity;
        private DateTime? _scheduledDate;
        private OprStatus _status = OprStatus.Released;
        private DateTime _statusDate = DateTime.Now;
        private uint _sequence = 0;
        private PickingMode _pickingType = PickingMode.None;
        protected float _producedQuantity = 0;
        protected float _remainQuantity = 0;
        protected OprQtyFlag _quantityFlag = OprQtyFlag.Low;
        /// <summary>
        /// Nothing in this class assigns this field. The virtual PoEntity getter returns it as it
        /// is, so it stays null unless a derived type supplies the order.
        /// </summary>
        protected ProductionOrder _poEntity=null;
        private DateTime? _delivery;
        private string _assemblingCutName = string.Empty;
        private byte _branch = 0;

        /// <summary>
        /// An empty or null next or previous code is what makes IsLast or IsFirst return true.
        /// </summary>
        private string _nextOpr = string.Empty;
        private string _prevOpr = string.Empty;
        private bool _hasGotItemInfo = false;

        protected float _producedMeters = 0; 
        protected float _producedPieces = 0; 
        protected float _producedWeight = 0;
        private string _jobId;

        private bool _freezing = false;

        



        public Operation() : base() { }

        /// <summary>
        /// Copies field by field, writing _opr directly, so no picking propagation runs. The copy
        /// does not receive OperationTypeDesc, Branch, NextOpr, PrevOpr, HasGotItemInfo, Freezing
        /// or the OpPicking collection; these keep their defaults.
        /// </summary>
        public Operation(Operation opr)
            : this()
        {
            this._opr = opr.Opr;
            this._workcenter = opr.Workcenter;
            this._operationType = opr.OperationType;
            this._po = opr.Po;
            this._oprDescription = opr.OprDescription;
            this._productGroup = opr.ProductGroup;
            this._productCode = opr.ProductCode;
            this._productVersion = opr.ProductVersion;
            this._productDesc = opr.ProductDesc;
            this.FeatureGroup = opr.FeatureGroup;
            this._assemblingCutName = opr.AssemblingCutName;
            this._quantity = opr.Quantity;
            this._split = opr.Split;
            this._quantityUM = opr.QuantityUM;
            this._scheduledQuantity = opr.ScheduledQuantity;
            this._scheduledDate = opr.ScheduledDate;
            this._status = opr.Status;
            this._statusDate = opr.StatusDate;
            this._sequence = opr.Sequence;
            this._pickingType = opr.PickingType;
            this._producedQuantity = opr.ProducedQuantity;
            this._remainQuantity = opr.RemainQuantity;
            this._producedMeters = opr.ProducedMeters;
            this._producedPieces = opr.ProducedPieces;
            this._producedWeight = opr.ProducedWeight;
            this._quantityFlag = opr.QuantityFlag;
            this._delivery = opr.Delivery;
            this._jobId = opr.JobId;
            // Features gets a new AbstractFeatures built from the source's features, not the same
            // reference.
            this.Features = new AbstractFeatures<FeatureCode>(opr.Features);
        }

        public virtual float ProducedMeters
        {
            get { return _producedMeters; }
            set { _producedMeters = value; }
        }

        /// <summary>
        /// If the quantity is in meters, the result is the quantity minus the produced meters.
        /// Otherwise the expected meters come from the Length and Pieces features. The result can
        /// go negative once production exceeds the target.
        /// </summary>
        public float RemainMeters
        {
            get
            {
                float v = 0;
                if (_quantityUM == UnitOfMeasure.Meters)
                {
                    v = (_quantity - ProducedMeters);
                }
                else
                {
                    // Length × pieces / 1000, rounded to 2 decimals, minus produced meters. For
                    // example, length 6000 and pieces 25 give 150, and with 40 meters produced the
                    // result is 110.
                    v = (float)(Convert.ToSingle(Math.Round(Features.GetItemToDecimal(FeatureCode.Length) * Features.GetItemToDecimal(FeatureCode.Pieces) / 1000,2)) - ProducedMeters);
                }
                return v;
            }
        }

        public virtual float ProducedPieces
        {
            get { return _producedPieces; }
            set { _producedPieces = value; }
        }

        /// <summary>
        /// Uses the stored quantity when it is counted in pieces, otherwise the Pieces feature. For
        /// example, a Pieces feature of 25 with 10 produced gives 15.
        /// </summary>
        public float RemainPieces
        {
            get
            {
                float v = 0;
                if (_quantityUM == UnitOfMeasure.Pieces)
                {
                    v = (_quantity - ProducedPieces);
                }
                else
                {
                    v = (float)(Features.GetItemToSingle(FeatureCode.Pieces) - ProducedPieces);
                }
                return v;
            }
        }

        public virtual float ProducedWeight
        {
            get { return _producedWeight; }
            set { _producedWeight = value; }
        }

        /// <summary>
        /// Uses the stored quantity when it is in Kg, which is the default unit, otherwise the
        /// Weight feature, minus the produced weight.
        /// </summary>
        public float RemainWeight
        {
            get
            {
                float v = 0;
                if (_quantityUM == UnitOfMeasure.Kg)
                {
                    v = (_quantity - ProducedWeight);
                }
                else
                {
                    v = (float)(Features.GetItemToSingle(FeatureCode.Weight) - ProducedWeight);
                }
                return v;
            }
        }
 
        /// <summary>
        /// Returns the text before the first dash. "0010-02" gives "0010", a code with no dash is
        /// returned whole, and null or empty gives an empty string.
        /// </summary>
        public string OprMain
        {
            get
            {
                if (!string.IsNullOrEmpty(Opr))
                {
                    string[] strArr = Opr.Split(new char[] { '-' });
                    return strArr[0];
                }
                return string.Empty;
            }
            // A null or empty value clears the whole Opr, row included. Any other value replaces
            // only the main part and keeps the row: "0010-02" with "0020" becomes "0020-02". Only
            // the first two dash-separated parts survive ComposeOpr.
            set
            {
                if (string.IsNullOrEmpty(value))
                    Opr = value;
                else
                {
                    string[] strArr = (Opr ?? string.Empty).Split(new char[] { '-' });
                    strArr[0] = value;
                    ComposeOpr(strArr);
                }
            }
        }

        /// <summary>
        /// Parses the part after the first dash as a ushort, so "0010-02" gives 2. With no dash or
        /// no Opr the result is 0. A non-numeric or out-of-range row makes Convert.ToUInt16 throw.
        /// </summary>
        public ushort OprRow
        {
            get
            {
                if (!string.IsNullOrEmpty(Opr))
                {
                    string[] strArr = Opr.Split(new char[] { '-' });
                    if (strArr.Length > 1)
                        return Convert.ToUInt16(strArr[1]);
                }
                return 0;
            }
            // Zero is ignored, so the row cannot be removed through this property. The row is
            // written with at least two digits: 3 applied to "0010" gives "0010-03", and 3 applied
            // to "0010-07" gives "0010-03".
            set
            {
                if (value > 0)
                {
                    string[] strArr = (_opr ?? string.Empty).Split(new char[] { '-' });
                    if (strArr.Length > 1)
                    {
                        strArr[1] = string.Format("{0:00}", value);
                        ComposeOpr(strArr);
                    }
                    else
                        ComposeOpr(new string[] { strArr[0], string.Format("{0:00}", value) });
                }
            }
        }

        public string JobId
        {
            get { return _jobId; }
            set { _jobId = value; }
        }

        /// <summary>
        /// Order and operation joined by a single space, for example "PO1 0010-02".
        /// </summary>
        public string PoOpr { get { return Po + " " + Opr; } }

        /// <summary>
        /// When a row is present, Opr is assigned twice: first the main part, then main-dash-row.
        /// Every picking is therefore rewritten twice and ends up with the full code.
        /// </summary>
        private void ComposeOpr(string[] values)
        {
            Opr = values[0];
            if (values.Length > 1)
                Opr += "-" + values[1];
        }

        public ProductionOrderSplit Split
        {
            get { return _split; }
            set { _split = value; }
        }

        public string AssemblingCutName
        {
            get { return _assemblingCutName; }
            set { _assemblingCutName = value; }
        }

        public DateTime? Delivery
        {
            get { return _delivery; }
            set { _delivery = value; }
        }

        public virtual float ProducedQuantity
        {
            get { return _producedQuantity; }
            set { _producedQuantity = value; }
        }

        public string OperationType
        {
            get { return _operationType; }
            set { _operationType = value; }
        }

        public string OperationTypeDesc
        {
            get { return _operationTypeDesc; }
            set { _operationTypeDesc = value; }
        }

        /// <summary>
        /// A stored value, not derived from Quantity and ProducedQuantity, unlike RemainMeters,
        /// RemainPieces and RemainWeight.
        /// </summary>
        public virtual float RemainQuantity
        {
            get { return _remainQuantity; }
            set { _remainQuantity = value; }
        }

        public virtual OprQtyFlag QuantityFlag
        {
            get { return _quantityFlag; }
            set { _quantityFlag = value; }
        }


        public DateTime StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }
        }

        public OprStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public PickingMode PickingType
        {
            get { return _pickingType; }
            set { _pickingType = value; }
        }

        public uint Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }

        public DateTime? ScheduledDate
        {
            get { return _scheduledDate; }
            set { _scheduledDate = value; }
        }

        public float ScheduledQuantity
        {
            get
            {
                return _scheduledQuantity;
            }
            set
            {
                _scheduledQuantity = value;
            }
        }

        /// <summary>
        /// With a positive CoefficientWeight c, the result is the scheduled quantity / (c × 1000);
        /// quantity 500 with c 0.25 gives 2. Otherwise a per-meter divisor is estimated from the
        /// Thickness t and the shape features.
        /// </summary>
        public float ScheduledQuantityInMeter
        {
            get
            {
                // provo a calcolarlo dal peso
                float coeff = Features.GetItemToSingle(FeatureCode.CoefficientWeight);
                if (coeff > 0)
                {
                    return (ScheduledQuantity / (coeff * 1000));
                }
                else
                {
                    float density = 0;
                    float diameter = Features.GetItemToSingle(FeatureCode.EquivalentDiameter);
                    float diameterReal = Features.GetItemToSingle(FeatureCode.Diameter);
                    float thickness = Features.GetItemToSingle(FeatureCode.Thickness);
                    float side1 = Features.GetItemToSingle(FeatureCode.Side1);
                    float side2 = Features.GetItemToSingle(FeatureCode.Side2);

                    // The first shape found decides the formula. A positive equivalent diameter
                    // stops the chain even when (d − t) × t is not positive; in that case the 3.2
                    // divisor below is used. For example, d 40 and t 2 give 38 × 2 × 0.0248 =
                    // 1.8848, so 942.4 scheduled gives 500.
                    if (diameter > 0)
                    {
                        density = (diameter - thickness) * thickness * 0.0248F;
                    }
                    else
                        if (diameterReal > 0)
                        {
                            density = (diameterReal - thickness) * thickness * 0.0248F;
                        }
                        else
                            if (side1 > 0 && side2 <= 0)
                            {
                                // One side only: four sides of length side1 times thickness.
                                density = side1 * thickness * 4 * 0.0248F;
                            }
                            else
                                if (side1 > 0 && side2 > 0)
                                {
                                    // Two sides: the perimeter 2 × (side1 + side2) times thickness
                                    // times the same factor.
                                    density = (side1 * thickness * 2 + side2 * thickness * 2) * 0.0248F;
                                }
                    // A density that is zero or negative, including when no shape feature is set,
                    // falls back to dividing by 3.2.
                    if (density > 0) return ScheduledQuantity / density;
                    else {
                        //medio
                        return ScheduledQuantity / 3.2F;
                    }
                }
            }
        }

        /// <summary>
        /// Same conversion as ScheduledQuantityInMeter, applied to the stored RemainQuantity. The
        /// two formula chains are separate copies, so any change must be made in both.
        /// </summary>
        public float RemainQuantityInMeter
        {
            get
            {
                // provo a calcolarlo dal peso
                float coeff = Features.GetItemToSingle(FeatureCode.CoefficientWeight);
                if (coeff > 0)
                {
                    return (RemainQuantity / (coeff * 1000));
                }
                else
                {
                    float density = 0;
                    float diameter = Features.GetItemToSingle(FeatureCode.EquivalentDiameter);
                    float diameterReal = Features.GetItemToSingle(FeatureCode.Diameter);
                    float thickness = Features.GetItemToSingle(FeatureCode.Thickness);
                    float side1 = Features.GetItemToSingle(FeatureCode.Side1);
                    float side2 = Features.GetItemToSingle(FeatureCode.Side2);

                    if (diameter > 0)
                    {
                        density = (diameter - thickness) * thickness * 0.0248F;
                    }
                    else
                        if (diameterReal > 0)
                        {
                            density = (diameterReal - thickness) * thickness * 0.0248F;
                        }
                        else
                            if (side1 > 0 && side2 <= 0)
                            {
                                density = side1 * thickness * 4 * 0.0248F;
                            }
                            else
                                if (side1 > 0 && side2 > 0)
                                {
                                    density = (side1 * thickness * 2 + side2 * thickness * 2) * 0.0248F;
                                }

                    if (density > 0) return RemainQuantity / density;
                    else return RemainQuantity / 3.2F; //medio
                }


            }

        }

        public UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }

        public float Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }

        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        public string ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        public string OprDescription
        {
            get { return _oprDescription; }
            set { _oprDescription = value; }
        }

        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        public byte Branch
        {
            get { return _branch; }
            set { _branch = value; }
        }

        public bool HasGotItemInfo
        {
            get { return _hasGotItemInfo; }
            set { _hasGotItemInfo = value; }
        }

        public string NextOpr
        {
            get { return _nextOpr; }
            set { _nextOpr = value; }
        }

        public string PrevOpr
        {
            get { return _prevOpr; }
            set { _prevOpr = value; }
        }

        public bool IsLast()
        {
            return string.IsNullOrEmpty(_nextOpr);
        }

        public bool IsFirst()
        {
            return string.IsNullOrEmpty(_prevOpr);
        }

        /// <summary>
        /// Every assignment, including those from OprMain, OprRow and derived constructors, updates
        /// the Operation field of each picking already in the collection. Pickings added later are
        /// not touched.
        /// </summary>
        public string Opr
        {
            get
            {
                return _opr;
            }
            set
            {
                _opr = value;
                if (_opPicking != null)
                {
                    foreach (OpPicking opPic in _opPicking)
                    {
                        opPic.Operation = _opr;
                    }
                }
            }
        }

        public string Po
        {
            get
            {
                return _po;
            }
            set
            {
                _po = value;
            }
        }



        /// <summary>
        /// Replacing the collection does not re-stamp its pickings with the current Opr. Only later
        /// writes to Opr do that.
        /// </summary>
        public virtual EntityCollection<OpPicking> OpPicking
        {
            get
            {
                return _opPicking;

            }
            set
            {
                _opPicking = value;
            }
        }

        public virtual ProductionOrder PoEntity
        {
            get
            {
                return _poEntity;
            }
        }

        /// <summary>
        /// For example, "0010 : CUT : Released", built with the enum's ToString name.
        /// </summary>
        public string OperationTypeStatus
        {
            get
            {
                return Opr + " : " + OperationType + " : " + Status.ToString();
            }
        }

        /// <summary>
        /// Resets this operation from po: code "0010", empty workcenter and description, product
        /// and quantity data from po, scheduled quantity equal to po.Quantity, scheduled and
        /// delivery dates equal to po.Delivery, and status Ready stamped now. Because _opr is
        /// written directly, existing pickings keep their old Operation value. Features receives
        /// po's items through SetItems, and FeatureGroup is taken from the argument.
        /// </summary>
        public void CopyFrom(ProductionOrder po, string oprType, string featureGroup)
        {
            this._opr = "0010";
            this._workcenter = string.Empty;
            this._operationType = oprType;
            this._po = po.Po;
            this._oprDescription = string.Empty;
            this._productGroup = po.ProductGroup;
            this._productCode = po.ProductCode;
            this._productVersion = po.ProductVersion;
            this._productDesc = po.ProductDesc;
            this.FeatureGroup = featureGroup;
            this.Features.SetItems(po.Features);
            this._quantity = po.Quantity;
            this._quantityUM = po.QuantityUM;
            this._scheduledQuantity = po.Quantity;
            this._scheduledDate = po.Delivery;
            this._status = OprStatus.Ready;
            this._statusDate = DateTime.Now;
            this._sequence = 0;
            this._pickingType = PickingMode.None;
            this._delivery = po.Delivery;
        }

        /// <summary>
        /// Gives every picking the same absolute quantity, not a share of it. Does nothing when no
        /// collection is set.
        /// </summary>
        public void UpdatePickingQuantity(decimal newQuantity)
        {
            if (_opPicking != null)
            {
                foreach (OpPicking opPic in _opPicking)
                {
                    opPic.Quantity = newQuantity;
                }
            }
        }

        /// <summary>
        /// Identity is order plus operation code only. A match of another type makes the cast
        /// throw, and a null match fails when Po is read.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            Operation md = (Operation)match;
            return _po == md.Po && _opr == md.Opr;
        }

        /// <summary>
        /// Converts OperationType to OperationTypeName by name, case-sensitive. Null, unknown or
        /// unparsable text yields null instead of an exception. Enum.Parse also accepts numeric
        /// strings, so "3" parses even when no member has that value.
        /// </summary>
        public OperationTypeName? StdOprType
        {
            get
            {
                OperationTypeName? oType = null;

                try
                {
                    var localOType = Enum.Parse(typeof(OperationTypeName), OperationType);
                    if (localOType != null && localOType is OperationTypeName)
                    {
                        oType = (OperationTypeName)localOType;
                    }
                }
                catch (Exception)
                {

                }
                return oType;
            }
        }

        #region IScrappable Members

        /// <summary>
        /// Name1 to Name4 identify the operation by order and operation code; the last two are
        /// always null.
        /// </summary>
        public object Name1
        {
            get
            {
                return Po;
            }
        }

        public object Name2
        {
            get
            {
                return Opr;
            }
        }

        public object Name3
        {
            get
            {
                return null;
            }
        }

        public object Name4
        {
            get
            {
                return null;
            }
        }

        #endregion

        
        /// <summary>
        /// Expects the OperationProvider entry in the form "TypeName, AssemblyName" and returns the
        /// trimmed second part. A missing section or entry, or an entry with no comma, makes this
        /// throw. The section is read again on every call.
        /// </summary>
        public string ProviderAssemblyName
        {
            get
            {
                System.Collections.Specialized.NameValueCollection collection =
                    (System.Collections.Specialized.NameValueCollection)ConfigurationManager.GetSection("Providers");
                return collection["OperationProvider"].Split(new char[] { ',' })[1].Trim();
            }
        }

        /// <summary>
        /// Returns the trimmed part before the first comma of the same OperationProvider entry.
        /// </summary>
        public string ProviderTypeName
        {
            get {
                System.Collections.Specialized.NameValueCollection collection =
                    (System.Collections.Specialized.NameValueCollection)ConfigurationManager.GetSection("Providers");
                return collection["OperationProvider"].Split(new char[] { ',' })[0].Trim();
            }
        }


        /// <summary>
        /// Always reports ProductionOrder, even for derived operation types.
        /// </summary>
        public EntityType TypeOfEntity
        {
            get { return EntityType.ProductionOrder; }
        }

        /// <summary>
        /// Returns the workcenter. Assignments are accepted and discarded.
        /// </summary>
        public string OwnerName
        {
            get { return _workcenter; }
            set { }
        }

        /// <summary>
        /// Empty virtual hooks, and Freeze does not set Freezing. Derived types decide what
        /// resyncing and freezing do.
        /// </summary>
        public virtual void Resync()
        { }

        public virtual void Freeze()
        { }
         
        public bool Freezing
        {
            get
            { return _freezing; }
            set
            { _freezing = value; }
        }

        /// <summary>
        /// Returns null in this class. Derived types may override it.
        /// </summary>
        public virtual BaseEntity ToBaseEntity()
        {
            return null;
        }
        
        /// <summary>
        /// Parses the ToDateTime feature with the current culture. Returns null when the feature is
        /// missing or not a valid date.
        /// </summary>
        public DateTime? ToDateTime
        {
            get {
                DateTime dt;
                var v = Features.GetItemToString(FeatureCode.ToDateTime);
                if (DateTime.TryParse(v, out dt))
                    return dt;
                else return null;
            }
        }
    }
}
