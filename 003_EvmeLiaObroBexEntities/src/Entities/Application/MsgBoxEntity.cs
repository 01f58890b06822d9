using System.Windows.Forms;

namespace Evmelia.ObroBex.Entities.Application
{
    /// <summary>
    /// Entity per la visualizzazione multilingua dei messaggi
    /// </summary>
    public class MsgBoxEntity : BaseEntity
    {
        #region constructor contructors
        /// <summary>
        /// Leaves every field at its default: null strings and arrays, DialogResult.None,
        /// MessageBoxButtons.OK, MessageBoxIcon.None.
        /// </summary>
        public MsgBoxEntity()
        {
        }

        /// <summary>
        /// Da utilizzare per inizializzare con i parametri
        /// </summary>
        public MsgBoxEntity( string languageCode,  string[] param, MessageBoxButtons button, MessageBoxIcon icon)
        {
            _lngCode = languageCode;
            // The array is stored by reference, so later changes by the caller show through
            // Params.
            _param = param;
            _messageBoxButtons = button;
            _messageBoxIcon = icon;
        }

        /// <summary>
        /// Da utilizzare per messaggi senza parametri
        /// </summary>
        public MsgBoxEntity(string languageCode,  MessageBoxButtons button, MessageBoxIcon icon)
        {
            // Params stays null here; code reading Params must allow for that.
            _lngCode = languageCode;
            _messageBoxButtons = button;
            _messageBoxIcon = icon;
        }

        /// <summary>
        /// da utilizzare per i messaggi multilingua che non necessitano di parametri
        /// </summary>
        /// <param name="languageCode">Lingua da utilizzare</param>
        public MsgBoxEntity(string languageCode)
        {
            // Buttons and icon stay at their zero values, OK and None.
            _lngCode = languageCode;
        }
        #endregion
        #region private field
        /// <summary>
        /// DialogResult messaggio
        /// </summary>
        private DialogResult _dialogResult;
        /// <summary>
        /// Testo del messaggio
        /// </summary>
        private string _msgText;
        /// <summary>
        /// valori dei parametri (stringhe)
        /// </summary>
        private string[] _param;
        /// <summary>
        /// Valori dei parametri (oggetti)
        /// </summary>
        private object[] _paramObj;
        /// <summary>
        /// Codice della lingua (precaricato al profiler)
        /// </summary>
        private string _lngCode;
        /// <summary>
        /// Bottoni da visualizzare
        /// </summary>
        private MessageBoxButtons _messageBoxButtons;
        /// <summary>
        /// Icona da visualizzare
        /// </summary>
        private MessageBoxIcon _messageBoxIcon;
        #endregion
        #region properties
        /// <summary>
        /// Dialog result restituito dal DialogResult
        /// </summary>
        public DialogResult DialogResult
        {
            // Stays DialogResult.None until assigned; no constructor sets it.
            get { return _dialogResult; }
            set { _dialogResult = value; }
        }
        
        /// <summary>
        /// Testo del messaggio 
        /// </summary>
        public string MsgText
        {
            get { return _msgText; }
            set { _msgText = value; }
        }

        /// <summary>
        /// array dei parametri messaggio (stringa)
        /// </summary>
        public string[] Params
        {
            get { return _param; }
            set { _param = value; }
        }
        
        /// <summary>
        /// Parametri messaggio in forma di oggetti
        /// </summary>
        public object[] ParamsObj
        {
            // No constructor fills ParamsObj; it is set only through this property and is kept
            // apart from Params.
            get { return _paramObj; }
            set { _paramObj = value; }
        }
        /// <summary>
        /// Lingua messaggio
        /// </summary>
        public string LngCode
        {
            get { return _lngCode; }
            set { _lngCode = value; }
        }
        /// <summary>
        /// Bottoni della messagebox
        /// </summary>
        public MessageBoxButtons MessageBoxButtons
        {
            get { return _messageBoxButtons; }
            set { _messageBoxButtons = value; }
        }
        /// <summary>
        /// Icona del messaggio
        /// </summary>
        public MessageBoxIcon MessageBoxIcon
        {
            get { return _messageBoxIcon; }
            set { _messageBoxIcon = value; }
        }
        #endregion
    }
}
