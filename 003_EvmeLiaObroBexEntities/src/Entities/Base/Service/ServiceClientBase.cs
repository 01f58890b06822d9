/*
 * Base for service client entities that identify a connected client by a workcenter name, a
 * machine description, a workcenter flag and a session id. All four values are fixed at
 * construction or copied from another client. Identity rests on the session id alone: Equals,
 * GetHashCode and Compare all use it. As a result, two clients with the same session id count as
 * one in dictionaries and hash sets even when their other fields differ.
 */
using System;

namespace Evmelia.ObroBex.Entities.Base.Service
{
    public abstract class ServiceClientBase : BaseEntity
    {
        private String _workcenter;
        public String Workcenter { get { return _workcenter; } }

        private String _machineInfo;
        public String MachineInfo { get { return _machineInfo; } }

        private Boolean _isWorkcenter;
        public Boolean IsWorkcenter { get { return _isWorkcenter; } }

        private Guid _sessionId;
        public Guid SessionId { get { return _sessionId; } }

        /// <summary>
        /// A null part adds nothing to the concatenation, so workcenter "WC1" with no machine info
        /// yields "WC1 " with a trailing space.
        /// </summary>
        public String WcMachineInfo
        {
            get { return Convert.ToString(Workcenter) + " " + Convert.ToString(MachineInfo); }
        }

        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj is ServiceClientBase)
            {
                ret = ((ServiceClientBase)obj).SessionId == _sessionId;
            }
            return ret;
        }

        public override int GetHashCode()
        {
            return SessionId.GetHashCode();
        }

        public ServiceClientBase(String workcenter, String machineInfo, Boolean isWorkcenter, Guid sessionId)
        {
            this._workcenter = workcenter;
            this._machineInfo = machineInfo;
            this._isWorkcenter = isWorkcenter;
            this._sessionId = sessionId;
        }

        public ServiceClientBase(ServiceClientBase copy)
        {
            this._workcenter = copy.Workcenter;
            this._machineInfo = copy.MachineInfo;
            this._isWorkcenter = copy.IsWorkcenter;
            this._sessionId = copy.SessionId;
        }

        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }
    }

}
