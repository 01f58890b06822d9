/*
 * Stores one named feature value for a product code, together with a description. The
 * four-argument constructor fills every field, and the parameterless one delegates to it with
 * empty strings, so no field starts null.
 */
using Evmelia.ObroBex.Entities.Base.Application;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Products
{
    public class ProductFeature : BaseEntity
	{
		#region Attributes
		private string _name;
		private string _value;
		private string _productCode;
		private string _description;
		#endregion

		#region Properties
		

		public string ProductCode
		{
			get
			{
				return _productCode;
			}
			set
			{
				_productCode = value;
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
		
		

		public string Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
		
		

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
		#endregion
		#region Constructors
		/// <summary>
		/// The arguments map by meaning, not by position: descr goes to Description and code goes
		/// to ProductCode, so callers must pass the code last.
		/// </summary>
		public ProductFeature(string name, string value, string descr,string code)
		{
			_name = name;
            _value = value;
            _description = descr;
			_productCode = code;
        }

        public ProductFeature() : this(string.Empty, string.Empty, string.Empty,string.Empty)
        {
        } 
        #endregion
        
    }
}
