/*
 * Describes one sample row for the data store importer. Each persisted property carries a
 * FillerProperty attribute naming one of the public SDS_ column constants, plus a DataMember
 * attribute, so constant, backing field and property stay paired. The class only holds data, with
 * plain getters and setters and no other logic. It covers much of what Sample and DPSampleType
 * carry, but it derives from BaseEntity rather than DPSampleType. It also keeps units as plain
 * strings and adds feature group, code and description, production order, operation and batch.
 */
using Evmelia.ObroBex.Entities.Base;
using Evmelia.ObroBex.Entities.Base.Application;
using Evmelia.ObroBex.Entities.DataStore.Application;
using Evmelia.ObroBex.Entities.DataStore.ApplicationEnums;
using Evmelia.ObroBex.Entities.Recipe.ApplicationEnums;
using System;
using System.Runtime.Serialization;
using FeatureType = Evmelia.ObroBex.Entities.ApplicationEnums.FeatureType;
namespace Evmelia.ObroBex.Entities.DataStore.Sample
{
    /// <summary>
    /// Entity used for DataStore (importer)
    /// </summary>
    public class SampleDataStore : BaseEntity
    {
        /// <summary>
        /// Each public constant gives the column name that the FillerProperty on the matching
        /// property points to. Because the attributes reference the constant, renaming a column
        /// means changing only the constant.
        /// </summary>
        public const string COLUMN_NAME_ID = "SDS_ID";
        private long _id;

        /// <summary>
        /// These fields identify the recipe concrete that produced the sample. Their columns share
        /// the SDS_RCC_ prefix with the feature columns below.
        /// </summary>
        public const string COLUMN_NAME_RCC_ID = "SDS_RCC_ID";
        private long _recipeConcreteId;
        public const string COLUMN_NAME_RCC_NAME = "SDS_RCC_NAME";
        private string _recipeConcreteName;
		public const string COLUMN_NAME_RCC_WC = "SDS_RCC_WORKCENTER";
        private string _recipeConcreteWorkcenter;
        public const string COLUMN_NAME_RCC_MACHINE = "SDS_RCC_MACHINE";
        private string _recipeConcreteMachine;
        public const string COLUMN_NAME_RCC_ENTITYTYPE = "SDS_RCC_ENTITY_TYPE";
        private RecipeEntityTypeEnum _entityType;

        public const string COLUMN_NAME_ENTITY = "SDS_ENTITY";
        private string _entity;
        /// <summary>
        /// This backs SampleType, the kind of sampling. Sample holds the same SampleTypeEnum under
        /// the name Type.
        /// </summary>
        public const string COLUMN_NAME_SAMPLE_TYPE = "SDS_SAMPLE_TYPE";
        private SampleTypeEnum _type;

        public const string COLUMN_NAME_FEATURE_GROUP = "SDS_RCC_FEATURE_GROUP";
        private string _featureGroup;
        public const string COLUMN_NAME_FEATURE_CODE = "SDS_RCC_FEATURE_CODE";
        private string _featureCode;
        public const string COLUMN_NAME_FEATURE_DESC = "SDS_RCC_FEATURE_DESC";
        private string _featureDesc;
        /// <summary>
        /// The value column is kept in an object field, so whatever type the filler or caller
        /// supplies is stored as is. Nothing here converts it to a number or a string.
        /// </summary>
        public const string COLUMN_NAME_VALUE = "SDS_RCC_FEATURE_VALUE";
        private object _value;
        /// <summary>
        /// Unlike every other field, this one has no column constant, and its property below
        /// carries neither FillerProperty nor DataMember.
        /// </summary>
        private FeatureType _fType;

        /// <summary>
        /// Units are plain strings here, while Sample holds them as UnitOfMeasure objects. Moving
        /// data between the two needs a conversion outside this class.
        /// </summary>
        public const string COLUMN_NAME_VALUE_UM = "SDS_VAL_UM";
        private string _valueUm;
        public const string COLUMN_NAME_POSITION = "SDS_POSITION";
        private double _position;
        public const string COLUMN_NAME_POSITION_UM = "SDS_POS_UM";
        private string _positionUm;

        public const string COLUMN_NAME_STATUS = "SDS_STATUS";
        private SampleDStoreStatusEnum _status;
        /// <summary>
        /// This maps to DateIns; the same moment is named InsDate on Sample.
        /// </summary>
        public const string COLUMN_NAME_DATEINS = "SDS_INS_DATE";
        private DateTime _dateIns;
        public const string COLUMN_NAME_PO = "SDS_PO";
        private string _po;
        public const string COLUMN_NAME_OPR = "SDS_OPR";
        private string _opr;
        public const string COLUMN_NAME_BATCH = "SDS_BATCH";
        private string _batch;
        /// <summary>
        /// This is the column for IsDateTime, the flag of the same name on Sample.
        /// </summary>
        public const string COLUMN_NAME_IS_DATE = "SDS_ISDATE";
        private bool _isDateTime;


        /// <summary>
        /// Id of the Sample
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_ID)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Sourcing recipe concrete (infos readed by metadata)
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_RCC_ID)]
        public long RecipeConcreteId
        {
            get { return _recipeConcreteId; }
            set { _recipeConcreteId = value; }
        }
        /// <summary>
        /// Name of the recipe (sourcing recipe)
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_RCC_NAME)]
        public string RecipeConcreteName
        {
            get { return _recipeConcreteName; }
            set { _recipeConcreteName = value; }
        }
        /// <summary>
        /// Workcenter mapped with the recipe
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_RCC_WC)]
        public string Workcenter
        {
            get { return _recipeConcreteWorkcenter; }
            set { _recipeConcreteWorkcenter = value; }
        }
        /// <summary>
        /// Machine mapped with the recipe
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_RCC_MACHINE)]
        public string Machine
        {
            get { return _recipeConcreteMachine; }
            set { _recipeConcreteMachine = value; }
        }
        /// <summary>
        /// Entity type manager on the datapoint
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_RCC_ENTITYTYPE)]
        public RecipeEntityTypeEnum EntityType
        {
            get { return _entityType; }
            set { _entityType = value; }
        }
        /// <summary>
        /// Name of Entity sampled
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_ENTITY)]
        public string Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        /// <summary>
        /// Sample type (time/position)
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_SAMPLE_TYPE)]
        public SampleTypeEnum SampleType
        {
            get { return _type; }
            set { _type = value; }
        }


        /// <summary>
        /// Feature group
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_FEATURE_GROUP)]
        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }
        /// <summary>
        /// Feature code
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_FEATURE_CODE)]
        public string FeatureCode
        {
            get { return _featureCode; }
            set { _featureCode = value; }
        }
        /// <summary>
        /// Feature Description
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_FEATURE_DESC)]
        public string FeatureDesc
        {
            get { return _featureDesc; }
            set { _featureDesc = value; }
        }

        /// <summary>
        /// Value for the datapoint
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_VALUE)]
        public object DataValue
        {
            // Returns the boxed value unchanged, so callers must test or convert its runtime type
            // themselves.
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// This is the one property with neither FillerProperty nor DataMember, so no column
        /// constant names it.
        /// </summary>
        public FeatureType FeatureType
        {
            get { return _fType; }
            set { _fType = value; }
        }
        /// <summary>
        /// Unit of mesure for the value (es: C)
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_VALUE_UM)]
        public string ValueUm
        {
            get { return _valueUm; }
            set { _valueUm = value; }
        }
        /// <summary>
        /// Value for lower boundary
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_POSITION)]
        public double Position
        {
            // This property is bound to the SDS_POSITION column and paired with PositionUm for its
            // unit.
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// Unit of mesure for die lower boundary (es: mm)
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_POSITION_UM)]
        public string PositionUm
        {
            get { return _positionUm; }
            set { _positionUm = value; }
        }


        /// <summary>
        /// Status of sample (0 = not processed / 1 = processed / 2 = exception)
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_STATUS)]
        public SampleDStoreStatusEnum Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Data of sample creation
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_DATEINS)]
        public DateTime DateIns
        {
            get { return _dateIns; }
            set { _dateIns = value; }
        }
        /// <summary>
        /// Production Order
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_PO)]
        public string Po
        {
            // Production order, operation and batch have no counterpart in Sample or DPSampleType.
            get { return _po; }
            set { _po = value; }
        }
        /// <summary>
        /// Operation
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_OPR)]
        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }
        /// <summary>
        /// Batch
        /// </summary>
        [DataMember()]
        [FillerProperty(COLUMN_NAME_BATCH)]
        public string Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        [DataMember()]
        [FillerProperty(COLUMN_NAME_IS_DATE)]
        public bool IsDateTime
        {
            get { return _isDateTime; }
            set { _isDateTime = value; }
        }


        /// <summary>
        /// Leaves every field at its default: ids and position are 0, strings and the object value
        /// are null, DateIns is DateTime.MinValue and IsDateTime is false. The enum-typed fields
        /// take their own type defaults.
        /// </summary>
        public SampleDataStore()
        { }
    }
}
