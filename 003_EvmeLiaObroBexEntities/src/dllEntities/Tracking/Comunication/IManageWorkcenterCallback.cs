/*
 * Callback half of IManageWorkcenterService. Both pushes are one-way, and ReOpenActiveWorkcenter
 * carries a UserPres.
 */
using System.ServiceModel;
using Evmelia.ObroBex.Entities.Common.Timing;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    public interface IManageWorkcenterCallback
    {
        [OperationContract(IsOneWay = true)]
        void ReOpenApplication();
        [OperationContract(IsOneWay = true)]
        void ReOpenActiveWorkcenter(UserPres userPres);
    }
}
