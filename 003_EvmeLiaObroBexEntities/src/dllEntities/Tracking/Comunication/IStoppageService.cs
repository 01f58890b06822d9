/*
 * Stoppage service contract with all calls two-way. It checks or sets the reasons-inserted state
 * by workcenter name or by tag name and value, and sets or reads a waiting-weight time as a short.
 */
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// Stoppage Communication Interface
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.example/IStoppageService/")]
    public interface IStoppageService
    {
        [OperationContract]
        bool CheckReasonsInserted(string workcenterName);

        [OperationContract]
        bool SetReasonsInserted(string workcenterName);

        [OperationContract]
        bool SetReasonsInserted2(string tagName, bool value);

        [OperationContract]
        bool SetWaitingWeightTime(string workcenterName, short valueTime);

        [OperationContract]
        short GetWaitingWeightTime(string workcenterName);
    }
}
