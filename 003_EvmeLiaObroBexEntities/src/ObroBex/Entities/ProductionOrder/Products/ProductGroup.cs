/*
 * Describes a product group by name, family code, feature group name, an identifying Guid and a
 * feature list. GroupId has no setter: the parameterless constructor generates a new one, and the
 * other constructors take it from the caller. Features has no setter and no constructor here
 * assigns it, so it stays null unless a subclass fills the protected field or overrides the
 * virtual property.
 */
using System;
using Evmelia.ObroBex.Entities.Base.Application;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Products
{
    public class ProductGroup : BaseEntity
	{
		#region Attributes

		private string _name;
		private string _familyCode;
		private string _featureGroup;
		private Guid _groupId;
		protected AbstractFeatures<FeatureCode> _features;
		#endregion
		#region Properties

		public Guid GroupId
		{
			get { return _groupId; }
		}

        /// <summary>
        /// NameGroup and Name read and write the same _name field, so setting either one changes
        /// both.
        /// </summary>
        public string NameGroup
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
		
		

		public string FamilyCode
		{
			get
			{
				return _familyCode;
			}
			set
			{
				_familyCode = value;
			}
		}


      
        public string FeatureGroup
        {
			get
			{
                return _featureGroup;
			}
			set
			{
                _featureGroup = value;
			}
		}

		
		/// <summary>
		/// List of Features associated with the product group
		/// </summary>
        public virtual AbstractFeatures<FeatureCode> Features
		{
			get
			{
				return _features;
			}
		}
		#endregion
		#region Constructors
		public ProductGroup()
		{
			_groupId = Guid.NewGuid();
			_name = string.Empty;
			_familyCode = string.Empty;
            _featureGroup = string.Empty;
        }
		
			
		/// <summary>
		/// Strings are stored as given, so nulls pass through here, unlike the other constructors,
		/// which default each string to empty.
		/// </summary>
		public ProductGroup(string nameGroup, string familyCode, string featureGroup, Guid groupId)
		{
			_name = nameGroup;
			_familyCode = familyCode;
            _featureGroup = featureGroup;
			_groupId = groupId;			 
		}
		
		public ProductGroup(Guid groupId)
		{
			_groupId = groupId;
			_name = string.Empty;
			_familyCode = string.Empty;
			_featureGroup = string.Empty;
		}
		#endregion
    }
}
