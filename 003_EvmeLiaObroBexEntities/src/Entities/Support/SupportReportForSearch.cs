/*
 * Search filter made from a SupportReport plus a start date and an end date.
 */
using System;

namespace Evmelia.ObroBex.Entities.Support
{
    public class SupportReportForSearch : SupportReport
    {
        private DateTime _fromDate;
        public DateTime FromDate { get => _fromDate; set => _fromDate = value; }

        private DateTime _toDate;
        public DateTime ToDate { get => _toDate; set => _toDate = value; }
    }
}
