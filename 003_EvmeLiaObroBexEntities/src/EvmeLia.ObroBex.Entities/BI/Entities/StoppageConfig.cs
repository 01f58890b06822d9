/*
 * Describes one stoppage reason: its group, code, description and StoppageType. Two instances are
 * equal when ReasonsCode and ReasonGroup match, whatever their description or type, and the hash
 * uses the same two fields, so equal instances share a hash and the pair can serve as a dictionary
 * or set key.
 */
using Evmelia.ObroBex.Entities.BI.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.BI
{
    public class StoppageConfig : BaseEntity
    {
        private StoppageType _stoppageType;

        private string _reasonsCode;

        private string _reasonsDesc;

        private string _reasonGroup;

        public string ReasonGroup
        {
            get { return _reasonGroup; }
            set { _reasonGroup = value; }
        }

        public string ReasonsDesc
        {
            get { return _reasonsDesc; }
            set { _reasonsDesc = value; }
        }

        public StoppageType StoppageType
        {
            get { return _stoppageType; }
            set { _stoppageType = value; }
        }


        public string ReasonsCode
        {
            get { return _reasonsCode; }
            set { _reasonsCode = value; }
        }


        public override string ToString()
        {
            // With group A, code 05 and description Motor this gives "A : 05 - Motor"; a null part
            // becomes empty text in the concatenation.
            return _reasonGroup + " : " + _reasonsCode + " - " + _reasonsDesc;
        }


        public override bool Equals(object obj)
        {
            if (obj != null && obj is StoppageConfig)
            {
                StoppageConfig tmp = (StoppageConfig)obj;
                return ( tmp.ReasonsCode == _reasonsCode && tmp.ReasonGroup == _reasonGroup );
            }
            else
                return false;
        }

        public override int GetHashCode()
        {
            int temp = -2128831035;
            // Both codes must be non-null here, since GetHashCode is called on each of them
            // directly; Equals has no such requirement because it compares with ==.
            temp = temp * 16777619 ^ ReasonsCode.GetHashCode();
            temp = temp * 16777619 ^ ReasonGroup.GetHashCode();
            return temp;
        }

    }
}
