/*
 * Holds one paper record from the old side. It carries identity, names, order, operation, mill,
 * heat and batch references. For each of development, thickness and weight it also keeps a
 * measured value, a lower and upper tolerance and a nominal value, all nullable. Identity is the
 * Id alone: Equals, GetHashCode and Compare all go through it, so two papers with the same Id but
 * different measurements count as equal. Copies are made by the copy constructor, reached through
 * Clone and through the CreateClone override.
 */
using System;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.Sync.Common;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Sync.OldObroBexSync
{
    [Serializable()]
    public class SyncPaper : BaseEntity
    {
        private long _id;
        private string _name;
        private string _wrkName;
        private string _po;
        private string _opr;
        private string _steelMill;
        private string _nim;
        private string _heat;
        private string _batch;
        /// <summary>
        /// The twelve measurement fields are double?, so null means no value was recorded, which is
        /// distinct from zero.
        /// </summary>
        private double? _development;
        private double? _developmentTolDown;
        private double? _developmentTolUp;
        private double? _developmentNomVal;
        private double? _thickness;
        private double? _thicknessTolDown;
        private double? _thicknessTolUp;
        private double? _thicknessNomVal;
        private double? _weight;
        private double? _weightTolDown;
        private double? _weightTolUp;
        private double? _weightNomVal;

        #region -= Public Properties =-

        public long Id { get { return _id; } set { _id = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        public string WrkName { get { return _wrkName; } set { _wrkName = value; } }
        public string Po { get { return _po; } set { _po = value; } }
        public string Opr { get { return _opr; } set { _opr = value; } }
        public string SteelMill { get { return _steelMill; } set { _steelMill = value; } }
        public string Nim { get { return _nim; } set { _nim = value; } }
        public string Heat { get { return _heat; } set { _heat = value; } }
        public string Batch { get { return _batch; } set { _batch = value; } }
        public double? Development { get { return _development; } set { _development = value; } }
        public double? DevelopmentTolDown { get { return _developmentTolDown; } set { _developmentTolDown = value; } }
        public double? DevelopmentTolUp { get { return _developmentTolUp; } set { _developmentTolUp = value; } }
        public double? DevelopmentNomVal { get { return _developmentNomVal; } set { _developmentNomVal = value; } }
        public double? Thickness { get { return _thickness; } set { _thickness = value; } }
        public double? ThicknessTolDown { get { return _thicknessTolDown; } set { _thicknessTolDown = value; } }
        public double? ThicknessTolUp { get { return _thicknessTolUp; } set { _thicknessTolUp = value; } }
        public double? ThicknessNomVal { get { return _thicknessNomVal; } set { _thicknessNomVal = value; } }
        public double? Weight { get { return _weight; } set { _weight = value; } }
        public double? WeightTolDown { get { return _weightTolDown; } set { _weightTolDown = value; } }
        public double? WeightTolUp { get { return _weightTolUp; } set { _weightTolUp = value; } }
        public double? WeightNomVal { get { return _weightNomVal; } set { _weightNomVal = value; } }

        #endregion Public Properties

        #region -= CTOR =-

        public SyncPaper()
        {
            // Only these five strings are set to empty. _opr, _heat and _batch stay null, and
            // every measurement stays null.
            this._id = 0;
            this._name = string.Empty;
            this._wrkName = string.Empty;
            this._po = string.Empty;
            this._steelMill = string.Empty;
            this._nim = string.Empty;
        }
        /// <summary>
        /// Runs the parameterless constructor first, so the string defaults are in place before the
        /// Id is stored.
        /// </summary>
        public SyncPaper(long id) :
            this()
        {
            this._id = id;
        }
        /// <summary>
        /// Copy CTOR.
        /// </summary>
        public SyncPaper(SyncPaper copy) :
            this()
        {
            // The chained this() call runs first, then every field is overwritten from the source.
            // Nulls in the source are therefore copied as nulls rather than replaced by the empty
            // defaults.
            this._id = copy.Id;
            this._name = copy.Name;
            this._wrkName = copy.WrkName;
            this._po = copy.Po;
            this._opr = copy.Opr;
            this._steelMill = copy.SteelMill;
            this._nim = copy.Nim;
            this._heat = copy.Heat;
            this._batch = copy.Batch;
            this._development = copy.Development;
            this._developmentTolDown = copy.DevelopmentTolDown;
            this._developmentTolUp = copy.DevelopmentTolUp;
            this._developmentNomVal = copy.DevelopmentNomVal;
            this._thickness = copy.Thickness;
            this._thicknessTolDown = copy.ThicknessTolDown;
            this._thicknessTolUp = copy.ThicknessTolUp;
            this._thicknessNomVal = copy.ThicknessNomVal;
            this._weight = copy.Weight;
            this._weightTolDown = copy.WeightTolDown;
            this._weightTolUp = copy.WeightTolUp;
            this._weightNomVal = copy.WeightNomVal; ;
        }

        #endregion CTOR

        #region -= BaseEntity Methods =-

        public override bool Equals(object obj)
        {
            bool result = false;
            // Null and any object that is not a SyncPaper compare unequal. Otherwise only the Ids
            // are compared: Id 7 against Id 7 is equal even if the names differ.
            if (obj != null && obj is SyncPaper)
            {
                result = (((SyncPaper)obj).Id == this._id);
            }
            return result;
        }

        public override int GetHashCode()
        {
            // Hashes the same Id that Equals compares, so equal papers land in the same bucket, as
            // hash-based collections require.
            return this.Id.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            // match is passed as an object to the Equals override, so the same Id rule applies.
            return this.Equals(match);
        }

        public override BaseEntity CreateClone()
        {
            // Returns a full copy made by Clone, typed as BaseEntity.
            return this.Clone();
        }

        #endregion BaseEntity Methods

        #region -= Public Methods =-
        /// <summary>
        /// Clonazione.
        /// </summary>
        public SyncPaper Clone()
        {
            return new SyncPaper(this);
        }

        #endregion Public Methods

        public override string ToString()
        {
            // Returns the name. It is empty after the default constructor and is null if null was
            // assigned.
            return this._name;
        }
   }
}
