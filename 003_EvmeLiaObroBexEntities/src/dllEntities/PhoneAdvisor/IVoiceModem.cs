namespace Evmelia.ObroBex.Entities.PhoneAdvisor
{
    /// <summary>
    /// Voice modem able to dial a number and play a wav message
    /// </summary>
    public interface IVoiceModem
    {
        void Initialize(string ModemName);

        void Initialize(string ModemName, params object[] parameters);

        void DialAndPlayWav(VoiceCall vcall);

        void Disconnect();

        bool IsCalling { get; }

        /// <summary>
        /// Start, timeout and end are each reported through an event that carries a
        /// VoiceCallResult.
        /// </summary>
        event Application.EntityEventHandler<VoiceCallResult> Call_Start;

        event Application.EntityEventHandler<VoiceCallResult> Call_Timeout;

        event Application.EntityEventHandler<VoiceCallResult> Call_End;
    }
}
