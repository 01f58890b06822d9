/*
 * Holds the budgets of one workcenter for one shift: an id, the workcenter name, the shift id and
 * shift object, two budget levels with a display color each, an optional validity range and a
 * modification date. Colors are stored as packed ARGB integers and turned into Color values on
 * each read, and each budget has a rounded companion. ShiftName and ShiftCode read the linked
 * Shift and fall back to an empty string when none is attached. IdShift is stored on its own, and
 * nothing here keeps it in step with Shift.
 */
using System;
using System.Drawing;
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Base.Users
{
    public class WorkcenterShiftBudget : BaseEntity
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _wcName;
        public string WcName
        {
            get { return _wcName; }
            set { _wcName = value; }
        }

        private Guid _idShift;
        public Guid IdShift
        {
            get { return _idShift; }
            set { _idShift = value; }
        }

        private Shift _shift;
        public Shift Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        public string ShiftName
        {
            get
            {
                if (Shift != null)
                    return Shift.ShiftInString;

                return string.Empty;
            }
        }

        public string ShiftCode
        {
            get
            {
                if (Shift != null)
                    return Convert.ToString(Shift.ShiftCode);

                return string.Empty;
            }
        }



        /// <summary>
        /// Color.FromArgb(int) reads the bytes as alpha, red, green and blue from high to low. A
        /// stored -16711936 (0xFF00FF00) therefore gives opaque green, and the default 0 gives
        /// fully transparent black.
        /// </summary>
        public Color ColoreBudget1
        {
            get { return System.Drawing.Color.FromArgb(_colorBugd1Int); }
        }

        private int _colorBugd1Int;
        public int ColorBudg1InInt
        {
            get { return _colorBugd1Int; }
            set { _colorBugd1Int = value; }
        }


        public System.Drawing.Color ColoreBudget2
        {
            get { return System.Drawing.Color.FromArgb(_colorBugd2Int); }
        }

        private int _colorBugd2Int;
        public int ColorBudg2InInt
        {
            get { return _colorBugd2Int; }
            set { _colorBugd2Int = value; }
        }

        private decimal _budget1;
        public decimal Budget1
        {
            get { return _budget1; }
            set { _budget1 = value; }
        }

        /// <summary>
        /// Math.Round on a decimal rounds halves to even, so 1250.5 becomes 1250 and 1251.5 becomes
        /// 1252.
        /// </summary>
        public decimal Budget1Rounded
        {
            get
            {
                return Math.Round(Budget1);
            }
        }

        private decimal _budget2;
        public decimal Budget2
        {
            get
            {
                return _budget2;
            }
            set
            {
                _budget2 = value;
            }
        }

        public decimal Budget2Rounded
        {
            get
            {
                return Math.Round(Budget2);
            }

        }

        /// <summary>
        /// Either end of the validity range may be null, and nothing here checks that the start
        /// precedes the end.
        /// </summary>
        private DateTime? _fromDateLife;
        public DateTime? FromDateLife
        {
            get { return _fromDateLife; }
            set { _fromDateLife = value; }
        }

        private DateTime? _toDateLife;
        public DateTime? ToDateLife
        {
            get { return _toDateLife; }
            set { _toDateLife = value; }
        }

        private DateTime _modDate;

        public DateTime ModDate
        {
            get { return _modDate; }
            set { _modDate = value; }
        }
    }
}
