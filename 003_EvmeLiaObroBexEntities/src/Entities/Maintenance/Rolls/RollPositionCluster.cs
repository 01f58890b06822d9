/*
 * Holds a serializable set of roll measurements and gives it value semantics: operator-side and
 * drive-side diameters, a width reference, a height reference and spare values. Equals and
 * GetHashCode both walk all ten fields in the same order, so two clusters that compare equal also
 * hash alike. CleraData resets the struct in place to its cleared state. Because this is a struct,
 * calling it on a copy leaves the original untouched.
 */
using System;
using Evmelia.ObroBex.Entities.Tracking.Comunication;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    /// <summary>
    /// The DataContract and DataMember attributes select every field for data-contract
    /// serialization. Serializable covers formatters that rely on the runtime serialization
    /// attribute for the same public fields.
    /// </summary>
    [DataContract()]
    [KnownType(typeof(RollPositionCluster))]
    [Serializable()]
    public struct RollPositionCluster : IDispatchable
    {
        [DataMember()]
        public double diameterOperatorSide;

        [DataMember()]
        public double diameterDriveSide;

        [DataMember()]
        public double positionWidthOperatorSide; //Riferimento in larghezza

        [DataMember()]
        public double spare1OperatorSide;

        [DataMember()]
        public double spare2OperatorSide;

        [DataMember()]
        public double positionHeightDriveSide; //Riferimento in altezza

        [DataMember()]
        public double spare1DriveSide;

        [DataMember()]
        public double spare2DriveSide;



        [DataMember()]
        public double spare1;

        [DataMember()]
        public double spare2;

        #region Custom methods

        public override bool Equals(object obj)
        {
            // Any object that is not a boxed RollPositionCluster, null included, is unequal.
            // Otherwise the fields are compared one by one with exact double equality, and the
            // first difference returns false.
            if (obj is RollPositionCluster)
            {
                RollPositionCluster aParameter = (RollPositionCluster)obj;
                if (aParameter.diameterOperatorSide != this.diameterOperatorSide)
                    return false;
                if (aParameter.diameterDriveSide != this.diameterDriveSide)
                    return false;
                if (aParameter.positionWidthOperatorSide != this.positionWidthOperatorSide)
                    return false;
                if (aParameter.spare1OperatorSide != this.spare1OperatorSide)
                    return false;
                if (aParameter.spare2OperatorSide != this.spare2OperatorSide)
                    return false;
                if (aParameter.positionHeightDriveSide != this.positionHeightDriveSide)
                    return false;
                if (aParameter.spare1DriveSide != this.spare1DriveSide)
                    return false;
                if (aParameter.spare2DriveSide != this.spare2DriveSide)
                    return false;
                if (aParameter.spare1 != this.spare1)
                    return false;
                if (aParameter.spare2 != this.spare2)
                    return false;
            }
            else
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // FNV-style hash: it starts from the offset basis, then for each field multiplies by
            // the prime and XORs in the field's double hash. The unchecked cast is needed because
            // 2166136261 exceeds int.MaxValue and would not compile as a constant int otherwise.
            int hash = unchecked((int)2166136261);
            hash = (hash * 16777619) ^ this.diameterOperatorSide.GetHashCode();
            hash = (hash * 16777619) ^ this.diameterDriveSide.GetHashCode();
            hash = (hash * 16777619) ^ this.positionWidthOperatorSide.GetHashCode();
            hash = (hash * 16777619) ^ this.spare1OperatorSide.GetHashCode();
            hash = (hash * 16777619) ^ this.spare2OperatorSide.GetHashCode();
            hash = (hash * 16777619) ^ this.positionHeightDriveSide.GetHashCode();
            hash = (hash * 16777619) ^ this.spare1DriveSide.GetHashCode();
            hash = (hash * 16777619) ^ this.spare2DriveSide.GetHashCode();
            hash = (hash * 16777619) ^ this.spare1.GetHashCode();
            hash = (hash * 16777619) ^ this.spare2.GetHashCode();

            return hash;
        }

        /// <summary>
        /// Azzera tutti i dati del roll position
        /// </summary>
        public void CleraData()
        {
            // Diameters and spares go to 0, but the width and height reference positions go to
            // 999.999. A cleared cluster therefore does not equal default(RollPositionCluster),
            // whose fields are all 0.
            this.diameterOperatorSide = 0;
            this.diameterDriveSide = 0;
            this.positionWidthOperatorSide = 999.999;
            this.spare1OperatorSide = 0;
            this.spare2OperatorSide = 0;
            this.positionHeightDriveSide = 999.999;
            this.spare1DriveSide = 0;
            this.spare2DriveSide = 0;
            this.spare1 = 0;
            this.spare2 = 0;
        }
 
        #endregion
    }
}
