/*
 * A flat per-product-group row of the decimal figures Kg_min, mm_min, NetMin, pcs_min and stpMin,
 * with the same names and types as in MaterialSpeed, so values copy over without conversion.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/MaterialSpeedGrafico/")]
    public class MaterialSpeedGrafico : BaseEntity
    {

        [DataMember]
        public string ProductionGroup { get; set; }

        [DataMember]
        public decimal Kg_min { get; set; }

        [DataMember]
        public decimal mm_min { get; set; }

        [DataMember]
        public decimal NetMin { get; set; }

        [DataMember]
        public decimal pcs_min { get; set; }

        [DataMember]
        public decimal stpMin { get; set; }
    }
}
