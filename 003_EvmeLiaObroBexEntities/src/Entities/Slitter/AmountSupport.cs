/*
 * Holds up to three quantities, each tagged with its own unit of measure, and returns the one
 * whose unit matches a requested unit. All quantities start at 0 and all units at None until they
 * are set.
 */
using Evmelia.ObroBex.Entities.ApplicationEnums;


namespace Evmelia.ObroBex.Entities.Slitter
{
    public class AmountSupport : BaseEntity
    {
        public decimal Qty1 { get { return _qty1; } set { _qty1 = value; } }
        public UnitOfMeasure Qty1Um { get { return _qty1Um; } set { _qty1Um = value; } }
        public decimal Qty2 { get { return _qty2; } set { _qty2 = value; } }
        public UnitOfMeasure Qty2Um { get { return _qty2Um; } set { _qty2Um = value; } }
        public decimal Qty3 { get { return _qty3; } set { _qty3 = value; } }
        public UnitOfMeasure Qty3Um { get { return _qty3Um; } set { _qty3Um = value; } }

        private decimal _qty1 = 0;
        private UnitOfMeasure _qty1Um = UnitOfMeasure.None;
        private decimal _qty2 = 0;
        private UnitOfMeasure _qty2Um = UnitOfMeasure.None;
        private decimal _qty3 = 0;
        private UnitOfMeasure _qty3Um = UnitOfMeasure.None;
        /// <summary>
        /// Checks the slots in order 1, 2, 3 and returns the first whose unit equals um, or 0 if
        /// none match. If two slots share a unit, the lower slot wins. Because every unit defaults
        /// to None, asking for None returns _qty1.
        /// </summary>
        public decimal CopyToProperty(UnitOfMeasure um)
        {
            if (um == _qty1Um)
            {
                return _qty1;
            }
            else if (um == _qty2Um)
            {
                return _qty2;
            }
            else if (um == _qty3Um)
            {
                return _qty3;
            }
            else return 0;
        }
    }
}
