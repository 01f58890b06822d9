/*
 * Splits a bench load into a standard part and a non-standard part, each with a quantity and a Pzz
 * count; TotalBenchQuantity adds the two quantities and ignores the Pzz counts.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder
{
    public class BenchDivision : BaseEntity
    {
        public int StandardBenchPzz
        {
            get { return _standardBenchPzz; }
            set { _standardBenchPzz = value; }
        }

        public int StandardBenchQuantity
        {
            get { return _standardBenchQuantity; }
            set { _standardBenchQuantity = value; }
        }

        public int NonStandardBenchPzz
        {
            get { return _nonStandardBenchPzz; }
            set { _nonStandardBenchPzz = value; }
        }
        public int NonStandardBenchQuantity
        {
            get { return _nonStandardBenchQuantity; }
            set { _nonStandardBenchQuantity = value; }
        }
        public int TotalBenchQuantity
        {
            get { return _standardBenchQuantity + _nonStandardBenchQuantity; }
        }

        private int _standardBenchPzz = 0;
        private int _standardBenchQuantity = 0;
        private int _nonStandardBenchPzz = 0;
        private int _nonStandardBenchQuantity = 0;
        public BenchDivision() { }
        /// <summary>
        /// Arguments come quantity first, then Pzz, for each part: new BenchDivision(3, 10, 1, 4)
        /// gives StandardBenchQuantity 3, StandardBenchPzz 10 and TotalBenchQuantity 4.
        /// </summary>
        public BenchDivision(int standardbench, int standardbenchpzz, int nonstandardbench, int nonstandardbenchpzz)
        {
            _standardBenchQuantity = standardbench;
            _standardBenchPzz = standardbenchpzz;
            _nonStandardBenchQuantity = nonstandardbench;
            _nonStandardBenchPzz = nonstandardbenchpzz;
        }
    }
}
