/*
 * Holds three untyped values as a BaseEntity, set one by one or all at once through the
 * three-argument constructor.
 */
using System;

namespace Evmelia.ObroBex.Entities.Base.Types
{
    public class tobject : BaseEntity
    {
        private object _first = null;
        public object First
        {
            get { return _first; }
            set { _first = value; }
        }

        private object _second = null;

        public object Second
        {
            get { return _second; }
            set { _second = value; }
        }

        /// <summary>
        /// Calls ToString directly on the stored object, so reading this throws
        /// NullReferenceException while Second is null, as it is after the parameterless
        /// constructor.
        /// </summary>
        public string SecondToString
        {
            get
            {
                return _second.ToString();
            }
        }

        private object _third = null;
        public object Third
        {
            get { return _third; }
            set { _third = value; }
        }
        #region --- Constructors ---
        public tobject() { }

        public tobject(object first, object second, object third)
        {
            this._first = first;
            this._second = second;
            this._third = third;
        }
        #endregion
    }
}
