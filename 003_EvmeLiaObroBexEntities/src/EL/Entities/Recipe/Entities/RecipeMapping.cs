/*
 * Adds to RecipeMaster the id of the mapping row, the kind of entity the recipe is tied to, and
 * that entity's key. Each property carries a FillerProperty attribute that names the database
 * column it is loaded from. The entity type is converted from its stored code through a converter
 * that the attribute names as text.
 */
using System;
using Evmelia.ObroBex.Entities.Base.Application;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Recipe.ApplicationEnums;
using Evmelia.ObroBex.Entities.Base.Features;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Base;

namespace Evmelia.ObroBex.Entities.Recipe
{
    /// <summary>
    /// Mapping di una ricetta
    /// </summary>
    public class RecipeMapping<TFeatureCode> : RecipeMaster<TFeatureCode>
    {
        #region [Attributi/Proprieta']

        public const string COLUMN_NAME_ID_RECIPEMAPPING = "RCM_ID";
        private long _idRecipeMapping;

        [DataMember]
        [FillerProperty(COLUMN_NAME_ID_RECIPEMAPPING)]
        public long IdRecipeMapping
        {
            get { return _idRecipeMapping; }
            set { _idRecipeMapping = value; }
        }

        public const string COLUMN_NAME_ENTITY_TYPE = "RCM_ENTITY_TYPE";
        private RecipeEntityTypeEnum _entityTypeEnum;

        /// <summary>
        /// The attribute names the converter's class by assembly-qualified type name and its method
        /// by a plain string. Renaming the class, its namespace or assembly, or the
        /// DbRecipeEntityTypeToEnum method still compiles but breaks this link.
        /// </summary>
        [FillerProperty(COLUMN_NAME_ENTITY_TYPE,
            "Evmelia.ObroBex.Entities.Recipe.ApplicationEnums.RecipeEntityTypeEnum, Evmelia.ObroBex.Entities, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null",
            "DbRecipeEntityTypeToEnum", true)]
        public RecipeEntityTypeEnum EntityType
        {
            get { return _entityTypeEnum; }
            set { _entityTypeEnum = value; }
        }

        public const string COLUMN_NAME_ENTITY = "RCM_ENTITY";
        private string _entity;
        [FillerProperty(COLUMN_NAME_ENTITY)]
        public string Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }


        #endregion
    }
}
