using System;
using System.Collections.Generic;
using System.Linq;
using Evmelia.ObroBex.Entities.Timing.SpeedLossFolder;
using Evmelia.ObroBex.Entities.Common;

namespace Evmelia.ObroBex.Entities.Timing.Stoppage
{
	/// <summary>
	/// Summary description for ReasonGroup.
	/// </summary>
    public class ReasonGroup : BaseEntityLazyLoadable
    {
        private string _name;
        private string[] _workcenters;
        private bool _enabled;
        private DateTime _enabledDate;

        protected EntityCollection<StoppageReason> _rootReasons;

        /// <summary>
        /// Tutte le cause di questo gruppo
        /// </summary>
        protected EntityCollection<StoppageReason> _reasons;

        #region Proprieta

        /// <summary>
        /// Collezione di tutte le cause di questo gruppo
        /// </summary>
        public virtual EntityCollection<StoppageReason> Reasons
        {
            get { return _reasons; }
            set { _reasons = value; }
        }

        /// <summary>
        /// Collezione delle cause radice di questo gruppo
        /// </summary>
        public virtual EntityCollection<StoppageReason> RootReasons
        {
            get { return _rootReasons; }
            set { _rootReasons = value; }
        }

        /// <summary>
        /// Collezione di cause speed loss dipendenti da questo gruppo
        /// </summary>
        public EntityCollection<SpeedLossReason> CollSpeedLossReason { get; set; }
       

        /// <summary>
        /// Nome del ReasonGroup
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Lista di codici workcenter in cui il ReasonGroup è visibile, separati da un punto e virgola
        /// </summary>
        public string WorkcentersCommaSeparated
        {
            get
            {
                // The getter returns an empty string when no workcenters are set.
                if (this._workcenters == null)
                    return string.Empty;
                else
                    return string.Join(Convert.ToString(';'), this._workcenters);
            }
            // The separator is ';' despite the property name. "A;B" gives ["A","B"], and "A;;B"
            // keeps an empty middle entry. A null or empty value is ignored, so this setter cannot
            // clear the workcenters.
            set
            {
                if(!string.IsNullOrEmpty(value))
                    this._workcenters = value.Split(';');
            }
        }
        public string[] Workcenters
        {
            get { return _workcenters; }
            set { _workcenters = value; }
        }
        /// <summary>
        /// true se il gruppo cause è stato reso visibile dai supervisori
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        /// <summary>
        /// Data in cui è avvenuta la prima abilitazione (lo sblocco) da parte di un supervisore
        /// </summary>
        public DateTime EnabledDate
        {
            get { return _enabledDate; }
            set { _enabledDate = value; }
        }

        /// <summary>
		/// Metodo pubblico che permete di assegnare causa figli al gruppo di cause corrente.
		/// </summary>
        public void AddReasons(EntityCollection<StoppageReason> reasonStructure)
        {
            _reasons = reasonStructure;
        }
        #endregion

        #region Costruttori

        /// <summary>
        /// Default constructor
        /// </summary>
        public ReasonGroup() : base()
        {
            _reasons = new EntityCollection<StoppageReason>();
        }

        #endregion

        #region Funzioni pubbliche

        /// <summary>
        /// Links a flat list of reasons into a tree by parent code and returns the roots. Reasons
        /// whose parent code is not reached from a root are never attached and are absent from the
        /// result. With an empty input, the result is an empty collection.
        /// </summary>
        public static EntityCollection<StoppageReason> BuildReasonGroupTree(EntityCollection<StoppageReason> reasList)
        {

            Dictionary<string, EntityCollection<StoppageReason>> hash = new Dictionary<string, EntityCollection<StoppageReason>>();

            EntityCollection<StoppageReason> listToUpdate = null, listToBuild = null, listRet = null;

            EntityCollection<StoppageReason> rootColl = new EntityCollection<StoppageReason>();

            #region Fase 1: creazione hashtable contenente causa padre come chiave e collezione di causa figli come valore

            foreach (StoppageReason r in reasList)
            {
                string parentCode = string.Empty;

                r.Freeze();
                // A missing parent, or a parent with an empty code, makes this a root under the ""
                // key.
                parentCode = (r.Parent != null && r.Parent.ReasonCode != "") ? r.Parent.ReasonCode : string.Empty;

                if (hash.ContainsKey(parentCode))
                {
                    listToBuild = hash[parentCode];
                }
                else
                {
                    listToBuild = new EntityCollection<StoppageReason>();
                    hash.Add(parentCode, listToBuild);
                }
                listToBuild.Add(r);
            }

            #endregion

            #region Fase 2:
            /*Creazione dell'albero di cause. La variabile listToUpdate contiene la lista delle cause di cui agganciare le cause figlio.
			 * La variabile listTObuild contiene la collezione di cause da agganciare a listToUpdate.
			 * Si inizia con un albero vuoto, si aggancia un nodo fittizio alla lista di nodi da costruire.
			 * Si itera in un ciclo fin tanto che l'albero non è completo, ovvero fin tanto che la collezione di nodi da costruire non contiene più alcun nodo.
			 * Si ricostruisce l'albero partendo dalle radici scendendo verso il basso per ogni livello di sotto nodi.
			 */

            listToUpdate = new EntityCollection<StoppageReason>();
            // The placeholder is looked up by its ReasonCode like any other node. On the first
            // pass it picks up the entries keyed by the empty parent code, which are the roots.
            listToUpdate.Add(new StoppageReason("", "", ""));

            // Each pass goes one level deeper. The loop ends on the first level whose nodes have
            // no entries in the dictionary.
            while (listToUpdate.Count > 0)
            {
                listRet = new EntityCollection<StoppageReason>();

                foreach (StoppageReason r in listToUpdate)
                {
                    if (hash.ContainsKey(r.ReasonCode))
                    {
                        //Recupera le causa figlie dal Dictionary
                        listToBuild = hash[r.ReasonCode];

                        //Aggancia le causa figlie alla causa padre
                        r.AddChilds(listToBuild);

                        // If two reasons share a code, both get the same child collection.
                        listRet.AddRange(listToBuild);
                    }
                }
                //creo una nuova collection in cui andare a copiare il  ref listRet e non ref listRet
                listToUpdate = new EntityCollection<StoppageReason>();
                listToUpdate.AddRange(listRet);


            }

            #endregion

            // The roots are the collection keyed by "". If nothing had an empty parent code, the
            // empty collection made above is returned.
            if (hash.ContainsKey(""))
            {
                rootColl = hash[""];
            }
                        
            return rootColl;
        }
        
        #endregion
    }
}
