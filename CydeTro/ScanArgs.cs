using System;

namespace CydeTro
{
    /// <summary>
    /// FolderScan argument needed for the event FolderScanStarted.
    /// </summary>
    public class FolderScanArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the folder that is about to be read.
        /// </summary>
        public MAPIFolder FolderItem;

        /// <summary>
        /// Gets or sets the folder name as <see cref="System.String"/>.
        /// </summary>
        public String FolderName;

        /// <summary>
        /// Gets or sets the folder path as <see cref="System.String"/>.
        /// </summary>
        public String FolderPath;
    }

    /// <summary>
    /// ItemScan argument needed for the event ItemScanStarted.
    /// </summary>
    public class ItemScanArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the item wrapper (MailItem, AppointmentItem and so on).
        /// </summary>
        public object Item;

        /// <summary>
        /// Gets or sets the class of the item <see cref="CydeTro.OlObjectClass"/>.
        /// </summary>
        public OlObjectClass ClassType;

        /// <summary>
        /// Gets or sets the flag to indicate whether the processing of the item
        /// was started or finished.
        /// </summary>
        public bool IsStarted;
    }

    /// <summary>
    /// AttachmentWasFound argument needed for the event AttachmentScanStarted.
    /// </summary>
    public class AttachmentWasFoundArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the attachment that was found <see cref="CydeTro.Attachment"/>.
        /// </summary>
        public Attachment Item;

        /// <summary>
        /// Gets or sets the flag to indicate whether the attachment was saved to disk.
        /// </summary>
        public bool IsExtracted;
    }
}
