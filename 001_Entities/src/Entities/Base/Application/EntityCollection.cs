using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Evmelia.TalriVan.Entities.Base.Application
{
    public delegate void EntityMixEventHandler<T>(object sender, EntityEventArgs<T> entity, string[] list) where T : BaseEntity;
    public delegate void EntityMixTwoEventHandler<T1, T2>(object sender, EntityEventArgs<T1> entity1, EntityEventArgs<T2> entity2, string[] list) where T1 : BaseEntity where T2 : BaseEntity;
    /// <summary>
    /// This class is a specialized BindingList elements that is strong-typed on the base class.
    /// Were defined some additional function that can be applied on a collection of generic entity,
    /// this is on add the whole range of entity to the collection.
    /// </summary>
    public class EntityCollection<T> : BindingList<T>, IBindingListView, ILazyLoadable where T : BaseEntity
    {
        private EntityCollection<T> _deleted = null;
        private string _filter = string.Empty;
        private List<T> _unfiltered = null;

        #region Public
        /// <summary>
        /// Provide a general formatter for default value
        /// </summary>
        /// <param name="value">formatterr</param>
        public FormatProc Formatter
        {
            set
            {
                foreach (T obj in this)
                    obj.Formatter = value;
            }
        }

        /// <summary>
        /// Gets and sets filter that apply to business entity
        /// </summary>
        /// <value>Filter definition</value>
        public string Filter
        {
            get { return _filter; }
            set
            {
                _filter = value;
                UpdateFilter();
            }
        }
        private void UpdateFilter()
        {
            if (_filter != string.Empty)
            {
                int idx = _filter.IndexOf('=');
                string s1 = _filter.Substring(0, idx);
                string s2 = _filter.Substring(idx + 1, _filter.Length - idx - 1);

                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(typeof(T))[s1];

                List<T> ret = new List<T>(this);
                if (_unfiltered == null)
                    _unfiltered = ret;
                this.Clear();
                foreach (T obj in ret)
                    {
                        object o = descriptor.GetValue(obj);
                        if (o != null && o.ToString() == s2)
                        {
                            Add(obj);
                        }
                    }
            }
        }
        /// <summary>
        /// Remove the filter from the underilage collection.
        /// </summary>
        public void RemoveFilter()
        {
            _filter = string.Empty;
            if (_unfiltered != null)
            {
                this.Clear();
                AddRange(_unfiltered);
                _unfiltered = null;
            }
        }
        /// <summary>
        /// Add an item to collection
        /// </summary>
        /// <param name="item">Item to add</param>
        public new void Add (T item)
        {
            bool add = true;
            if (BaseEntity.DefaultStaticFilter != null)
            {
                add = BaseEntity.DefaultStaticFilter (item);
            }

            if (add)
                base.Add(item); 
        }
        #endregion Public

        #region Internal

        /// <summary>
        /// Used to log deleted entities
        /// </summary>
        /// <param name="index"></param>
        protected override void RemoveItem(int index)
        {
            if (_deleted == null)
            {
                _deleted = new EntityCollection<T>();
            }
            _deleted.Add(this[index]);
            base.RemoveItem(index);
        }

        #endregion Internal

        /// <summary>
        /// The reverse method, it can be used to obtain a collection number that contains
        /// the refferal to the item in the current collection but with the order reversed.
        /// </summary>
        /// <returns>
        /// An EntityCollection in which the order has been inverted.
        /// </returns>
        /// <example>
        /// This example shows how to use the Reverse method to obtain and print a 
        /// collection eith inerted order from a given one.
        /// <code>
        /// EntityCollection&lt;BusinessObject&gt; myCollection = myDAO.LoadAll();
        /// EntityCollection&lt;BusinessObject&gt; tmpCollection = myCollection.Reverse();
        /// 
        /// // Print the collection with inverted order
        /// foreach (BusinessObject bg in tmpCollection)
        /// {
        ///     Console.Write(bg.ToString());
        /// }
        /// </code>
        /// </example>
        public EntityCollection<T> Reverse()
        {
            EntityCollection<T> ret = new EntityCollection<T>();
            foreach (T item in this)
            {
                ret.Insert(0, item);
            }
            return ret;
        }

        public void ReverseInLine() 
        {
            EntityCollection<T> ret = Reverse();
            Clear();
            AddRange(ret);

        }

        /// <summary>
        /// Method to insert a range on business object into the collection.
        /// </summary>
        /// <param name="c">The array that we want to insert.</param>
        public void AddRange(Collection<T> c)
        {
            if (c == null) return;
            foreach (T b in c)
            {
                Add (b);
            }
        }
        /// <summary>
        /// Method to insert a range on business object into the collection.
        /// </summary>
        /// <param name="c">The array that we want to insert.</param>
        public void AddRange(ICollection<T> c)
        {
            if (c == null) return;
            foreach (T b in c)
            {
                Add (b);
            }
        }

        /// <summary>
        /// Search the collection for the first item that matches the given one.
        /// </summary>
        /// <param name="search">The item to search for.</param>
        /// <returns>The matching item, or null if none matches.</returns>
        public T Find(T search)
        {
            foreach (T item in this)
            {
                if (item.Compare(search))
                    return item;
            }
            return default(T);
        }

        #region Constructor

        /// <summary>
        /// Create a empty EntityCollection.
        /// </summary>
        public EntityCollection()
            : base()
        { }

        /// <summary>
        /// Create a EntityCollection from a given collection of a type that is a
        /// generic spacialization of the container type.
        /// </summary>
        /// <param name="items">
        /// A IList that hold a collection of a given type derivated from BaseEntity.
        /// </param>        
        public EntityCollection(IList items)
            : base()
        {
            for (int i = 0; i < items.Count; ++i)
            {
                if (items[i] is T)
                {
                    this.Add((items[i] as T));
                }
            }
        }

        /// <summary>
        /// Create a EntityCollection from a given collection of a type that is a
        /// generic spacialization of the container type.
        /// </summary>
        /// <param name="items">
        /// An ICollection that hold a collection of a given type derivated from BaseEntity.
        /// </param>        
        public EntityCollection(ICollection items)
            : base()
        {
            IEnumerator enumerator = items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current is T)
                {
                    this.Add((enumerator.Current as T));
                }
            }
        }

        /// <summary>
        /// Create an EntityCollection from a given generic collection with the same type.
        /// </summary>
        /// <param name="items">A generic collection of type T</param>
        public EntityCollection(IEnumerable<T> items) : base ()
        {
            IEnumerator enumerator = items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                this.Add((enumerator.Current as T));
            }
        }
        
        /// <summary>
        /// Create a EntityCollection from a given EntityCollection of a type that is a
        /// generic spacialization of the container type.
        /// </summary>
        /// <param name="coll">
        /// A EntityCollection of a given type derivated from BaseEntity.
        /// </param>        
        public EntityCollection(EntityCollection<T> coll)
        {
            for (int i = 0; i < coll.Count; ++i)
            {
                if (coll[i] != null)
                {
                    T tmp = (coll[i] as T).CreateClone() as T;
                    this.Add(tmp);
                }
            }
        }
        #endregion Constructor

        /// <summary>
        /// Convert a collection of this generic into a generic list
        /// </summary>
        /// <typeparam name="TNew">Generic type</typeparam>
        /// <returns>Generic list</returns>
        public List<TNew> ToList<TNew>()
        {
            List<TNew> tmp = new List<TNew>();
            foreach (T item in this)
            {
                tmp.Add((TNew)(object)item);
            }
            return tmp;
        }

        public EntityCollection<TNew> CastTo<TNew>() where TNew : BaseEntity
        {
            EntityCollection<TNew> ret = new EntityCollection<TNew>();
            foreach (T item in this)
            {
                ret.Add((TNew)(object)item);
            }
            return ret;
        }

        
        /// <summary>
        /// Convert a collection of this generic into a generic dictionary
        /// </summary>
        /// <typeparam name="TKey">The first generic param to use when instantiating Dictionary</typeparam>
        /// <typeparam name="TVal">The second generic param to use when instantiating Dictionary</typeparam>
        /// <param name="property">The property in the collection that will be used as key</param>
        /// <returns>A Dictionary containing items in the collection</returns>
        public Dictionary<TKey, TVal> ToDictionary<TKey, TVal>(string property)
        {
            Dictionary<TKey, TVal> tmp = new Dictionary<TKey, TVal>();
            foreach (T item in this)
            {
                Type t = item.GetType();
                TKey o = (TKey)t.InvokeMember(property, System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Public |
                        System.Reflection.BindingFlags.Instance, null, item, null);
                if (o != null && !tmp.ContainsKey(o))
                {
                    tmp.Add(o, (TVal)(object)item);
                }
            }
            return tmp;
        }

        /// <summary>
        /// It search a given property in each item of the collection and if
        /// all items are different to each other, in this specified property,
        /// it returns a collection without changes, otherwise it erases all
        /// items with the same key for the specified property on the returned
        /// collecction.
        /// </summary>
        /// <param name="property">Property name, where keep distinct value</param>
        /// <returns>
        /// A collection with only distinct values for the specified prpoerty.
        /// </returns>
        public EntityCollection<T> DistinctBy(string property)
        {
            EntityCollection<T> ret = new EntityCollection<T> ();
            DistinctBy (property, ret);

            return ret;
        }

        /// <summary>
        /// It search a given property in each item of the collection and
        /// keeps in this collection only the items with distinct values
        /// for the specified property.
        /// </summary>
        /// <param name="property">Property name, where keep distinct value</param>
        public void DistinctByInLine(string property)
        {
            EntityCollection<T> ret = DistinctBy(property);
            Clear();
            AddRange (ret);
        }
        /// <summary>
        /// It search a given property in each item of the collection and if
        /// all items are different to each other, in this specified property,
        /// it fills the returning collection without changes, otherwise it erases all
        /// items with the same key for the specified property on the returning
        /// collecction.
        /// </summary>
        /// <param name="property">Property name, where keep distinct value</param>
        /// <param name="ret">The returning collection</param>
        public void DistinctBy(string property, EntityCollection<T> ret)
        {
            Hashtable h = new Hashtable();
            object nullKey = new object();
            ret.Clear();
            foreach (T item in this)
            {
                Type t = item.GetType();

                object o = t.InvokeMember(property, System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.Instance, null, item, null);
                if (o == null)
                    o = nullKey;
                if (!h.ContainsKey(o))
                {
                    h.Add(o, o);
                    ret.Add(item);
                }
            }
        }
        /// <summary>
        /// Sort collection acrding to nature of item
        /// </summary>
        /// <returns>Collection</returns>
        public EntityCollection<T> Sort()
        {
            EntityCollection<T> ret = new EntityCollection<T>();
            foreach (T item in this)
            {
                int i = 0;
                while (i < ret.Count && item.Greater((BaseEntity)ret[i]) > 0)
                    i++;
                ret.Insert(i, item);
            }
            return ret;
        }

        #region Ordering

        private class SortableItem: IComparable<SortableItem>
        {
            private IComparable _value;
            private int _index;

            public SortableItem (IComparable value, int index)
            {
                _value = value;
                _index = index;
            }

            public int CompareTo(SortableItem other)
            {
                if (_value == null && other.Value == null)
                    return 0;
                else if (_value == null)
                    return -1;
                else if (other.Value == null)
                    return 1;
                else
                    return _value.CompareTo(other.Value);
            }

            public IComparable Value
            {
                get 
                {
                    return _value;
                }
            }

            public int Index
            {
                get 
                {
                    return _index;
                }
            }
        }
        /// <summary>
        /// Returns a collection with the items ordered by the value of
        /// the given property.
        /// </summary>
        /// <param name="property">Property name used for ordering</param>
        /// <returns>
        /// A collection ordered by the specified property.
        /// </returns>
        public EntityCollection<T> OrderBy(string property)
        {
            EntityCollection<T> ret = new EntityCollection<T>();
            OrderBy(property, ret);
            return ret;
        }

        /// <summary>
        /// Orders the items of this collection by the value of
        /// the given property.
        /// </summary>
        /// <param name="property">Property name used for ordering</param>
        public void OrderByInLine(string property)
        {
            EntityCollection<T> ret = OrderBy(property);
            Clear();
            AddRange(ret);
        }
        /// <summary>
        /// Adds the items of this collection to the returning collection,
        /// ordered by the value of the given property.
        /// </summary>
        /// <param name="property">Property name used for ordering</param>
        /// <param name="ret">The returning collection</param>
        public void OrderBy(string property, EntityCollection<T> ret)
        {
            List <SortableItem> lst = new List<SortableItem>();

            for (int i = 0; i < Count; ++i)
            {
                T item = this[i];
                Type t = item.GetType();

                object o = t.InvokeMember(property, System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.Instance, null, item, null);
                lst.Add(new SortableItem((IComparable)o, i));
            }
            lst.Sort();

            foreach (SortableItem el in lst)
                ret.Add(this[el.Index]);
        }
        #endregion Ordering

        #region Static Methods

        /// <summary>
        /// Se la collection and and null or enpy return true; return false in oher
        /// case.
        /// </summary>
        /// <param name="coll">The collectionto test</param>
        /// <returns>the test result</returns>
        public static bool IsNullOrEmpty(EntityCollection<T> coll)
        {
            return (coll == null || coll.Count == 0);
        }

        #endregion Static Methods

        /// <summary>
        /// Returns a collection with all the items that are not marked as deleted.
        /// </summary>
        /// <returns>Collection without deleted items</returns>
        public EntityCollection<T> SkipDeleted()
        {
            EntityCollection<T> ret = new EntityCollection<T>();
            foreach (T item in this)
            {
                if (item.EntityStatus != BaseEntity.EntityStateType.Deleted)
                    ret.Add(item);
            }
            return ret;
        }

        #region Setting and Getting

        /// <summary>
        /// Apply the sort specified by the user to the entity collection.
        /// </summary>
        /// <param name="sorts">The new sort specification.</param>
        public void ApplySort(ListSortDescriptionCollection sorts)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Return a description list of the applied sort.
        /// </summary>
        public ListSortDescriptionCollection SortDescriptions
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Just comply to an interface this class doesn't support Advanced sorting.
        /// </summary>
        public bool SupportsAdvancedSorting
        {
            get { return false; }
        }

        /// <summary>
        /// Just comply to an interface this class doesn't support filtering.
        /// </summary>
        public bool SupportsFiltering
        {
            get { return false; }
        }
        
        #endregion Setting and Getting

        #region Lazy Loading methods

        /// <summary>
        /// Force data synchronization on not lazyloaded entity collections.
        /// </summary>
        public void Resync()
        {
        }

        /// <summary>
        /// Freze the underlying entity in a collection avoiding discontinuous updates between
        /// the collection and the managed entity.
        /// </summary>
        public void Freeze()
        {
        }

        private bool _freezing = false;
        public bool Freezing
        {
            get { return _freezing; }
            set { _freezing = value; }
        }

        public virtual BaseEntity ToBaseEntity()
        {
            return null;
        }

        #endregion Lazy Loading methods
    }

    /// <summary>
    /// Delegate that specify cancellationable event that has entity
    /// colelction as argument
    /// </summary>
    /// <param name="sender">Object that raises the event</param>
    /// <param name="entity">Event argument</param>
    public delegate void EntityCollectionEventHandler<T>(object sender, EntityCollectionEventArgs<T> entity) where T : BaseEntity;

    /// <summary>
    /// Delegate that specify cancellationable event that has bool value, a way do
    /// say: yes or no
    /// </summary>
    /// <param name="sender">Object that raises the event</param>
    /// <param name="e">Event argument</param>
    public delegate void BoolEventHandler(object sender, BoolEventArgs e);
    /// <summary>
    /// Delegate that specify cancellationable event that has string value
    /// </summary>
    /// <param name="sender">Object that raises the event</param>
    /// <param name="e">Event argument</param>
    public delegate void StringEventHandler(object sender, StringEventArgs e);

    /// <summary>
    /// Delegate that specify event that has two entities as argument
    /// </summary>
    /// <param name="sender">Object that raises the event</param>
    /// <param name="entity1">First event argument</param>
    /// <param name="entity2">Second event argument</param>
    public delegate void EntityTwoEventHandler<T1, T2>(object sender, EntityEventArgs<T1> entity1, EntityEventArgs<T2> entity2)
         where T1 : BaseEntity
        where T2 : BaseEntity;
}
