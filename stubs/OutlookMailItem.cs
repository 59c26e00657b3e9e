using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MimeKit;

namespace Outlook
{
    /// <summary>
    /// Stand-in for the mail client's mail item and its attachments (see Outlook.cs): one .eml
    /// file of the mail store, read with MimeKit; its MIME attachments are the item's attachments.
    /// It has only the members that CydeTro and the program call by name.
    /// </summary>
    public class MailItem
    {
        private string filePath;
        private MimeMessage message;

        internal MailItem(Folder parent, string filePath)
        {
            this.Parent = parent;
            this.filePath = filePath;
            this.message = MimeMessage.Load(filePath);
        }

        /// <summary>
        /// The client's class of a mail item (olMail).
        /// </summary>
        public int Class
        {
            get { return 43; }
        }

        public Folder Parent { get; private set; }

        public string EntryID
        {
            get { return Store.ToId(Path.Combine(this.Parent.RelativePath, Path.GetFileName(this.filePath))); }
        }

        public string Subject
        {
            get { return this.message.Subject ?? string.Empty; }
        }

        public string SenderName
        {
            get
            {
                MailboxAddress sender = this.message.From.Mailboxes.FirstOrDefault();
                return sender == null ? string.Empty : (string.IsNullOrEmpty(sender.Name) ? sender.Address : sender.Name);
            }
        }

        public string SenderEmailAddress
        {
            get
            {
                MailboxAddress sender = this.message.From.Mailboxes.FirstOrDefault();
                return sender == null ? string.Empty : sender.Address;
            }
        }

        /// <summary>
        /// Names of the recipients, separated by "; " as the client writes them.
        /// </summary>
        public string To
        {
            get { return GetNames(this.message.To); }
        }

        public string CC
        {
            get { return GetNames(this.message.Cc); }
        }

        /// <summary>
        /// The Date header; the file's time when the message has none.
        /// </summary>
        public DateTime ReceivedTime
        {
            get { return this.message.Date == DateTimeOffset.MinValue ? File.GetLastWriteTime(this.filePath) : this.message.Date.LocalDateTime; }
        }

        public int Size
        {
            get { return (int)new FileInfo(this.filePath).Length; }
        }

        public string Body
        {
            get { return this.message.TextBody ?? this.message.HtmlBody ?? string.Empty; }
        }

        public Collection<Attachment> Attachments
        {
            get { return new Collection<Attachment>(this.message.Attachments.Select(part => new Attachment(part)).ToList()); }
        }

        /// <summary>
        /// Writes the item's message to the path, whatever type is asked for.
        /// </summary>
        public void SaveAs(string path, object type = null)
        {
            File.Copy(this.filePath, path, true);
        }

        /// <summary>
        /// Shows the item's headers and text in a plain window.
        /// </summary>
        public void Display(object modal = null)
        {
            Form window = new Form();
            TextBox text = new TextBox();

            window.Text = this.Subject;
            window.ClientSize = new System.Drawing.Size(640, 480);
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.Dock = DockStyle.Fill;
            text.Text = ("From: " + this.SenderName + " <" + this.SenderEmailAddress + ">\nTo: " + this.To + "\nCC: " + this.CC
                + "\nDate: " + this.ReceivedTime + "\nSubject: " + this.Subject + "\n\n" + this.Body).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            window.Controls.Add(text);
            if (modal != null && Convert.ToBoolean(modal))
            {
                window.ShowDialog();
                window.Dispose();
            }
            else
            {
                window.Show();
            }
        }

        private static string GetNames(InternetAddressList addresses)
        {
            return string.Join("; ", addresses.Mailboxes.Select(mailbox => string.IsNullOrEmpty(mailbox.Name) ? mailbox.Address : mailbox.Name));
        }
    }

    /// <summary>
    /// One MIME attachment: a file part or an attached message.
    /// </summary>
    public class Attachment
    {
        private MimeEntity part;

        internal Attachment(MimeEntity part)
        {
            this.part = part;
        }

        public string FileName
        {
            get { return this.part.ContentDisposition?.FileName ?? this.part.ContentType.Name ?? string.Empty; }
        }

        /// <summary>
        /// The file name; for an attached message without one, its subject.
        /// </summary>
        public string DisplayName
        {
            get
            {
                MessagePart messagePart = this.part as MessagePart;
                return this.FileName.Length == 0 && messagePart != null ? messagePart.Message.Subject ?? string.Empty : this.FileName;
            }
        }

        /// <summary>
        /// The path of a linked file; attachments of the store are held by value, so it is empty.
        /// </summary>
        public string PathName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Size of the decoded content in bytes.
        /// </summary>
        public int Size
        {
            get
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    WriteTo(stream);
                    return (int)stream.Length;
                }
            }
        }

        public void SaveAsFile(string path)
        {
            using (FileStream stream = File.Create(path))
            {
                WriteTo(stream);
            }
        }

        private void WriteTo(Stream stream)
        {
            if (this.part is MessagePart)
            {
                ((MessagePart)this.part).Message.WriteTo(stream);
            }
            else
            {
                ((MimePart)this.part).Content.DecodeTo(stream);
            }
        }
    }
}
