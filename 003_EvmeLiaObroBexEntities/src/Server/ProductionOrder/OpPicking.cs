/*
 * Represents a material picking tied to one production order operation. It extends
 * BasePicking<FeatureCode> with the order number (Po) and operation code it belongs to, plus a
 * father order and father operation. The constructors that take an Operation copy its Po and Opr,
 * so the picking is linked to that operation when it is created. Afterwards, Operation's Opr
 * setter rewrites the Operation field of every picking in its collection. CreateClone goes through
 * the copy constructor, which copies all four link fields after the base copy.
 */
using System;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;
using System.Xml.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.PO
{
    /// <summary>
    /// XmlInclude lets XmlSerializer handle FeatureItem instances that appear in this type's
    /// members.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(FeatureItem))]
    public class OpPicking : BasePicking<FeatureCode>
    {
        /// <summary>
        /// The link fields start empty, not null. The constructors that take an Operation set only
        /// Po and Operation, so both father fields stay empty.
        /// </summary>
        private string _po = string.Empty;
        private string _operation = string.Empty;
        private string _fatherPo = string.Empty;
        private string _fatherOperation = string.Empty;

        public OpPicking()
            : base()
        {
        }

        /// <summary>
        /// Copy constructor used by CreateClone. BasePicking copies its own part first, then the
        /// four link strings are copied from item.
        /// </summary>
        public OpPicking(OpPicking item)
            : base(item)
        {
            _po = item.Po;
            _operation = item.Operation;
            _fatherPo = item.FatherPo;
            _fatherOperation = item.FatherOperation;
        }

        /// <summary>
        /// Reads currentOp.Opr and currentOp.Po, so currentOp must not be null.
        /// </summary>
        public OpPicking(string productCode, string productDesc, string productGroup, string productVersion, decimal quantity, UnitOfMeasure um, Operation currentOp)
            : base(productCode, productDesc, productGroup, productVersion, quantity, um)
        {
            _operation = currentOp.Opr;
            _po = currentOp.Po;
        }

        public OpPicking(string productCode, string productDesc, string productGroup, string productVersion, decimal quantity, UnitOfMeasure um, Operation currentOp, AbstractFeatures<FeatureCode> features)
            : base(productCode, productDesc, productGroup, productVersion, quantity, um, features)
        {
            _operation = currentOp.Opr;
            _po = currentOp.Po;
        }

        /// <summary>
        /// Builds the base part from a batch field, then links the picking to opr's order and
        /// operation code.
        /// </summary>
        public OpPicking(BatchField bf, Operation opr)
            : base(bf)
        {
            _po = opr.Po;
            _operation = opr.Opr;
        }

        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        public string Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        public string FatherPo
        {
            get { return _fatherPo; }
            set { _fatherPo = value; }
        }

        public string FatherOperation
        {
            get { return _fatherOperation; }
            set { _fatherOperation = value; }
        }

        public override BaseEntity CreateClone()
        {
            return new OpPicking(this);
        }
    }
}
