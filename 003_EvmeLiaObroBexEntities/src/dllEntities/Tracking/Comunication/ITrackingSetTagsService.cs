/*
 * Writes a tag value by name. Because newValue is typed as object, ServiceKnownType asks
 * GetKnowTypeHelper.GetKnownTypes for the types the serializer accepts.
 */
using System.ServiceModel;
using Evmelia.ObroBex.Entities.QualityCheck.Template;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    [ServiceContract(Namespace = "http://evmelia.example/ITrackingSetTagsService/")]
    [ServiceKnownType("GetKnownTypes", typeof(GetKnowTypeHelper))]
    public interface ITrackingSetTagsService
    {
        [OperationContract]
        bool SetTags(string tagName, object newValue);
   }
}
