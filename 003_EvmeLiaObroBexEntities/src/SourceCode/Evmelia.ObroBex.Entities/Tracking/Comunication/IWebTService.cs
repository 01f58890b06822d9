/*
 * Declares a WCF service contract whose operations read and write TagEntity values by tag or
 * workcenter name, flag a workcenter by name with a boolean result, and report a boolean service
 * status.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    [ServiceContract(Namespace = "http://evmelia.it/IWebTService/")]
    public interface IWebTService
    {
         [OperationContract]
         List<TagEntity> GetTags(string workcenter);

         [OperationContract]
         TagEntity GetTag(string nameTag);

         [OperationContract]
         TagEntity GetSpeed(string wcName);

         [OperationContract]
         void SetTags(TagEntity tag);
        
         [OperationContract]
         bool SetReasonsInserted(string workcenterName);

         [OperationContract]
         bool CheckServiceStatus(); 
    }
}
