/*
 * Extends BaseStock with the warehouse, location and product identity that a stock figure belongs
 * to. It only stores these values. CreateClone is inherited from BaseStock and returns a plain
 * BaseStock, so a clone drops them.
 */
using System;
using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Warehouse.Stocks
{
    public class ProductStock : BaseStock
    {
        /// <summary>
        /// References are stored as given; the class neither copies nor validates them.
        /// </summary>
        Warehouse _warehouse;
        Location _location;
        String _productGroup;
        String _productCode;
        String _productVersion;
        String _productDescription;

        public Warehouse Warehouse
        {
            get { return _warehouse; }
            set { _warehouse = value; }
        }
        public Location Location
        {
            get { return _location; }
            set { _location = value; }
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
    }
}
