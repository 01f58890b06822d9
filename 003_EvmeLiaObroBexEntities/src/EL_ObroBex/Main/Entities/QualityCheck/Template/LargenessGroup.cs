/*
 * Groups largenesses under one paper with a description and a display index. A group whose
 * template flag is set acts as a pattern. CreateInstance turns it into a concrete group with a new
 * Id and the flag cleared. Equality and hashing use only Id.
 */
using System;


namespace Evmelia.ObroBex.Entities.QualityCheck.Template
{
	public class LargenessGroup : BaseEntityLazyLoadable
	{
		private Guid _id;
		private string _description;
		private Int16 _displayIndex;
		private bool _template_flag;
		private Guid _paperId;

		protected EntityCollection<Largeness> _largenesses;

		public Guid Id { get { return this._id; } set { this._id = value; } }

		public string Description { get { return this._description; } set { this._description = value; } }

		public Int16 DisplayIndex { get { return this._displayIndex; } set { this._displayIndex = value; } }

		public bool Template_flag { get { return this._template_flag; } set { this._template_flag = value; } }

		public Guid PaperId { get { return this._paperId; } set { this._paperId = value; } }

		public virtual EntityCollection<Largeness> Largenesses { get { return this._largenesses; } set { this._largenesses = value; } }

		/// <summary>
		/// Gives the group a new Id, an empty paper Id and an empty collection. The description
		/// stays null unless another constructor sets it.
		/// </summary>
		public LargenessGroup()
		{
			this._id = Guid.NewGuid();
			this._displayIndex = 0;
			this._template_flag = false;
			this._paperId = Guid.Empty;
			this._largenesses = new EntityCollection<Largeness>();
		}

		public LargenessGroup(string desc) : this()
		{
			this._description = desc;
		}

		public LargenessGroup(Guid id) : this()
		{
			this._id = id;
		}
		
		/// <summary>
		/// Copies every field, including Id, and wraps the source's largenesses in a new
		/// EntityCollection.
		/// </summary>
		public LargenessGroup(LargenessGroup copy) : this()
		{
			this._id = copy.Id;
			this._description = copy.Description;
			this._displayIndex = copy.DisplayIndex;
			this._template_flag = copy.Template_flag;
			this._paperId = copy.PaperId;
			this._largenesses = new EntityCollection<Largeness>(copy.Largenesses);
		}

		/// <summary>
		/// The result keeps the same Id, so it compares equal to the source.
		/// </summary>
		public virtual LargenessGroup Clone()
		{
			return new LargenessGroup(this);
		}

		public override BaseEntity CreateClone()
		{
			return Clone();
		}

		public override bool Equals(object obj)
		{
			bool result = false;
			if (obj != null && obj is LargenessGroup)
			{
				result = ((LargenessGroup)obj).Id == this._id;
			}
			return result;
		}

		public override int GetHashCode()
		{
			return this.Id.GetHashCode();
		}

		public override bool Compare(BaseEntity match)
		{
			return this.Equals((object)match);
		}

		public override string ToString()
		{
			return this._description;
		}

		/// <summary>
		/// Returns null unless this group is a template. Otherwise it returns a copy with a new Id
		/// and the flag cleared, so the instance no longer acts as a template and differs from it
		/// under Equals.
		/// </summary>
		public LargenessGroup CreateInstance()
		{
			LargenessGroup result = null;
			if (this._template_flag == true)
			{
				result = new LargenessGroup(this);
				result.Id = Guid.NewGuid();
				result._template_flag = false;
			}
			return result;
		}

	}
}
