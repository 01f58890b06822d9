/*
 * Wraps an EntityType value, converts it to and from the text codes stored in the database, and
 * supplies its translated name for display. Value has a setter, and DbText is recomputed from
 * Value on every read, so the text always matches the current value. Both conversions treat None
 * as the empty case. None and unmatched values are written as an empty string, and DBNull, null or
 * unknown codes read back as None. ToList produces one wrapper per EntityType member, including
 * None.
 */
using System;
using System.Collections.Generic;

using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{

    /// <summary>
    /// Tipo di Componente Vista a Dominio
    /// </summary>
    public class EntityTypeEnum
    {
        #region VALORI RECUPERATI DA DB

        private const string DB_ENTITY_TYPE_BATCH = "BATCH";
        private const string DB_ENTITY_TYPE_DOC = "DOCUMENT";
        private const string DB_ENTITY_TYPE_PRODUCT = "PRODUCT";
        private const string DB_ENTITY_TYPE_PO = "PROD_ORDER";
        private const string DB_ENTITY_TYPE_SCRAP = "SCRAP";
        private const string DB_ENTITY_TYPE_TRACKING = "TRACKING";
        private const string DB_ENTITY_TYPE_SHIPMENT = "SHIPMENT";
        private const string DB_ENTITY_TYPE_LABORATORY = "LABORATORY";
        private const string DB_ENTITY_TYPE_RECIPE = "RECIPE";
        private const string DB_ENTITY_TYPE_ENTITY = "ENTITY";

        #endregion


        #region PRIVATE MEMBERS

        string _dbText;

        EntityType _value;
        #endregion

        /// <summary> class ctor </summary>
        /// <param name="value"> enumeration value</param>
        public EntityTypeEnum(EntityType value)
        {
            _value = value;
            _dbText = EntityTypeEnumToDb(value);
        }

        /// <summary>
        /// Value Componente Vista
        /// </summary>
        public EntityType Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region PUBLIC PROPERTIES
       
        public string LocalText
        {
            // Looks up the translation under "EntityType." plus the member name, for example
            // "EntityType.ProductionOrder".
            get { return QuickTranslator.Translate("EntityType." + _value.ToString()); }
        }

        public string DbText
        {
            // Computed from the current Value on every read, so after Value is set to Scrap this
            // returns "SCRAP".
            get { return EntityTypeEnumToDb(Value); }
        }

        #endregion

        #region PUBLIC MEMBERS

        #region STRING
        /// <summary>
        /// Each named entity type maps to its own code. None, and any value outside the listed
        /// cases, leaves the switch without a match and gets an empty string.
        /// </summary>
        public static string EntityTypeEnumToDb(EntityType value)
        {
            switch (value)
            {
                case EntityType.Batch:
                    return DB_ENTITY_TYPE_BATCH;
                case EntityType.Document:
                    return DB_ENTITY_TYPE_DOC;
                case EntityType.Product:
                    return DB_ENTITY_TYPE_PRODUCT;
                case EntityType.ProductionOrder:
                    return DB_ENTITY_TYPE_PO;
                case EntityType.Scrap:
                    return DB_ENTITY_TYPE_SCRAP;
                case EntityType.Tracking:
                    return DB_ENTITY_TYPE_TRACKING;
                case EntityType.Shipment:
                    return DB_ENTITY_TYPE_SHIPMENT;
                case EntityType.Laboratory:
                    return DB_ENTITY_TYPE_LABORATORY;
                case EntityType.Recipe:
                    return DB_ENTITY_TYPE_RECIPE;
                case EntityType.Entity:
                    return DB_ENTITY_TYPE_ENTITY;
            }
            
            return string.Empty;
        }

        public static EntityType DbToEntityTypeEnum(object value)
        {
            // DBNull is checked before the cast because casting it to string would throw. A null
            // reference passes the cast and matches no case.
            if (value is DBNull) return EntityType.None;

            switch ((string)value)
            {
                case DB_ENTITY_TYPE_BATCH:
                    return EntityType.Batch;
                case DB_ENTITY_TYPE_DOC:
                    return EntityType.Document;
                case DB_ENTITY_TYPE_PRODUCT:
                    return EntityType.Product;
                case DB_ENTITY_TYPE_PO:
                    return EntityType.ProductionOrder;
                case DB_ENTITY_TYPE_SCRAP:
                    return EntityType.Scrap;
                case DB_ENTITY_TYPE_TRACKING:
                    return EntityType.Tracking;
                case DB_ENTITY_TYPE_SHIPMENT:
                    return EntityType.Shipment;
                case DB_ENTITY_TYPE_LABORATORY:
                    return EntityType.Laboratory;
                case DB_ENTITY_TYPE_RECIPE:
                    return EntityType.Recipe;
                case DB_ENTITY_TYPE_ENTITY:
                    return EntityType.Entity;
            }

            // Unknown codes end here as None, and so do codes in another letter case such as
            // "batch". An empty string also ends here, so None round-trips through the database as
            // the empty text that EntityTypeEnumToDb writes for it.
            return EntityType.None;
        }
        #endregion

        /// <summary> classic ToString override </summary>
        /// <returns> localized enumeration value description </returns>
        public override string ToString()
        {
            return LocalText;
        }

        public static IList<EntityTypeEnum> ToList()
        {
            IList<EntityTypeEnum> lst = new List<EntityTypeEnum>();

            // None is a member of EntityType, so the list includes a None entry whose DbText is
            // empty.
            foreach (EntityType tt in Enum.GetValues(typeof(EntityType)))
            {
                lst.Add(new EntityTypeEnum(tt));
            }
            return lst;
        }
        #endregion
    }
}
