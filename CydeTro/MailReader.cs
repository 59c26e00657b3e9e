/*
 * Loads a stored message through OutlookStorage.Message and copies its body, sender, recipients
 * and, on request, its attachments into a new MailItem. ReadMailItemFromFile opens and closes the
 * file stream itself, hands the parsed message to CopyMessageIntoMailItem, then disposes the
 * message; any failure on the way gives null. The copy runs after the stream is closed, so
 * everything it reads must already be held by the message. Plain body text is preferred, with the
 * RTF body turned into text through a Windows Forms RichTextBox when plain text is empty. Embedded
 * messages are saved to memory and added as attachments named after their subject.
 */
using System;
using System.IO;

namespace CydeTro
{
    /// <summary>
    /// Summary description for MailReader.
    /// </summary>
    internal class MailReader
    {
        #region Constants

        private const string mailItemFileExtension = ".msg";
        /// <summary>
        /// Prefix for embedded messages without a subject, followed by their 1-based count, e.g.
        /// Attachment2.msg.
        /// </summary>
        private const string attachmentFileNameStub = "Attachment";

        #endregion

        #region Public Methods

        public MailItem ReadMailItemFromFile(string fileName, bool searchInAttachments)
        {
            bool readFailed = false;
            MailItem mailItem = null;

            Stream mailItemStream = null;
            OutlookStorage.Message outMessage = null;

            try
            {
                // Read-only access. A missing or locked file, or a parse failure in the Message
                // constructor, is caught below and leaves null as the result.
                mailItemStream = File.Open(fileName, FileMode.Open, FileAccess.Read);
                outMessage = new OutlookStorage.Message(mailItemStream);
            }
            catch
            {
                readFailed = true;
            }
            finally
            {
                if (mailItemStream != null)
                {
                    mailItemStream.Close();
                    mailItemStream = null;
                }
            }

            if (outMessage != null)
            {
                try
                {
                    if (readFailed == false)
                    {
                        mailItem = CopyMessageIntoMailItem(outMessage, searchInAttachments);
                        // Records the source path on the item; FileName is set only when the copy
                        // succeeds.
                        mailItem.FileName = fileName;
                    }
                }
                catch
                {
                    readFailed = true;
                }
                finally
                {
                    if (outMessage != null)
                    {
                        outMessage.Dispose();
                        outMessage = null;
                    }
                }
            }

            return mailItem;
        }

        #endregion

        #region Private Methods

        private MailItem CopyMessageIntoMailItem(OutlookStorage.Message message, bool searchInAttachments)
        {
            int messageCounter = 0;
            string bodyText = string.Empty;
            string recipientText = string.Empty;
            string attachmentFileName = string.Empty;
            byte[] emailContent = null;
            byte[] attachmentContent = null;

            MailItem mailItem = null;
            MemoryStream messageStream = null;

            mailItem = new MailItem();
            bodyText = message.BodyText;

            if(string.IsNullOrEmpty(bodyText))
            {
                // Used when plain text is missing or empty. Invalid RTF makes the conversion
                // throw, which the caller's catch turns into a null result.
                bodyText = ConvertRtfValuesAsString(message.BodyRTF);
            }

            mailItem.Body = bodyText;
            mailItem.RTFBody = message.BodyRTF;

            mailItem.Subject = message.Subject;
            mailItem.SenderName = message.From;
            // Both sender fields get the same From value.
            mailItem.SenderEmailAddress = message.From;

            foreach (OutlookStorage.Recipient recipient in message.Recipients)
            {
                recipientText = recipient.DisplayName;

                if (string.IsNullOrEmpty(recipientText))
                {
                    recipientText = recipient.Email;
                }
                else
                {
                    // A recipient with display name N and address E becomes "N <E>"; with no
                    // display name, only the address is used.
                    recipientText = recipientText + " <" + recipient.Email + ">";
                }

                // Recipients with neither a name nor an address are dropped.
                if (string.IsNullOrEmpty(recipientText) == false)
                {
                    switch (recipient.Type)
                    {
                        case OutlookStorage.RecipientType.To:
                            // Entries are joined with "; ", so To recipients A and B give "A; B".
                            // Recipient types other than To, CC and BCC are ignored.
                            mailItem.To = string.IsNullOrEmpty(mailItem.To) ? recipientText : mailItem.To + "; " + recipientText;
                            break;

                        case OutlookStorage.RecipientType.CC:
                            mailItem.CC = string.IsNullOrEmpty(mailItem.CC) ? recipientText : mailItem.CC + "; " + recipientText;
                            break;

                        case OutlookStorage.RecipientType.BCC:
                            mailItem.BCC = string.IsNullOrEmpty(mailItem.BCC) ? recipientText : mailItem.BCC + "; " + recipientText;
                            break;                                
                    }
                }
            }

            if(searchInAttachments)
            {
                if(message.Attachments != null)
                { 
                    foreach (OutlookStorage.Attachment attachment in message.Attachments)
                    {
                        attachmentFileName = attachment.Filename;

                        try
                        {
                            attachmentContent = attachment.Data;
                            // Type.Missing leaves the type argument unset, and RenderingPosition
                            // is passed as the position. An attachment whose Data read or Add
                            // fails is skipped on its own.
                            mailItem.Attachments.Add(attachmentContent, System.Type.Missing, attachment.RenderingPosition, attachmentFileName);
                        }
                        catch
                        {
                        }
                    }
                }

                if(message.Messages != null)
                {
                    foreach (OutlookStorage.Message attachmentMessage in message.Messages)
                    {
                        // Counts every embedded message, so the numbers are 1-based by position: a
                        // third message without a subject becomes Attachment3.msg.
                        messageCounter++;
                        attachmentFileName = attachmentMessage.Subject;
                        if(string.IsNullOrEmpty(attachmentFileName))
                        {
                            attachmentFileName = attachmentFileNameStub + messageCounter;
                        }
                        attachmentFileName = attachmentFileName + mailItemFileExtension;
                        
                        messageStream = new MemoryStream();
                        try
                        {
                        attachmentMessage.Save(messageStream);
                        // ToArray copies the whole buffer whatever the current position, so no
                        // rewind is needed after Save.
                        emailContent = StreamToByteArray(messageStream);
                        }
                        catch
                        {
                            
                        }
                        // Runs after the swallowing catch, so the stream is disposed whether or
                        // not Save succeeded.
                        messageStream.Dispose();
                        messageStream = null;

                        if (emailContent != null)
                        {                            
                            // Embedded messages are added at position 0.
                            mailItem.Attachments.Add(emailContent, System.Type.Missing, 0, attachmentFileName);
                        }
                    }
                }
            }

            return mailItem;
        }

        private string ConvertRtfValuesAsString(string emailContent)
        {
            // Setting Rtf parses the markup, and Text returns the content without formatting.
            System.Windows.Forms.RichTextBox richTextBox = new System.Windows.Forms.RichTextBox();
            richTextBox.Rtf = emailContent;
            emailContent = richTextBox.Text;
            richTextBox.Dispose();

            return emailContent;
        }

        private byte[] StreamToByteArray(Stream stream)
        {
            byte[] emailContent = null;

            // A MemoryStream is copied whole; any other stream is copied from its current position
            // to the end.
            if (stream is MemoryStream)
            {
                emailContent = ((MemoryStream)stream).ToArray();
            }
            else
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    stream.CopyTo(memoryStream);
                    emailContent = memoryStream.ToArray();
                }
            }

            return emailContent;
        }

        #endregion
    }
}
