/*
 * Has the same reason, count and Time fields as StoppageData, plus a Workcenter and a dati list of
 * StoppageData rows under it. Its own NumStoppages and Time are stored separately, so nothing here
 * sums them from dati.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/StoppageXWorkcenter/")]
    public class StoppageXWorkcenter : BaseEntity
    {

        [DataMember]
        public string Workcenter
        {
            get;
            set;
        }

        [DataMember]
        public IList<StoppageData> dati
        {
            get;
            set;
        }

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
        /// Worked out from ReasonCode and ReasonDesc on each read, as in StoppageData: code R2 and
        /// description Jam give "R2 : Jam".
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

        [DataMember]
        public double Time
        {
            get;
            set;
        }
    }
}
