/*
 * Lookup entity for a defect position code and description; CodeDescripion joins them in the same
 * "Code : Descripion" format as Defect and DefectFrequency.
 */
using System;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Defects
{
    [Serializable]
    public class DefectPosition : BaseEntity
    {
        public string Code { get; set; }
        public string Descripion { get; set; }
        public string Note { get; set; }
        public DateTime DateMod { get; set; }

        public string CodeDescripion
        {
            get
            {
                return (Code + " : " + Descripion);
            }
        }
    }
}
