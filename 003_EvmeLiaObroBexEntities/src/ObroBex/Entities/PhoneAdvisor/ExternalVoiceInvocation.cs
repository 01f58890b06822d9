/*
 * Carries the inputs and outcome of one outgoing voice call: the modem to use, the number to dial,
 * the audio file to play and a result. The three strings start empty rather than null, so reading
 * one before it is set never yields null.
 */
using Evmelia.ObroBex.Entities.PhoneAdvisor.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.PhoneAdvisor
{
    public class ExternalVoiceInvocation
    {
        private string _modemName = string.Empty;
        private string _numercToCall = string.Empty;
        private string _fileToPlay = string.Empty;
        /// <summary>
        /// Starts at None, so an instance nobody has updated reports None.
        /// </summary>
        private VoiceCallResultEnum _result = VoiceCallResultEnum.None;
        
        public VoiceCallResultEnum Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }
        public string ModemName
        {
            get
            {
                return _modemName;
            }
            set
            {
                _modemName = value;
            }
        }
        public string FileToPlay
        {
            get
            {
                return _fileToPlay;
            }
            set
            {
                _fileToPlay = value;
            }
        }
        public string NumercToCall
        {
            get
            {
                return _numercToCall;
            }
            set
            {
                _numercToCall = value;
            }
        }

    }
}
