/*
 * Indexes a flat list of functionalities by functional area and answers tree queries over the
 * parent area that each functionality names. The constructor builds the area dictionary once.
 * GetDescFuncs walks down breadth first, and GetAnchFuncs climbs parent links until it meets a
 * node that is its own parent. Both queries read only the dictionary, so changes made to the list
 * after construction are not seen.
 */
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Base.Users
{
    public class FunctionalTree
    {
        EntityCollection<Entities.Users.Functionality> _funcList;
        Dictionary<Entities.Users.FunctionalArea, Entities.Users.Functionality> _funcKeyList;

        public FunctionalTree(EntityCollection<Entities.Users.Functionality> funcList)
        {
            this._funcList = funcList;
            this._funcKeyList = BuildFunctionalDictionary(funcList);
        }

        /// <summary>
        /// Crea la struttura che permette l'accesso diretto ad un elemento della lista
        /// </summary>
        private Dictionary<Entities.Users.FunctionalArea, Entities.Users.Functionality> BuildFunctionalDictionary(EntityCollection<Entities.Users.Functionality> funcList)
        {
            // Add throws ArgumentException if two functionalities share an area, so every area in
            // the list must be unique.
            Dictionary<Entities.Users.FunctionalArea, Entities.Users.Functionality> ret = new Dictionary<Entities.Users.FunctionalArea, Entities.Users.Functionality>();
            foreach (Entities.Users.Functionality func in funcList)
            {
                ret.Add(func.FunctionalArea, func);
            }
            return ret;
        }

        /// <summary>
        /// Restituisce le funzionlit dependenti dalla funcArea fino alle foglie del sotto albero inclusa la funzionalit indicata con funcArea
        /// </summary>
        public EntityCollection<Entities.Users.Functionality> GetDescFuncs(Entities.Users.FunctionalArea funcArea, bool skipOrigin)
        {
            EntityCollection<Entities.Users.Functionality> res = new EntityCollection<Entities.Users.Functionality>();

            System.Collections.Generic.Queue<Entities.Users.Functionality> queue = new System.Collections.Generic.Queue<Entities.Users.Functionality>();
            if (!skipOrigin)
            {
                // An area missing from the dictionary throws KeyNotFoundException here, or at the
                // Enqueue below when skipOrigin is true.
                Entities.Users.Functionality origin = _funcKeyList[funcArea];
                res.Add(origin);
            }
            // aggiungo il funzionale di partenza nel caso di discesa di albero funzionale.
            queue.Enqueue(_funcKeyList[funcArea]);

            // Each dequeued node scans every entry for its children, and children flagged IsRoot
            // are neither collected nor expanded. For example, with A the parent of B and C, and B
            // the parent of D, GetDescFuncs(A, false) returns A, then B and C in dictionary order,
            // then D. With skipOrigin, A serves only as the starting point.
            while (queue.Count > 0)
            {
                Entities.Users.Functionality dequeuedFunc = queue.Dequeue();
                foreach (Entities.Users.FunctionalArea funcArea1 in _funcKeyList.Keys)
                {
                    Entities.Users.Functionality functionality = _funcKeyList[funcArea1];
                    if (functionality.FunctionalAreaParent == dequeuedFunc.FunctionalArea)
                    {
                        if (!functionality.IsRoot)
                        {
                            queue.Enqueue(functionality);
                            res.Add(functionality);
                        }
                    }
                }
            }
            return res;
        }

        public EntityCollection<Entities.Users.Functionality> GetAnchFuncs(Entities.Users.FunctionalArea funcArea, bool skipOrigin)
        {
            EntityCollection<Entities.Users.Functionality> res = new EntityCollection<Entities.Users.Functionality>();
            Entities.Users.Functionality functionality = _funcKeyList[funcArea];
            if (!skipOrigin)
            {
                res.Add(functionality);
            }
            // Adds each ancestor until it reaches a node that names itself as parent. For D under
            // B under a self-parented A, the result is D, B, A, or B, A with skipOrigin. A missing
            // parent area throws KeyNotFoundException, and the chain must reach a self-parented
            // node for the loop to end.
            while (!(functionality.FunctionalArea == functionality.FunctionalAreaParent))
            {
                functionality = _funcKeyList[functionality.FunctionalAreaParent];
                res.Add(functionality);
            }
            return res;
        }
    }
}
