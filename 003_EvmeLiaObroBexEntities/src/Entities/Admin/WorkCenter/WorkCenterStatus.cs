/*
 * Carries a status snapshot for one work center: PO, Opr, Operator, Status, Wc and Stop as plain
 * strings, a Workcenter reference, and produced and remaining quantities.
 */
using System;

namespace Evmelia.ObroBex.Entities.Admin.WorkCenter
{
    [Serializable()]
    public class WorkCenterStatus : BaseEntity
    {
        string _po;
        string _opr;
        string _operator;
        string _status;
        string _wc;
        string _stop;
        Workcenter _workcenter;
        /// <summary>
        /// The quantities are single-precision floats starting at 0. Nothing here keeps Wc in step
        /// with Workcenter or relates the two quantities.
        /// </summary>
        float _producedQuantity = 0f;
        float _remainQuantity = 0f;

        public Workcenter Workcenter { get { return _workcenter; } set { _workcenter = value; } }
        public string Wc { get { return _wc; } set { _wc = value; } }
        public string Status { get { return _status; } set { _status = value; } }
        public string Operator { get { return _operator; } set { _operator = value; } }
        public float ProducedQuantity { get { return _producedQuantity; } set { _producedQuantity = value; } }
        public float RemainQuantity { get { return _remainQuantity; } set { _remainQuantity = value; } }
        public string PO { get { return _po; } set { _po = value; } }
        public string Opr { get { return _opr; } set { _opr = value; } }
        public string Stop { get { return _stop; } set { _stop = value; } }
    }
}
