using Evmelia.ObroBex.Entities.Slitter;
using System;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Rolls
{
    public class ProfileMatch:BaseEntity
    {
        #region [Attributi/Proprietà]

        /// <summary>
        /// Identificativo tupla
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// ID esterno dell'attributo TMP_PROFILE dell'anagrafica Telaietti in Gest
        /// </summary>
        public string ExProfileId { get; set; }

        /// <summary>
        /// ID esterno dell'attributo TMP_MOTHER dell'anagrafica Telaietti in Gest
        /// </summary>
        public string ExMotherId { get; set; }

        /// <summary>
        /// ID esterno dell'attributo TMP_WORKCENTER dell'anagrafica Telaietti in Gest
        /// </summary>
        public string ExWorkcenterId { get; set; }

        #endregion

        #region [Metodi pubblici]

        /// <summary>
        /// Restituisce la stringa rappresentativa del telaietto da associare al profilo
        /// </summary>
        /// <returns>"PROFILO" + "M" + "MADRE"</returns>
        public override string ToString()
        {
            // Example: ExProfileId "p1" and ExMotherId "07" give "P1M07". Only the profile is
            // uppercased. A null ExProfileId throws NullReferenceException.
            return this.ExProfileId.ToUpper() + "M" + this.ExMotherId;
        }
        #endregion


        /// <summary>
        /// Restituisce i valori di profilo e madre a partire da una stringa
        /// </summary>
        /// <param name="tsString"></param>
        /// <param name="profile">Profilo</param>
        /// <param name="mother">Codice madre</param>
        public static void GetToolsetsByString(string tsString, ref string profile, ref string mother)
        {
            // Exactly one 'M' is required, matched case-sensitively. "P1M07" gives profile "P1"
            // and mother "07". "M07" gives an empty profile. "M1M07" splits into three parts and
            // throws. When an exception is thrown, profile and mother are left unchanged.
            if (tsString != null)
            {
                if (tsString.Contains('M'))
                {
                    string[] tsArray = tsString.Split('M');
                    if (tsArray.Length == 2)
                    {
                        profile = tsArray[0];
                        mother = tsArray[1];
                    }
                    else
                        throw new ArgumentOutOfRangeException("Invalid format string");
                }
                else
                {
                    throw new ArgumentOutOfRangeException("The string must contain the 'M' char");
                }
            }
            else
                throw new ArgumentOutOfRangeException("The string is null");
        }
        
    }
}
