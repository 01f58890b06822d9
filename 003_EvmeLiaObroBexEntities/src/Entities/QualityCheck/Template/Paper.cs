namespace Evmelia.ObroBex.Entities.QualityCheck.Template
{
	using System;
	using System.Collections.Generic;
	using Evmelia.ObroBex.Entities.QualityCheck.ObroBex;
	using Evmelia.ObroBex.Entities.QualityCheck.Laboratory;
	using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;
	using Evmelia.ObroBex.Entities.ProductionOrder.PO;
	using Evmelia.ObroBex.Entities.Admin.Pulpit;
	using Evmelia.ObroBex.Entities.Language;
    /// <summary>
    /// Rappresenta il modello di scheda.
    /// </summary>
    public class Paper : BaseEntityLazyLoadable
    {
        /// <summary>
        /// Separator between the text of Description and its trailing progressive number, e.g.
        /// "Base~3".
        /// </summary>
        private const char DESCRIPTION_SPLIT = '~';

        protected OperationSaleOrder _order;
        protected LaboratorySample _laboratorySample;

        protected EntityCollection<Largeness> _largenesses;
        protected EntityCollection<LargenessGroup> _largeness_groups;

        private Guid _id;
        private string _name;
        private string _description;
        private string _revisionNo;
        private DateTime? _revisionDate;
        private string _emission_center;
        private string _approval_center;
        private string _formularyNo;
        private DateTime? _insertDate;
        private PaperType _type = PaperType.Template;
        private bool _tracking_flag;
        private bool _laboratory_flag;
        private bool _default_flag;
        private string _infoPaper;
        protected EntityCollection<WorkcenterQuality> _workCenters; // query
        private Guid _templateId;
        private string _workcenterId; //query
        private PaperFrequencyType _frequencyType;
        private string _frequencyDesc = string.Empty;
        private int _frequencyNum = 0;
        protected EntityCollection<PulpitQuality> _pulpits; // query
        private PulpitSetting _pulpitDataFiller;
        protected EntityCollection<SampleBase> _samples;
        private string _sampleRowRenderingDll = string.Empty;

        public PulpitSetting PulpitDataFiller
        {
            get { return _pulpitDataFiller; }
            set { _pulpitDataFiller = value; }
        }

        /// <summary>
        /// Identificativo logico della scheda.
        /// Assegnato alla creazione di una nuova scheda.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Nome della scheda.
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        /// <summary>
        /// Descrizione della scheda.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Progressivo della scheda, ricavato dall'ultima parte della descrizione.
        /// </summary>
        public ushort Progressive
        {
            get
            {
                // A Description that is null, empty or has no separator gives 1.
                ushort progr = 1;
                if (!string.IsNullOrEmpty(this.Description))
                {
                    string[] s = this.Description.Split(DESCRIPTION_SPLIT);
                    if (s.Length >= 2)
                    {
                        // Only the last segment is read, so "A~B~3" gives 3. A last segment that
                        // is empty, not numeric, or above 65535 makes Convert.ToUInt16 throw.
                        progr = Convert.ToUInt16(s[s.Length - 1]);
                    }
                }
                return progr;
            }
            set
            {
                // Setting requires a Description to exist. Setting 7 turns "Base~3" into "Base~7"
                // and turns "Base" into "Base~7".
                if (!string.IsNullOrEmpty(this.Description))
                {
                    List<string> l = new List<string>(this.Description.Split(DESCRIPTION_SPLIT));
                    
                    if (l.Count >= 2)
                        l[l.Count - 1] = value.ToString();
                    else
                        l.Add(value.ToString());

                    this.Description = string.Join(Convert.ToString(DESCRIPTION_SPLIT), l.ToArray());
                    
                }
                else
                {
                    throw new InvalidOperationException("Property set not valid: Description null or empty.");
                }
            }
        }

        /// <summary>
        /// Descrizione della revisione della scheda.
        /// </summary>
        public string RevisionNo
        {
            get { return _revisionNo; }
            set { _revisionNo = value; }
        }

        /// <summary>
        /// Data di revisione della scheda.
        /// </summary>
        public DateTime? RevisionDate
        {
            get { return _revisionDate; }
            set { _revisionDate = value; }
        }

        /// <summary>
        /// Nominativo del centro che emette la Scheda.
        /// </summary>
        public string Emission_center
        {
            get { return _emission_center; }
            set { _emission_center = value; }
        }

        /// <summary>
        /// Nominativo del Centro che approva la Scheda.
        /// </summary>
        public string Approval_center
        {
            get { return _approval_center; }
            set { _approval_center = value; }
        }

        /// <summary>
        /// Numero del formulario della scheda.
        /// </summary>
        public string FormularyNo
        {
            get { return _formularyNo; }
            set { _formularyNo = value; }
        }

        /// <summary>
        /// La commessa associata alla scheda.
        /// </summary>
        public virtual OperationSaleOrder Order
        {
            get { return _order; }
            set { _order = value; }
        }

        /// <summary>
        /// Riferimento al campione di laboratorio.
        /// </summary>
        public virtual LaboratorySample LaboratorySample
        {
            get { return _laboratorySample; }
            set { _laboratorySample = value; }
        }

        /// <summary>
        /// Rappresenta la data in cui la scheda è stata memorizzata.
        /// </summary>
        public DateTime? InsertDate
        {
            get { return _insertDate; }
            set { _insertDate = value; }
        }

        /// <summary>
        /// Collection delle largezze impostate sulla scheda
        /// </summary>
        public virtual EntityCollection<Largeness> Largenesses
        {
            get { return _largenesses; }
            set { _largenesses = value; }
        }

        /// <summary>
        /// Collection dei gruppi di largezze impostate sulla scheda
        /// </summary>
        public virtual EntityCollection<LargenessGroup> Largeness_groups
        {
            get { return _largeness_groups; }
            set { _largeness_groups = value; }
        }

        /// <summary>
        /// Collection dei centri inquadrati nella scheda.
        /// </summary>
        public virtual EntityCollection<WorkcenterQuality> WorkCenters
        {
            get { return _workCenters; }
            set { _workCenters = value; }
        }
        /// <summary>
        /// Indica il tipo della scheda.
        /// </summary>
        public PaperType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Indica che per la scheda deve essere attivato il tracciamento.
        /// </summary>
        public bool Tracking_flag
        {
            get { return _tracking_flag; }
            set { _tracking_flag = value; }
        }

        /// <summary>
        /// indica che per la scheda devono essere attivate specifiche funzioni del laboratorio.
        /// </summary>
        public bool Laboratory_flag
        {
            get { return _laboratory_flag; }
            set { _laboratory_flag = value; }
        }

        /// <summary>
        /// Indica se la scheda deve essere utilizzata come scheda di default associata alla commessa base nel caso in cui non sia stata associata nessuna scheda specifica.
        /// </summary>
        public bool Default_flag
        {
            get { return _default_flag; }
            set { _default_flag = value; }
        }

        /// <summary>
        /// informazioni in grid
        /// </summary>
        public string InfoPaper
        {
            get
            {
                // Rebuilt on every read. String concatenation treats a null name or description as
                // empty, so the result can be " Desc~2".
                _infoPaper = _name + " " + _description;
                return _infoPaper;
            }
        }

        /// <summary>
        /// Posti di lavoro associati alla scheda.
        /// </summary>
        public virtual EntityCollection<PulpitQuality> Pulpits
        {
            get { return _pulpits; }
            set { _pulpits = value; }
        }

        /// <summary>
        /// Identificativo univoco del Template di riferimento.
        /// </summary>
        public Guid TemplateId
        {
            get { return _templateId; }
            set { _templateId = value; }
        }

        /// <summary>
        /// Identificativo univoco del centro di lavoro collegato.
        /// </summary>
        public string WorkcenterId
        {
            get { return _workcenterId; }
            set { _workcenterId = value; }
        }

        /// <summary>
        /// Periodicità di utilizzo della scheda.
        /// </summary>
        public PaperFrequencyType FrequencyType
        {
            get { return _frequencyType; }
            set { _frequencyType = value; }
        }

        /// <summary>
        /// Descrizione personalizzata della periodicità di utilizzo della scheda.
        /// </summary>
        public string FrequencyDesc
        {
            get { return _frequencyDesc; }
            set { _frequencyDesc = value; }
        }

        /// <summary>
        /// Periodicità in numero di pezzi di utilizzo della scheda.
        /// </summary>
        public int FrequencyNum
        {
            get { return _frequencyNum; }
            set { _frequencyNum = value; }
        }

        public string FrequencyFullDesc
        {
            get
            {
                // For Other, only the free text is shown. Otherwise FrequencyNum 10 gives "10 "
                // plus the translation of PER_QLC plus the translation of the enum name, which is
                // used as the key.
                return this.FrequencyType == PaperFrequencyType.Other
                    ? this.FrequencyDesc
                    : this.FrequencyNum.ToString() + " " + QuickTranslator.Translate("PER_QLC") + " " + QuickTranslator.Translate(this.FrequencyType.ToString());
            }
        }

        public virtual EntityCollection<SampleBase> Samples
        {
            get { return _samples; }
            set { _samples = value; }
        }

        public string SampleRowRenderingDll
        {
            get { return _sampleRowRenderingDll; }
            set { _sampleRowRenderingDll = value; }
        }

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="Paper"/>.
		/// </summary>
        public Paper()
        {
            // Every collection starts non-null so the copy constructor and the filter properties
            // can iterate without checks.
            _id = Guid.NewGuid();
            _largenesses = new EntityCollection<Largeness>();
            _workCenters = new EntityCollection<WorkcenterQuality>();
            _pulpits = new EntityCollection<PulpitQuality>();
            _largeness_groups = new EntityCollection<LargenessGroup>();
            _samples = new EntityCollection<SampleBase>();
        }

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="Paper"/>
		/// utilizzando il nome specificato nella scheda.
		/// </summary>
        public Paper(string name)
            : this()
        {
            _name = name;
        }

        public Paper(Guid id)
            : this()
        {
            // Replaces the Guid generated by this().
            _id = id;
        }

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="Paper"/>
		/// utilizzando per la scheda i valori di una scheda esistente
		/// </summary>
		/// <param name="copy">La scheda da copiare.</param>
        public Paper(Paper copy)
            : this()
        {
            _name = copy.Name;
            _type = copy.Type;
            // Description is copied as is, so the copy keeps the source's Progressive.
            _description = copy.Description;
            _approval_center = copy.Approval_center;
            _emission_center = copy.Emission_center;
            _formularyNo = copy.FormularyNo;
            _revisionNo = copy.RevisionNo;
            _revisionDate = copy.RevisionDate;
            _tracking_flag = copy.Tracking_flag;
            _laboratory_flag = copy.Laboratory_flag;
            _default_flag = copy.Default_flag;
            _templateId = copy.TemplateId;
            _workcenterId = copy.WorkcenterId;
            _frequencyType = copy.FrequencyType;
            _frequencyDesc = copy.FrequencyDesc;
            // Reads the field directly, which has the same value as FrequencyNum in this class.
            _frequencyNum = copy._frequencyNum;
            _sampleRowRenderingDll = copy.SampleRowRenderingDll;

            // Copio i gruppi di largezze.
            foreach (LargenessGroup group in copy.Largeness_groups)
            {
                this._largeness_groups.Add(group.Clone());
            }

            // Copio i centri di lavoro.
            foreach (WorkcenterQuality wc in copy.WorkCenters)
            {
                this._workCenters.Add(wc.Clone() as WorkcenterQuality);
            }

            // Copio i posti di lavoro.
            foreach (PulpitQuality pulpit in copy.Pulpits)
            {
                this._pulpits.Add(pulpit.Clone() as PulpitQuality);
            }

            // copio le largezze
            foreach (Largeness l in copy.Largenesses)
            {
                Largeness largeness = l.Clone();
                // Each cloned largeness is reattached to this paper instead of the source.
                largeness.Paper = this;
                this._largenesses.Add(largeness);
            }
            
        }

		/// <summary>
		/// Rilocalizza tutti i riferimenti alle entità che compongono la scheda.
		/// Presuppone che la scheda sia nuova di zecca.
		/// </summary>
        public void Relocate()
        {
            // These map each pre-relocation id to its entity. The mapping must be filled before
            // the ids are overwritten, and a duplicate id makes Add throw.
            Dictionary<Guid, LargenessGroup> largenessGroups = new Dictionary<Guid, LargenessGroup>();
            Dictionary<Guid, Largeness> largenessDict = new Dictionary<Guid, Largeness>();
            
            // The paper gets a new identity. Because Equals and GetHashCode use Id, a paper
            // already held as a hash key is not found after this.
            this._id = Guid.NewGuid();
            if (this._type == PaperType.Template)
            {
                // A template is its own template, so TemplateId follows the new Id.
                this._templateId = this._id;
            }

            // Groups are renumbered first because the largeness loop below looks groups up by
            // their old id.
            foreach (LargenessGroup lg in Largeness_groups)
            {
                largenessGroups.Add(lg.Id, lg);
                lg.Id = Guid.NewGuid();
                lg.PaperId = this._id;
                lg.Freeze();
                lg.Freezing = true;
            }

            foreach (Largeness lg in this.Largenesses)
            {
                largenessDict.Add(lg.Id, lg);
                lg.Id = Guid.NewGuid();
                lg.Paper = this;
                // The largeness's group must still report the old id, or the lookup throws
                // KeyNotFoundException. Each largeness is repointed to the group instance owned by
                // this paper.
                lg.LargenessGroup = largenessGroups[lg.LargenessGroup.Id];
                lg.Freeze();
            }

            // Slaves are resolved in a second pass because a slave may come later in the list than
            // its master. This way every old id is already in largenessDict.
            foreach (Largeness lg in this.Largenesses)
            {
                if (lg is LargenessNumeric)
                {
                    LargenessNumeric lgNum = (LargenessNumeric)lg;

                    if (lgNum.SlaveLargeness != null &&
                        ! lgNum.SlaveLargeness.IsEmpty())
                    {
                        // The slave reference must carry its old id. It is replaced by the
                        // matching largeness in this paper's own collection.
                        lgNum.SlaveLargeness = largenessDict[lgNum.SlaveLargeness.Id];
                    }
                }
            }
            
            this.Freeze();
        }

		/// <summary>
		/// Crea una copia di questa scheda impostando un tipo preciso.
		/// </summary>
		/// <param name="type">Il tipo della copia di questa scheda</param>
		/// <returns>Una copia di questa scheda</returns>
        public virtual Paper Clone(PaperType type)
        {
            Paper clone = new Paper(this);
            clone.Type = type;
            return clone;
        }
        #region Metodi Ausiliari

		/// <summary>
		/// Restituisce il successivo numero di posizione per un
		/// gruppo di largezze per questa scheda.
		/// </summary>
		/// <param name="grId">Il gruppo delle largezze.</param>
		/// <returns>Il successivo numero di posizione</returns>
		public short GetNextGroupPosition(Guid grId)
        {
            short res = 1;

            // The position is one past the count of largenesses already in the group. An empty
            // group gives 1, and three members give 4. Every largeness must have a group, or this
            // throws NullReferenceException.
            foreach (Largeness l in this._largenesses)
            {
                if (l.LargenessGroup.Id == grId)
                {
                    res++;
                }
            }

            return res;
        }
        #endregion
        #region Metodi Override
		/// <summary>
		/// Un oggetto è uguale a una scheda solo se ha lo stesso identificativo.
		/// </summary>
		/// <param name="obj">L'oggetto da confrontare</param>
		/// <returns>Vero se uguali, falso altrimenti</returns>
        public override bool Equals(object obj)
        {
            // Two papers are equal when their Ids match, whatever their other fields hold. An
            // object that is not a Paper, or null, is never equal.
            bool equals = false;

            if (obj != null && obj is Paper)
                equals = ((Paper)obj).Id == this._id;

            return equals;
        }

		/// <summary>
		/// Verifica che questa scheda sia uguale all'entità specificata.
		/// </summary>
        public override bool Compare(BaseEntity match)
        {
            return this.Equals(match);
        }

		/// <summary>
		/// Restituisce il codice hash per questa istanza.
		/// </summary>
		/// <returns>Il codice hash per questa istanza.</returns>
        public override int GetHashCode()
        {
            // Hashes the same Id used by Equals, so equal papers hash alike.
            return this.Id.GetHashCode();
        }

		/// <summary>
		/// Crea una copia di questa scheda avendo cura di impostare il tipo corrente
		/// della scheda.
		/// </summary>
		/// <returns>Una copia di questa entità.</returns>
        public override BaseEntity CreateClone()
        {
            // The clone keeps the current Type but gets a new Id.
            return this.Clone(this.Type);
        }

		/// <summary>
		/// Restituisce il nome della scheda.
		/// </summary>
		/// <returns>La stringa che rappresenta la scheda</returns>
        public override string ToString()
        {
            return this._name;
        }
        #endregion

        public void SetSample(EntityCollection<SampleBase> sColl)
        {
            // The collection is stored by reference, not copied.
            this.Samples = sColl;
        }

        public EntityCollection<LargenessBoolean> LargenessBoolean
        {
            get
            {
                // A new collection is built on every read, so adding to it never changes
                // Largenesses.
                EntityCollection<LargenessBoolean> ret = new EntityCollection<LargenessBoolean>();

                foreach (Largeness lg in this.Largenesses)
                {
                    if (lg is LargenessBoolean)
                    {
                        ret.Add(lg as LargenessBoolean);
                    }
                }

                return ret;
            }
        }

        public EntityCollection<LargenessNumeric> LargenessNumeric
        {
            get
            {
                EntityCollection<LargenessNumeric> ret = new EntityCollection<LargenessNumeric>();

                foreach (Largeness lg in this.Largenesses)
                {
                    if (lg is LargenessNumeric)
                    {
                        ret.Add(lg as LargenessNumeric);
                    }
                }

                return ret;
            }
        }

        public EntityCollection<LargenessText> LargenessText
        {
            get
            {
                EntityCollection<LargenessText> ret = new EntityCollection<LargenessText>();

                foreach (Largeness lg in this.Largenesses)
                {
                    if (lg is LargenessText)
                    {
                        ret.Add(lg as LargenessText);
                    }
                }

                return ret;
            }
        }

        #region Confermabile da confermare

        public EntityCollection<SampleBase> ConfSamples(Guid confId)
        {
            EntityCollection<SampleBase> col = new EntityCollection<SampleBase>();
            foreach (SampleBase es in this.Samples)
            {
                // Every sample must have a SampleConfirmation, or this throws
                // NullReferenceException. No match gives an empty collection.
                if (es.SampleConfirmation.Row == confId)
                {
                    col.Add(es);
                }
            }
            return col;
        }

        #endregion
    }
}
