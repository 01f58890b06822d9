/*
 * Carries a fixed block of double readings as a serializable value type. It has eight-suffix sets
 * for diameter, position, two spare groups and spacer, then two angles, five single spares and
 * three speed trims. Equals compares all fifty fields one by one and CleraData resets all fifty. A
 * field added to the struct therefore has to be added to both methods, and marked DataMember, to
 * be included in data contract serialization.
 */
using System;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    /// <summary>
    /// Serializable lets the struct go through serializers that rely on that attribute, and
    /// DataContract with DataMember lets it go through the data contract serializer. The KnownType
    /// entry names the struct itself.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.Serialization.KnownType(typeof(RollPosition))]    

    public struct RollPosition : Entities.Tracking.Comunication.IDispatchable
    {
        /// <summary>
        /// Every field is a public DataMember without an explicit Name, so the serialized member
        /// name is the field name and renaming a field changes the contract. Each of the five
        /// grouped sets uses the same suffixes in the same order: Top, TopOperatorSide,
        /// OperatorSide, BottomOperatorSide, Bottom, BottomDriveSide, DriveSide, TopDriveSide.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double diameterTop;
        [System.Runtime.Serialization.DataMember]
        public double diameterTopOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double diameterOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double diameterBottomOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double diameterBottom;
        [System.Runtime.Serialization.DataMember]
        public double diameterBottomDriveSide;
        [System.Runtime.Serialization.DataMember]
        public double diameterDriveSide;
        [System.Runtime.Serialization.DataMember]
        public double diameterTopDriveSide;

        /// <summary>
        /// Position readings. CleraData sets these to 999.999 instead of zero, so a cleared value
        /// does not equal default(RollPosition).
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double positionTop;
        [System.Runtime.Serialization.DataMember]
        public double positionTopOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double positionOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double positionBottomOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double positionBottom;
        [System.Runtime.Serialization.DataMember]
        public double positionBottomDriveSide;
        [System.Runtime.Serialization.DataMember]
        public double positionDriveSide;
        [System.Runtime.Serialization.DataMember]
        public double positionTopDriveSide;

        /// <summary>
        /// First spare group, zeroed by CleraData and compared field by field in Equals like the
        /// groups before it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double spare1Top;
        [System.Runtime.Serialization.DataMember]
        public double spare1TopOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double spare1OperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double spare1BottomOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double spare1Bottom;
        [System.Runtime.Serialization.DataMember]
        public double spare1BottomDriveSide;
        [System.Runtime.Serialization.DataMember]
        public double spare1DriveSide;
        [System.Runtime.Serialization.DataMember]
        public double spare1TopDriveSide;

        /// <summary>
        /// Second spare group, with the same eight suffixes and the same zero reset.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double spare2Top;
        [System.Runtime.Serialization.DataMember]
        public double spare2TopOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double spare2OperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double spare2BottomOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double spare2Bottom;
        [System.Runtime.Serialization.DataMember]
        public double spare2BottomDriveSide;
        [System.Runtime.Serialization.DataMember]
        public double spare2DriveSide;
        [System.Runtime.Serialization.DataMember]
        public double spare2TopDriveSide;

        /// <summary>
        /// Spacer readings, also reset to zero by CleraData.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double spacerTop;
        [System.Runtime.Serialization.DataMember]
        public double spacerTopOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double spacerOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double spacerBottomOperatorSide;
        [System.Runtime.Serialization.DataMember]
        public double spacerBottom;
        [System.Runtime.Serialization.DataMember]
        public double spacerBottomDriveSide;
        [System.Runtime.Serialization.DataMember]
        public double spacerDriveSide;
        [System.Runtime.Serialization.DataMember]
        public double spacerTopDriveSide;

        /// <summary>
        /// Two angle values outside the eight-suffix pattern; both methods handle them right after
        /// the spacer group.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double angleAlfa1;
        [System.Runtime.Serialization.DataMember]
        public double angleAlfa2;

        /// <summary>
        /// Five single spare values, numbered on from the two spare groups and reset to zero.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double spare3;
        [System.Runtime.Serialization.DataMember]
        public double spare4;
        [System.Runtime.Serialization.DataMember]
        public double spare5;
        [System.Runtime.Serialization.DataMember]
        public double spare6;
        [System.Runtime.Serialization.DataMember]
        public double spare7;

        /// <summary>
        /// Three speed trim values, last in the declaration and last in both Equals and CleraData.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double speedTrimBD;
        [System.Runtime.Serialization.DataMember]
        public double speedTrimBottom;
        [System.Runtime.Serialization.DataMember]
        public double speedTrimTop;

        /// <summary>
        /// Returns false for null or any object that is not a RollPosition; otherwise it compares
        /// each field with the double != operator and stops at the first difference. The test is
        /// exact: 0.1 + 0.2 and 0.3 count as different, 0.0 and -0.0 count as equal, and a NaN
        /// field makes the value unequal even to a copy of itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is RollPosition)
            {
                RollPosition toCompare = (RollPosition)obj;
                if (toCompare.diameterTop != this.diameterTop) return false;
                if (toCompare.diameterTopOperatorSide != this.diameterTopOperatorSide) return false;
                if (toCompare.diameterOperatorSide != this.diameterOperatorSide) return false;
                if (toCompare.diameterBottomOperatorSide != this.diameterBottomOperatorSide) return false;
                if (toCompare.diameterBottom != this.diameterBottom) return false;
                if (toCompare.diameterBottomDriveSide != this.diameterBottomDriveSide) return false;
                if (toCompare.diameterDriveSide != this.diameterDriveSide) return false;
                if (toCompare.diameterTopDriveSide != this.diameterTopDriveSide) return false;

                if (toCompare.positionTop != this.positionTop) return false;
                if (toCompare.positionTopOperatorSide != this.positionTopOperatorSide) return false;
                if (toCompare.positionOperatorSide != this.positionOperatorSide) return false;
                if (toCompare.positionBottomOperatorSide != this.positionBottomOperatorSide) return false;
                if (toCompare.positionBottom != this.positionBottom) return false;
                if (toCompare.positionBottomDriveSide != this.positionBottomDriveSide) return false;
                if (toCompare.positionDriveSide != this.positionDriveSide) return false;
                if (toCompare.positionTopDriveSide != this.positionTopDriveSide) return false;

                if (toCompare.spare1Top != this.spare1Top) return false;
                if (toCompare.spare1TopOperatorSide != this.spare1TopOperatorSide) return false;
                if (toCompare.spare1OperatorSide != this.spare1OperatorSide) return false;
                if (toCompare.spare1BottomOperatorSide != this.spare1BottomOperatorSide) return false;
                if (toCompare.spare1Bottom != this.spare1Bottom) return false;
                if (toCompare.spare1BottomDriveSide != this.spare1BottomDriveSide) return false;
                if (toCompare.spare1DriveSide != this.spare1DriveSide) return false;
                if (toCompare.spare1TopDriveSide != this.spare1TopDriveSide) return false;

                if (toCompare.spare2Top != this.spare2Top) return false;
                if (toCompare.spare2TopOperatorSide != this.spare2TopOperatorSide) return false;
                if (toCompare.spare2OperatorSide != this.spare2OperatorSide) return false;
                if (toCompare.spare2BottomOperatorSide != this.spare2BottomOperatorSide) return false;
                if (toCompare.spare2Bottom != this.spare2Bottom) return false;
                if (toCompare.spare2BottomDriveSide != this.spare2BottomDriveSide) return false;
                if (toCompare.spare2DriveSide != this.spare2DriveSide) return false;
                if (toCompare.spare2TopDriveSide != this.spare2TopDriveSide) return false;

                if (toCompare.spacerTop != this.spacerTop) return false;
                if (toCompare.spacerTopOperatorSide != this.spacerTopOperatorSide) return false;
                if (toCompare.spacerOperatorSide != this.spacerOperatorSide) return false;
                if (toCompare.spacerBottomOperatorSide != this.spacerBottomOperatorSide) return false;
                if (toCompare.spacerBottom != this.spacerBottom) return false;
                if (toCompare.spacerBottomDriveSide != this.spacerBottomDriveSide) return false;
                if (toCompare.spacerDriveSide != this.spacerDriveSide) return false;
                if (toCompare.spacerTopDriveSide != this.spacerTopDriveSide) return false;

                if (toCompare.angleAlfa1 != this.angleAlfa1) return false;
                if (toCompare.angleAlfa2 != this.angleAlfa2) return false;

                if (toCompare.spare3 != this.spare3) return false;
                if (toCompare.spare4 != this.spare4) return false;
                if (toCompare.spare5 != this.spare5) return false;
                if (toCompare.spare6 != this.spare6) return false;
                if (toCompare.spare7 != this.spare7) return false;

                if (toCompare.speedTrimBD != this.speedTrimBD) return false;
                if (toCompare.speedTrimBottom != this.speedTrimBottom) return false;
                if (toCompare.speedTrimTop != this.speedTrimTop) return false;

            }
            else return false;
            // Reached only when obj is a RollPosition and none of the fifty field checks returned
            // false.
            return true;
        }

        /// <summary>
        /// Uses the ValueType default hash instead of combining the fields itself.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// Resets this instance in place. Every diameter, spare, spacer, angle and speed trim field
        /// becomes 0, and the eight position fields become 999.999. After the call, Equals against
        /// default(RollPosition) fails at the positionTop check, since 999.999 != 0. Because
        /// RollPosition is a mutable struct, calling this on a value returned by a property or held
        /// in a readonly field changes only a temporary copy, and the stored value keeps its old
        /// readings.
        /// </summary>
        public void CleraData() 
        {
            diameterTop = 0;
            diameterTopOperatorSide = 0;
            diameterOperatorSide = 0;
            diameterBottomOperatorSide = 0;
            diameterBottom = 0;
            diameterBottomDriveSide = 0;
            diameterDriveSide = 0;
            diameterTopDriveSide = 0;

            // Each position field gets 999.999 rather than zero, so a cleared position reads
            // 999.999, not 0.
            positionTop = 999.999;
            positionTopOperatorSide = 999.999;
            positionOperatorSide = 999.999;
            positionBottomOperatorSide = 999.999;
            positionBottom = 999.999;
            positionBottomDriveSide = 999.999;
            positionDriveSide = 999.999;
            positionTopDriveSide = 999.999;

            spare1Top = 0;
            spare1TopOperatorSide = 0;
            spare1OperatorSide = 0;
            spare1BottomOperatorSide = 0;
            spare1Bottom = 0;
            spare1BottomDriveSide = 0;
            spare1DriveSide = 0;
            spare1TopDriveSide = 0;

            spare2Top = 0;
            spare2TopOperatorSide = 0;
            spare2OperatorSide = 0;
            spare2BottomOperatorSide = 0;
            spare2Bottom = 0;
            spare2BottomDriveSide = 0;
            spare2DriveSide = 0;
            spare2TopDriveSide = 0;

            spacerTop = 0;
            spacerTopOperatorSide = 0;
            spacerOperatorSide = 0;
            spacerBottomOperatorSide = 0;
            spacerBottom = 0;
            spacerBottomDriveSide = 0;
            spacerDriveSide = 0;
            spacerTopDriveSide = 0;

            angleAlfa1 = 0;
            angleAlfa2 = 0;

            spare3 = 0;
            spare4 = 0;
            spare5 = 0;
            spare6 = 0;
            spare7 = 0;

            speedTrimBD = 0;
            speedTrimBottom = 0;
            speedTrimTop = 0;
        }

    }
}
