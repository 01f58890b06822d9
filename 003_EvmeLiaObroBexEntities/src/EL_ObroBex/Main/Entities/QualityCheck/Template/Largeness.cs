/*
 * Models a single quality-check quantity that belongs to a paper and a largeness group and can
 * carry samples. Instances are built from a LargenessTemplate through the virtual Init, which
 * copies type, language code and description. Subclasses override Init to copy their own template
 * fields. Copies come from the copy constructor behind Clone and CreateClone. Equality and hashing
 * use only Id.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.QualityCheck.Validators;

namespace Evmelia.ObroBex.Entities.QualityCheck.Template
{
	public class Largeness : BaseEntityLazyLoadable
	{

		private Guid _id;
		private Int16 _displayIndex;
		private string _lgn_code;
		private string _description;
		private bool _isSlave;
		private String _dllRendering;
		private LargenessType _type;
		protected LargenessTemplate _template;

		protected LargenessGroup _largenessGroup;
		protected Paper _paper;

		protected EntityCollection<SampleBase> _samples;

		/// <summary>
		/// Starts with a fresh Id, the Boolean type and empty group, paper and sample collection,
		/// so none of these references is null after construction.
		/// </summary>
		public Largeness()
		{
			this._id = Guid.NewGuid();
			this._displayIndex = 0;
			this._lgn_code = string.Empty;
			this._description = string.Empty;
			this._isSlave= false;
			this._type = LargenessType.Boolean;
			this._largenessGroup = new LargenessGroup();
			this._paper = new Paper();
			this._samples = new EntityCollection<SampleBase>();
		}

		public Largeness(Guid id) : this()
		{
			this._id = id;
		}

		/// <summary>
		/// Init is virtual, so a subclass's override already runs here, before that subclass's
		/// constructor body.
		/// </summary>
		public Largeness(LargenessTemplate template) : this()
		{	
			Init(template);
		}

		/// <summary>
		/// Paper and LargenessGroup are rebuilt as new objects carrying only the source Id, so the
		/// copy does not share them with the source. Samples start as a new empty collection and
		/// the template reference is left unset.
		/// </summary>
		public Largeness(Largeness copy) : this()
		{
			this._id = copy.Id;
			this._type = copy.Type;		
			this._displayIndex = copy.DisplayIndex;		
			this._description = copy.Description;
			this._lgn_code = copy.Lgn_code;
			this._isSlave = copy.IsSlave;
			this._dllRendering = copy._dllRendering;
			this._paper = new Paper(copy.Paper.Id);
			this._largenessGroup = new LargenessGroup(copy.LargenessGroup.Id);
		}

		public virtual Largeness Clone()
		{
			return new Largeness(this);
		}

		public override BaseEntity CreateClone()
		{
			return Clone();
		}

		public string DllRendering { get { return _dllRendering; } set { _dllRendering = value; } }
		public Guid Id { get { return this._id; } set { this._id = value; } }

		public Int16 DisplayIndex { get { return this._displayIndex; } set { this._displayIndex = value; } }

		public virtual LargenessGroup LargenessGroup 
		{ 
			get 
			{ 
				return this._largenessGroup; 
			} 
			set 
			{ 
				this._largenessGroup = value;
			} 
		}

		public virtual EntityCollection<SampleBase> Samples { get { return this._samples; } set { this._samples = value; } }

		public virtual Paper Paper { get { return this._paper; } set { this._paper = value; } }

		/// <summary>
		/// A null assignment is ignored. A non-null one runs the virtual Init, so subclass-specific
		/// fields are also refreshed from the template, not only the reference.
		/// </summary>
		public LargenessTemplate Template { get { return this._template; } set { if (value != null) Init(value); } }

		public string LocalText {
			get
			{							
				// Translates the language code when it has text, otherwise the description.
				return Language.QuickTranslator.Translate(string.IsNullOrEmpty(_lgn_code) ? _description : _lgn_code);
			}
		}

		public string Lgn_code { get { return this._lgn_code; } set { this._lgn_code = value; } }

		public string Description { get { return this._description; } set { this._description = value; } }

		public bool IsSlave { get { return this._isSlave; } set { this._isSlave = value; } }

		public LargenessType Type { get { return this._type; } set { this._type = value; } }

		/// <summary>
		/// Only the empty Guid counts as empty, and the constructors always assign a new Guid, so
		/// this is true only after an explicit Guid.Empty assignment or the Guid constructor.
		/// </summary>
		public bool IsEmpty()
		{
			return this._id == Guid.Empty;
		}

		/// <summary>
		/// Sorts by group first, then by position inside the group. For example, group index 3 and
		/// own index 7 give 30007. The ordering only holds while DisplayIndex stays below 10000.
		/// </summary>
		public int DisplayGlobalIndex
		{
			get
			{
				return this.LargenessGroup.DisplayIndex * 10000 + this._displayIndex;
			}
		}

		/// <summary>
		/// Reports failure by throwing ArgumentNullException rather than returning false. The only
		/// possible return value is true.
		/// </summary>
		public override bool Validate()
		{
			if (this.Paper == null)
			{
				throw new ArgumentNullException("Paper", "The parameter cannot be Null or Empty");
			}
			if (string.IsNullOrEmpty(this.Description))
			{
				throw new ArgumentNullException("Description", "The parameter cannot be Null or Empty");
			}
			return true;
		}

		/// <summary>
		/// Two largenesses are equal whenever their Ids match, whatever their subclass or other
		/// fields.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result = false;
			if (obj != null && obj is Largeness)
			{
				result = ((Largeness)obj).Id == this._id;
			}
			return result;
		}

		public override int GetHashCode()
		{
			return this.Id.GetHashCode();
		}

		public override string ToString()
		{
			return this.Description;
		}

		/// <summary>
		/// Compare is Equals with the argument treated as object, so it is Id equality too.
		/// </summary>
		public override bool Compare(BaseEntity match)
		{
			return this.Equals((object)match);
		}

		/// <summary>
		/// Stores the template and copies its type, language code and description. Subclass
		/// overrides must call this first.
		/// </summary>
		protected virtual void Init(LargenessTemplate template)
		{
			this._template = template;
			this._type = template.Type;
			_lgn_code = template.Lng_code;
			_description = template.Description;			
		}

	}
}
