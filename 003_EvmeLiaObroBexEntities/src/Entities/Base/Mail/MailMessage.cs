/*
 * Represents one outgoing email with a sender, recipient, copy and blind-copy lists, subject,
 * body, an attachment list and an HTML flag. Cloning through the BaseEntity hook CreateClone runs
 * the copy constructor, which gives the clone its own arrays. The property setters, by contrast,
 * store whatever array they receive.
 */
using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Base.Mail
{
    public class MailMessage : BaseEntity
    {
        #region --- ctors ---
        public MailMessage()
        {
        }

        /// <summary>
        /// Each non-null list is copied into a fresh array of the same length, so replacing an
        /// address in the clone's two-element Recipients leaves the source's array untouched. Null
        /// lists stay null, and the strings themselves are shared, which does not matter because
        /// strings cannot change.
        /// </summary>
        public MailMessage(MailMessage copy)
            : this()
        {
            _sender = copy.Sender;
            if (copy.Recipients != null)
            {
                _recipients = new string[copy.Recipients.Length];
                copy.Recipients.CopyTo(_recipients, 0);
            }
            if (copy.CopyRecipients != null)
            {
                _copyRecipients = new string[copy.CopyRecipients.Length];
                copy.CopyRecipients.CopyTo(_copyRecipients, 0);
            }
            if (copy.BlindCopyRecipients != null)
            {
                _blindCopyRecipients = new string[copy.BlindCopyRecipients.Length];
                copy.BlindCopyRecipients.CopyTo(_blindCopyRecipients, 0);
            }
            _subject = copy.Subject;
            _body = copy.Body;
            if (copy.Attachments != null)
            {
                _attachments = new string[copy.Attachments.Length];
                copy.Attachments.CopyTo(_attachments, 0);
            }
            _isBodyHtml = copy.IsBodyHtml;
        }

        #endregion

        #region --- BaseEntity implmentation ---
        /// <summary>
        /// Returns the MailMessage typed as BaseEntity, so generic cloning code gets independent
        /// recipient, copy, blind-copy and attachment arrays.
        /// </summary>
        public override BaseEntity CreateClone()
        {
            return new MailMessage(this);
        }
        #endregion

        #region --- Properties ---
        private string _sender;
        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        /// <summary>
        /// The getter and setter hand out and keep the same array reference, so a caller that edits
        /// the array afterwards also edits this message.
        /// </summary>
        private string[] _recipients;
        public string[] Recipients
        {
            get { return _recipients; }
            set { _recipients = value; }
        }

        private string[] _copyRecipients;
        public string[] CopyRecipients
        {
            get { return _copyRecipients; }
            set { _copyRecipients = value; }
        }

        private string[] _blindCopyRecipients;
        public string[] BlindCopyRecipients
        {
            get { return _blindCopyRecipients; }
            set { _blindCopyRecipients = value; }
        }

        private string _subject;
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        private string _body;
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }

        private string[] _attachments;
        public string[] Attachments
        {
            get { return _attachments; }
            set { _attachments = value; }
        }

        private bool _isBodyHtml;
        public bool IsBodyHtml
        {
            get { return _isBodyHtml; }
            set { _isBodyHtml = value; }
        }
        #endregion
    }
}
