#region

using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;

#endregion

namespace Evmelia.ObroBex.Entities.ProductionOrder.Melrato
{
    /// <summary>
    /// public class ItemCode.
    /// </summary>
    public class ItemCode : BaseEntity
    {
        /// <summary>
        /// The _Id
        /// </summary>
        private int _id;

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public int Id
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
        /// <summary>
        /// The product group
        /// </summary>
        private string _productGroup;
        /// <summary>
        /// Gets or sets the product group.
        /// </summary>
        /// <value>
        /// The product group.
        /// </value>
        public string ProductGroup
        {
            get
            {
                return _productGroup;
            }

            set
            {
                _productGroup = value;
            }
        }
        /// <summary>
        /// The product code
        /// </summary>
        private string _productCode;
        /// <summary>
        /// Gets or sets the product code.
        /// </summary>
        /// <value>
        /// The product code.
        /// </value>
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
        /// <summary>
        /// The product version
        /// </summary>
        private string _productVersion;
        /// <summary>
        /// Gets or sets the product version.
        /// </summary>
        /// <value>
        /// The product version.
        /// </value>
        public string ProductVersion
        {
            get
            {
                return _productVersion;
            }

            set
            {
                _productVersion = value;
            }
        }
        /// <summary>
        /// The product description
        /// </summary>
        private string _productDescription;
        /// <summary>
        /// Gets or sets the product description.
        /// </summary>
        /// <value>
        /// The product description.
        /// </value>
        public string ProductDescription
        {
            get
            {
                return _productDescription;
            }

            set
            {
                _productDescription = value;
            }
        }
        /// <summary>
        /// The issue
        /// </summary>
        private IssueCode _issue;
        /// <summary>
        /// Gets or sets the issue.
        /// </summary>
        /// <value>
        /// The issue.
        /// </value>
        public IssueCode Issue
        {
            get
            {
                return _issue;
            }

            set
            {
                _issue = value;
            }
        }
        /// <summary>
        /// The warehouse
        /// </summary>
        private string _warehouse;
        /// <summary>
        /// Gets or sets the warehouse.
        /// </summary>
        /// <value>
        /// The warehouse.
        /// </value>
        public string Warehouse
        {
            get
            {
                return _warehouse;
            }

            set
            {
                _warehouse = value;
            }
        }
        /// <summary>
        /// The location
        /// </summary>
        private string _location;
        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>
        /// The location.
        /// </value>
        public string Location
        {
            get
            {
                return _location;
            }

            set
            {
                _location = value;
            }
        }

        /// <summary>
        /// Gets the product code version ware loc.
        /// </summary>
        /// <value>
        /// The product code version ware loc.
        /// </value>
        public string ProdCodeVersWareLoc
        {
            // This is worked out from the four properties on every read. It has no setter and
            // always reflects their current values.
            get { return  GetProdCodeVersWareLoc(this.ProductCode, this.ProductVersion, this.Warehouse, this.Location); }
        }

        /// <summary>
        /// Builds "code - version", then appends " - warehouse" and " - location" only when each is
        /// non-empty. For example, "P1", "02", null and "L3" give "P1 - 02 - L3". Code and version
        /// are always written, so an empty version still leaves "P1 - ". A null code or version
        /// joins as empty text.
        /// </summary>
        private string GetProdCodeVersWareLoc(string productCode, string productVersion, string warehouse, string location)
        {
            string strResult = string.Empty; 
            strResult = productCode + " - " + productVersion;
            strResult = String.IsNullOrEmpty(warehouse) ? strResult : strResult + " - "+ warehouse;
            strResult = String.IsNullOrEmpty(location) ? strResult : strResult + " - "+ location;
            return  strResult;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemCode" /> class.
        /// </summary>
        public ItemCode()
            : base()
        {
        }
    }
}
