/*
 * Reads a stored mail message into a MailItem through CDO and ADODB COM objects. ReadMessageFile
 * loads the file into an ADODB.Stream and opens it as a CDO.Message; ReadMessageFromEmlFile then
 * copies header fields, bodies, size and, if asked, each attachment's decoded bytes. Both COM
 * types are created from fixed CLSIDs through ComObject.GetTypeFromCLSID, so that class's managed
 * fallback applies where COM activation is unavailable. A missing, empty or unreadable file gives
 * null, but exceptions raised after the message is loaded are not caught here.
 */
using System;
using System.IO;

namespace CydeTro
{
    /// <summary>
    /// Summary description for MessageReader.
    /// </summary>
    internal class MessageReader
    {
        #region Constants

        /// <summary>
        /// Base name used by CreateEmbeddedFileName only when the source file name is empty.
        /// </summary>
        private const string attachmentFileNameStub = "Attachment";

        #endregion

        #region Public Methods

        public MailItem ReadMessageFromEmlFile(string fileName, bool searchInAttachments)
        {
            string attachmentFileName = string.Empty;
            byte[] attachmentContent = null;
            ADODB.Stream contentStream = null;
            CDO.Message message = null;
            CDO.IBodyPart bodyPart = null;
            MailItem mailItem = null;

            try
            {
                // A missing file gives null without an exception.
                if (System.IO.File.Exists(fileName))
                {
                    message = ReadMessageFile(fileName);

                    if (message != null)
                    {
                        mailItem = new MailItem();

                        mailItem.FileName = fileName;
                        mailItem.Body = message.TextBody;
                        mailItem.HTMLBody = message.HTMLBody;

                        mailItem.Subject = message.Subject;
                        mailItem.SenderName = message.Sender;
                        mailItem.SenderEmailAddress = message.From;
                        mailItem.To = message.To;
                        mailItem.CC = message.CC;
                        mailItem.BCC = message.BCC;
                        mailItem.Companies = message.Organization;
                        mailItem.Categories = message.Keywords;
                        mailItem.ReceivedTime = message.ReceivedTime;
                        mailItem.ReplyRecipientNames = message.ReplyTo;

                        // Size of the whole message stream as CDO reports it, in bytes.
                        mailItem.Size = message.GetStream().Size;

                        if(searchInAttachments &&  message.Attachments != null && message.Attachments.Count > 0)
                        {
                            for (int attachmentIndex = 0; attachmentIndex < message.Attachments.Count; attachmentIndex++)
                            {
                                // CDO collections are 1-based, so loop index 0 reads item 1.
                                bodyPart = message.Attachments[attachmentIndex + 1];

                                if (bodyPart != null)
                                {
                                    attachmentFileName = bodyPart.FileName;

                                    if (string.IsNullOrEmpty(attachmentFileName))
                                    {
                                        // Passes index + 1 so generated names are 1-based, e.g.
                                        // the first unnamed part of mail.eml becomes mail.eml_1
                                        // plus an extension taken from its media type.
                                        attachmentFileName = CreateEmbeddedFileName(bodyPart, fileName, attachmentIndex + 1);
                                    }

                                    contentStream = bodyPart.GetDecodedContentStream();
                                    bodyPart = null;

                                    // The converter closes contentStream whether or not the read
                                    // succeeds.
                                    attachmentContent = ConvertsStreamToByteArray(contentStream);

                                    if (attachmentContent != null)
                                    {
                                        mailItem.Attachments.Add(attachmentContent, System.Type.Missing, System.Type.Missing, attachmentFileName);
                                    }
                                    else
                                    {
                                        // When no bytes could be read, the file name string itself
                                        // is passed as the source argument to Add.
                                        mailItem.Attachments.Add(attachmentFileName, System.Type.Missing, System.Type.Missing, attachmentFileName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Clears only the local reference; no release call is made here.
                message = null;
            }

            return mailItem;
        }

        #endregion

        #region Private Methods

        private byte[] ConvertsStreamToByteArray(ADODB.Stream stream)
        {
            byte[] emailContent = null;

            try
            {
                if (stream != null)
                {
                    // The stream is switched to binary so that Read returns a byte array.
                    stream.Type = ADODB.StreamTypeEnum.adTypeBinary;

                    // Reads Size bytes, i.e. the whole stream from its current position; any
                    // failure makes the result null.
                    emailContent = (byte[])stream.Read(stream.Size);

                    stream.Flush();
                }
            }
            catch
            {
                emailContent = null;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            return emailContent;
        }

        private CDO.Message ReadMessageFile(string fileName)
        {
            CDO.Message message = null;
            ADODB.Stream messageStream = null;

            try
            {
                // The first CLSID's instance is cast to CDO.Message and the second's to
                // ADODB.Stream. A null type from GetTypeFromCLSID makes CreateInstance throw, and
                // the catch turns that into null.
                message = (CDO.Message)System.Activator.CreateInstance(
                    ComObject.GetTypeFromCLSID(new Guid("CD000001-8B95-11D1-82DB-00C04FB1625D")));

                if (message != null)
                {
                    messageStream = (ADODB.Stream)System.Activator.CreateInstance(
                        ComObject.GetTypeFromCLSID(new Guid("00000566-0000-0010-8000-00AA006D2EA4")));

                    if (messageStream != null)
                    {
                        // Opened with no source, so LoadFromFile can fill it; Missing leaves the
                        // source argument unset.
                        messageStream.Open(System.Type.Missing, ADODB.ConnectModeEnum.adModeUnknown,
                            ADODB.StreamOpenOptionsEnum.adOpenStreamUnspecified, string.Empty, string.Empty);

                        messageStream.LoadFromFile(fileName);
                        messageStream.Flush();

                        // An empty file gives no message; only a stream with content is handed to
                        // CDO.
                        if (messageStream.Size > 0)
                        {
                            // The "_Stream" name tells OpenObject that the source is an ADODB
                            // stream. Save runs before the finally block closes that stream.
                            message.DataSource.OpenObject(messageStream, "_Stream");
                            message.DataSource.Save();
                        }
                        else
                        {
                            message = null;
                        }
                    }
                }
            }
            catch
            {
                message = null;
            }
            finally
            {
                if (messageStream != null)
                {
                    messageStream.Close();
                    messageStream = null;
                }
            }

            return message;
        }

        /// <summary>
        /// Builds a name from the source file's name, a 1-based counter and an extension chosen by
        /// media type. It returns an empty string when the part already has a file name.
        /// </summary>
        private string CreateEmbeddedFileName(CDO.IBodyPart bodyPart, string fileNameStub, int attachmentCounter)
        {
            string fileName = string.Empty;

            if (string.IsNullOrEmpty(bodyPart.FileName))
            {
                if (string.IsNullOrEmpty(fileNameStub))
                {
                    fileNameStub = attachmentFileNameStub;
                }
                else
                {
                    fileNameStub = Path.GetFileName(fileNameStub);
                }

                // For a source path ending in a.eml with counter 2, this gives a.eml_2; unlisted
                // types such as application/pdf get no extension.
                fileName = fileNameStub + "_" + attachmentCounter.ToString();

                if (string.IsNullOrEmpty(bodyPart.ContentMediaType) == false)
                {
                    // Trim and ToLower make the match ignore surrounding spaces and case, so "
                    // Image/JPEG " maps to .jpg.
                    switch (bodyPart.ContentMediaType.Trim().ToLower())
                    {
                        case "image/jpeg":
                            fileName += ".jpg";
                            break;

                        case "image/gif":
                            fileName += ".gif";
                            break;

                        case "text/html":
                            fileName += ".html";
                            break;

                        case "text/plain":
                            fileName += ".txt";
                            break;

                        case "message/rfc822":
                            fileName += ".eml";
                            break;
                    }
                }
            }

            return fileName;
        }

        #endregion
    }
}
