/*
 * Tracking contract that requires a session and uses IConsumerCallback. A client signs in with a
 * WcfClientConnect. GetTags is one-way and void, unlike GetTagsbyWc, which returns the tag list
 * directly.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// Communication tracking Interface
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.example/ITService/",
                     CallbackContract = typeof(IConsumerCallback), SessionMode = SessionMode.Required)]
    public interface ITService
    {
        /// <summary>
        /// SignIn, SignInForField, SignOut and ChangeWorkCenter are one-way, so no fault reaches
        /// the caller; IsSignIn is two-way and returns a bool.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SignIn(WcfClientConnect client);
        [OperationContract(IsOneWay = true)]
        void SignInForField(WcfClientConnect client);
        [OperationContract(IsOneWay = true)]
        void SignOut();
        [OperationContract(IsOneWay = true)]
        void ChangeWorkCenter(WcfClientConnect client);
        [OperationContract(IsOneWay = true)]
        void GetTags(string workcenter);
        [OperationContract]
        TagEntity GetTag(string nameTag);
        [OperationContract]
        IList<TagEntity> GetTagsbyWc(string workcenter);
        [OperationContract]
        void SetTags(TagEntity tag);
        /// <summary>
        /// Explicitly two-way but void, so only completion or a fault tells the caller whether the
        /// service is up.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void CheckServiceStatus();
        [OperationContract]
        TagEntity GetSpeed(string wcName);
        [OperationContract]
        bool IsSignIn();
    }
}
