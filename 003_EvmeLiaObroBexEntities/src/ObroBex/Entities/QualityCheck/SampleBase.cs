/*
 * Base for quality-check samples: each sample has a date, a row Guid, a sample type, a sampling
 * largeness and the confirmation it belongs to. New samples get the current time, a fresh Guid and
 * type Booleano. The copy constructor clones the largeness and gives the copy a placeholder
 * confirmation built from the row Guid, which SampleConfirmation's copy constructor then replaces
 * with itself. Equality and hashing use only Id, and Clone and CreateClone dispatch through the
 * virtual copy path, so subclasses return their own type.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck.Template;
using Evmelia.ObroBex.Entities.QualityCheck.ObroBex;
using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.QualityCheck
{
    /// <summary>
    /// Campione
    /// </summary>    
    public class SampleBase : BaseEntityQualityCheck<long>
    {
        private DateTime _date;
        private Guid _row_id;
        private SampleBaseType _sampleType;
        
        protected Largeness _largeness;
        protected SampleConfirmation _sampleConfirmation;

        public SampleBase()
        {
            _date = DateTime.Now;
            _row_id = Guid.NewGuid();
            _sampleType = SampleBaseType.Booleano;
        }

        public SampleBase(long id)
            : this()
        {
            Id = id;
        }

        public SampleBase(SampleBase copy)
        {
            // Does not chain to this() and does not copy Id, so a copy keeps the default Id of 0
            // but keeps the source's Row_id; the largeness is cloned when present and left null
            // otherwise.
            _date = copy.Date;
            _row_id = copy.Row_id;
            _sampleType = copy.SampleType;
            _largeness = copy.Largeness != null ? copy.Largeness.Clone() : null;
            _sampleConfirmation = new SampleConfirmation(copy.Row_id);
        }

        /// <summary>
        /// Tipo contenuto nella largheza di campionamento
        /// </summary>
        public SampleBaseType SampleType
        {
            get
            {
                return _sampleType;
            }
            set
            {
                _sampleType = value;
            }
        }
        
        public virtual DateTime Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
            }
        }

        public virtual Largeness Largeness
        {
            get
            {
                return _largeness;
            }
            set
            {
                _largeness = value;
            }
        }

        public virtual SampleConfirmation SampleConfirmation
        {
            get
            {
                return _sampleConfirmation;
            }
            set
            {
                _sampleConfirmation = value;
            }
        }

        public Guid Row_id
        {
            get
            {
                return _row_id;
            }
            set
            {
                _row_id = value;
            }
        }

        public override bool Equals(object obj)
        {
            // Two samples are equal when their Ids match, whatever their type or values; for
            // example, a BooleanSample and a TextSample that both have Id 5 compare equal.
            bool retEquals = false;

            if (obj != null && obj is SampleBase)
            {
                retEquals = ((SampleBase)obj).Id == _id;
            }

            return retEquals;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        public virtual SampleBase Clone()
        {
            return new SampleBase(this);
        }

        public override BaseEntity CreateClone()
        {
            return Clone();
        }
    }
}
