/*
 * The middle level of the speed roll-up, one per Mese inside MaterialSpeedXAnno.Dati, holding
 * MaterialSpeedDati rows in its own Dati list. Mese is a string, unlike the int Anno above, and
 * the decimal figures are stored values with no computation, so they change only when assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/MaterialSpeedXMese/")]
    public class MaterialSpeedXMese : BaseEntity
    {
        [DataMember]
        public string Mese { get; set; }

        [DataMember]
        public IList<MaterialSpeedDati> Dati { get; set; }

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
