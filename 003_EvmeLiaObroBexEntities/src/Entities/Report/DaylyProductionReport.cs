/*
 * Holds one day's production totals for a workcenter and product line, pairing consumed and
 * produced amounts in kilograms, meters, pieces and a generic quantity. The date and the
 * consumed-minus-produced difference are derived on every read from the current values, so they
 * cannot go stale or be assigned.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Report
{
    public class DaylyProductionReport : BaseEntity
    {     
        public UnitOfMeasure ConsumedQtyUm { get; set; }
        public UnitOfMeasure ProducedQtyUm { get; set; }

        public decimal ConsumedKgs { get; set; }

        public decimal ProducedKgs { get; set; }

        public decimal ConsumedMeters { get; set; }

        public decimal ProducedMeters { get; set; }

        public string Workcenter { get; set; }

        public decimal ConsumedQuantity { get; set; }
        public decimal ProducedQuantity { get; set; }

        public decimal ConsumedPieces { get; set; }

        public decimal ProducedPieces { get; set; }

        public string ProductLine { get; set; }

        public short Year { get; set; }

        public short Month { get; set; }

        public short Day { get; set; }

        /// <summary>
        /// Throws ArgumentOutOfRangeException while Year, Month or Day is still 0 or they form an
        /// invalid date, so read it only after all three are set.
        /// </summary>
        public DateTime Date { get { return new DateTime(Year, Month, Day);} }

        public decimal Difference { get { return ConsumedQuantity - ProducedQuantity; } }

        private decimal _differencePercent;
        public decimal DifferencePercent
        {
            get
            {
                _differencePercent = 0;

                // Zero or negative consumption yields 0 instead of dividing. Otherwise, consumed
                // 200 and produced 150 give Difference 50 and 25.00, with Math.Round using
                // banker's rounding to two places.
                if (ConsumedQuantity > 0)
                        _differencePercent = Math.Round((Difference / ConsumedQuantity) * 100, 2);

                return _differencePercent;
            }
        }

        /// <summary>
        /// Defaults to Kg and is independent of the ConsumedQtyUm and ProducedQtyUm values.
        /// </summary>
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        public UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }

    }
}
