/*
 * Pairs an outcome with the voice call it belongs to; the result starts as None and the call as
 * null until set or given to the two-argument constructor.
 */
using Evmelia.ObroBex.Entities.PhoneAdvisor.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.PhoneAdvisor
{
    public class VoiceCallResult : BaseEntity
    {
        private VoiceCallResultEnum _result = VoiceCallResultEnum.None;
        private VoiceCall _voicecall = null;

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
        public VoiceCall Voicecall
        {
            get
            {
                return _voicecall;
            }
            set
            {
                _voicecall = value;
            }
        }

        public VoiceCallResult()
        {
        }
        /// <summary>
        /// Stores vc itself, not a copy, so later changes to that call show through Voicecall.
        /// </summary>
        public VoiceCallResult(VoiceCall vc, VoiceCallResultEnum vcenum)
        {
            _result = vcenum;
            _voicecall = vc;
        }
    }
}
