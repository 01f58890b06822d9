using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Geometrics
{
    /// <summary>
    /// Lista delle posizioni libere trovate dalla ricerca degli spazi liberi (GetAllFreePos e simili).
    /// In Add scarta le posizioni che non possono contenere la posizione filtro (se indicata) e quelle
    /// già contenute in una posizione della lista; una posizione aggiunta toglie dalla lista quelle che contiene.
    /// Le posizioni della lista possono intersecarsi tra loro.
    /// </summary>
    /// <typeparam name="T">Position o Position2D.</typeparam>
    public class FilteredPosList<T> where T : IContainable
    {
        private T _filter;
        private List<T> _innerList;

        #region CONSTRUCTORS
        /// <summary>
        /// Costruttore: lista senza filtro sulle dimensioni.
        /// </summary>
        public FilteredPosList()
        {
            _innerList = new List<T>();
        }

        /// <summary>
        /// Costruttore: la lista accetta solo posizioni che possono contenere filter.
        /// </summary>
        /// <param name="filter">Posizione da inserire; null = nessun filtro sulle dimensioni.</param>
        public FilteredPosList(T filter) : this()
        {
            _filter = filter;
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Numero di posizioni nella lista.
        /// </summary>
        public int Count
        {
            get { return _innerList.Count; }
        }

        /// <summary>
        /// Posizione all'indice index.
        /// </summary>
        public T this[int index]
        {
            get { return _innerList[index]; }
            set { _innerList[index] = value; }
        }

        /// <summary>
        /// La lista interna (non una copia).
        /// </summary>
        public List<T> InnerList
        {
            get { return _innerList; }
        }
        #endregion

        #region FUNCTIONS
        /// <summary>
        /// Aggiunge pos se può contenere la posizione filtro e non è già contenuta in una posizione
        /// della lista; in tal caso toglie dalla lista le posizioni contenute in pos.
        /// </summary>
        /// <param name="pos"></param>
        public void Add(T pos)
        {
            if (_filter != null && !pos.CanContain(_filter))
            {
                return;
            }

            foreach (T p in _innerList)
            {
                if (p.Contains(pos))
                {
                    return;
                }
            }

            _innerList.RemoveAll(p => pos.Contains(p));
            _innerList.Add(pos);
        }

        /// <summary>
        /// Aggiunge con Add ogni posizione di posList.
        /// </summary>
        /// <param name="posList"></param>
        public void AddRange(IEnumerable<T> posList)
        {
            foreach (T pos in posList)
            {
                Add(pos);
            }
        }

        /// <summary>
        /// Toglie la posizione all'indice index.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            _innerList.RemoveAt(index);
        }
        #endregion
    }
}
