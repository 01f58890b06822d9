#region

using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ProductionOrder;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;

#endregion

namespace Evmelia.ObroBex.Entities.ProductionOrder.PPL
{
    /// <summary>
    /// public class PPLRowPicking.
    /// </summary>
    /// <typeparam name="TFeatureCode"></typeparam>
    public class PPLRowPicking<TFeatureCode> : BasePicking<TFeatureCode>
    {
        /// <summary>
        /// The program fields start empty rather than null.
        /// </summary>
        private string _program = string.Empty;
        private string _programRow = string.Empty;
        private string _fatherProgram = string.Empty;
        private string _fatherProgramRow = string.Empty;
        private Boolean _engaged = false;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PPLRowPicking{TFeatureCode}"/> is engaged.
        /// </summary>
        /// <value>
        ///   <c>true</c> if engaged; otherwise, <c>false</c>.
        /// </value>
        public Boolean Engaged
        {
            get
            {
                return this._engaged;
            }

            set
            {
                this._engaged = value;
            }
        }

        public string Program
        {
            get
            {
                return this._program;
            }

            set
            {
                this._program = value;
            }
        }
        public string ProgramRow
        {
            get
            {
                return this._programRow;
            }

            set
            {
                this._programRow = value;
            }
        }
        public string FatherProgram
        {
            get
            {
                return this._fatherProgram;
            }

            set
            {
                this._fatherProgram = value;
            }
        }
        public string FatherProgramRow
        {
            get
            {
                return this._fatherProgramRow;
            }

            set
            {
                this._fatherProgramRow = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PPLRowPicking{TFeatureCode}" /> class.
        /// </summary>
        public PPLRowPicking()
            : base()
        {
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see langword="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is PPLRowPicking<TFeatureCode>))
            {
                return false;
            }
            else
            {
                var picking = (PPLRowPicking<TFeatureCode>)obj;
                // Identity is batch code, product code and product version. Program, ProgramRow,
                // the father fields and Engaged are not compared.
                if (picking.BatchCode == this._batchCode
                    && picking.ProductCode == this._productCode
                    && picking.ProductVersion == this._productVersion
                    )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // FNV-1 style combination of the same three values Equals compares, so equal pickings
            // hash alike. The constant needs unchecked because 2166136261 is above int.MaxValue.
            // BatchCode, ProductCode and ProductVersion must all be non-null here.
            var hash = unchecked((int)2166136261);

            hash = (hash * 16777619) ^ BatchCode.GetHashCode();
            hash = (hash * 16777619) ^ ProductCode.GetHashCode();
            hash = (hash * 16777619) ^ ProductVersion.GetHashCode();
            return hash;
        }
    }
}
