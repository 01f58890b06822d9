/*
 * Extends BaseStock with order-related data: order references, customer, product identity, and a
 * quantity, batch count, meters and unit string. It adds storage only. CreateClone comes from
 * BaseStock, which builds a plain BaseStock, so a clone keeps the stock values and details but
 * none of the fields declared here.
 */
using System;
using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Warehouse.Stocks
{
    public class OrderStock : BaseStock
    {
        /// <summary>
        /// Po, Opr, Plant, So and Pos are plain strings with no format checks.
        /// </summary>
        String _po;
        String _opr;
        String _plant;
        String _so;
        String _pos;
        String _customerCode;
        String _customerDescription;
        String _productGroup;
        String _productCode;
        String _productVersion;
        String _productDescription;
        /// <summary>
        /// An int, unlike the decimal StockVal inherited from BaseStock; nothing here keeps the two
        /// in step.
        /// </summary>
        int _quantity;
        /// <summary>
        /// Int16 caps the batch count at 32767.
        /// </summary>
        Int16 _numBatches;
        /// <summary>
        /// A double here, while BatchStock keeps meters as a decimal.
        /// </summary>
        double _meters;
        /// <summary>
        /// A free-form unit string, separate from the inherited nullable StockUM; setting one does
        /// not change the other.
        /// </summary>
        String _um;

        public String Po
        {
            get { return _po; }
            set { _po = value; }
        }
        public String Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }
        public String Plant
        {
            get { return _plant; }
            set { _plant = value; }
        }
        public String So
        {
            get { return _so; }
            set { _so = value; }
        }
        public String Pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        public String CustomerCode
        {
            get { return _customerCode; }
            set { _customerCode = value; }
        }
        public String CustomerDescription
        {
            get { return _customerDescription; }
            set { _customerDescription = value; }
        }
        public String ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public String ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }
        public String ProductDescription
        {
            get { return _productDescription; }
            set { _productDescription = value; }
        }
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public Int16 NumBatches
        {
            get { return _numBatches; }
            set { _numBatches = value; }
        }
        public double Meters
        {
            get { return _meters; }
            set { _meters = value; }
        }
        public String Um
        {
            get { return _um; }
            set { _um = value; }
        }
    }
}
