/*
 * Abstract base holding the data of a plate bundle: batch code, date, the PO.Operation it belongs
 * to, workcenter name, shift, operator, issue code and note. It also holds the bundle's weight,
 * piece count, width, length and thickness. It declares no abstract members, so derived classes
 * only add to this state. Every property is a plain get/set over its private field.
 */
using System;
using log4net;

using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Field
{
    public abstract class PlateBundle : BaseEntity
    {
        #region Private fields

        private string _batchCode;
        private DateTime _date;
        /// <summary>
        /// Holds the operation as an object reference, whereas SplitBuffer and BenchTube keep Opr
        /// as a text code.
        /// </summary>
        private PO.Operation _opr;
        private string _wrkName;
        private Shift _shift;
        private User _operator;
        private IssueCode _issue;
        private string _note;
        private decimal _weight;
        /// <summary>
        /// Unsigned 16-bit, so the piece count ranges from 0 to 65535.
        /// </summary>
        private UInt16 _pieces;
        private decimal _width;
        private decimal _length;
        private decimal _thickness;
        #endregion

        /// <summary>
        /// Declared outside the public properties region but behaves the same as Width and Length.
        /// </summary>
        public decimal Thickness
        {
          get { return _thickness; }
          set { _thickness = value; }
        }

        #region Public properties

        public string BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public PO.Operation Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }
        public string WrkName
        {
            get { return _wrkName; }
            set { _wrkName = value; }
        }
        public Shift Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }
        public User Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        public IssueCode Issue
        {
            get { return _issue; }
            set { _issue = value; }
        }
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }
        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        public UInt16 Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }
        public decimal Width
        {
            get { return _width; }
            set { _width = value; }
        }
        public decimal Length
        {
            get { return _length; }
            set { _length = value; }
        }
        #endregion
    }
}
