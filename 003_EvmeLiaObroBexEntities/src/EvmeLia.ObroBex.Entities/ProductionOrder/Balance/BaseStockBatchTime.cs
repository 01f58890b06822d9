/*
 * Holds a monthly time figure for stock batches, with Year and Month as keys, a raw Totaltime, a
 * bundle count and a derived Days/Hours/Minutes split. The split is computed only inside the
 * Totaltime setter, and the Indice getter computes its value from Totaltime and NumberOfBundle
 * each time it is read.
 */
using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Balance
{
    [DataContract(Namespace = "http://schemas.vendor.example/BaseStockBatchTime/")]
    public class BaseStockBatchTime : BaseEntity
    {
        private Int16 _year;
        private Int16 _month;
        private Int64 _totalTime;
        private Int32 _nBundles;
        private Int32 _hours;
        private Int32 _minutes;
        private Int32 _days;
        private Double _indice;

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
        public Int64 Totaltime
        {
            get { return _totalTime; }
            // Setting Totaltime overwrites Hours, Minutes and Days, so values assigned to those
            // before it are lost. Trace with 90000: 90000 / 60m = 1500 minutes, which TimeSpan
            // splits into 1 day, 1 hour, 0 minutes. Convert.ToInt32 on a decimal rounds halves to
            // even, and it throws OverflowException when the quotient exceeds Int32.MaxValue.
            set {
                _totalTime = value;
                TimeSpan span = new TimeSpan(0, Convert.ToInt32(_totalTime / 60m), 0);
                _hours = span.Hours;
                _minutes = span.Minutes;
                _days = span.Days;
            }
        }

        [DataMember]
        public Int32 NumberOfBundle
        {
            get { return _nBundles; }
            set { _nBundles = value; }
        }

        [DataMember]
        public int Hours
        {
            get { return _hours; }
            set { _hours = value; }
        }

        [DataMember]
        public int Minutes
        {
            get { return _minutes; }
            set { _minutes = value; }
        }

        [DataMember]
        public Int32 Days
        {
            get { return _days; }
            set { _days = value; }
        }

        [DataMember]
        public Double Indice
        {
            // Returns Totaltime / 1024 / NumberOfBundle rounded to two decimals with Math.Round's
            // default half-to-even rule, for example 20480 over 4 bundles gives 5.00; zero or
            // negative bundle counts yield 0 instead of a division by zero.
            get {
                if (NumberOfBundle > 0)
                    return Math.Round(Convert.ToDouble(Totaltime) / 1024 / NumberOfBundle, 2);
                else
                    return 0;
            }
            set { _indice = value; }
        }
    } // end class BaseStockBatchTime
} // end namespace
