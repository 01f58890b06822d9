/*
 * Adds a ProductCode to BaseStockBatchTime, so a monthly time record with its derived
 * Days/Hours/Minutes and Indice belongs to one product; StockTimeEntity keeps lists of these.
 */
using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Balance
{
    [DataContract(Namespace = "http://schemas.vendor.example/StockBatchTime/")]
    public class StockBatchTime : BaseStockBatchTime
    {
        private String _productCode;
        
        [DataMember]
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
    } // end class StockBatchTime
} // end namespace
