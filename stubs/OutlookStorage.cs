using System;
using System.Collections.Generic;
using System.IO;

namespace CydeTro
{
    /// <summary>
    /// Stand-in for the outside OutlookStorage library, which reads Outlook .msg files for
    /// MailReader. It has only the members MailReader calls and hands the reading on to the
    /// MsgReader package (MsgReader.Outlook.Storage).
    /// </summary>
    internal static class OutlookStorage
    {
        /// <summary>
        /// Kind of a recipient. Resource, room and recipients without a kind are Unknown.
        /// </summary>
        public enum RecipientType
        {
            To,
            CC,
            BCC,
            Unknown
        }

        /// <summary>
        /// One recipient of a message.
        /// </summary>
        public class Recipient
        {
            private MsgReader.Outlook.Storage.Recipient recipient;

            internal Recipient(MsgReader.Outlook.Storage.Recipient recipient)
            {
                this.recipient = recipient;
            }

            /// <summary>
            /// Display name, null when the message has none for the recipient.
            /// </summary>
            public string DisplayName
            {
                get { return this.recipient.DisplayName; }
            }

            /// <summary>
            /// E-mail address, null when the message has none for the recipient.
            /// </summary>
            public string Email
            {
                get { return this.recipient.Email; }
            }

            public RecipientType Type
            {
                get
                {
                    RecipientType recipientType = RecipientType.Unknown;

                    switch (this.recipient.Type)
                    {
                        case MsgReader.Outlook.RecipientType.To:
                            recipientType = RecipientType.To;
                            break;

                        case MsgReader.Outlook.RecipientType.Cc:
                            recipientType = RecipientType.CC;
                            break;

                        case MsgReader.Outlook.RecipientType.Bcc:
                            recipientType = RecipientType.BCC;
                            break;
                    }
                    return recipientType;
                }
            }
        }

        /// <summary>
        /// One attached file of a message. Attached messages are in Message.Messages instead.
        /// </summary>
        public class Attachment
        {
            private MsgReader.Outlook.Storage.Attachment attachment;

            internal Attachment(MsgReader.Outlook.Storage.Attachment attachment)
            {
                this.attachment = attachment;
            }

            public string Filename
            {
                get { return this.attachment.FileName; }
            }

            /// <summary>
            /// Content of the attached file.
            /// </summary>
            public byte[] Data
            {
                get { return this.attachment.Data; }
            }

            /// <summary>
            /// Character position of the attachment in the body, -1 when it is not known.
            /// </summary>
            public int RenderingPosition
            {
                get { return this.attachment.RenderingPosition; }
            }
        }

        /// <summary>
        /// An Outlook message read from a .msg file, or a message attached to one.
        /// </summary>
        public class Message : IDisposable
        {
            private bool ownsMessage;
            private MsgReader.Outlook.Storage.Message message;
            private List<Recipient> recipients;
            private List<Attachment> attachments;
            private List<Message> messages;

            /// <summary>
            /// Reads the message from a stream that holds a .msg file. The content is copied, so
            /// the stream may be closed as soon as the constructor returns.
            /// </summary>
            public Message(Stream storageStream)
            {
                MemoryStream messageStream = new MemoryStream();

                storageStream.CopyTo(messageStream);
                messageStream.Position = 0;
                // MsgReader closes the copy when the message is disposed.
                this.message = new MsgReader.Outlook.Storage.Message(messageStream);
                this.ownsMessage = true;
            }

            /// <summary>
            /// Wraps a message attached to another one; it belongs to that message and is not
            /// disposed here.
            /// </summary>
            private Message(MsgReader.Outlook.Storage.Message message)
            {
                this.message = message;
                this.ownsMessage = false;
            }

            public string Subject
            {
                get { return this.message.Subject; }
            }

            /// <summary>
            /// Display name of the sender.
            /// </summary>
            public string From
            {
                get
                {
                    string senderName = null;

                    if (this.message.Sender != null)
                    {
                        senderName = this.message.Sender.DisplayName;
                    }
                    return senderName;
                }
            }

            /// <summary>
            /// Plain text body, null when the message has none.
            /// </summary>
            public string BodyText
            {
                get { return this.message.BodyText; }
            }

            /// <summary>
            /// RTF body, null when the message has none.
            /// </summary>
            public string BodyRTF
            {
                get { return this.message.BodyRtf; }
            }

            public List<Recipient> Recipients
            {
                get
                {
                    if (this.recipients == null)
                    {
                        this.recipients = new List<Recipient>();
                        foreach (MsgReader.Outlook.Storage.Recipient recipient in this.message.Recipients)
                        {
                            this.recipients.Add(new Recipient(recipient));
                        }
                    }
                    return this.recipients;
                }
            }

            /// <summary>
            /// The attached files, without the attached messages.
            /// </summary>
            public List<Attachment> Attachments
            {
                get
                {
                    if (this.attachments == null)
                    {
                        ReadAttachments();
                    }
                    return this.attachments;
                }
            }

            /// <summary>
            /// The attached messages.
            /// </summary>
            public List<Message> Messages
            {
                get
                {
                    if (this.messages == null)
                    {
                        ReadAttachments();
                    }
                    return this.messages;
                }
            }

            /// <summary>
            /// Writes the message to the stream as a .msg file.
            /// </summary>
            public void Save(Stream stream)
            {
                this.message.Save(stream);
            }

            public void Dispose()
            {
                if (this.ownsMessage && this.message != null)
                {
                    this.message.Dispose();
                }
                this.message = null;
            }

            /// <summary>
            /// MsgReader gives files and messages in one list; they are split here.
            /// </summary>
            private void ReadAttachments()
            {
                this.attachments = new List<Attachment>();
                this.messages = new List<Message>();

                foreach (object attachment in this.message.Attachments)
                {
                    if (attachment is MsgReader.Outlook.Storage.Attachment)
                    {
                        this.attachments.Add(new Attachment((MsgReader.Outlook.Storage.Attachment)attachment));
                    }
                    else if (attachment is MsgReader.Outlook.Storage.Message)
                    {
                        this.messages.Add(new Message((MsgReader.Outlook.Storage.Message)attachment));
                    }
                }
            }
        }
    }
}
