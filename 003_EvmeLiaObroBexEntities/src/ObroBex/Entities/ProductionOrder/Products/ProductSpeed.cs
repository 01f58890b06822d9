/*
 * A row of speed values, theoretical and maximum, for a product on a workcenter, narrowed by
 * group, code, version, quality, batch and dimensions. Each property is tagged with its column
 * name through FillerProperty, and every property except Id and the two dates also carries
 * FilterableProperty with the same name. Speeds and dimensions are nullable, so a missing value
 * stays distinct from zero. The class has only a parameterless constructor, so instances are
 * filled property by property.
 */
using System;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Base.Application;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Products
{

    public class ProductSpeed : BaseEntity
    {

        /// <summary>
        /// Each column-name constant sits above its backing field and is reused in the attributes
        /// of the matching property. Changing a column name therefore means editing only the
        /// constant.
        /// </summary>
        public const string COLUMN_NAME_ID = "MSP_ID";
        private int _id;
        
        public const string COLUMN_NAME_WORKCENTER = "MSP_WORKCENTER";
        private string _wc;

        public const string COLUMN_NAME_PRODUCT_GROUP = "MSP_PRODUCT_GROUP";
        private string _productGroup;

        public const string COLUMN_NAME_PRODUCT_CODE = "MSP_PRODUCT_CODE";
        private String _productCode;

        public const string COLUMN_NAME_PRODUCT_DESC = "MSP_PRODUCT_DESC";
        private String _productDesc;

        public const string COLUMN_NAME_PRODUCT_VERSION = "MSP_PRODUCT_VERSION";
        private string _productVer;

        public const string COLUMN_NAME_QUALITY = "MSP_QUALITY";
        private string _quality;

        public const string COLUMN_NAME_BATCH = "MSP_BATCH";
        private string _batchCode;

        public const string COLUMN_NAME_TEOR_SPEED = "MSP_TEOR_SPEED";
        /// <summary>
        /// Null means no speed is recorded; 0 would be a real value of zero.
        /// </summary>
        private Decimal? _theorSpeedValue;

        public const string COLUMN_NAME_MAX_SPEED = "MSP_MAX_SPEED";
        private Decimal? _maxSpeedValue;

        public const string COLUMN_NAME_INS_DATE = "MSP_INS_DATE";
        /// <summary>
        /// The dates are not nullable, so an unfilled date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _dateIns;

        /// <summary>
        /// This constant holds MSP_LAST_UPDATE and backs the DateMod property, so the property and
        /// column names differ.
        /// </summary>
        public const string COLUMN_NAME_DATE_MOD = "MSP_LAST_UPDATE";
        private DateTime _dateMod;

        public const string COLUMN_NAME_THICKNESS = "MSP_THICKNESS";
        private Decimal? _thickness;

        public const string COLUMN_NAME_DIAMETER = "MSP_DIAMETER";
        private Decimal? _diameter;

        public const string COLUMN_NAME_SIDE1 = "MSP_SIDE1";
        /// <summary>
        /// The sides use double? while thickness and diameter use decimal?, so arithmetic mixing
        /// them needs an explicit conversion.
        /// </summary>
        private Double? _side1;

        public const string COLUMN_NAME_SIDE2 = "MSP_SIDE2";
        private Double? _side2;
        ///////////////////////////////////////
        // Properties
        ///////////////////////////////////////
        

        [DataMember]
        [FillerProperty(COLUMN_NAME_ID)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Workcenter carries both attributes with the same column, so it can be filled and
        /// filtered through MSP_WORKCENTER.
        /// </summary>
        [DataMember]
        [FilterableProperty(COLUMN_NAME_WORKCENTER)]
        [FillerProperty(COLUMN_NAME_WORKCENTER)]
        public string Workcenter
        {
            get { return _wc; }
            set { _wc = value; }
        }
       
        [DataMember]
        [FilterableProperty(COLUMN_NAME_PRODUCT_GROUP)]
        [FillerProperty(COLUMN_NAME_PRODUCT_GROUP)]
        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }
        
       
        [DataMember]
		[FilterableProperty(COLUMN_NAME_PRODUCT_CODE)]
        [FillerProperty(COLUMN_NAME_PRODUCT_CODE)]
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        [DataMember]
		[FilterableProperty(COLUMN_NAME_PRODUCT_DESC)]
        [FillerProperty(COLUMN_NAME_PRODUCT_DESC)]
        public String ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        [DataMember]
		[FilterableProperty(COLUMN_NAME_PRODUCT_VERSION)]
        [FillerProperty(COLUMN_NAME_PRODUCT_VERSION)]
        public string ProductVersion
        {
            get { return _productVer; }
            set { _productVer = value; }
        }

        [DataMember]
		[FilterableProperty(COLUMN_NAME_QUALITY)]
        [FillerProperty(COLUMN_NAME_QUALITY)]
        public string Quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        [DataMember]
		[FilterableProperty(COLUMN_NAME_BATCH)]
        [FillerProperty(COLUMN_NAME_BATCH)]
        public string BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }

        /// <summary>
        /// TheorSpeedValue is tied to the column named by COLUMN_NAME_TEOR_SPEED, so the property
        /// name and the column name differ.
        /// </summary>
        [DataMember]
		[FilterableProperty(COLUMN_NAME_TEOR_SPEED)]
        [FillerProperty(COLUMN_NAME_TEOR_SPEED)]
        public Decimal? TheorSpeedValue
        {
            get { return _theorSpeedValue; }
            set { _theorSpeedValue = value; }
        }
        
        [DataMember]
		[FilterableProperty(COLUMN_NAME_MAX_SPEED)]
        [FillerProperty(COLUMN_NAME_MAX_SPEED)]
        public Decimal? MaxSpeedValue
        {
            get { return _maxSpeedValue; }
            set { _maxSpeedValue = value; }
        }

        /// <summary>
        /// DateIns and DateMod carry FillerProperty but no FilterableProperty, unlike the product,
        /// speed and dimension columns.
        /// </summary>
        [DataMember]
        [FillerProperty(COLUMN_NAME_INS_DATE)]
        public DateTime DateIns
        {
            get { return _dateIns; }
            set { _dateIns = value; }
        }

        [DataMember]
        [FillerProperty(COLUMN_NAME_DATE_MOD)]
        public DateTime DateMod
        {
            get { return _dateMod; }
            set { _dateMod = value; }
        }
        
        /// <summary>
        /// Thickness and Diameter are decimal?, so a null column value stays null instead of
        /// becoming 0.
        /// </summary>
        [DataMember]
		[FilterableProperty(COLUMN_NAME_THICKNESS)]
        [FillerProperty(COLUMN_NAME_THICKNESS)]
        public Decimal? Thickness
        {
            get {  return this._thickness; }
            set { this._thickness = value; }
        }

        [DataMember]
		[FilterableProperty(COLUMN_NAME_DIAMETER)]
        [FillerProperty(COLUMN_NAME_DIAMETER)]
        public Decimal? Diameter
        {
            get { return _diameter; }
            set { _diameter = value; }
        }
        
        /// <summary>
        /// Side1 and Side2 are double?, which gives binary floating-point values, unlike the
        /// decimal? dimensions above.
        /// </summary>
        [DataMember]
		[FilterableProperty(COLUMN_NAME_SIDE1)]
        [FillerProperty(COLUMN_NAME_SIDE1)]
        public Double? Side1
        {
            get { return this._side1; }
            set { this._side1 = value; }
        }
        
        [DataMember]
		[FilterableProperty(COLUMN_NAME_SIDE2)]
        [FillerProperty(COLUMN_NAME_SIDE2)]
        public Double? Side2
        {
            get { return this._side2; }
            set { this._side2 = value; }
        }

        /// <summary>
        /// Leaves every field at its default: strings and nullable numbers null, Id 0 and both
        /// dates DateTime.MinValue.
        /// </summary>
        public ProductSpeed()
        {
        }
    }
}
