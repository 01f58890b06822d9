/*
 * Describes the definition from which concrete largenesses are made: type, description, language
 * code, Boolean labels, a validator, four feature repositories and an optional slave template.
 * CreateInstance picks the Largeness subclass from the type, and that subclass's Init pulls its
 * fields from here. Clone makes a copy with the same Id whose validator and repositories are
 * separate objects. Equality and hashing use only Id.
 */
using System;

using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;
using Evmelia.ObroBex.Entities.QualityCheck.Validators;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.QualityCheck.Template
{
    public class LargenessTemplate : BaseEntityLazyLoadable, IValidable
    {

		private string _description = string.Empty;
		private Guid _id;
		private LargenessType _type;
		private string _booleanTrue = string.Empty;
		private string _booleanFalse = string.Empty;
		private string _lng_code = string.Empty;
		private bool _allowNull;
		private bool _enabled;
		private BaseValidator _validator;

		protected FeatureRepository<FeatureCode> _minFeature;
		protected FeatureRepository<FeatureCode> _maxFeature;
		protected FeatureRepository<FeatureCode> _middleFeature;
		protected FeatureRepository<FeatureCode> _characteristicsFeature;

		protected LargenessTemplate _slaveLargeness;

		/// <summary>
		/// Starts with a NullValidator and empty repositories so that copying and instance creation
		/// can clone them without null checks.
		/// </summary>
		public LargenessTemplate()
		{
			this._id = Guid.NewGuid();
			this._validator = new NullValidator();
			this._minFeature = new FeatureRepository<FeatureCode>();
			this._maxFeature = new FeatureRepository<FeatureCode>();
			this._middleFeature = new FeatureRepository<FeatureCode>();
			this._characteristicsFeature = new FeatureRepository<FeatureCode>();
		}

		public LargenessTemplate(Guid id) : this()
		{
			this._id = id;
		}

		private bool _isSlave = false;
		/// <summary>
		/// The only constructor that marks a template as a slave. Copies made by the copy
		/// constructor and Clone never carry the slave flag over.
		/// </summary>
		public LargenessTemplate(Guid id, bool isSlave)
			: this()
		{
			this._id = id;
			_isSlave = isSlave;
		}

		public LargenessTemplate(string description, LargenessType type) : this()
		{
			this._type = type;
			this.Description = description;
		}

		/// <summary>
		/// Does not chain to the default constructor, so every field it needs is set explicitly.
		/// The source Validator and features must not be null.
		/// </summary>
		public LargenessTemplate(LargenessTemplate copy)
		{
			this._id = copy.Id;
			this._description = copy.Description;
			this._type = copy.Type;
			this._minFeature = new FeatureRepository<FeatureCode>(copy.MinFeature);
			this._maxFeature = new FeatureRepository<FeatureCode>(copy.MaxFeature);
			this._middleFeature = new FeatureRepository<FeatureCode>(copy.MiddleFeature);
			this._characteristicsFeature = new FeatureRepository<FeatureCode>(copy.CharacteristicsFeature);
			this._lng_code = copy.Lng_code;
			this._allowNull = copy.AllowNull;
			this._enabled = copy.Enabled;
			this._booleanTrue = copy.BooleanTrue;
			this._booleanFalse = copy.BooleanFalse;
			this._validator = (BaseValidator)copy.Validator.CreateClone();

			// A slave is cloned only when it has a non-empty Id and the source is not a slave
			// itself. Otherwise the copy's slave stays null, which stops a slave chain after one
			// level.
			if (copy.SlaveLargeness != null)
			{
				if (copy.SlaveLargeness.Id != Guid.Empty && !copy.IsSlave)
				{
					this._slaveLargeness = copy.SlaveLargeness.Clone();
				}
			}
		}

		public virtual LargenessTemplate Clone()
		{
			return new LargenessTemplate(this);
		}

		public override BaseEntity CreateClone()
		{
			return Clone();
		}

		public Guid Id { get { return this._id; } set { this._id = value; } }

		public string Description { get { return this._description; } set { this._description = value; } }

		public LargenessType Type { get { return this._type; } set { this._type = value; } }

		public string Lng_code { get { return this._lng_code; } set { this._lng_code = value; } }

		public string LocalText
		{
			get
			{
				return Language.QuickTranslator.Translate(string.IsNullOrEmpty(_lng_code) ? _description : _lng_code);
			}
		}

		public bool AllowNull { get { return this._allowNull; } set { this._allowNull = value; } }

		public bool Enabled { get { return this._enabled; } set { this._enabled = value; } }

		public string BooleanTrue { get { return this._booleanTrue; } set { this._booleanTrue = value; } }

		public string BooleanFalse { get { return this._booleanFalse; } set { this._booleanFalse = value; } }

		public BaseValidator Validator { get { return this._validator; } set { _validator = value; } }

		public virtual FeatureRepository<FeatureCode> MinFeature { get { return this._minFeature; } set { this._minFeature = value; } }

		public virtual FeatureRepository<FeatureCode> MaxFeature { get { return this._maxFeature; } set { this._maxFeature = value; } }

		public virtual FeatureRepository<FeatureCode> MiddleFeature { get { return this._middleFeature; } set { this._middleFeature = value; } }

		public virtual FeatureRepository<FeatureCode> CharacteristicsFeature { get { return this._characteristicsFeature; } set { this._characteristicsFeature = value; } }
		public virtual LargenessTemplate SlaveLargeness { get { return this._slaveLargeness; } set { this._slaveLargeness = value; } }

		/// <summary>
		/// Emptiness here depends on the description, not on Id as in Largeness.
		/// </summary>
		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(this._description);
		}

		public bool IsSlave { get { return _isSlave; } set { _isSlave = value; } }

		/// <summary>
		/// Boolean maps to LargenessBoolean, Numeric to LargenessNumeric, and both Text and Generic
		/// to LargenessText. Any other type value returns null, so callers must check the result.
		/// </summary>
		public Largeness CreateInstance()
		{
			Largeness largeness = null;
			switch (this._type)
			{
				case LargenessType.Boolean:
					largeness = new LargenessBoolean(this);
					break;
				case LargenessType.Text:
					largeness = new LargenessText(this);
					break;
				case LargenessType.Numeric:
					largeness = new LargenessNumeric(this);
					break;
				case LargenessType.Generic:
					largeness = new LargenessText(this);
					break;
				default:
					break;
			}
			return largeness;
		}

		#region Implementazione IValidable
		/// <summary>
		/// Only the description is required. A missing one throws instead of returning false.
		/// </summary>
		public override bool Validate()
		{
			if (string.IsNullOrEmpty(this.Description))
			{
				throw new ArgumentNullException("Description", "The parameter cannot be Null or Empty");
			}
			return true;
		}

		#endregion

		public override bool Equals(object obj)
		{
			bool result = false;
			if (obj != null && obj is LargenessTemplate)
			{
				result = ((LargenessTemplate)obj).Id == this._id;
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

    }

}
