namespace Evmelia.ObroBex.Entities.QualityCheck.ObroBex
{
	using Evmelia.ObroBex.Entities.Users;

	/// <summary>
	/// Rappresenta l'utente per il modulo di qualità.
	/// </summary>
	public class UserQuality : User
	{
		private EntityCollection<SampleBase> _samples;

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="UserQuality"/>.
        /// </summary>
		public UserQuality()
		{
		    // Every constructor runs Init after the base constructor, so Samples is a new empty
		    // collection. Even the UserQuality copy constructor does not copy the source's
		    // samples.
		    this.Init();
		}

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="UserQuality"/> utilizzando
		/// le informazioni di un utente di rete.
		/// </summary>
		/// <param name="uid">L'identificativo dell'utente di rete</param>
		public UserQuality(System.Guid uid)
		    : base(uid)
		{
		    this.Init();
		}

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="UserQuality"/> utilizzando
		/// le informazioni di un utente come oggetto QLC.
		/// </summary>
		/// <param name="user">L'utente come oggetto QLC</param>
		public UserQuality(User user)
		    : base(user)
		{
		    this.Init();
		}

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="UserQuality"/> facendo una
		/// copia di un utente di qualità
		/// </summary>
		/// <param name="user">L'utente di qualità da copiare.</param>
		public UserQuality(UserQuality user)
		    : base(user)
		{
		    this.Init();
		}

        public virtual EntityCollection<SampleBase> Samples
        {
            get { return this._samples; }
            // The setter accepts null, and nothing sets the collection again afterwards.
            set { this._samples = value; }
        }

		private void Init()
		{
            _samples = new EntityCollection<SampleBase>();
		}
	}
}
