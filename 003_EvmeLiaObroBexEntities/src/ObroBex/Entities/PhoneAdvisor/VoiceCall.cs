/*
 * Describes one phone call to place for an advise: the number to dial, three audio files for the
 * start, body and end of the message, the matching texts to speak, and the call's outcome. Every
 * string field starts empty, and the parameterless constructor sets the outcome to None. The copy
 * constructor builds a new call from an existing one field by field.
 */
using Evmelia.ObroBex.Entities.PhoneAdvisor.ApplicationEnums;
using Evmelia.ObroBex.Entities.Timing.Stoppage;

namespace Evmelia.ObroBex.Entities.PhoneAdvisor
{
    public class VoiceCall : BaseEntity
    {
        /// <summary>
        /// Empty by default, so a call built with the parameterless constructor has no number until
        /// one is assigned.
        /// </summary>
        private string _numberToCall = string.Empty;
        private string _startMessageFile = string.Empty;
        private string _messageFile = string.Empty;
        private string _endMessageFile = string.Empty;
        private string _textStartMessageToPlay = string.Empty;
        private string _textMessageToPlay = string.Empty;
        private string _textEndMessageToPlay = string.Empty;

        public Advise Advise { get; set; }
        /// <summary>
        /// The property shares its name with its enum type; inside this class C# resolves
        /// VoiceCallResultEnum.None to the enum member, not to this property.
        /// </summary>
        public VoiceCallResultEnum VoiceCallResultEnum { get; set; }
                
        public string NumberToCall
        {
            get
            {
                return _numberToCall;
            }
            set
            {
                _numberToCall = value;
            }
        }
        public string StartMessageFile
        {
            get
            {
                return _startMessageFile;
            }
            set
            {
                _startMessageFile = value;
            }
        }
        public string MessageFile
        {
            get
            {
                return _messageFile;
            }
            set
            {
                _messageFile = value;
            }
        }
        public string EndMessageFile
        {
            get
            {
                return _endMessageFile;
            }
            set
            {
                _endMessageFile = value;
            }
        }
        public string TextStartMessageToPlay
        {
            get
            {
                return _textStartMessageToPlay;
            }
            set
            {
                _textStartMessageToPlay = value;
            }
        }
        public string TextMessageToPlay
        {
            get
            {
                return _textMessageToPlay;
            }
            set
            {
                _textMessageToPlay = value;
            }
        }
        public string TextEndMessageToPlay
        {
            get
            {
                return _textEndMessageToPlay;
            }
            set
            {
                _textEndMessageToPlay = value;
            }
        }

        public VoiceCall()
        {
            this.VoiceCallResultEnum = VoiceCallResultEnum.None;
        }
        /// <summary>
        /// Copies the number, each message field, the Advise reference and the outcome from vc; a
        /// null vc throws NullReferenceException on the first read. This constructor sets no
        /// BaseEntity members.
        /// </summary>
        public VoiceCall(VoiceCall vc)
        {
            this._numberToCall = vc.NumberToCall;
            this._startMessageFile = vc.StartMessageFile;
            this._messageFile = vc.MessageFile;
            this._endMessageFile = vc.EndMessageFile;
            this._textStartMessageToPlay = vc.TextStartMessageToPlay;
            this._textMessageToPlay = vc.TextMessageToPlay;
            this._textEndMessageToPlay = vc.TextEndMessageToPlay;
            this.Advise = vc.Advise;
            this.VoiceCallResultEnum = vc.VoiceCallResultEnum;
        }
    }
}
