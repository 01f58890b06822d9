namespace Evmelia.ObroBex.Entities.QualityCheck.ObroBex
{
	using System;
	using Evmelia.ObroBex.Entities.QualityCheck.Template;
    using Evmelia.ObroBex.Entities.Admin.WorkCenter;

    /// <summary>
    /// Rappresenta un riferimento a un centro di lavoro.
    /// </summary>
    public class WorkcenterQuality : Workcenter 
    {
        protected EntityCollection<Paper> _papers;

        /// <summary>
        /// Collection delle carte
        /// </summary>
        public virtual EntityCollection<Paper> Papers
        {
            get { return this._papers; }
            set { this._papers = value; }
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="WorkcenterQuality"/>
        /// avendo cura di impostare il nome del centro di lavoro.
        /// </summary>
        /// <param name="name">Il nome del centro di lavoro.</param>
        public WorkcenterQuality(string name) : base(name)
        {
            // All constructors call Init, so Papers starts empty. A WorkcenterQuality passed with
            // static type Workcenter binds to the wrapper constructor and keeps none of its
            // papers.
            Init();
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="WorkcenterQuality"/> vuota.
        /// </summary>
        public WorkcenterQuality()
        {
            Init();
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="WorkcenterQuality"/> come un wrapper del
        /// centro di lavoro specificato
        /// </summary>
        /// <param name="copy">Il centro di lavoro da wrappare</param>
        public WorkcenterQuality(Workcenter copy)
            : base(copy)
        {
            Init();
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="WorkcenterQuality"/> facendo
        /// una copia del centro di lavoro specificato.
        /// </summary>
        /// <param name="copy">Il centro di lavoro da copiare.</param>
        public WorkcenterQuality(WorkcenterQuality copy)
            : base(copy)
        {
            Init();
            foreach (Paper p in copy.Papers)
            {
                // Only each paper's Id is copied into a new Paper, so the two collections share no
                // objects. A null copy.Papers throws NullReferenceException.
                this._papers.Add(new Paper(p.Id));
            }
        }

        /// <summary>
        /// Crea una copia di questo centro di lavoro.
        /// </summary>
        /// <returns>Una copia di questo centro di lavoro</returns>
        public override Workcenter Clone()
        {
            // Returning the derived type keeps Papers through both Clone and CreateClone.
            return new WorkcenterQuality(this);
        }

        /// <summary>
        /// Crea una copia di questa entità, derivante da BaseEntity.
        /// </summary>
        /// <returns>Una copia di questa entità.</returns>
        public override BaseEntity CreateClone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Restituisce la rappresentazione testuale di questo centro di lavoro
        /// </summary>
        /// <returns>Stringa rappresentante questo centro di lavoro</returns>
        public override string ToString()
        {
            // Returns Name as is, so a null Name gives null.
            return this.Name;
        }

        /// <summary>
        /// Verifica l'uguaglianza di questo centro di lavoro con un altro oggetto.
        /// </summary>
        /// <param name="obj">Il centro di lavoro da confrontare con questo</param>
        /// <returns>True se sono uguali. False altrimenti.</returns>
        public override bool Equals(object obj)
        {
            bool equals = false;

            // Equal only to another WorkcenterQuality with the same Name, compared ordinally and
            // case-sensitively. A plain Workcenter with that name does not match, and Compare uses
            // the same rule.
            if (obj != null && obj is WorkcenterQuality)
                equals = ((WorkcenterQuality)obj).Name == this.Name;

            return equals;
        }

        /// <summary>
        /// Restituisce il codice hash per questa istanza.
        /// </summary>
        /// <returns>Il codice hash per questa istanza.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Verifica l'uguaglianza di questa istanza con un'altra istanza di centro di lavoro.
        /// </summary>
        /// <param name="match">Il centro di lavoro con cui confrontare questa istanza</param>
        /// <returns>Vero se sono uguali. Falso altrimenti</returns>
        public override bool Compare(BaseEntity match)
        {
            return this.Equals(match);
        }

        private void Init()
        {
            this._papers = new EntityCollection<Paper>();
        }
    }
}
