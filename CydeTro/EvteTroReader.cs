using System;
using System.Linq;
using System.IO;

namespace CydeTro
{
    public class EvteTroReader
    {
        private const string messageFileExtension = ".eml";
        private MailItem currentMailItem;
        private MailContainer mailContainerClass;

        ~EvteTroReader()
        {
            currentMailItem = null;
            mailContainerClass = null;
        }

        public MailItem CurrentMailItem
        {
            get { return currentMailItem; }
        }

        public enum FileType
        {
            Undefined = 0, EMailStandardFile, EMailMessageFile, EMailContainer, MailItem,
        }

        /// <summary>
        /// Reads a MailItem from a file
        /// </summary>
        /// <param name="fileName">File Name of the file</param>
        /// <param name="fileType">File type of the file</param>
        /// <param name="readAttachments">True for reading attachments, false for not reading attachments</param>
        /// <returns>Returns the read mail or null on failure</returns>
        public MailItem ReadMessageFromFile(string fileName, FileType fileType, bool readAttachments)
        {
            MailItem mailItem = null;
            MessageReader messageReader = null;
            MailReader mailReader = null;

            // Only the standard and native message types are read; any other type leaves the
            // result null and still clears CurrentMailItem.
            switch (fileType)
            {
                case FileType.EMailStandardFile:
                    // Load the message, then assign the mailitem property value
                    messageReader = new MessageReader();
                    mailItem = messageReader.ReadMessageFromEmlFile(fileName, readAttachments);
                    messageReader = null;
                    break;
                case FileType.EMailMessageFile:
                    mailReader = new MailReader();
                    mailItem = mailReader.ReadMailItemFromFile(fileName, readAttachments);
                    mailReader = null;
                    break;
            }
            currentMailItem = mailItem;
            return mailItem;
        }

        /// <summary>
        /// Counts the number of items in a mail container file
        /// </summary>
        /// <param name="fileName">File Name</param>
        /// <param name="fileType">File Type</param>
        /// <returns>In case of success, returns the number of items in the container file.  0 is returned on failure.</returns>
        public int CountMailContainerItems(string fileName, FileType fileType)
        {
            int count = 0;
            if (fileType == FileType.EMailContainer)
            {
                // Uses a throwaway container, so counting does not disturb the container opened by
                // OpenMailContainer.
                using (MailContainer mailContainer = new MailContainer())
                {
                    count = mailContainer.Parse(fileName);
                }
            }
            return count;
        }

        /// <summary>
        /// Opens a mail container for reading
        /// </summary>
        /// <param name="fileName">File Name</param>
        /// <param name="fileType">File Type</param>
        /// <returns>Number of items in the container file or 0 on failure</returns>
        public int OpenMailContainer(string fileName, FileType fileType)
        {
            int itemCount = 0;
            if (fileType == FileType.EMailContainer)
            {
                // This replaces any container already open without disposing it.
                mailContainerClass = new MailContainer();
                itemCount = mailContainerClass.Parse(fileName);
                // An empty or unparsable file leaves no open container, so the next read opens it
                // again.
                if (itemCount <= 0)
                {
                    mailContainerClass = null;
                }
            }
            return itemCount;
        }

        /// <summary>
        /// Closes a mail container
        /// </summary>
        /// <param name="fileName">File Name</param>
        /// <param name="fileType">File Type</param>
        public void CloseMailContainer(string fileName, FileType fileType)
        {
            // If the same file is opened, clean the container class
            if (fileType == FileType.EMailContainer && mailContainerClass != null && !string.IsNullOrEmpty(fileName))
            {
                // The names compare case-insensitively, so "Box.MBX" and "box.mbx" count as the
                // same file; a different name leaves the container open.
                if (fileName.ToLower() == mailContainerClass.FileName.ToLower())
                {
                    mailContainerClass.Dispose();
                    mailContainerClass = null;
                }
            }
        }

        /// <summary>
        /// Reads a MailItem from a container file
        /// </summary>
        /// <param name="containerFileName">Container File Name</param>
        /// <param name="fileType">File type of the file</param>
        /// <param name="readAttachments">True for reading attachments, false for not reading attachments</param>
        /// <param name="extractPath">Extract path for the file before reading</param>
        /// <param name="index">Index from which to extract the e-mail message from. The index has to be zero-based</param>
        /// <returns>Returns the read mail or null on failure</returns>
        public MailItem ReadMessageFromContainerFile(string containerFileName, FileType fileType, bool readAttachments, string extractPath, int index)
        {
            int itemCount = 0;
            string fileName = string.Empty;
            string outFileName = string.Empty;
            MailItem mailItem = null;
            MessageReader messageReader = null;

            if (!string.IsNullOrEmpty(containerFileName) && fileType == FileType.EMailContainer)
            {
                // If container is not open
                if (mailContainerClass == null)
                {
                    // When opening fails, the count stays 0, and the index check below then skips
                    // extraction, so mailContainerClass is never touched while null.
                    itemCount = OpenMailContainer(containerFileName, fileType);
                }
                else
                {
                    if (!string.IsNullOrEmpty(mailContainerClass.FileName))
                    {
                        // If the opened file is not the same
                        if (containerFileName.ToLower() != mailContainerClass.FileName.ToLower())
                        {
                            // Close the old one
                            this.CloseMailContainer(mailContainerClass.FileName, FileType.EMailContainer);

                            // Open the new one
                            itemCount = OpenMailContainer(containerFileName, fileType);
                        }
                        else
                        {
                            // This file is already open
                            itemCount = mailContainerClass.CountItems();
                        }
                    }
                    else
                    {
                        // No file in previous container class
                        itemCount = OpenMailContainer(containerFileName, fileType);
                    }
                }

                // This is a non-short-circuit AND; both sides are evaluated, which is harmless
                // here because both are plain comparisons.
                if (index >= 0 & index < itemCount)
                {
                    // Add the index to output file
                    outFileName = Path.GetFileNameWithoutExtension(containerFileName);

                    // Create an unique name for the file
                    fileName = outFileName + "_" + (index + 1).ToString() + messageFileExtension;
                    // extractPath is used as given; a null path makes Path.Combine throw.
                    fileName = Path.Combine(extractPath, fileName);

                    if (mailContainerClass.Extract(index, fileName))
                    {
                        // Check the file exists
                        if (File.Exists(fileName))
                        {
                            // Open it
                            messageReader = new MessageReader();
                            // The extracted copy is read before deletion, so the returned item
                            // does not depend on the file staying on disk.
                            mailItem = messageReader.ReadMessageFromEmlFile(fileName, readAttachments);
                            messageReader = null;

                            // Clean the file
                            try
                            {
                                // A failed delete is ignored so a successfully read message is
                                // still returned; the temporary file may then remain.
                                File.Delete(fileName);
                            }
                            catch { }
                        }
                    }
                }
            }
            return mailItem;
        }
    }
}
