/*
 * Lookup entity for a defect code with its description, note, origin and modification date. The
 * copy constructor duplicates all five values, and ToString shows the "Code : Descripion" text.
 */
using System;

using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Defects
{
    [Serializable]
    public class Defect : BaseEntity
    {
        public string Code { get; set; }
        public string Descripion { get; set; }
        public string Note { get; set; }
        public string Origin { get; set; }
        public DateTime DateMod { get; set; }

        public Defect()
        {
        }

        public Defect(Defect def)
        {
            this.Code = def.Code;
            this.Descripion = def.Descripion;
            this.Note = def.Note;
            this.Origin = def.Origin;
            this.DateMod = def.DateMod;
        }

        /// <summary>
        /// Example: Code "D01" and Descripion "Crack" give "D01 : Crack". A null part becomes empty
        /// text in the concatenation.
        /// </summary>
        public string CodeDescripion
        {
            get
            {
                return (Code + " : " + Descripion);
            }
        }

        public override string ToString()
        {
            return CodeDescripion;            
        }
    }
}
