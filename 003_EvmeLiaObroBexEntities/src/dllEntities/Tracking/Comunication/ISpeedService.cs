/*
 * Speed service contract: reads one workcenter's speed as a double, or all speeds as a dictionary
 * keyed by string. Both calls are two-way.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// Speed Service Communication Interface
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.example/ISpeedService/")]
    public interface ISpeedService
    {
        [OperationContract]
        double GetSpeedValue(string workcenter);

        [OperationContract]
        Dictionary<string, double> GetSpeeds();
    }
}
