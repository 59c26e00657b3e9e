using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using MimeKit;
using MimeKit.Utils;

namespace CDO
{
    /// <summary>
    /// Stand-in for the CDO message object (CLSID CD000001-8B95-11D1-82DB-00C04FB1625D), a Windows
    /// COM library that MessageReader creates by its CLSID to read .eml files. Where COM activation
    /// is not available, ComObject.GetTypeFromCLSID gives this class. The message is read with
    /// MimeKit from the ADODB stream (see AdodbStream.cs) it is bound to through its data source. It
    /// has only the members that MessageReader calls.
    /// </summary>
    [Guid("CD000001-8B95-11D1-82DB-00C04FB1625D")]
    public class MessageClass : Message, IDataSource
    {
        private MimeMessage message = new MimeMessage();
        private ADODB._Stream source;

        public string BCC
        {
            get { return this.message.Bcc.ToString(); }
        }

        public string CC
        {
            get { return this.message.Cc.ToString(); }
        }

        public string From
        {
            get { return this.message.From.ToString(); }
        }

        public string Keywords
        {
            get { return this.message.Headers[HeaderId.Keywords] ?? string.Empty; }
        }

        public string Organization
        {
            get { return this.message.Headers[HeaderId.Organization] ?? string.Empty; }
        }

        /// <summary>
        /// The date of the latest Received header; the Date header when there is none.
        /// </summary>
        public DateTime ReceivedTime
        {
            get
            {
                DateTimeOffset date = this.message.Date;
                DateTimeOffset receivedDate;
                string received = this.message.Headers[HeaderId.Received];

                if (received != null && DateUtils.TryParse(received.Substring(received.LastIndexOf(';') + 1), out receivedDate))
                {
                    date = receivedDate;
                }
                return date == DateTimeOffset.MinValue ? DateTime.MinValue : date.LocalDateTime;
            }
        }

        public string ReplyTo
        {
            get { return this.message.ReplyTo.ToString(); }
        }

        public string Subject
        {
            get { return this.message.Subject ?? string.Empty; }
        }

        public string To
        {
            get { return this.message.To.ToString(); }
        }

        public string TextBody
        {
            get { return this.message.TextBody ?? string.Empty; }
        }

        public string HTMLBody
        {
            get { return this.message.HtmlBody ?? string.Empty; }
        }

        public IBodyParts Attachments
        {
            get { return new BodyParts(this.message.Attachments.Select(part => (IBodyPart)new BodyPart(part)).ToList()); }
        }

        /// <summary>
        /// The Sender header, which names who sent the message for the author in From.
        /// </summary>
        public string Sender
        {
            get { return this.message.Sender == null ? string.Empty : this.message.Sender.ToString(); }
        }

        public IDataSource DataSource
        {
            get { return this; }
        }

        public ADODB.Stream GetStream()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                this.message.WriteTo(stream);
                return new ADODB.StreamClass(stream.ToArray());
            }
        }

        /// <summary>
        /// Binds the message to an ADODB stream ("_Stream"); Save reads the message from it.
        /// </summary>
        public void OpenObject(object Source, string InterfaceName)
        {
            this.source = (ADODB._Stream)Source;
        }

        public void Save()
        {
            this.message = MimeMessage.Load(new MemoryStream((byte[])this.source.Read(-1)));
        }
    }

    /// <summary>
    /// The attachments of the message (see MessageClass); the index starts at 1.
    /// </summary>
    public class BodyParts : IBodyParts
    {
        private List<IBodyPart> parts;

        internal BodyParts(List<IBodyPart> parts)
        {
            this.parts = parts;
        }

        public int Count
        {
            get { return this.parts.Count; }
        }

        public IBodyPart this[int Index]
        {
            get { return this.parts[Index - 1]; }
        }
    }

    /// <summary>
    /// One attachment of the message (see MessageClass): a file part or an attached message.
    /// </summary>
    public class BodyPart : IBodyPart
    {
        private MimeEntity part;

        internal BodyPart(MimeEntity part)
        {
            this.part = part;
        }

        public string ContentMediaType
        {
            get { return this.part.ContentType.MimeType; }
            set { throw new NotImplementedException(); }
        }

        public string FileName
        {
            get { return this.part.ContentDisposition?.FileName ?? this.part.ContentType.Name ?? string.Empty; }
        }

        /// <summary>
        /// The decoded content; for an attached message, the message as it is written in a file.
        /// </summary>
        public ADODB.Stream GetDecodedContentStream()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                if (this.part is MessagePart)
                {
                    ((MessagePart)this.part).Message.WriteTo(stream);
                }
                else
                {
                    ((MimePart)this.part).Content.DecodeTo(stream);
                }
                return new ADODB.StreamClass(stream.ToArray());
            }
        }
    }
}
