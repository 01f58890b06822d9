/*
 * Row object for an entity definition: each property carries a FillerProperty attribute naming its
 * ENT_ column, and most also carry DataMember. The column names are public constants, so the
 * attribute and any other code naming a column share one string. Features is null here and comes
 * only from derived classes, through the protected field or by overriding the property.
 */
using System;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.Base.Application
{
    /// <summary>
    /// 
    /// classe generica creata x evitare x quanto possibile l'uso dell'interfaccia Isynchronizable
    /// x le entita' del Core
    /// 
    /// </summary>
    public class Entity : BaseEntity
    {

        #region columns
        /// <summary>
        /// Const values are compiled into the assemblies that use them, so changing a column name
        /// here requires rebuilding those assemblies as well.
        /// </summary>
        public const string COLUMN_ID = "ENT_ID";
        [DataMember]
        [FillerProperty(COLUMN_ID)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }


        public const string COLUMN_NAME_ENTITY = "ENT_NAME";
        /// <summary>
        /// EntityName, EntityClass and Enable have no DataMember attribute, unlike the other mapped
        /// properties.
        /// </summary>
        [FillerProperty(COLUMN_NAME_ENTITY)]
        public string EntityName
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public const string COLUMN_ENTITY_CLASS = "ENT_CLASS";
        [FillerProperty(COLUMN_ENTITY_CLASS)]
        public string EntityClass
        {
            get { return _entityClass; }
            set { _entityClass = value; }
        }

        public const string COLUMN_ENABLE = "ENT_ENABLE";
        [FillerProperty(COLUMN_ENABLE)]
        public bool Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }

        public const string COLUMN_NAME_DESCRIPTION = "ENT_DESCRIPTION";
        [DataMember]
        [FillerProperty(COLUMN_NAME_DESCRIPTION)]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public const string COLUMN_NAME_FEATURE_GROUP = "ENT_FEATURE_GROUP";
        [DataMember]
        [FillerProperty(COLUMN_NAME_FEATURE_GROUP)]
        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        public const string COLUMN_NAME_DATEINS = "ENT_DATE_INS";
        [DataMember]
        [FillerProperty(COLUMN_NAME_DATEINS)]
        public DateTime DateIns
        {
            get { return _dateIns; }
            set { _dateIns = value; }
        }

        public const string COLUMN_NAME_DATEMOD = "ENT_DATE_MOD";
        [DataMember]
        [FillerProperty(COLUMN_NAME_DATEMOD)]
        public DateTime DateMod
        {
            get { return _dateMod; }
            set { _dateMod = value; }
        }

        private int _id;
        private string _entity;
        private string _entityClass;
        private bool _enable;
        private string _description;
        private string _featureGroup;
        /// <summary>
        /// Dates not yet filled hold DateTime.MinValue, the DateTime default.
        /// </summary>
        private DateTime _dateIns;
        private DateTime _dateMod;


        #endregion


        /// <summary>
        /// Virtual so a derived class can return its own feature set; this class never assigns
        /// _features, so the base getter returns null.
        /// </summary>
        public virtual AbstractFeatures<FeatureCode> Features { get { return this._features; } }
        protected AbstractFeatures<FeatureCode> _features = null;
    }
}
