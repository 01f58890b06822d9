/*
 * Base entity for the rows of an integration table. Each row carries an id, an action in both text
 * and typed form, a result text, a numeric outcome flag and an insertion date, and ExecState turns
 * the numeric Ok flag into an execution state.
 */
using System;

namespace Evmelia.ObroBex.Entities.Integration {
    public class BaseIntegrationTable: BaseEntity {

        #region Variables



        #region Object properties


        long _id;
        string _actionString;
        /// <summary>
        /// Held apart from ActionString; nothing in this class keeps the two in step.
        /// </summary>
        Action _action;
        string _result;
        short _ok;


        #endregion Object properties

        #endregion Variables

        #region Properties

        public long Id {
            get { return _id; }
            set { _id = value; }
        }

        public string ActionString {
            get { return _actionString; }
            set { _actionString = value; }
        }

        public Action Action {
            get { return _action; }
            set { _action = value; }
        }

        public string Result {
            get { return _result; }
            set { _result = value; }
        }

        public short Ok {
            get { return _ok; }
            set { _ok = value; }
        }

        public Evmelia.ObroBex.Entities.Integration.ExecState ExecState {
            get {
                // 0 maps to NEW and 1 maps to OK; -1 and every other value map to ERR, so Ok = 2
                // also reads as ERR.
                if( Ok == 0 )
                    return Evmelia.ObroBex.Entities.Integration.ExecState.NEW;
                else if( Ok == 1 )
                    return Evmelia.ObroBex.Entities.Integration.ExecState.OK;
                else if( Ok == -1 )
                    return Evmelia.ObroBex.Entities.Integration.ExecState.ERR;
                else
                    return Evmelia.ObroBex.Entities.Integration.ExecState.ERR;
            }
        }

        #region Object state
        /// <summary>
        /// Insertion timestamp, which stays at DateTime.MinValue unless it is set.
        /// </summary>
        public DateTime DataIns {
            get;
            set;
        }

        #endregion Object state

        #endregion Properties

    }
}
