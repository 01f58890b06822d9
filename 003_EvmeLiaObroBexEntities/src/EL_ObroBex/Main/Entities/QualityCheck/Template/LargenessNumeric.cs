/*
 * Extends Largeness with a numeric check. It holds limits and tolerances in a cloned validator,
 * and feature repositories for minimum, maximum, middle and characteristics. When a feature is
 * empty, a fallback default value stands in for it. An optional slave largeness is cloned one
 * level deep. Numeric defaults use the NOT_SET sentinel, and IsNotSet recognises it. Init and the
 * copy constructor each give the instance its own repositories and validator, so edits do not
 * reach the template or source.
 */
using System;

using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;
using Evmelia.ObroBex.Entities.QualityCheck.Validators;
using Evmelia.ObroBex.Entities.Features;
using System.Xml.Serialization;


namespace Evmelia.ObroBex.Entities.QualityCheck.Template
{
	public class LargenessNumeric : Largeness
	{
		protected FeatureRepository<FeatureCode> _characteristicsFeature;
		protected FeatureRepository<FeatureCode> _minFeature;
		protected FeatureRepository<FeatureCode> _maxFeature;
		protected FeatureRepository<FeatureCode> _middleFeature;
		protected BaseValidator _validator;

		protected Largeness _slaveLargeness;

		/// <summary>
		/// Marks a numeric default that has no value. The Def values start at this number and are
		/// displayed as it when no feature is present.
		/// </summary>
		public const double NOT_SET = 999.999;
		
		private bool _isSimmetric = false; 
		private bool _isMax = false;
		private int _number = 1;
		private string _characteristicsDefValue = string.Empty;
		private double _minDefValue = NOT_SET;
		private double _maxDefValue = NOT_SET;
		private double _middleDefValue = NOT_SET;
		
		/// <summary>
		/// Only sets the type. The validator and feature repositories stay null here, so the Desc
		/// and limit properties need them assigned before use.
		/// </summary>
		public LargenessNumeric()
		{
			this.Type = LargenessType.Numeric;
		}

		public LargenessNumeric(LargenessTemplate template) : base(template)
		{	
			Init(template);
		}

		/// <summary>
		/// Rounds to three decimals and ignores the sign before comparing. So 999.9994 and -999.999
		/// both count as not set, while 999.9996 rounds to 1000.0 and does not.
		/// </summary>
		public static bool IsNotSet(double value)
		{
			if (Math.Abs(Math.Round(value, 3)) == LargenessNumeric.NOT_SET)
				return true;
			else return false;
		}

		/// <summary>
		/// Copies flags, default values and characteristics. It also builds new feature
		/// repositories from the source's and clones the validator, so the copy's limits can change
		/// without touching the source.
		/// </summary>
		public LargenessNumeric(LargenessNumeric copy) : base(copy)
		{
			this._isSimmetric = copy.IsSimmetric;
			this._isMax = copy.IsMax;
			this._number = copy.Number; 
			this._minFeature = new FeatureRepository<FeatureCode>(copy.MinFeature);
			this._maxFeature = new FeatureRepository<FeatureCode>(copy.MaxFeature);
			this._middleFeature = new FeatureRepository<FeatureCode>(copy.MiddleFeature);
			this._characteristicsFeature = new FeatureRepository<FeatureCode>(copy.CharacteristicsFeature);
			this._minDefValue = copy.MinDefValue;
			this._maxDefValue = copy.MaxDefValue;
			this._middleDefValue = copy.MiddleDefValue;
			this._characteristicsDefValue = copy.CharacteristicsDefValue;
			this._characteristics = copy.Characteristics;
			this._validator = (BaseValidator)copy.Validator.CreateClone();

			// Clones the slave only when the source has a real one (non-null, non-empty Id) and is
			// not itself a slave, which keeps the copy one level deep. Otherwise it stores a
			// placeholder whose IsEmpty is true.
			if (copy.SlaveLargeness != null && copy.SlaveLargeness.Id != Guid.Empty && !copy.IsSlave)
			{
				this._slaveLargeness = copy.SlaveLargeness.Clone();
			}
			else
			{
				this._slaveLargeness = new Largeness(Guid.Empty);
			}
		}

		public override Largeness Clone()
		{
			return new LargenessNumeric(this);
		}

		public override BaseEntity CreateClone()
		{
			return Clone();
		}

		

		public bool IsSimmetric { get { return _isSimmetric; } set { _isSimmetric = value; } }
		public bool IsMax { get { return _isMax; } set { _isMax = value; } }
		public int Number { get { return _number; } set { _number = value; } }
		public string CharacteristicsDefValue { get { return _characteristicsDefValue; } set { _characteristicsDefValue = value; } }
		public double MinDefValue { get { return _minDefValue; } set { _minDefValue = value; } }
		public double MaxDefValue { get { return _maxDefValue; } set { _maxDefValue = value; } }
		public double MiddleDefValue { get { return _middleDefValue; } set { _middleDefValue = value; } }



		/// <summary>
		/// XML serialization skips the features and the validator, so only the plain Def values and
		/// flags travel that way.
		/// </summary>
		[XmlIgnore]
		public virtual FeatureRepository<FeatureCode> CharacteristicsFeature { get { return this._characteristicsFeature; } set { this._characteristicsFeature = value; } }
		
		[XmlIgnore]
		public virtual FeatureRepository<FeatureCode> MinFeature { get { return this._minFeature; } set { this._minFeature = value; } }
		
		[XmlIgnore]
		public virtual FeatureRepository<FeatureCode> MaxFeature { get { return this._maxFeature; } set { this._maxFeature = value; } }
		
		[XmlIgnore]
		public virtual FeatureRepository<FeatureCode> MiddleFeature { get { return this._middleFeature; } set { this._middleFeature = value; } }
		
		[XmlIgnore]
		public virtual BaseValidator Validator { get { return this._validator; } set { this._validator = value; } }
		public virtual Largeness SlaveLargeness { get { return this._slaveLargeness; } set { this._slaveLargeness = value; } }

		/// <summary>
		/// Shows the feature's translated text when one is set, otherwise the numeric default. An
		/// unset default shows as the sentinel formatted in the current culture.
		/// </summary>
		public string MinDesc 
		{
			get {
				string minDef = string.Empty;
				if (!this.MinFeature.IsEmpty())
				{
					minDef = this.MinFeature.FeatureLocalText;
				}
				else
				{
					minDef = Convert.ToString(this._minDefValue);
				}
				return minDef;
			}
		}
		
		public string MaxDesc
		{
			get
			{
				string maxDef = string.Empty;
				if (!this.MaxFeature.IsEmpty())
				{
					maxDef = this.MaxFeature.FeatureLocalText;
				}
				else
				{
					maxDef = Convert.ToString(this._maxDefValue);
				}
				return maxDef;
			}
		}
		
		public string MiddleDesc
		{
			get
			{
				string middleDef = string.Empty;
				if (!this.MiddleFeature.IsEmpty())
				{
					middleDef = this.MiddleFeature.FeatureLocalText;
				}
				else
				{
					middleDef = Convert.ToString(this._middleDefValue);
				}
				return middleDef;
			}
		}
		
		/// <summary>
		/// Unlike the numeric descriptions, the fallback is the characteristics text, which
		/// defaults to empty.
		/// </summary>
		public string CharacteristicsDesc
		{
			get
			{
				string charachteristicsDef = string.Empty;
				if (!this.CharacteristicsFeature.IsEmpty())
				{
					charachteristicsDef = this.CharacteristicsFeature.FeatureLocalText;
				}
				else
				{
					charachteristicsDef = this._characteristicsDefValue;
				}
				return charachteristicsDef;
			}
		}

		public String Characteristics
		{
			get { return _characteristics; }
			set { _characteristics = value; }
		}

		/// <summary>
		/// The five limit and tolerance properties read and write the validator directly and throw
		/// while it is null.
		/// </summary>
		public double LimitDown
		{
			get { return _validator.LimitDown; }
			set { _validator.LimitDown = value; }
		}

		public double LimitUp
		{
			get { return _validator.LimitUp; }
			set { _validator.LimitUp = value; }
		}

		public double ToleranceDown
		{
			get { return _validator.TolleranceDown; }
			set { _validator.TolleranceDown = value; }
		}

		public double ToleranceUp
		{
			get { return _validator.TolleranceUp; }
			set { _validator.TolleranceUp = value; }
		}

		public double NominalValue
		{
			get { return _validator.NominalValue; }
			set { _validator.NominalValue = value; }
		}


		private String _characteristics = string.Empty;

		/// <summary>
		/// Runs the base Init first. It then gives this instance its own copies of the template's
		/// four feature repositories, clones the template's validator, and resets the slave to an
		/// empty-Id placeholder, so no template slave is carried into the instance.
		/// </summary>
		protected override void Init(LargenessTemplate template)
		{
			base.Init(template);
			this._minFeature = new FeatureRepository<FeatureCode>(template.MinFeature);
			this._maxFeature = new FeatureRepository<FeatureCode>(template.MaxFeature);
			this._middleFeature = new FeatureRepository<FeatureCode>(template.MiddleFeature);
			this._characteristicsFeature = new FeatureRepository<FeatureCode>(template.CharacteristicsFeature);
			this._validator = (BaseValidator)template.Validator.CreateClone();
			this._slaveLargeness = new Largeness(Guid.Empty);
		}


	}
}
