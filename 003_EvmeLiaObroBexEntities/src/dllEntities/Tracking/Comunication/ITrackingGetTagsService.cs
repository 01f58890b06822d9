/*
 * Request-reply tag lookup contract without a callback. It returns tags by workcenter or by
 * feature as a List of TagEntity, one tag by name, and a workcenter's speed as a TagEntity.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    [ServiceContract(Namespace = "http://evmelia.example/ITrackingGetTagsService/")]
    public interface ITrackingGetTagsService
    {
        [OperationContract]
        List<TagEntity> GetTags(string workcenter);

        [OperationContract]
        TagEntity GetTag(string nameTag);

        [OperationContract]
        TagEntity GetSpeed(string wcName);

        [OperationContract]
        List<TagEntity> GetTagsByFeature(string feature);

    }
}
