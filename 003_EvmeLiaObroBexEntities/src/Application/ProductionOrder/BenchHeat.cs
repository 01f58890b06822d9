/*
 * Holds the furnace settings for one work center, production order and heat: line speed, quantity
 * and piece counts for two benches, an optional annealing treatment, twelve zone set points and a
 * cooling-zone cut-off. Identity rests only on Workcenter, Po and Heat. Equals, GetHashCode and
 * Compare all use those three, so two objects with different set points still count as the same.
 * The copy constructor, which CreateClone calls, copies every field declared here. It rebuilds the
 * treatment wrapper from its value and copies the set points into this object's own array, so
 * later edits to a clone leave the source alone.
 */
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder
{
    /// <summary>
    /// Entity delle specifiche del forno aggiornate dalla linea e dall'oraginzazione
    /// </summary>
    public class BenchHeat : BaseEntity
    {
        /// <summary>
        /// Leaves strings empty, numbers zero and the treatment null, as the field initializers set
        /// them.
        /// </summary>
        public BenchHeat() { }

        public BenchHeat(BenchHeat copy) : this()
        {
            _po = copy.Po;
            _heat = copy.Heat;
            _workcenter = copy.Workcenter;
            _speed = copy.Speed;
            _bench1Quantity = copy.Bench1Quantity;
            _bench1Pieces = copy.Bench1Pieces;
            _bench2Quantity = copy.Bench2Quantity;
            _bench2Pieces = copy.Bench2Pieces;
            // A null treatment stays null; otherwise a new wrapper is built from the value, so the
            // clone does not share the source's treatment object.
            if (copy.Treatment != null)
            {
                _treatment = new AnnealingTreatmentEnum(copy.Treatment.Value);
            }
            else
            {
                _treatment = null;
            }
            // Field initializers run before this body, so _zoneSetPoints is already a fresh
            // 12-element array here; values are copied index by index rather than sharing the
            // source array.
            for (int ix = 0; ix < _zoneSetPoints.Length; ix++)
            {
                _zoneSetPoints[ix] = copy.GetZoneSetPoint(ix);
            }
            _coolingZoneCutOff = copy.CoolingZoneCutOff;
        }

        public override BaseEntity CreateClone()
        {
            return new BenchHeat(this);
        }

        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj != null && obj is BenchHeat)
            {
                BenchHeat match = (BenchHeat)obj;
                // Plain string equality on the three keys; Speed, bench counts, treatment, set
                // points and cut-off are ignored.
                ret = match._workcenter == _workcenter && match._po == _po && match._heat == _heat;
            }
            return ret;
        }

        /// <summary>
        /// Hashes the same three keys that Equals compares, so equal objects hash alike. Each key
        /// must be non-null, because GetHashCode is called on it, whereas Equals accepts nulls.
        /// </summary>
        public override int GetHashCode()
        {
            const int p = 16777619;
            int hash = unchecked((int)2166136261);

            hash = (hash * p) ^ Workcenter.GetHashCode();
            hash = (hash * p) ^ Po.GetHashCode();
            hash = (hash * p) ^ Heat.GetHashCode();

            return hash;
        }

        /// <summary>
        /// Same identity test as Equals, so it reports a match even when set points or counts
        /// differ.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        private string _po = "";
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        private string _heat = "";
        public string Heat
        {
            get { return _heat; }
            set { _heat = value; }
        }

        private string _workcenter = "";
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        private double _speed = 0;
        public double Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        private int _bench1Quantity = 0;
        public int Bench1Quantity
        {
            get { return _bench1Quantity; }
            set { _bench1Quantity = value; }
        }

        private int _bench1Pieces = 0;
        public int Bench1Pieces
        {
            get { return _bench1Pieces; }
            set { _bench1Pieces = value; }
        }

        private int _bench2Quantity = 0;
        public int Bench2Quantity
        {
            get { return _bench2Quantity; }
            set { _bench2Quantity = value; }
        }

        private int _bench2Pieces = 0;
        public int Bench2Pieces
        {
            get { return _bench2Pieces; }
            set { _bench2Pieces = value; }
        }

        private AnnealingTreatmentEnum _treatment = null;
        public AnnealingTreatmentEnum Treatment
        {
            get { return _treatment; }
            set { _treatment = value; }
        }

        /// <summary>
        /// Localized treatment text, or an empty string when no treatment is set.
        /// </summary>
        public string TreatmentString
        {
            get
            {
                string ret = string.Empty;
                if (_treatment != null)
                {
                    ret = _treatment.LocalText;
                }

                return ret;
            }
        }

        /// <summary>
        /// Backing store for Zone0SetPoint through Zone11SetPoint, which map to indexes 0 through
        /// 11.
        /// </summary>
        private int[] _zoneSetPoints = new int[12];
        
        public int Zone0SetPoint
        {
            get { return _zoneSetPoints[0]; }
            set { _zoneSetPoints[0] = value; }
        }
        
        public int Zone1SetPoint
        {
            get { return _zoneSetPoints[1]; }
            set { _zoneSetPoints[1] = value; }
        }
        
        public int Zone2SetPoint
        {
            get { return _zoneSetPoints[2]; }
            set { _zoneSetPoints[2] = value; }
        }
        
        public int Zone3SetPoint
        {
            get { return _zoneSetPoints[3]; }
            set { _zoneSetPoints[3] = value; }
        }

        
        public int Zone4SetPoint
        {
            get { return _zoneSetPoints[4]; }
            set { _zoneSetPoints[4] = value; }
        }
        
        public int Zone5SetPoint
        {
            get { return _zoneSetPoints[5]; }
            set { _zoneSetPoints[5] = value; }
        }
        
        public int Zone6SetPoint
        {
            get { return _zoneSetPoints[6]; }
            set { _zoneSetPoints[6] = value; }
        }
        
        public int Zone7SetPoint
        {
            get { return _zoneSetPoints[7]; }
            set { _zoneSetPoints[7] = value; }
        }

        
        public int Zone8SetPoint
        {
            get { return _zoneSetPoints[8]; }
            set { _zoneSetPoints[8] = value; }
        }
        
        public int Zone9SetPoint
        {
            get { return _zoneSetPoints[9]; }
            set { _zoneSetPoints[9] = value; }
        }
        
        public int Zone10SetPoint
        {
            get { return _zoneSetPoints[10]; }
            set { _zoneSetPoints[10] = value; }
        }
        
        public int Zone11SetPoint
        {
            get { return _zoneSetPoints[11]; }
            set { _zoneSetPoints[11] = value; }
        }

        /// <summary>
        /// Returns 0 for an index outside 0 to 11, e.g. GetZoneSetPoint(12) or GetZoneSetPoint(-1);
        /// that result cannot be told apart from a set point that really is 0.
        /// </summary>
        public int GetZoneSetPoint(int zoneIdx)
        {
            int ret = 0;
            
            if (zoneIdx >= 0 && zoneIdx < _zoneSetPoints.Length)
                ret = _zoneSetPoints[zoneIdx];
            
            return ret;
        }

        private int _coolingZoneCutOff = 0;
        public int CoolingZoneCutOff
        {
            get { return _coolingZoneCutOff; }
            set { _coolingZoneCutOff = value; }
        }
    }
}
