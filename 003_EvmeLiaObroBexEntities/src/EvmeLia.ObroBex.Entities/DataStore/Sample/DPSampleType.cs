using Evmelia.ObroBex.Entities.Base;
using Evmelia.ObroBex.Entities.DataStore.ApplicationEnums;
using Evmelia.ObroBex.Entities.Recipe.ApplicationEnums;
using System.Runtime.Serialization;
namespace Evmelia.ObroBex.Entities.DataStore.Sample
{
    /// <summary>
    /// This class is used to pass the entity type for sampling in all the update of the DataPoint
    /// </summary>
    public class DPSampleType : BaseEntity
    {
        private RecipeEntityTypeEnum _entityType;
        private string _entity;


        /// <summary>
        /// Type of entity involved in sampling
        /// </summary>
        [DataMember()]
        public RecipeEntityTypeEnum EntityType
        {
            get { return _entityType; }
            set { _entityType = value; }
        }
        /// <summary>
        /// Name of the sampled entity (for FEATURE type must correspond to featureGroup)
        /// </summary>
        [DataMember()]
        public string Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        /// <summary>
        /// Workcenter where the enitity come from
        /// </summary>
        public string Workcenter { get; set; }
        /// <summary>
        /// Machine where the entity come from
        /// </summary>
        public string Machine { get; set; }
        /// <summary>
        /// Type of sampling (time, position, lot, change state)
        /// </summary>
        public SampleTypeEnum Type { get; set; }
        /// <summary>
        /// Name of Sample to identify same data type (time/position) from different visualization source
        /// </summary>
        public string Name { get; set; }


        public DPSampleType()
        {
        }

        /// <summary>
        /// Copies the six sampling properties one by one, and a null src throws
        /// NullReferenceException. A property added to this class must also be added here, or
        /// copies lose it; that includes a Sample built from a DPSampleType.
        /// </summary>
        public DPSampleType(DPSampleType src)
        {
            this.EntityType = src.EntityType;
            this.Entity = src.Entity;
            this.Workcenter = src.Workcenter;
            this.Machine = src.Machine;
            this.Type = src.Type;
            this.Name = src.Name;
        }

        /// <summary>
        /// Builds one trace line such as "&lt;EntityType = X|Entity = E|Workcenter = W|Machine =
        /// M|Type = T|Name = N&gt;". A null EntityType or Type prints as empty text, and null
        /// strings concatenate as empty.
        /// </summary>
        public override string ToString()
        {
            string stampa = string.Empty;
            stampa += "<";

            stampa += "EntityType = " + (this.EntityType != null ? this.EntityType.LocalText : string.Empty) + "|";
            stampa += "Entity = " + this.Entity + "|";
            stampa += "Workcenter = " + this.Workcenter + "|";
            stampa += "Machine = " + this.Machine + "|";
            stampa += "Type = " + (this.Type != null ? this.Type.LocalText : string.Empty) + "|";
            stampa += "Name = " + this.Name;

            stampa += ">";
            return stampa;
        }
    }
}
