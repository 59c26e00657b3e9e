using System;
using System.IO;
using System.IO.Compression;

namespace MelteVan
{
    /// <summary>
    /// DirectoryScan argument needed for the event DirectoryScan.
    /// </summary>
    public class DirectoryScanArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the directory information 
        /// <see cref="System.IO.DirectoryInfo"/>.
        /// </summary>
        public DirectoryInfo Info;

        /// <summary>
        /// Gets or sets the directory name as <see cref="System.String"/>.
        /// </summary>
        public String DirectoryName;
    }

    /// <summary>
    /// FileScan argument needed for the event FileScan.
    /// </summary>
    public class FileScanArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the flag to indicate whether a
        /// search in the file was started or finished.
        /// </summary>
        public bool IsStarted;

        /// <summary>
        /// Gets or sets the information <see cref="MelteVan.FileItem.Info"/>.
        /// </summary>
        public FileItem Info;

        /// <summary>
        /// Initializes a new instance of the FileScanArgs class.
        /// </summary>
        public FileScanArgs()
        {
            Info = new FileItem();
        }

        /// <summary>
        /// The finalizer only clears a reference and releases nothing.
        /// </summary>
        ~FileScanArgs()
        {
            Info = null;
        }
    }

    /// <summary>
    /// FileWasFound argument needed for the event FileWasFound.
    /// The FileItem <see cref="MelteVan.FileItem"/> contains the information.
    /// </summary>
    public class FileWasFoundArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the information <see cref="MelteVan.FileItem.Info"/>.
        /// </summary>
        public FileItem Info;

        /// <summary>
        /// Initializes a new instance of the FileWasFoundArgs class.
        /// </summary>
        public FileWasFoundArgs()
        {
            Info = new FileItem();
        }

        ~FileWasFoundArgs()
        {
            Info = null;
        }
    }

    /// <summary>
    /// ContentWasFound argument needed for the event ContentWasFound.
    /// The FoundItem <see cref="MelteVan.FoundItem"/> contains
    /// the information and the list of hits.
    /// </summary>
    public class ContentWasFoundArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the found item <see cref="MelteVan.FoundItem"/>.
        /// </summary>
        public IFoundItem FoundItem;
    }

    /// <summary>
    /// FileCouldNotRead argument needed for the event FileCouldNotRead.
    /// The FoundItem <see cref="MelteVan.FoundItem"/> contains
    /// the information and the error value.
    /// </summary>
    public class FileCouldNotReadArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the found item <see cref="MelteVan.FoundItem"/>.
        /// </summary>
        public IFoundItem FoundItem;

        /// <summary>
        /// Gets or sets the error information 
        /// <see cref="MelteVan.FileCouldNotReadError"/>.
        /// </summary>
        public FileCouldNotReadError ErrorInfo;
    }

    /// <summary>
    /// FileWasFoundInContainer argument needed for the event FileWasFoundInContainer.
    /// </summary>
    public class FileWasFoundInContainerArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the found item <see cref="MelteVan.FoundItem"/>.
        /// </summary>
        public IFoundItem FoundItem;
    }
}
