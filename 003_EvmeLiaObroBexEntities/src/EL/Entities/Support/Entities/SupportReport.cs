/*
 * Support report record with its classification, text fields, priority, author and worker, and an
 * insert date plus an optional worked date. One attachment is described by the name, content type
 * and size fields, with its bytes held separately in an AttachmentStream. The Stream field is
 * protected and the property is virtual, so a derived class can supply the bytes in its own way.
 */
using System;

namespace Evmelia.ObroBex.Entities.Support
{
    public class SupportReport:BaseEntity
    {
        #region [Attributi/Proprietà]

        private Guid _id;
        public Guid Id { get => _id; set => _id = value; }

        private string _type;
        public string Type { get => _type; set => _type = value; }

        private string _software;
        public string Software { get => _software; set => _software = value; }

        private string _module;
        public string Module { get => _module; set => _module = value; }

        private string _problem;
        public string Problem { get => _problem; set => _problem = value; }

        private string _correction;
        public string Correction { get => _correction; set => _correction = value; }

        /// <summary>
        /// A byte, so the priority is limited to the range 0 to 255.
        /// </summary>
        private byte _priority;
        public byte Priority { get => _priority; set => _priority = value; }

        private string _note;
        public string Note { get => _note; set => _note = value; }

        private string _author;
        public string Author { get => _author; set => _author = value; }

        private string _status;
        public string Status { get => _status; set => _status = value; }

        private string _workedBy;
        public string WorkedBy { get => _workedBy; set => _workedBy = value; }

        private DateTime _insDate;
        public DateTime InsDate { get => _insDate; set => _insDate = value; }

        private bool _private;
        public bool Private { get => _private; set => _private = value; }

        /// <summary>
        /// Nullable, unlike InsDate, so a report that has not been worked yet can have no date.
        /// </summary>
        private DateTime? _workedDate;
        public DateTime? WorkedDate { get => _workedDate; set => _workedDate = value; }

        private string _form;
        public string Form { get => _form; set => _form = value; }

        

        /// <summary>
        /// Kept apart from the attachment name, type and size, so a report can be handled without
        /// its bytes. The field is null until it is assigned.
        /// </summary>
        protected AttachmentStream _stream;
        public virtual AttachmentStream Stream { get => _stream; set => _stream = value; }

        private string _att_name;
        public string Att_name { get => _att_name; set => _att_name = value; }

        private string _att_content_type;
        public string Att_content_type { get => _att_content_type; set => _att_content_type = value; }

        /// <summary>
        /// An int, so a recorded size cannot go above about 2 GB.
        /// </summary>
        private int _att_file_size;
        public int Att_file_size { get => _att_file_size; set => _att_file_size = value; }

        private string _comment;
        public string Comment { get => _comment; set => _comment = value; }
        #endregion
    }


    /// <summary>
    /// Holds the raw bytes of an attachment. The property is virtual, so a derived class can
    /// replace how it is read.
    /// </summary>
    public class AttachmentStream : BaseEntity
    {
        private byte[] _stream;
        public virtual byte[] Stream { get => _stream; set => _stream = value; }
    }

       
}
