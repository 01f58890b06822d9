/*
 * Carries the result for one cut batch: its index, the allowed minimum and maximum length, the
 * measured length, and counts of good and scrap tubes. It also holds an out-of-range flag and the
 * item, fault and issue values. Every member is a plain get/set over a private field, with no
 * checks between them.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.Melrato;
using Evmelia.ObroBex.Entities.List;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Field
{
    public class BatchCutted : BaseEntity
    {
        #region Private fields
        private int _index;
        private short _minLenght;
        private short _maxLenght;
        private short _measuredLenght;
        /// <summary>
        /// Lengths and tube counts are 16-bit signed values, so anything above 32767 does not fit.
        /// </summary>
        private short _quantityGoodTubes;
        private short _quantityScrapTubes;
        /// <summary>
        /// Stored as callers set it. Nothing here derives it from MeasuredLenght against MinLenght
        /// and MaxLenght, so whoever fills the object must keep it in step with them.
        /// </summary>
        private bool _isOutOfRange;
        private ItemCode _itemCode;
        private SimpleDoubleList _fault;
        private IssueCode _issue;
        #endregion

        #region Properties
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        public short MinLenght 
        {
            get { return _minLenght; } 
            set { _minLenght = value; } 
        }
        public short MaxLenght 
        { 
            get { return _maxLenght; } 
            set { _maxLenght = value; } 
        }
        public short MeasuredLenght
        { 
            get { return _measuredLenght; } 
            set { _measuredLenght = value; } 
        }
        public short QuantityGoodTubes
        { 
            get { return _quantityGoodTubes; } 
            set { _quantityGoodTubes = value; } 
        }
        public short QuantityScrapTubes
        { 
            get { return _quantityScrapTubes; } 
            set { _quantityScrapTubes = value; } 
        }
        public bool IsOutOfRange
        {
            get { return _isOutOfRange; }
            set { _isOutOfRange = value; }
        }
        public ItemCode ItemCode
        {
            get { return _itemCode; }
            set { _itemCode = value; }
        }
        public SimpleDoubleList Fault 
        { 
            get { return _fault; } 
            set { _fault = value; } 
        }
        public IssueCode Issue 
        { 
            get { return _issue; } 
            set { _issue = value; } 
        }
        #endregion
    }
}
