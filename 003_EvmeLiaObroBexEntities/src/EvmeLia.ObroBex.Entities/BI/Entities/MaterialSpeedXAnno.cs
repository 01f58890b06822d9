/*
 * Groups speed figures by Anno: each instance holds its MaterialSpeedXMese rows in Dati, and those
 * hold MaterialSpeedDati rows in turn. The decimal totals here are plain properties, so nothing
 * keeps them equal to the sum of the Dati rows; whoever fills the object must set them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/MaterialSpeedXAnno/")]
    public class MaterialSpeedXAnno:BaseEntity
    {
        [DataMember]
        public int Anno { get; set; }

        [DataMember]
        public IList<MaterialSpeedXMese> Dati { get; set; }

        [DataMember]
        public decimal stpMin { get; set; }

        [DataMember]
        public decimal NetMin { get; set; }

        [DataMember]
        public decimal mm { get; set; }

        [DataMember]
        public decimal pcs { get; set; }

        [DataMember]
        public decimal Kg { get; set; }

        [DataMember]
        public decimal mm_min { get; set; }

        [DataMember]
        public decimal pcs_min { get; set; }

        [DataMember]
        public decimal Kg_min { get; set; }
    }
}
