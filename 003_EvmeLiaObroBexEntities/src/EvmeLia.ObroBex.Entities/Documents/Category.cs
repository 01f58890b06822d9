using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Documents
{
	/// <summary>
	/// Entity class for the Category table
	/// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/Category/")]
	public class Category: BaseEntity
	{
		#region Fields
		private Guid _id;
		/// <summary>
		/// A new instance starts with empty strings here, but the copy constructor can still bring
		/// in null from its source.
		/// </summary>
		private string _name = string.Empty;
		private string _description = string.Empty;
		private DateTime _insDate;
		private Guid _id_parent;
        private bool _hidden = false;
		protected EntityCollection<Category> _cat_child;
		protected EntityCollection<Document> _cat_documents;
		#endregion

		#region Constructors
		public Category()
		{

		}

		/// <summary>
		/// Only scalar fields are copied. Cat_child and Cat_Documents stay null in the copy, so
		/// CreateClone returns an entity without its relations. A null copy argument throws
		/// NullReferenceException.
		/// </summary>
		public Category(Category copy)
		{
			this._id = copy.Id;
			this._name = copy.Name;
			this._description = copy.Description;
			this._insDate = copy.InsDate;
			this._id_parent = copy.Id_parent;
            _hidden = copy.Hidden;
		}
		#endregion

		#region Public Properties
		
		public virtual EntityCollection<Category> Cat_child
		{
			get
			{
				return _cat_child;
			}
			set
			{
				_cat_child = value;
			}
		}

        [DataMember]
		public Guid Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

        [DataMember]
        public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

        [DataMember]
        public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
			}
		}

        [DataMember]
        public DateTime InsDate
		{
			get
			{
				return _insDate;
			}
			set
			{
				_insDate = value;
			}
		}

        [DataMember]
        public Guid Id_parent
		{
			get
			{
				return _id_parent;
			}
			set
			{
				_id_parent = value;
			}
		}

		/// <summary>
		/// This has no DataMember, so Hidden and both collections are left out of the data contract
		/// and reset to defaults after DataContract serialization.
		/// </summary>
		public Boolean Hidden
	    {
	        get
	        {
	            return _hidden;
	        }
	        set
	        {
	            _hidden = value;
	        }
	    }

		public virtual EntityCollection<Document> Cat_Documents
	    {
	        get
	        {
				return _cat_documents;
	        }
	        set
	        {
				_cat_documents = value;
	        }
	    }
		#endregion

		#region ICloning implementation
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		public override BaseEntity CreateClone()
		{
			return new Category(this);
		}
		#endregion

		#region Equals 
		/// <summary>
		/// 	Verify the current instance is equal to obj.
		/// </summary>
		public override bool Equals(object obj) 
		{ 
			bool ret = false;
            if (obj is Category)
            {
                // Equality uses Id only, so a clone equals its source.
                ret = ((Category)obj).Id == _id;
            }
			return ret;
		 }

		/// <summary>
		/// 	Needed for Equals method overriding.
		/// </summary>
		/// <returns>Hash code of the identifier</returns>
		public override int GetHashCode()
		{
			// The hash is derived from Id alone, so changing Id while the object sits in a
			// hash-based collection breaks lookups.
			return Id.GetHashCode();
		}

		/// <summary>
		/// Perform 2 BaseEntity comparison
		/// </summary>
		/// <param name="match">The BaseEntity to compare with this</param>
		/// <returns>True if it's equal</returns>
		public override bool Compare(BaseEntity match)
		{
			return Equals(match);
		}
		#endregion
	}
}
