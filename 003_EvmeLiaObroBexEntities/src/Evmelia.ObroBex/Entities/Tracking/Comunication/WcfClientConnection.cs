/*
 * Defines a data-contract record that names a work center and a machine, and a generic FIFO queue
 * guarded by a single lock. Producers call Enqueue and consumers call Dequeue. Dequeue blocks on
 * the shared lock object until an item is present, and each Enqueue wakes one waiting consumer. A
 * consumer blocked in Dequeue can be released by interrupting its thread; it then returns null
 * instead of an item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using log4net;
using System.Diagnostics;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    [DataContract(Namespace = "http://schemas.evmelia.example/WcfClientConnect/")]

    public class WcfClientConnect: BaseEntity
    {
        private String _workcenter;
        private String _machine;
       
        [DataMember]
        public String Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        [DataMember]
        public String MachineInfo
        {
            get { return _machine; }
            set { _machine = value; }
        }

        public String WcMachineInfo
        {
            // Convert.ToString returns null for a null string, and concatenation treats null as
            // empty. So Workcenter null with MachineInfo "M1" gives " M1", while "WC1" with "M1"
            // gives "WC1 M1".
            get { return System.Convert.ToString(Workcenter) + " " + System.Convert.ToString(MachineInfo); }
        }
        public WcfClientConnect(String wc, String machineInfo)
        {
            _workcenter = wc;
            _machine = machineInfo;
        }
    }

    [Serializable]
    public class ProducerConsumerQueue<TagEntity> where TagEntity : class
    {
        #region Variabili di istanza
        /// <summary>
        /// Dequeue, Enqueue and Contain all lock this same instance. Monitor.Wait and Monitor.Pulse
        /// require the caller to hold the lock on the object they use.
        /// </summary>
        private object lockObject = new object();
        private System.Collections.Generic.Queue<TagEntity> queue = new System.Collections.Generic.Queue<TagEntity>();
        #endregion

        #region Metodi Pubblici
        /// <summary>
        /// Restituisce il numero di messaggi presenti nella Queue
        /// </summary>
        public int Count
        {
            get { return queue.Count; }
        }

        /// <summary>
        /// Preleva un messaggio dalla coda. Se non ci sono messaggi da prelevare, si mette in attesa.
        /// </summary>
        /// <returns>Un oggetto del tipo accodato</returns>
        public TagEntity Dequeue()
        {

            lock (lockObject)
            {
                // This is a loop rather than a single check because, when Wait returns, another
                // consumer may already have taken the pulsed item. The count is therefore tested
                // again before dequeuing.
                while (queue.Count == 0)
                {
                    var interrupted = WaitUntilInterrupted();

                    // An interrupt ends the wait and yields null, the default of a class type. A
                    // null item that was enqueued comes back the same way, so a caller cannot tell
                    // the two apart.
                    if (interrupted)
                        return default(TagEntity);
                }

                return queue.Dequeue();
            }

        }

        /// <summary>
        /// Accoda un messaggio
        /// </summary>
        /// <param name="o">L'oggetto da accodare</param>

        public void Enqueue(TagEntity o)
        {
            lock (lockObject)
            {
                queue.Enqueue(o);
                // Pulse wakes at most one thread waiting in Dequeue. That thread resumes only
                // after this method releases the lock, and it then re-checks the count.
                Monitor.Pulse(lockObject);
            }

        }

        /// <summary>
        /// Verifica record in lista
        /// </summary>
        public bool Contain(TagEntity o)
        {
            lock (lockObject)
            {
                return queue.Contains(o);
            }
        }

        #endregion

        #region Metodi Privati

        private bool WaitUntilInterrupted()
        {
            try
            {
                // Wait releases the lock while blocked and takes it back before returning, which
                // lets Enqueue acquire the lock to add an item.
                Monitor.Wait(lockObject);
            }
            catch (ThreadInterruptedException ex)
            {

                System.Diagnostics.Debug .WriteLine("WaitUntilInterrupted:" + ex.Message );
                return true;
            }
            return false;
        }

       
        #endregion
    }
}
