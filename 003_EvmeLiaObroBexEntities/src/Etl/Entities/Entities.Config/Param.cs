using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Config
{
    /// <summary>
    /// Oggetto Parametro per oggetto Configurazione, utilizzo di chiave-valore (Pair)
    /// </summary>
    /// <typeparam name="TGroup">Gruppo o key per il parametro</typeparam>
    /// <typeparam name="TParam">Nome o value per il parametro</typeparam>
    public class Param<TGroup, TParam> :BaseEntity
    {
        /// <summary>
        /// Group and Name are typed by the caller, but Value is a plain Object, so readers must
        /// cast it. With no constructor defined, a new Param has default Group and Name, null
        /// Value, Workcenter and Pulpit, and default(UnitOfMeasure) for Um.
        /// </summary>
        private TGroup _group;
        private TParam _name;
        private Object _value;
        private UnitOfMeasure _um;
        private String _workcenter;
        private String _pulpit;

        /// <summary>
        /// Unit di misura ad integer
        /// </summary>
        public UnitOfMeasure Um
        {
            get { return _um; }
            set { _um = value; }
        }

        /// <summary>
        /// Gruppo a cui appartiene il parametro <see cref="TGroup>"/>
        /// </summary>
        public TGroup Group
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <summary>
        /// Nome/Key alare al parametro <see cref="TParam"/>
        /// </summary>
        public TParam Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Valore del Parametro
        /// </summary>
        public Object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Nome del centro associato
        /// </summary>
        public String Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        /// <summary>
        /// Nome del pulpito associato
        /// </summary>
        public String Pulpit
        {
            get { return _pulpit; }
            set { _pulpit = value; }
        }
    }
}
