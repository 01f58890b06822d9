using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using System.Runtime.Serialization;
using System.Xml.Serialization;

using System.Collections.ObjectModel;
using System.ComponentModel;
using Evmelia.ObroBex.Entities.Application;

namespace Evmelia.ObroBex.Entities {
	public class EntityCollection<T> : BindingList<T>, IBindingListView, ILazyLoadable
		where T : Evmelia.ObroBex.Entities.BaseEntity {

		private EntityCollection<T> _deleted = null;
		private string _filter = string.Empty;
		private List<T> _unfiltered = null;
		private bool _freezing = false;

		public FormatProc Formatter {
			set { foreach( T item in this )
					item.Formatter = value;
			}
		}

		public string Filter {
			get { 
				return _filter; 
			}
			set {
				_filter = value;
				UpdateFilter();
			}
		}

		private void UpdateFilter() {
			if( _filter != string.Empty ) {
				int index = _filter.IndexOf( '=' );
				string field = _filter.Substring( 0, index );
				string value = _filter.Substring( index + 1, _filter.Length - index - 1 );

				PropertyDescriptor pdesc = TypeDescriptor.GetProperties( typeof( T ) )[field];
				List<T> list = _unfiltered ?? new List<T>( this );
				_unfiltered = list;
				this.Clear();
				foreach( T item in list ) {
					object val = pdesc.GetValue( item );
					if( val != null && val.ToString() == value )
						this.Add( item );
				}
			}
		}

		public void RemoveFilter() {
			if( _unfiltered == null )
				return;
			List<T> list = _unfiltered;
			_unfiltered = null;
			_filter = string.Empty;
			this.Clear();
			foreach( T item in list )
				this.Add( item );
		}

		public new void Add( T item ) {
			bool add = true;

			if( BaseEntity.DefaultStaticFilter != null ) {
				add = BaseEntity.DefaultStaticFilter( item );
			}
			
			if( add ) {
				base.Add( item );
			}
		}

		protected override void RemoveItem( int index ) {
			if( _deleted == null )
				_deleted = new EntityCollection<T>();
			_deleted.Add( this[ index ] );
			base.RemoveItem( index );
		}

		#region public methods

		/// <summary>
		/// Reverse a BaseEntityCollection and
		/// return the new collection
		/// </summary>
		/// <returns>The reversed collection</returns>
		public EntityCollection<T> Reverse() {
			EntityCollection<T> ret = new EntityCollection<T>();
			foreach( T item in this )
				ret.Insert( 0, item );
			return ret;
		}

		/// <summary>
		/// Reversre this instance in-line
		/// </summary>
		public void ReverseInLine() {
			EntityCollection<T> reversed = this.Reverse();
			this.Clear();
			this.AddRange(reversed);
		}

		/// <summary>
		/// Adds a generic Collection object to the end of this instance.
		/// </summary>
		/// <param name="c"></param>
		public void AddRange( Collection<T> c ) {
			if( c == null )
				return;
			foreach( T item in c ) {
				this.Add( item );
			}
		}

		/// <summary>
		/// Adds a generic Collection object to the end of this instance.
		/// </summary>
		/// <param name="c"></param>
		public void AddRange( ICollection<T> c ) {
			if( c == null )
				return;
			foreach( T item in c ) {
				this.Add( item );
			}
		}

		/// <summary>
		/// Return the instance that match with the search parameter 
		/// according to the Compare method
		/// Return NULL if none found
		/// </summary>
		/// <param name="search"></param>
		/// <returns></returns>
		public T Find( T search ) {
			foreach( T current in this )
				if( current.Compare( search ) )
					return current;
			return default( T );
		}

		#endregion

		#region constructor

		public EntityCollection( IList items ) {
			for( int i = 0; i < items.Count; i++ ) {
				if( items[ i ] is T ) {
					this.Add( ( T )items[ i ] );
				}
			}
		}

		public EntityCollection( ICollection items ) {
			IEnumerator enumerator = items.GetEnumerator();
			while( enumerator.MoveNext() ) {
				if( enumerator.Current is T ) {
					this.Add( ( T )enumerator.Current );
				}
			}
		}

		public EntityCollection( IEnumerable<T> items ) {
			IEnumerator enumerator = items.GetEnumerator();
			while( enumerator.MoveNext() ) {
				this.Add( ( T )enumerator.Current );
			}
		}

		/// <summary>
		/// Copy constructor 
		/// </summary>
		/// <param name="coll"></param>
		public EntityCollection( EntityCollection<T> coll ) {
			for( int i = 0; i < coll.Count; i++ ) {
				if( coll[ i ] != null ) {
					T clone = ( T )coll[ i ].CreateClone();
					Add( clone );
				}
			}
		}

		public EntityCollection() {
		}

		#endregion

		#region interop

		/// <summary>
		/// Casts all items in this collection into a new typed list
		/// of the chosen generic type TNew. Use this method only to cast from a collection
		/// whose inner instances are compatible with cast without producing
		/// and exception.
		/// </summary>
		/// <typeparam name="TNew"></typeparam>
		/// <returns></returns>
		public List<TNew> ToList<TNew>() {
			List<TNew> ret = new List<TNew>();

			foreach( T item in this ) {
				ret.Add( (TNew)(object)item );
			}

			return ret;
		}

		/// <summary>
		/// Casts all items in this collection into a compatible
		/// entity collection of type TNew
		/// </summary>
		/// <typeparam name="TNew"></typeparam>
		/// <returns></returns>
		public EntityCollection<TNew> CastTo<TNew>() where TNew : BaseEntity {
			EntityCollection<TNew> ret = new EntityCollection<TNew>();

			foreach( T item in this ) {
				ret.Add( (TNew)(BaseEntity)item );
			}

			return ret;
		}

		/// <summary>
		/// Converts the current collection into a dictionary keyed 
		/// through the specified property inside the current collection.
		/// </summary>
		/// <typeparam name="TKey"></typeparam>
		/// <typeparam name="TVal"></typeparam>
		/// <param name="property"></param>
		/// <returns></returns>
		public Dictionary<TKey, TVal> ToDictionary<TKey, TVal>( string property ) {
			Dictionary<TKey, TVal> ret = new Dictionary<TKey, TVal>();

			foreach( T item in this ) {
				Type objType = item.GetType();
				TKey key = (TKey)objType.InvokeMember( property,
					System.Reflection.BindingFlags.GetProperty |
					System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.Public, null, item, null );
				if( key != null && !ret.ContainsKey(key) )
					ret.Add( key, (TVal)(object)item );
			}

			return ret;
		}
		#endregion

		#region distinct by

		/// <summary>
		/// Returns a new collection that contains all the items in the present collection
		/// but for those that are considered "equal" using the the property as a 
		/// criteria for "equality".
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		public EntityCollection<T> DistinctBy( string property ) {
			// just instantiates a new return object and calls a generic method
			EntityCollection<T> ret = new EntityCollection<T>();

			this.DistinctBy( property, ret );
			return ret;
		}

		public void DistinctByInLine( string property ) {
			EntityCollection<T> ret = this.DistinctBy(property);

			this.Clear();
			this.AddRange( ret );
		}

		/// <summary>
		/// Fills ret with all the items in the present collection
		/// but for those that are considered "equal" using the the property as a 
		/// criteria for "equality".
		/// </summary>
		/// <param name="property"></param>
		/// <param name="ret"></param>
		public void DistinctBy( string property, EntityCollection<T> ret ) {
			// Get a list of all the values
			Hashtable unique = new Hashtable();
			object nullKey = new object();
			ret.Clear();

			foreach( T item in this ) {
				Type objType = item.GetType();
				object val = objType.InvokeMember( property,
					System.Reflection.BindingFlags.GetProperty |
					System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.Public, null, item, null );
				if( val == null )
					val = nullKey;
				if( !unique.ContainsKey( val ) ) {
					unique.Add( val, val );
					ret.Add( item );
				}
			}
		}

		#endregion

		/// <summary>
		/// Sort this instance using the standard "Greater"
		/// entity methods.
		/// </summary>
		public EntityCollection<T> Sort() {
			EntityCollection<T> ret = new EntityCollection<T>();

			foreach( T item in this ) {
				int i = 0;
				while( i < ret.Count && item.Greater( ret[i] ) > 0 ) {
					i++;
				}

				ret.Insert( i, item );
			}

			return ret;
		}

		/// <summary>
		/// Return an ordered collection given a specific property
		/// to order the collection against
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		public EntityCollection<T> OrderBy( string property ) {
			EntityCollection<T> ret = new EntityCollection<T>();

			this.OrderBy( property, ret );

			return ret;
		}

		/// <summary>
		/// Order this instance in-line given a specific property
		/// to order the collection against
		/// </summary>
		/// <param name="property"></param>
		public void OrderByInLine( string property ) {
			EntityCollection<T> ret = this.OrderBy( property );

			this.Clear();
			this.AddRange( ret );
		}

		/// <summary>
		/// Fills ret with an ordered collection given a specific property
		/// to order the collection against
		/// </summary>
		/// <param name="property"></param>
		/// <param name="ret"></param>
		public void OrderBy( string property, EntityCollection<T> ret ) {
			List<SortableItem> list = new List<SortableItem>();
			//Transform to a list of origin of sorting values
			for( int i = 0; i < this.Count; i++ ) {
				T item = this[i];
				Type objType = item.GetType();
				object val = objType.InvokeMember( property,
					BindingFlags.GetProperty |
					BindingFlags.Instance |
					BindingFlags.Public, null, item, null );
				list.Add( new SortableItem( (IComparable)val, i ) );
			}
			//Sort the origin of values
			list.Sort();
			//Re-order the list
			foreach( SortableItem si in list ) {
				ret.Add( this[si.Index] );
			}
		}

		//Internal class SortableItem used for OrderBy method
		private class SortableItem : IComparable<SortableItem> {
			IComparable _value;
			int _index;

			public SortableItem( IComparable value, int index ) {
				_value = value;
				_index = index;
			}

			public int CompareTo( SortableItem other ) {
				if( this._value == null && other.Value == null ) {
					return 0;
				}
				else if( this._value == null ) {
					return -1;
				}
				else if( other.Value == null ) {
					return 1;
				}
				else {
					return this._value.CompareTo( other.Value );
				}
			}

			public IComparable Value {
				get { return this._value; }
			}

			public int Index {
				get { return this._index; }
			}

		}


		/// <summary>
		/// returns true if the collection is null or contains zero rows.
		/// Shortcut to avoid exceptions.
		/// </summary>
		/// <param name="coll"></param>
		/// <returns></returns>
		public static bool IsNullOrEmpty( EntityCollection<T> coll ) {
			return coll == null || !( coll.Count > 0 );
		}

		/// <summary>
		/// Return a new collection without deleted items
		/// </summary>
		/// <returns></returns>
		public EntityCollection<T> SkipDeleted() {
			EntityCollection<T> clone = new EntityCollection<T>();

			foreach( T item in this ) {
				if( item.EntityStatus != BaseEntity.EntityStateType.Deleted )
					clone.Add( item );
			}

			return clone;
		}

		#region IBindingListView requirements

		public void ApplySort( ListSortDescriptionCollection sorts ) {
			throw new NotSupportedException();
		}

		public System.ComponentModel.ListSortDescriptionCollection SortDescriptions {
			get { return null; }
		}

		public bool SupportsAdvancedSorting {
			get { return false; }
		}

		public bool SupportsFiltering {
			get { return false; }
		}

		#endregion

		#region ILazyloadable requirements

		/// <summary>
		/// Resync and freeze the entity instance.
		/// </summary>
		public void Resync() {
		}

		/// <summary>
		/// Freeze the entity instance.
		/// </summary>
		public void Freeze() {
		}

		/// <summary>
		/// Freezing as expected by the <see cref="ILazyLoadable"/> interface.
		/// </summary>
		public bool Freezing {
			get {
				return this._freezing;
			}
			set {
				this._freezing = value;
			}
		}

		/// <summary>
		/// Convert a ILazyLoadable instance to a BaseEntity instance
		/// (ToBaseEntity)
		/// </summary>
		/// <returns></returns>
		public virtual BaseEntity ToBaseEntity() {
			return null;
		}
		#endregion
	}
}
