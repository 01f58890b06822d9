/*
 * Product is a thin subclass of AbstractProduct whose constructors forward their arguments
 * unchanged. MelratoProduct extends it with descriptive attributes such as process, material,
 * shape, dimensions and quality, all held as strings. Because thickness, width and sides are
 * strings here, numeric comparison needs parsing, unlike the numeric fields in ProductSpeed.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Common.ProductionOrder;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Products
{
    /// <summary>
    /// Has only a parameterless constructor, which chains to Product's parameterless one, so
    /// neither the base product fields nor the attributes below are set from arguments. Every
    /// attribute starts null.
    /// </summary>
    public class MelratoProduct : Product
    {
        string _process;
        string _firstMaterial;
        string _shape;
        string _slitted;
        string _thickness;
        string _material;
        string _length;
        string _side1;
        string _side2;
        string _width;
        string _quality;

        public MelratoProduct()
        { }

        public string Process { get { return _process; } set { _process = value; } }
        public string FirstMaterial { get { return _firstMaterial; } set { _firstMaterial = value; } }
        public string Shape { get { return _shape; } set { _shape = value; } }
        public string Slitted { get { return _slitted; } set { _slitted = value; } }
        public string Thickness { get { return _thickness; } set { _thickness = value; } }
        public string Material { get { return _material; } set { _material = value; } }
        /// <summary>
        /// The property is spelled Lenght while its field is _length, so code that binds by
        /// property name must use that spelling.
        /// </summary>
        public string Lenght { get { return _length; } set { _length = value; } }
        public string Side1 { get { return _side1; } set { _side1 = value; } }
        public string Side2 { get { return _side2; } set { _side2 = value; } }
        public string Width { get { return _width; } set { _width = value; } }
        public string Quality { get { return _quality; } set { _quality = value; } }
    }
    
    public class Product : AbstractProduct
    {
        #region constructors
        /// <summary>
        /// Every argument is forwarded to AbstractProduct in the same order, and this class adds no
        /// logic of its own.
        /// </summary>
        public Product(string code,string version,string descr,string group,Guid groupCode,string family, UnitOfMeasure measUnit, 
                       UnitOfMeasure purchaseMeasureUnit,UnitOfMeasure techMeasUnit, decimal coeffPurchaseMeasure,decimal coeffTechMeasure,
                       bool locationManagement,bool batchManagement, DateTime insDate,bool enabled)
            : base(code, version, descr, group, groupCode, family, measUnit, purchaseMeasureUnit, techMeasUnit, coeffPurchaseMeasure,
                   coeffTechMeasure, locationManagement, batchManagement, insDate, enabled)
        {       
        }
        #endregion
        #region constructors
        public Product():base()
        { }
        #endregion

        
        
    }
}
