/*
 * Base record shared by DWHConsumedBatch, DWHProducedBatch and DWHProducedScrap: product
 * identification, order references Po, Opr, So and SoPosition, shift and operator, work center,
 * dimensions, material attributes and timing. Every property is a DataMember, so under
 * data-contract serialization each one is written under its property name. There is no logic; the
 * class only holds values, and derived types add their own quantities and status.
 */
using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Balance
{
    /// <summary>
    /// Each subclass declares its own contract namespace, so this one applies only to the base
    /// members.
    /// </summary>
    [DataContract(Namespace = "http://schemas.vendor.example/DWHBaseBatch/")]
    public class DWHBaseBatch : BaseEntity
    {
        #region Fields

        /// <summary>
        /// Not nullable, so an instance whose InsDate was never assigned holds DateTime.MinValue.
        /// </summary>
        DateTime _insDate;

        /// <summary>
        /// Start and End are nullable, unlike InsDate, so either can be absent; callers must check
        /// HasValue before reading the value.
        /// </summary>
        DateTime? _start;
        DateTime? _end;

        String _productGroup;
        String _productCode;
        String _productVersion;
        String _productDesc;

        String _po;
        String _opr;
        String _so;
        String _soPosition;
        /// <summary>
        /// ShiftId and OperatorId are Guids kept beside the text Shift and Operator; nothing keeps
        /// each pair consistent, and an unset Guid is Guid.Empty.
        /// </summary>
        Guid _shiftId;
        String _shift;
        Guid _operatorId;
        String _operator;
        String _workcenter;

        /// <summary>
        /// Dimensions are decimals defaulting to 0, so 0 cannot be told apart from an unset value.
        /// </summary>
        Decimal _diameter;
        Decimal _thickness;
        Decimal _lenght;

        /// <summary>
        /// Material attribute strings have no initializer and are null until set.
        /// </summary>
        String _norma;
        String _material;
        String _shape;
        String _heat;

        #endregion

        #region Properties

        [DataMember]
        public String Po
        {
            get { return _po; }
            set { _po = value; }
        }

        [DataMember]
        public String Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }

        [DataMember]
        public String So
        {
            get { return _so; }
            set { _so = value; }
        }

        [DataMember]
        public String SoPosition
        {
            get { return _soPosition; }
            set { _soPosition = value; }
        }

        [DataMember]
        public String Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        [DataMember]
        public Guid ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }

        [DataMember]
        public String Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        [DataMember]
        public Guid OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        }
        [DataMember]
        public DateTime? Start
        {
            get { return _start; }
            set { _start = value; }
        }
        [DataMember]
        public DateTime? End
        {
            get { return _end; }
            set { _end = value; }
        }
        [DataMember]
        public String ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }

        [DataMember]
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        [DataMember]
        public String ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        [DataMember]
        public String ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        [DataMember]
        public String Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        [DataMember]
        public Decimal Thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }

        [DataMember]
        public Decimal Diameter
        {
            get { return _diameter; }
            set { _diameter = value; }
        }

        /// <summary>
        /// Length reads and writes the field _lenght; the contract member name is Length, taken
        /// from the property.
        /// </summary>
        [DataMember]
        public Decimal Length
        {
            get { return _lenght; }
            set { _lenght = value; }
        }

        [DataMember]
        public String Norma
        {
            get { return _norma; }
            set { _norma = value; }
        }

        [DataMember]
        public String Material
        {
            get { return _material; }
            set { _material = value; }
        }

        [DataMember]
        public String Shape
        {
            get { return _shape; }
            set { _shape = value; }
        }

        [DataMember]
        public String Heat
        {
            get { return _heat; }
            set { _heat = value; }
        }

        [DataMember]
        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }
        #endregion
    } // end class DWHBaseBatch
} // end namespace
