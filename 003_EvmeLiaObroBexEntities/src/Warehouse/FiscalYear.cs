using System;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Classe o entità applicative rappresentante l'"ESERCIZIO/ANNO"
    /// </summary>
    public class FiscalYear: BaseEntity
    {
        private string _code;
        private DateTime _beginDate;
        private DateTime _endDate;
        private bool _movement;
        private bool _yearGroup;

        /// <summary>
        /// Codice identificativo dell'esercizio
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Data inizio
        /// </summary>
        public DateTime BeginDate
        {
            get { return _beginDate; }
            set { _beginDate = value; }
        }
        /// <summary>
        /// Data fine
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
        /// <summary>
        /// Esercizio di movimentazione
        /// </summary>
        public bool Movement
        {
            get { return _movement; }
            set { _movement = value; }
        }
        /// <summary>
        /// Flag che indica se l'esercizio è un "gruppo di anni"
        /// </summary>
        public bool YearGroup
        {
            get { return _yearGroup; }
            set { _yearGroup = value; }
        }
        #region COSTRUTTORI/DECOSTRUTTORI

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public FiscalYear(): this(string.Empty)
        {
        }

        /// <summary>
        /// Costruttore di inizializzazione
        /// </summary>
        public FiscalYear(string code)
        {
            _code = code;
        }
        #endregion

        #region OVERRIDE

        public override string ToString()
        {
            return this.Code;
        }

        public override bool Compare(BaseEntity match)
        {
            // The cast throws for a match that is not a FiscalYear, and a null match throws on the
            // Code access. Equals checks the type first.
            FiscalYear match2 = (FiscalYear)match;
            // Equality is by Code only; dates and flags are ignored.
            return match2.Code == this.Code;
        }

        public override bool Equals(object obj)
        {
            if (obj is FiscalYear)
            {
                return this.Compare((FiscalYear)obj);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Code must not be null here. The default constructor sets it to an empty string.
            return this._code.GetHashCode();
        }
        #endregion
    }
}
