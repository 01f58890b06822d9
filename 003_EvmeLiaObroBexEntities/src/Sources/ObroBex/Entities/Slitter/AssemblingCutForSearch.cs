/*
 * Extends AssemblingCut with FromDate and ToDate values and a Name string kept apart from the
 * inherited AssemblingCutName. It adds no logic of its own, and its constructor only calls the
 * base constructor, so all cut rules apply unchanged.
 */
using System;

namespace Evmelia.ObroBex.Entities.Slitter
{
    public class AssemblingCutForSearch : AssemblingCut
    {
        #region | Variables |

        private DateTime _fromDate;
        private DateTime _toDate;
        private string _assemblingName;

        #endregion

        #region | Property Get Accessor | 

        public DateTime FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }
        public DateTime ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }
        public string Name
        {
            get { return _assemblingName; }
            set { _assemblingName = value; }
        }
        
        #endregion

        public AssemblingCutForSearch()
            : base()
        {}
    }
}
