namespace Evmelia.ObroBex.Entities.QualityCheck.ObroBex
{
	using System;
	using Evmelia.ObroBex.Entities.QualityCheck.Template;
	using Evmelia.ObroBex.Entities.Admin.Pulpit;

	/// <summary>
	/// Rappresenta un riferimento a un posto di lavoro.
	/// </summary>
	public class PulpitQuality : PulpitSetting
	{
		protected EntityCollection<Paper> _papers;

		/// <summary>
		/// Crea una nuova istanza della classe <see cref="PulpitQuality"/> vuota.
		/// </summary>
		public PulpitQuality()
		{
			// Every constructor ends with a fresh empty Papers collection. The string constructor
			// gets it through this().
			Init();
		}

		/// <summary>
		/// Crea una nuova istanza della classe <see cref="PulpitQuality"/> come un wrapper del
		/// posto di lavoro specificato
		/// </summary>
		/// <param name="pulpitSetting">Il posto di lavoro da wrappare</param>
		public PulpitQuality(PulpitSetting pulpitSetting)
			: base(pulpitSetting)
		{
			Init();
		}

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="PulpitQuality"/>
		/// avendo cura di impostare il nome del posto di lavoro.
		/// </summary>
		/// <param name="pulpit">Il nome del posto di lavoro.</param>
		public PulpitQuality(string pulpit) : this()
		{
		    this.Pulpit = pulpit;
		}

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="PulpitQuality"/> facendo
		/// una copia del posto di lavoro specificato.
		/// </summary>
		/// <param name="copy">Il posto di lavoro da copiare.</param>
		public PulpitQuality(PulpitQuality copy)
			: base(copy)
		{
            Init();
            // Papers are rebuilt from Id only, so the copy holds new Paper objects and changes to
            // them do not reach the original. A null copy.Papers throws NullReferenceException.
            foreach (Paper p in copy.Papers)
            {
                this._papers.Add(new Paper(p.Id));
            }
		}

		/// <summary>
		/// Crea una copia di questo posto di lavoro.
		/// </summary>
		/// <returns>Una copia di questo posto di lavoro</returns>
		public override PulpitSetting Clone()
		{
		    // Returns the derived type so Papers survives cloning. CreateClone also goes through
		    // this method.
		    return new PulpitQuality(this);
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
		/// Collection delle carte
		/// </summary>
		public virtual EntityCollection<Paper> Papers
		{
		    get { return this._papers; }
		    set { this._papers = value; }
		}
	 
		/// <summary>
		/// Verifica l'uguaglianza di questo posto di lavoro con un altro oggetto.
		/// </summary>
		/// <param name="obj">Il posto di lavoro da confrontare con questo</param>
		/// <returns>True se sono uguali. False altrimenti.</returns>
		public override bool Equals(object obj)
		{
		    bool equals = false;
			// Equality rests on Pulpit alone, compared as an ordinal string. Objects of any other
			// type, including a plain PulpitSetting, never match, and Compare follows the same
			// rule.
			if (obj != null && obj is PulpitQuality)
		      equals = ((PulpitQuality)obj).Pulpit == this.Pulpit;  

		    return equals; 
		}

		/// <summary>
		/// Verifica l'uguaglianza di questa istanza con un'altra istanza di posto di lavoro.
		/// </summary>
		/// <param name="match">Il posto di lavoro con cui confrontare questa istanza</param>
		/// <returns>Vero se sono uguali. Falso altrimenti</returns>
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
		    return base.GetHashCode();
		} 

		private void Init()
		{
			 this._papers = new EntityCollection<Paper>();
		}
	}
}
