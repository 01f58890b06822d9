/*
 * Lookup entity pairing a frequency code with a DefectFrequencyType, a description and a note;
 * CodeDescripion joins code and description as "Code : Descripion".
 */
using System;

using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Defects
{
    [Serializable]
    public class DefectFrequency : BaseEntity
    {
        public string Code { get; set; }
        public DefectFrequencyType Type { get; set; }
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
