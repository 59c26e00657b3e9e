using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;

namespace MelteVan
{
    /// <summary>
    /// Work with content in mail content
    /// <para>
    /// Is using native WinAPI search and MSG/EML reader classes
    /// </para>
    /// </summary>
    public class MailContentSearch
    {
        #region Fields (2)

        /// <summary>
        /// The defined file extension for
        /// a message file
        /// </summary>
        private const string messageFileExtension = ".eml";

        /// <summary>
        /// Give access to deleting attachment
        /// files on disk, which are currently
        /// in use, for selected search in mail
        /// archive
        /// </summary>
        private static CydeTro.MailItem currentMailItem;

        #endregion Fields

        #region Properties (1)

        /// <summary>
        /// Indicates if current search should be aborted
        /// </summary>
        internal static bool AbortSearch
        {
            // Forwards to Common.AbortSearch, so the flag is shared with every other search class.
            // Within this class it is read only between messages of a container.
            get
            {
                return Common.AbortSearch;
            }
            set
            {
                Common.AbortSearch = value;
            }
        }

        #endregion Properties

        #region Methods (4)

        // Public Methods (4) 

        /// <summary>
        /// Method returns if string parameter includes one specific file type keyword
        /// </summary>
        /// <param name="fileObject">current file object</param>
        /// <returns>true when general search expression is fulfilled</returns>
        public static bool SearchContentInFile(FileItem fileObject)
        {
            // Reads one mail file, searches its text and reports each attachment as a found
            // sub-item through events. The return value covers only the message text: attachments
            // are announced here, not searched. A missing file returns false after raising
            // FileCouldNotRead with FileNotExists.
            bool result = false;
            bool hasError = false;
            string physicalFileName = null;
            string attachmentFile = null;
            string fullText = string.Empty;
            CydeTro.EvteTroReader.FileType fileType = CydeTro.EvteTroReader.FileType.EMailStandardFile;
            CydeTro.MailItem m = null;
            CydeTro.EvteTroReader mReader = null;

            physicalFileName = fileObject.GetPhysicalFilename();
            if (!(string.IsNullOrEmpty(physicalFileName)) && (File.Exists(physicalFileName)))
            {
                result = false;
                try
                {
                    try
                    {
                        // The scan start event is raised inside the try and the end event in the
                        // finally, so listeners always get the closing event once reading was
                        // attempted, even when reading throws.
                        Common.RaiseEventFileScan(fileObject, true);

                        mReader = new CydeTro.EvteTroReader();

                        fileType = GetMapiReaderFileType(fileObject.Type);
                        m = mReader.ReadMessageFromFile(physicalFileName, fileType, Common.SearchConfiguration.SearchInAttachments);
                        mReader = null;

                        if (m != null)
                        {
                            fullText = m.GetTextContent();
                        }

                        // Falls back to Common.ExtractTextByIFilter when the reader returned no
                        // item or empty text.
                        if (string.IsNullOrEmpty(fullText))
                        {
                            fullText = Common.ExtractTextByIFilter(physicalFileName);
                        }

                        // File properties are appended only to non-empty text. A message whose
                        // body yields no text is therefore reported as unreadable even if it has
                        // properties.
                        if (!string.IsNullOrEmpty(fullText))
                        {
                            if (Common.SearchConfiguration.SearchInFileProperties)
                            {
                                fullText = fullText + Environment.NewLine + Common.GetExtendedFileProperties(physicalFileName);
                            }
                        }
                        else
                        {
                            hasError = true;
                            Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.Unknown);
                        }
                    }
                    catch
                    {
                        // Any exception is reported as FileCouldNotRead with Unknown and
                        // swallowed, and the method then returns false.
                        hasError = true;
                        Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.Unknown);
                    }
                }
                finally
                {
                    mReader = null;

                    Common.RaiseEventFileScan(fileObject, false);
                }

                // Searching and attachment reporting run after the finally, so the scan end event
                // has already been raised when attachment items are announced.
                if (!hasError)
                {
                    //save current mail object to be accessible in
                    //extractin method
                    currentMailItem = m;

                    // currentMailItem stays set while the attachment events below are raised. This
                    // lets ExtractFileFromMailItem reuse this item instead of rereading the file.
                    // It is cleared right after.
                    result = Common.SearchContentInString(fileObject, fullText);

                    //search extraction of attachment files
                    //it is done because they need to be extracted and saved as
                    //files physically first because they cannot be loaded into
                    //memory directly
                    if (Common.SearchConfiguration.SearchInAttachments && (m != null))
                    {
                        string configPath = Common.MainExtractPath;
                        foreach (CydeTro.Attachment currentAttachment in m.Attachments)
                        {
                            attachmentFile = currentAttachment.FileName;

                            // Each attachment becomes an archived FoundItem with no File yet.
                            // ExtractFileFromMailItem later picks the attachment by Info.Index and
                            // locates the mail file through Info.ParentItem, so both must be set
                            // here.
                            IFoundItem fileItem = new FoundItem();
                            fileItem.Info.IsArchived = true;
                            fileItem.Info.File = null;
                            fileItem.Info.Name = attachmentFile;
                            fileItem.Info.Index = currentAttachment.Index;
                            fileItem.Info.Size = currentAttachment.Size;
                            // The type comes only from the extension of the attachment name.
                            fileItem.Info.Type = FileTypeAnalyzer.GetFileTypeByExtension(Path.GetExtension(attachmentFile));
                            fileItem.SubObjectName = attachmentFile;
                            fileItem.Info.ParentItem = fileObject;
                            fileItem.Info.ParentItem.Type = fileObject.Type;

                            Common.RaiseEventFileWasFoundInContainer(fileItem);

                            fileItem = null;
                        }
                    }

                    //mose objects are not needed any more
                    m = null;
                    // From here on, extraction finds no cached item and rereads the mail file from
                    // disk.
                    currentMailItem = null;
                }
            }
            else
            {
                //file not exists
                hasError = true;
                Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.FileNotExists);
            }

            return result;
        }

        /// <summary>
        /// Method returns if string parameter includes one specific file type keyword
        /// </summary>
        /// <param name="fileObject">current file object</param>
        /// <returns>true when general search expression is fulfilled</returns>
        public static bool SearchContentInContainerFile(FileItem fileObject)
        {
            // Opens a mailbox container, reads each message by position, searches its text and
            // announces its attachments. Each message is reported as its own FileItem whose parent
            // is the container.
            bool result = false;
            bool hasError = false;
            int countFiles = 0;
            string physicalFileName = null;
            string currentTempExtractPath = null;
            string attachmentFile = null;
            string fullText = string.Empty;
            CydeTro.MailItem m = null;
            CydeTro.EvteTroReader mReader = null;
            FileItem fileItem = null;

            physicalFileName = fileObject.GetPhysicalFilename();
            if (!(string.IsNullOrEmpty(physicalFileName)) && (File.Exists(physicalFileName)))
            {
                result = false;
                try
                {
                    try
                    {
                        Common.RaiseEventFileScan(fileObject, true);

                        // The same extract directory is handed to the reader for every message and
                        // stored on each FileItem. ExtractFileFromMailItem rebuilds a message path
                        // from ExtractPath and Name when the parent has no File.
                        currentTempExtractPath = Common.MainExtractPath;

                        mReader = new CydeTro.EvteTroReader();

                        //indicates the mapi reader file type mapped to the own
                        //container file of type FileType.EMailContainer
                        CydeTro.EvteTroReader.FileType innerFileType = GetMapiReaderFileType(fileObject.Type);
                        // The container is opened as MapiContainerFile. A count of zero or less is
                        // reported as an unreadable container.
                        countFiles = mReader.OpenMailContainer(physicalFileName, CydeTro.EvteTroReader.FileType.EMailContainer);
                        if (countFiles > 0)
                        {
                            for (int i = 0; i < countFiles; i++)
                            {
                                // Abort is checked once per message. Once it is set, the loop
                                // still runs to countFiles but does no work, and events already
                                // raised for earlier messages stand.
                                if (!(AbortSearch))
                                {
                                    // hasError and fullText are reset per message, so one
                                    // unreadable message does not block the following ones.
                                    hasError = false;
                                    fullText = string.Empty;
                                    fileItem = new FileItem();
                                    fileItem.ParentItem = fileObject;
                                    fileItem.ParentItem.Type = fileObject.Type;
                                    fileItem.ExtractPath = currentTempExtractPath;

                                    //do not concat here, bacause every execution of mReader.ReadMessageFromContainerFile
                                    //opens a new stream on container file and reads the next mail item
                                    m = mReader.ReadMessageFromContainerFile(physicalFileName, CydeTro.EvteTroReader.FileType.EMailContainer, Common.SearchConfiguration.SearchInAttachments, currentTempExtractPath, i);
                                    if (m != null)
                                    {
                                        fullText = m.GetTextContent();

                                        fileItem.Name = Path.GetFileName(m.FileName);
                                        if (!(string.IsNullOrEmpty(m.Subject)))
                                        {
                                            fileItem.DisplayName = m.Subject;
                                        }
                                        else
                                        {
                                            // Without a subject, the 1-based position is used, so
                                            // the third message becomes "3.eml". A subject such as
                                            // "Offer" becomes "Offer.eml". Type below comes from
                                            // the extension of Name, not of DisplayName.
                                            fileItem.DisplayName = (i + 1).ToString();
                                        }
                                        fileItem.DisplayName += messageFileExtension;
                                        fileItem.FullName = m.FileName;
                                        fileItem.Size = m.Size;
                                        fileItem.LastWriteTime = m.ReceivedTime;
                                        fileItem.Type = FileTypeAnalyzer.GetFileTypeByExtension(Path.GetExtension(fileItem.Name));
                                    }

                                    if (!(string.IsNullOrEmpty(fullText)))
                                    {
                                        if (Common.SearchConfiguration.SearchInFileProperties)
                                        {
                                            // The properties of the container file, not of the
                                            // message, are appended to every message text.
                                            fullText = fullText + Environment.NewLine + Common.GetExtendedFileProperties(physicalFileName);
                                        }
                                    }
                                    else
                                    {
                                        hasError = true;
                                        // An empty message is reported against the message item
                                        // and the loop continues. An exception, by contrast,
                                        // leaves the loop, and is reported against the container.
                                        Common.RaiseEventFileCouldNotRead(fileItem, FileCouldNotReadError.Unknown);
                                    }

                                    if (!(hasError))
                                    {
                                        //save current mail object to be accessible in
                                        //extractin method
                                        currentMailItem = m;

                                        result = Common.SearchContentInString(fileItem, fullText);

                                        //search extraction of attachment files
                                        //it is done because they need to be extracted and saved as
                                        //files physically first because they cannot be loaded into
                                        //memory directly
                                        if (Common.SearchConfiguration.SearchInAttachments)
                                        {
                                            foreach (CydeTro.Attachment currentAttachment in m.Attachments)
                                            {
                                                attachmentFile = currentAttachment.FileName;

                                                IFoundItem innerFileItem = new FoundItem();
                                                innerFileItem.Info.IsArchived = true;
                                                innerFileItem.Info.File = null;
                                                innerFileItem.Info.Name = attachmentFile;
                                                innerFileItem.Info.Index = currentAttachment.Index;
                                                innerFileItem.Info.Size = currentAttachment.Size;
                                                innerFileItem.Info.Type = FileTypeAnalyzer.GetFileTypeByExtension(Path.GetExtension(attachmentFile));
                                                innerFileItem.SubObjectName = attachmentFile;
                                                // Attachments point to the message item, not the
                                                // container, so extraction locates them through that
                                                // message's ExtractPath and Name.
                                                innerFileItem.Info.ParentItem = fileItem;
                                                innerFileItem.Info.ParentItem.Type = fileItem.Type;

                                                Common.RaiseEventFileWasFoundInContainer(innerFileItem);

                                                innerFileItem = null;
                                            }
                                        }

                                        //mose objects are not needed any more
                                        fileItem = null;
                                        m = null;
                                        currentMailItem = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            //has error while opening ail container
                            hasError = true;
                            Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.Unknown);
                        }
                    }
                    catch
                    {
                        hasError = true;
                        Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.Unknown);
                    }
                }
                finally
                {
                    mReader = null;

                    Common.RaiseEventFileScan(fileObject, false);
                }
            }
            else
            {
                //file not exists
                hasError = true;
                Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.FileNotExists);
            }

            return result;
        }

        /// <summary>
        /// Returns mapi reader file type mapped from internal (own) file type
        /// </summary>
        /// <param name="fileType">the internal (own) file type</param>
        /// <returns>the mapiReader file type for internal file type argument</returns>
        private static CydeTro.EvteTroReader.FileType GetMapiReaderFileType(FileType fileType)
        {
            CydeTro.EvteTroReader.FileType type = CydeTro.EvteTroReader.FileType.Undefined;

            switch (fileType)
            {
                case FileType.EMailStandardFile:
                    type = CydeTro.EvteTroReader.FileType.EMailStandardFile;
                    break;
                case FileType.EMailMessageFile:
                    type = CydeTro.EvteTroReader.FileType.EMailMessageFile;
                    break;
                case FileType.EMailContainer:
                    type = CydeTro.EvteTroReader.FileType.EMailContainer;
                    break;
                default:
                    break;
            }
            return type;
        }

        /// <summary>
        /// Extracts attached file to extraction path directory
        /// </summary>
        /// <param name="file"><see cref="IFoundItem"/>which represents the attached file</param>
        /// <returns>true when file could be extracted successfully</returns>
        public static bool ExtractAttachment(ref IFoundItem file)
        {
            // Returns false without touching disk when file, its Info or its ParentItem is null.
            // Attachments are always extracted into Common.MainExtractPath.
            bool result = false;
            string extractPath = string.Empty;

            if (file != null)
            {
                if (file.Info != null)
                {
                    extractPath = Common.MainExtractPath;
                    if (file.Info.ParentItem != null)
                    {
                        result = ExtractFileFromMailItem(ref file, extractPath);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Extracts given file from mail archive to destination path
        /// </summary>
        /// <param name="file">Representing file to extract</param>
        /// <param name="extractPath">Directory to extract file</param>
        /// <returns>true when file could be extracted</returns>
        private static bool ExtractFileFromMailItem(ref IFoundItem file, string extractPath)
        {
            // Resolves the mail file that owns the attachment, takes its attachment at Info.Index
            // and saves it under extractPath. There is no catch, so exceptions from reading or
            // saving reach the caller; the finally only drops references.
            bool result = false;
            int fileIndex = 0;
            string mailFileName = null;
            string parentDirectory = string.Empty;
            string attachmentFileName = null;
            FileType fileType = FileType.Undefined;
            CydeTro.EvteTroReader.FileType mailType = CydeTro.EvteTroReader.FileType.EMailStandardFile;
            CydeTro.MailItem m = null;
            CydeTro.EvteTroReader mReader = null;

            if (file.Info.ParentItem != null)
            {
                // A parent with a File is a mail file on disk. A parent without one is a message
                // from a container, located by its ExtractPath and Name.
                if (file.Info.ParentItem.File != null)
                {
                    mailFileName = file.Info.ParentItem.File.FullName;
                }
                else
                {
                    parentDirectory = file.Info.ParentItem.ExtractPath;
                    mailFileName = Path.Combine(parentDirectory, file.Info.ParentItem.Name);
                }
                fileType = file.Info.ParentItem.Type;
                fileIndex = file.Info.Index;

                try
                {
                    mailType = GetMapiReaderFileType(fileType);

                    //fetch current mail item
                    m = currentMailItem;

                    //if this one is not given (null) fetch
                    //all over again because logged mail
                    //object is already disposed (for
                    //archived mail files)
                    //(this is because while SearchContentInFile a
                    //temporary mail item is opened to extract 
                    //every content from every sub-item
                    //including attachment files
                    if ((m == null) && (File.Exists(mailFileName)))
                    {
                        mReader = new CydeTro.EvteTroReader();
                        m = mReader.ReadMessageFromFile(mailFileName, mailType, Common.SearchConfiguration.SearchInAttachments);
                        mReader = null;
                    }

                    if ((m != null) && (m.Attachments != null) && (m.Attachments.Count > 0))
                    {
                        CydeTro.IAttachment attachment = m.Attachments[fileIndex];
                        if (attachment != null)
                        {
                            attachmentFileName = attachment.FileName;
                            // Path.Combine returns the second part unchanged when it is rooted,
                            // which would ignore extractPath. IsInsideDirectory below rejects that
                            // case, as well as names like "..\a.txt" that resolve above
                            // extractPath.
                            attachmentFileName = Path.Combine(extractPath, attachmentFileName);

                            if (!(string.IsNullOrEmpty(attachmentFileName)) && IsInsideDirectory(attachmentFileName, extractPath))
                            {
                                // SubObjectName and ExtractPath are updated before saving, so they
                                // change even when the save leaves no file and false is returned.
                                file.SubObjectName = attachmentFileName;
                                file.Info.ExtractPath = extractPath;

                                //extracting file
                                attachment.SaveAsFile(attachmentFileName);

                                // Success is judged by the file existing afterwards, and Size is
                                // taken from disk rather than from the attachment metadata.
                                if (File.Exists(attachmentFileName))
                                {
                                    System.IO.FileInfo info = new System.IO.FileInfo(attachmentFileName);
                                    file.Info.File = info;
                                    file.Info.Size = info.Length;
                                    info = null;
                                    result = true;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    m = null;
                    mReader = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks whether the given path resolves to a location within the given directory
        /// </summary>
        /// <param name="path">Path to check</param>
        /// <param name="directory">Base directory</param>
        /// <returns>true when path lies inside directory</returns>
        private static bool IsInsideDirectory(string path, string directory)
        {
            // An empty directory means the current working directory. The trailing separator keeps
            // "C:\out" from matching "C:\outer\a.txt", and the directory itself is not counted as
            // inside it. The comparison ignores case, as Windows file names do.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        #endregion Methods
    }
}
