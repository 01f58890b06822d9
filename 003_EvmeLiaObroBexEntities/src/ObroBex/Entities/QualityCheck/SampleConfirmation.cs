/*
 * Groups the samples confirmed together, with a date, a row Guid, a pass/fail result and the user.
 * The parameterless constructor fills every reference with a new object, and the Guid constructor
 * then overrides only the row. The copy constructor copies deeply: it copies the user through
 * UserQuality's copy constructor and clones each sample, pointing each clone back at the new
 * confirmation. Equality and hashing use only Row, so a copy equals its source.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck.ObroBex;

namespace Evmelia.ObroBex.Entities.QualityCheck
{
    /// <summary>
    /// Campione di testata
    /// </summary>
    public class SampleConfirmation : BaseEntityLazyLoadable
    {
        private DateTime _date;
        private Guid _row;
        private bool _result;
        
        protected UserQuality _user;
        protected EntityCollection<SampleBase> _samples;

        public SampleConfirmation()
        {
            _date = DateTime.Now;
            _row = Guid.NewGuid();
            _user = new UserQuality();
            _samples = new EntityCollection<SampleBase>();
        }

        public SampleConfirmation(Guid guid)
            : this()
        {
            _row = guid;
        }

        public SampleConfirmation(SampleConfirmation copy)
            : this()
        {
            // The fresh Guid, user and collection made by this() are replaced here; a null Samples
            // on the source makes the foreach throw NullReferenceException.
            _date = copy.Date;
            _row = copy.Row;
            _result = copy.Result;
            _user = new UserQuality(copy.User);
            _samples = new EntityCollection<SampleBase>();

            foreach (var item in copy.Samples)
            {
                var sampleClone = item.Clone();
                // Must follow Clone: a cloned sample comes back with a placeholder confirmation
                // built from its Row_id, and this line re-parents it to the new confirmation.
                sampleClone.SampleConfirmation = this;
                _samples.Add(sampleClone);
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

        public virtual Guid Row
        {
            get
            {
                return _row;
            }
            set
            {
                _row = value;
            }
        }

        public virtual bool Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }

        public virtual UserQuality User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        /// <summary>
        /// Collezione di campioni
        /// </summary>
        public virtual EntityCollection<SampleBase> Samples
        {
            get
            {
                return _samples;
            }
            set
            {
                _samples = value;
            }
        }
   

        // Override Equals for SampleConfirmation Only
        public override bool Equals(object obj)
        {
            bool retEquals = false;

            if (obj != null && obj is SampleConfirmation)
            {
                // Matches on Row alone, so two confirmations with the same Guid but different
                // samples, users or results compare equal.
                retEquals = ((SampleConfirmation)obj).Row == _row;
            }
            return retEquals;
        }

        public override int GetHashCode()
        {
            return Row.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        public SampleConfirmation Clone()
        {
            return new SampleConfirmation(this);
        }

        public override BaseEntity CreateClone()
        {
            return Clone();
        }
    }
}
