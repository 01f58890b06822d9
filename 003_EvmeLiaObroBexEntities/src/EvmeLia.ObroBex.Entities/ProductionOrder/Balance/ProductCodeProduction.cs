/*
 * Holds production totals for a product code and description in a given Year and Month: weight,
 * pieces and meters. Every property is a DataMember and there is no logic; values are stored as
 * assigned, with decimals at 0 and strings null until set.
 */
using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Balance
{
    [DataContract(Namespace = "http://schemas.vendor.example/ProductCodeProduction/")]
    public class ProductCodeProduction : BaseEntity
    {
        private String _productCode;
        private String _productDesc;
        private Decimal _weight;
        /// <summary>
        /// Int32, wider than the UInt16 Pieces of the batch records, so a value above 65535 fits
        /// here.
        /// </summary>
        private Int32 _pieces;
        private Decimal _meters;
        /// <summary>
        /// Year and Month are Int16 with no range check, so a Month outside 1..12 is accepted.
        /// </summary>
        private Int16 _year;
        private Int16 _month;

        [DataMember]
        public Int16 Year
        {
            get { return _year; }
            set { _year = value; }
        }

        [DataMember]
        public Int16 Month
        {
            get { return _month; }
            set { _month = value; }
        }

        [DataMember]
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        [DataMember]
        public String ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        [DataMember]
        public Decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        [DataMember]
        public Int32 Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }

        [DataMember]
        public Decimal Meters
        {
            get { return _meters; }
            set { _meters = value; }
        }
    } // end class ProductCodeProduction
} // end namespace
