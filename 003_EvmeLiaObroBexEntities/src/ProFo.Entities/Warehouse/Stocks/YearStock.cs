/*
 * Extends BaseStock with the fiscal year, warehouse and product identity of a yearly stock figure.
 * It only stores these values. CreateClone is inherited from BaseStock and returns a plain
 * BaseStock, so a clone drops them.
 */
using System;
using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Warehouse.Stocks
{
    public class YearStock : BaseStock
    {
        /// <summary>
        /// Held by reference as assigned; nothing here checks that it fits the warehouse or
        /// product.
        /// </summary>
        FiscalYear _fiscalYear;
        Warehouse _warehouse;
        String _productGroup;
        String _productCode;
        String _productVersion;
        String _productDescription;

        public FiscalYear FiscalYear
        {
            get { return _fiscalYear; }
            set { _fiscalYear = value; }
        }

        public Warehouse Warehouse
        {
            get { return _warehouse; }
            set { _warehouse = value; }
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
