using System.Collections.Generic;
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// The contract namespace is part of every operation's SOAP action and message names, so
    /// changing it breaks clients built against it. GetKnowTypeHelper.GetKnownTypes supplies the
    /// extra types the serializer must accept in parameters and results. Results declared as IList
    /// may reach the client as arrays, depending on how the client proxy was generated.
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.it/ITrackingSvcInfo/")]
    [ServiceKnownType("GetKnownTypes", typeof(GetKnowTypeHelper))]
    public interface ITrackingSvcInfo
    {
        #region Tracking methods
        
        /// <summary>
        /// Start Tracking Engine
        /// </summary>
        [OperationContract]
        void StartTrackingEngine();


        /// <summary>
        /// WCF requires every operation name in a contract to be unique, so the per-node variants
        /// take their own names instead of overloading StartTrackingEngine. None of these void
        /// operations is marked IsOneWay, so the caller waits for the reply and receives any
        /// service fault.
        /// </summary>
        [OperationContract]
        void Start(string nodeName);
        /// <summary>
        /// Stop Tracking Engine
        /// </summary>
        [OperationContract]
        void StopTrackingEngine();

        /// <summary>
        /// Renaming this or Start changes its action name and breaks proxies generated from this
        /// contract.
        /// </summary>
        [OperationContract]
        void Stop(string nodeName);

        /// <summary>
        /// Pause Tracking Engine
        /// </summary>
        [OperationContract]
        void PauseTrackingEngine();

        /// <summary>
        /// This is the only operation here that reports whether the engine runs. The start, stop
        /// and pause calls return nothing, so a client that wants to confirm the outcome can call
        /// this afterwards.
        /// </summary>
        [OperationContract]
        bool TrackingEngineIsRunning();

        /// <summary>
        /// Start all windows services defined in configuration with first level tracking
        /// </summary>
        [OperationContract]
        void StartAllService();

        /// <summary>
        /// Stop all windows services defined in configuration with first level tracking
        /// </summary>
        [OperationContract]
        void StopAllService();
        /// <summary>
        /// Stop a service that matches the specified name.
        /// </summary>
        /// <param name="nameService"></param>
        [OperationContract]
        void StopServiceByName(string nameService);

        /// <summary>
        /// Start a service that matches the specified name.
        /// </summary>
        /// <param name="nameService"></param>
        [OperationContract]
        void StartServiceByName(string nameService); 

        /// <summary>
        /// Get a information of servie tracking
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        Service.ServiceInfo GetTrackingServiceInfo();

        /// <summary>
        /// Get a array of informations of all windows services defined in configuration
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Service.ServiceInfo> GetServiceInfo();
  
        /// <summary>
        /// Returns the Service Information by its name.
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        [OperationContract]
        Service.ServiceInfo GetServiceInfoByName(string serviceName);

        /// <summary>
        /// Get an array of ClientsConnected  by name of Windows service
        /// </summary>
        /// <param name="serviceName">Name of Windows service</param>
        /// <returns></returns>
        [OperationContract]
        IList<Service.ClientsConnected> GetHistoryBySvcName(string serviceName);

        /// <summary>
        /// Get connection status  logs. In previous versions Get log status
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<LogConnection> GetConnectionStatusLogs();

        /// <summary>
        /// Get event logs.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<LogEvent> GetEventLogs();

        /// <summary>
        /// Get statistics logs. In previous versions get log statistics.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<LogStatistic> GetStatisticLogs();

        /// <summary>
        /// Get log timers. In previous versions Get timers logs.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<LogTimerEntity> GetTimerLogs();

        /// <summary>
        /// Get log tag. In previous versions get tag logs
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<LogStatistic> GetTagsLogs();
        #endregion

        #region Node methods
        /// <summary>
        /// Get an array of Tags ny specified node.
        /// </summary>
        /// <param name="nomeNode">Name of node</param>
        /// <returns></returns>
        [OperationContract]
        IList<TagEntity> GetTagsByNode(string nomeNode);
        
        /// <summary>
        /// Get an array of nodes
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<Node> GetNodes();


        /// <summary>
        /// Restart all event.
        /// </summary>
        [OperationContract]
        void RestartEvents();

        /// <summary>
        /// Restart all timers
        /// </summary>
        [OperationContract]
        void RestartTimers();

        /// <summary>
        /// Remove a filter timer from active filters
        /// </summary>
        /// <param name="timerName">Name of timer</param>
        [OperationContract]
        void RemoveFilterTimer(string timerName);

        /// <summary>
        /// Add a filter timer from active filters
        /// </summary>
        /// <param name="timerName">Name of timer</param>
        [OperationContract]
        void AddFilterTimer(string timerName);

        /// <summary>
        /// Delete the logs relative to timers.
        /// </summary>
        [OperationContract]
        void ClearTimerLog();

        /// <summary>
        /// Add a filter event from active filters
        /// </summary>
        /// <param name="eventName">Name of event</param> 
        [OperationContract]
        void AddFilterEvent(string eventName);

        /// <summary>
        /// Remove a filter event from active filters
        /// </summary>
        /// <param name="eventName">Name of event</param>
        [OperationContract]
        void RemoveFilterEvent(string eventName);

        /// <summary>
        /// Delete the logs relative to events.
        /// </summary>
        [OperationContract]
        void ClearEventLog();

        /// <summary>
        /// Add a filter on tag from active filters
        /// </summary>
        /// <param name="tag">Name of tag</param> 
        [OperationContract]
        void AddFilterTags(string tag);
        /// <summary>
        /// Remove a filter on tag from active filters
        /// </summary>
        /// <param name="tag">Name of tag</param>
        [OperationContract]
        void RemoveFilterTags(string tag);

        /// <summary>
        /// Delete the logs relative to tags.
        /// </summary>
        [OperationContract]
        void ClearTagsLog();
        #endregion Node methods
    }
}
