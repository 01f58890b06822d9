/*
 * Workcenter management contract that requires a session and uses IManageWorkcenterCallback.
 * SignIn, ChangeWorkCenter and SignOut are two-way and keyed by workcenter name, while
 * ReStartApplication is one-way.
 */
using System.ServiceModel;
using Evmelia.ObroBex.Entities.Common.Timing;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// ManageWorkcenter Communication Interface
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.example/IManageWorkcenterService/",
                     CallbackContract = typeof(IManageWorkcenterCallback), SessionMode = SessionMode.Required)]
    public interface IManageWorkcenterService
    {
        [OperationContract]
        void ChangeWorkCenter(string workcenter);
        /// <summary>
        /// One-way, so the caller gets no reply or fault telling whether the restart happened.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ReStartApplication(string workcenter);
        [OperationContract]
        void SignIn(string workcenter);
        [OperationContract]
        void SignOut();
    }
}
