/*
 * Callback contract that ITService uses to push tag updates to a session's client. Both calls are
 * one-way and carry either one tag or a list.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    public interface IConsumerCallback
    {
        /// <summary>
        /// Update a TagEntity
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RefreshTag(TagEntity tag);

        [OperationContract(IsOneWay = true)]
        void RefreshAllTags(IList<TagEntity> tags);
    }
}
