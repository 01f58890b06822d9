/*
 * Holds the settings of one mail channel: the channel kind, a profile, a sender and a host. An
 * instance can be built empty, from all four values, or by copying another configuration.
 */
namespace Evmelia.ObroBex.Entities.Base.Mail
{
    public class MailManagerCfg : BaseEntity 
    {
        #region --- ctors ---
        public MailManagerCfg()
        {
            
        }

        public MailManagerCfg(MailChannel channel, string profile, string sender, string host)
            : this()
        {
            _channel = channel;
            _profile = profile;
            _sender = sender;
            _host = host;
        }

        /// <summary>
        /// Copies all four values field by field, and a null copy throws NullReferenceException.
        /// The strings are shared with the source, which has no effect because strings cannot be
        /// changed in place.
        /// </summary>
        public MailManagerCfg(MailManagerCfg copy)
        {
            _channel = copy.Channel;
            _profile = copy.Profile;
            _sender = copy.Sender;
            _host = copy.Host;
        }
        #endregion

        #region --- Properties ---
        private MailChannel _channel;
        public MailChannel Channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        private string _profile;
        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        private string _sender;
        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        private string _host;
        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }
        #endregion
    }
}
