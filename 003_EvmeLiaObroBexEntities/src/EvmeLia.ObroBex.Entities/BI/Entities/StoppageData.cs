/*
 * Holds the stoppage count and Time for one reason, identified by ReasonGroup and ReasonCode, and
 * builds a combined code-and-description label from them.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/StoppageData/")]
    public class StoppageData : BaseEntity
    {

        // getter, setter property
        [DataMember]
        public int NumStoppages
        {
            get;
            set;
        }

        [DataMember]
        public string ReasonGroup
        {
            get;
            set;
        }

        [DataMember]
        public string ReasonCode
        {
            get;
            set;
        }

       [DataMember]
        public string ReasonDesc
        {
            get;
            set;
        }

        private string _reasonCodeDesc;

       /// <summary>
       /// Built on every read from ReasonCode and ReasonDesc: code R1 and description Jam give "R1
       /// : Jam", and both null give " : ".
       /// </summary>
       [DataMember]
        public string ReasonCodeDesc
        {

            get
            {
                return ReasonCode + " : " + ReasonDesc;
            }
            set
            {
                _reasonCodeDesc = value;
            }
        }

        /// <summary>
        /// A double, so fractional Time values are kept; its unit is not fixed here.
        /// </summary>
        [DataMember]
        public double Time
        {
            get;
            set;
        }
    }
}
