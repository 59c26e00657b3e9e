using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Tar;

namespace MelteVan
{
    /// <summary>
    /// FileWasFoundInArchive argument needed for the event FileWasFoundInArchive.
    /// </summary>
    public class FileWasFoundInArchiveArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the found item <see cref="MelteVan.FoundItem"/>.
        /// </summary>
        public IFoundItem FoundItem;

        /// <summary>
        /// Gets or sets the flag to indicate whether 
        /// the file should be checked for the search terms or not.
        /// We get each containing file in an archive through the main file was found event.
        /// And we have to raise the event to count and add each file in an archive as a found item.
        /// </summary>
        public bool CountOnlyItem;
    }

    /// <summary>
    /// The file search class of the library, the main interface of the file search in archive files.
    /// It is handling all files that are in an archive file.
    /// If a file inside an archive is found, the FileWasFoundInArchive event is raised.
    /// </summary>
    public class ArchiveFileSearch
    {
        private enum DateComparisonResult
        {
            Earlier = -1,
            TheSame = 0,
            Later = 1
        }

        /// <summary>
        /// Method to be called when the program has found a new file in an archive file.
        /// <example>
        /// ArchiveFileSearch.FileWasFoundInArchive += new
        /// EventHandler&lt;FileWasFoundInArchiveArgs&gt;
        /// (checkFiles_FileWasFoundInArchive);
        /// </example>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="args">The event argument <see cref="MelteVan.FileWasFoundInArchiveArgs"/>.</param>
        /// </summary>
        public delegate void FileWasFoundInArchiveEventHandler(object sender, FileWasFoundInArchiveArgs args);

        /// <summary>
        /// Event that informs the caller about a file that was found in an archive 
        /// to check for its content for the search terms.
        /// </summary>
        public static event EventHandler<FileWasFoundInArchiveArgs> FileWasFoundInArchive;

        /// <summary>
        /// Gets the common search configuration <see cref="MelteVan.ISearchConfiguration"/>.
        /// </summary>
        internal static ISearchConfiguration SearchConfiguration
        {
            get { return Common.SearchConfiguration; }
        }

        /// <summary>
        /// Gets or sets the flag to indicate whether a search is running or aborted.
        /// </summary>
        internal static bool AbortSearch
        {
            get { return Common.AbortSearch; }
            set { Common.AbortSearch = value; }
        }

        /// <summary>
        /// Gets the extract path of the files in the archive.
        /// If no extract path have to be used,
        /// the extract path is equal to the path of the archive file itself.
        /// The file extract path is the parent path of the temporary folder.
        /// </summary>
        public static String MainExtractPath
        {
            get
            {
                String extractPath = String.Empty;
                extractPath = Common.MainExtractPath;
                return extractPath;
            }
        }

        /// <summary>
        /// Searches files inside an archive.
        /// </summary>
        /// <param name="archiveFile">The ArchiveFile <see cref="MelteVan.FileItem"/>.</param>
        /// <returns>Returns true if no error is raised.</returns>
        public static bool SearchFiles(FileItem archiveFile)
        {
            bool result = false;
            //
            switch (archiveFile.Type)
            {
                case FileType.ZipArchiveFile:
                case FileType.JavaArchiveFile:
                case FileType.OpenDocumentFile:
                    result = SearchFilesInZipArchive(archiveFile);
                    break;
                case FileType.GnuZipArchiveFile:
                    result = SearchFilesInGnuZipArchive(archiveFile);
                    break;
                case FileType.TarArchiveFile:
                    result = SearchFilesInTarArchive(archiveFile);
                    break;
            }
            // 
            return result;
        }

        /// <summary>
        /// Lists each named zip entry that passes the exclusion, size and date filters and raises
        /// FileWasFoundInArchive for it. With content search on, each entry is extracted, searched
        /// and its temporary file deleted before the event. Any exception ends the whole archive
        /// and is reported as Unknown; the scan end event is still raised.
        /// </summary>
        private static bool SearchFilesInZipArchive(FileItem archiveFile)
        {
            bool result = false;
            // Misc.
            bool hasItemForCounting = false;
            bool hasLeaveOutPattern = false;
            bool itemIsLeavedOut = false;
            bool guiltyFileSize = true;
            bool guiltyFileDateTime = true;
            // Values.
            String fileName = String.Empty;
            String extractPath = String.Empty;
            String archiveFullname = String.Empty;
            IFoundItem foundItem = null;
            // Start
            AbortSearch = false;
            // Raise the event. The search is starting.
            Common.RaiseEventFileScan(archiveFile, true);
            // Get the parameter for the search
            if ((SearchConfiguration.LeaveOutFilePattern != null)
                && (SearchConfiguration.LeaveOutFilePattern.Count > 0))
            {
                hasLeaveOutPattern = true;
            }
            // Set the current extract path
            extractPath = MainExtractPath;
            // A nested archive was itself extracted earlier, so it is read from its parent's
            // extract path, and its own entries go there too.
            if (archiveFile.ParentItem != null)
            {
                extractPath = archiveFile.ExtractPath;
                archiveFullname = Path.Combine(extractPath, archiveFile.Name);
            }
            else if (archiveFile.File != null)
            {
                archiveFullname = archiveFile.File.FullName;
            }
            else
            {
                archiveFullname = archiveFile.FullName;
            }
            // An archive that does not exist is skipped with no error event, unlike the gzip path.
            if (File.Exists(archiveFullname))
            {
                // We have to count an item when search content.
                if (Common.SearchConfiguration.SearchContent)
                {
                    hasItemForCounting = true;
                    // Search content in the main container properties.
                    if (Common.SearchConfiguration.SearchInFileProperties)
                    {
                        result = Common.SearchContentInFileProperties(archiveFile);
                    }
                }
                try
                {
                    using (ZipArchive archive = ZipFile.OpenRead(archiveFullname))
                    {
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            if (AbortSearch)
                            {
                                break;
                            }
                            // Set values while we are in the loop.
                            fileName = entry.Name;
                            // Directory entries have an empty Name and are skipped.
                            if (!String.IsNullOrEmpty(fileName))
                            {
                                //
                                guiltyFileSize = true;
                                if (SearchConfiguration.UseFilesizeLimitation)
                                {
                                    guiltyFileSize = IsGuiltyFileSize(entry.Length);
                                }
                                //
                                guiltyFileDateTime = true;
                                if (SearchConfiguration.UseDateTimeLimitation)
                                {
                                    // Only the date part is compared, so a time of day never
                                    // excludes an entry.
                                    guiltyFileDateTime = IsGuiltyDateTime(entry.LastWriteTime.DateTime.Date);
                                }
                                //
                                itemIsLeavedOut = false;
                                if (hasLeaveOutPattern)
                                {
                                    foreach (String pattern in SearchConfiguration.LeaveOutFilePattern)
                                    {
                                        if (FileNameCorrespondsToPattern(fileName, pattern))
                                        {
                                            itemIsLeavedOut = true;
                                            break;
                                        }
                                    }
                                }
                                //
                                if (!itemIsLeavedOut)
                                {
                                    if (guiltyFileDateTime)
                                    {
                                        if (guiltyFileSize)
                                        {
                                            //
                                            foundItem = new FoundItem();
                                            //
                                            foundItem.Info.IsArchived = true;
                                            foundItem.Info.File = null;
                                            foundItem.Info.Name = fileName;
                                            // FullName keeps the entry path inside the archive.
                                            // ExtractFileFromZip looks the entry up again by this
                                            // value.
                                            foundItem.Info.FullName = entry.FullName;
                                            foundItem.Info.LastWriteTime = entry.LastWriteTime.DateTime;
                                            foundItem.Info.Size = entry.Length;
                                            //
                                            foundItem.Info.Type = FileTypeAnalyzer.GetFileTypeByExtension(Path.GetExtension(fileName));
                                            foundItem.Info.ParentItem = archiveFile;
                                            // We have to extract the file from archive when there
                                            // is a content search configured.
                                            if (Common.SearchConfiguration.SearchContent)
                                            {
                                                // Because when searching we want to return the file temporary
                                                // full name, we have to use the archiveFile path if we do
                                                // not use a extract path.
                                                if (ExtractFileFromZip(ref foundItem, extractPath, entry))
                                                {
                                                    // Search the content, no thread needed
                                                    // because of temporary file creation.
                                                    result = Common.SearchContentInFile(foundItem.Info);
                                                    // Delete the temporary file, because we do not need us anymore
                                                    Common.DeleteTemporayFile(ref foundItem);
                                                    // Signal the there is a file of count.
                                                    result = true;
                                                }
                                            }
                                            // Raise the event
                                            FileWasFoundInArchiveArgs args = new FileWasFoundInArchiveArgs();
                                            args.FoundItem = foundItem;
                                            // Cleared so the item is owned only by the event
                                            // argument after this point.
                                            foundItem = null;
                                            args.CountOnlyItem = hasItemForCounting;
                                            // Throws if no handler is attached. The catch below
                                            // then reports the whole archive as unreadable.
                                            FileWasFoundInArchive(null, args);
                                            args = null;
                                            // OK, no error happend
                                            result = true;
                                        }
                                    }
                                }
                            }
                        }
                        archive.Dispose();
                    }
                }
                catch
                {
                    // File could not be read
                    Common.RaiseEventFileCouldNotRead(archiveFile, FileCouldNotReadError.Unknown);
                }
            }
            // Raise the event. The search is done.
            Common.RaiseEventFileScan(archiveFile, false);
            return result;
        }

        /// <summary>
        /// A gzip file holds one stream, so it yields exactly one item, named after the archive
        /// minus its last extension. No size or date filter is applied, and the reported Size stays
        /// 0.
        /// </summary>
        private static bool SearchFilesInGnuZipArchive(FileItem archiveFile)
        {
            bool result = false;
            // Misc.
            bool hasLeaveOutPattern = false;
            bool itemIsLeavedOut = false;
            // Values
            long fileSize = 0;
            String fileName = String.Empty;
            String extractPath = String.Empty;
            String archiveFullname = String.Empty;
            // Start
            IFoundItem foundItem = null;
            AbortSearch = false;
            // Raise the event. The search is starting.
            Common.RaiseEventFileScan(archiveFile, true);
            // Search content in the main container properties.
            if (Common.SearchConfiguration.SearchContent)
            {
                //
                if (Common.SearchConfiguration.SearchInFileProperties)
                {
                    result = Common.SearchContentInFileProperties(archiveFile);
                }
            }
            // Get the parameter for the search
            if ((SearchConfiguration.LeaveOutFilePattern != null)
                && (SearchConfiguration.LeaveOutFilePattern.Count > 0))
            {
                hasLeaveOutPattern = true;
            }
            // Set the current extract path
            extractPath = MainExtractPath;
            if (archiveFile.ParentItem != null)
            {
                extractPath = archiveFile.ExtractPath;
                archiveFullname = Path.Combine(extractPath, archiveFile.Name);
            }
            else if (archiveFile.File != null)
            {
                archiveFullname = archiveFile.File.FullName;
            }
            else
            {
                archiveFullname = archiveFile.FullName;
            }
            // Strips only the last extension: "data.tar.gz" gives "data.tar", so the inner type
            // follows the remaining extension.
            fileName = archiveFullname.Remove(archiveFullname.Length - Path.GetExtension(archiveFullname).Length);
            if (File.Exists(archiveFullname))
            {
                // Exclude certain files
                itemIsLeavedOut = false;
                if (hasLeaveOutPattern)
                {
                    foreach (String pattern in SearchConfiguration.LeaveOutFilePattern)
                    {
                        if (FileNameCorrespondsToPattern(fileName, pattern))
                        {
                            itemIsLeavedOut = true;
                            break;
                        }
                    }
                }
                //
                if (!itemIsLeavedOut)
                {
                    //
                    foundItem = new FoundItem();
                    //
                    foundItem.Info.IsArchived = true;
                    foundItem.Info.File = null;
                    foundItem.Info.Name = Path.GetFileName(fileName);
                    foundItem.Info.FullName = fileName;
                    foundItem.Info.Type = FileTypeAnalyzer.GetFileTypeByExtension(Path.GetExtension(fileName));
                    //
                    foundItem.Info.Size = fileSize;
                    foundItem.Info.ParentItem = archiveFile;
                    //
                    if (!Common.SearchConfiguration.SearchContent)
                    {
                        if (ExtractFileFromGnuZip(ref foundItem, extractPath))
                        {
                            //
                            Common.DeleteTemporayFile(ref foundItem);
                        }
                    }
                    // Raise the event
                    FileWasFoundInArchiveArgs args = new FileWasFoundInArchiveArgs();
                    args.FoundItem = foundItem;
                    foundItem = null;
                    FileWasFoundInArchive(null, args);
                    args = null;
                    // OK, no error happend
                    result = true;
                }
            }
            else
            {
                // File not exists.
                Common.RaiseEventFileCouldNotRead(archiveFile, FileCouldNotReadError.FileNotExists);
            }
            // Raise the event. The search is done.
            Common.RaiseEventFileScan(archiveFile, false);
            // OK, done
            return result;
        }

        /// <summary>
        /// Reads the tar stream in order. A matching entry must be extracted while the stream sits
        /// on it, because TarInputStream can only move forward. Any exception ends the archive and
        /// is reported as Unknown.
        /// </summary>
        private static bool SearchFilesInTarArchive(FileItem archiveFile)
        {
            bool result = false;
            // Misc.
            bool hasItemForCounting = false;
            bool hasLeaveOutPattern = false;
            bool itemIsLeavedOut = false;
            bool guiltyFileSize = true;
            bool guiltyFileDateTime = true;
            // Values
            long fileSize = 0;
            String fileName = String.Empty;
            String extractPath = String.Empty;
            String archiveFullname = String.Empty;
            DateTime lastWriteTime = DateTime.MinValue;
            //
            IFoundItem foundItem = null;
            // Start
            TarInputStream tarIn = null;
            AbortSearch = false;
            // Raise the event. The search is starting.
            Common.RaiseEventFileScan(archiveFile, true);
            // Get the parameter for the search
            if ((SearchConfiguration.LeaveOutFilePattern != null)
                && (SearchConfiguration.LeaveOutFilePattern.Count > 0))
            {
                hasLeaveOutPattern = true;
            }
            // Set the current extract path
            extractPath = MainExtractPath;
            if (archiveFile.ParentItem != null)
            {
                extractPath = archiveFile.ExtractPath;
                archiveFullname = Path.Combine(extractPath, archiveFile.Name);
            }
            else if (archiveFile.File != null)
            {
                archiveFullname = archiveFile.File.FullName;
            }
            else
            {
                archiveFullname = archiveFile.FullName;
            }
            if (File.Exists(archiveFullname))
            {
                if (Common.SearchConfiguration.SearchContent)
                {
                    hasItemForCounting = true;
                    // Search content in the main container properties.
                    if (Common.SearchConfiguration.SearchInFileProperties)
                    {
                        result = Common.SearchContentInFileProperties(archiveFile);
                    }
                }
                try
                {
                    if (!AbortSearch)
                    {
                        TarEntry entry;
                        FileStream archiveStream = new FileStream(archiveFullname, FileMode.Open, FileAccess.Read);
                        try
                        {
                            tarIn = new TarInputStream(archiveStream, Encoding.UTF8);
                            while ((entry = tarIn.GetNextEntry()) != null)
                            {
                                if (AbortSearch)
                                {
                                    break;
                                }
                                // Skip the extraction when it is a directory
                                if (!entry.IsDirectory)
                                {
                                    // Set values while we are in the loop.
                                    fileName = entry.Name.Replace('/', Path.DirectorySeparatorChar);
                                    if (Path.IsPathRooted(fileName))
                                    {
                                        fileName = fileName.Substring(Path.GetPathRoot(fileName).Length);
                                    }
                                    //
                                    fileSize = entry.Size;
                                    // Marked UTC so the date filter and the found item carry the
                                    // kind the tar format stores.
                                    lastWriteTime = DateTime.SpecifyKind(
                                        entry.ModTime,
                                        System.DateTimeKind.Utc);
                                    //
                                    guiltyFileSize = true;
                                    if (SearchConfiguration.UseFilesizeLimitation)
                                    {
                                        guiltyFileSize = IsGuiltyFileSize(fileSize);
                                    }
                                    //
                                    guiltyFileDateTime = true;
                                    if (SearchConfiguration.UseDateTimeLimitation)
                                    {
                                        guiltyFileDateTime = IsGuiltyDateTime(lastWriteTime.Date);
                                    }
                                    //
                                    itemIsLeavedOut = false;
                                    if (hasLeaveOutPattern)
                                    {
                                        foreach (String pattern in SearchConfiguration.LeaveOutFilePattern)
                                        {
                                            if (FileNameCorrespondsToPattern(fileName, pattern))
                                            {
                                                itemIsLeavedOut = true;
                                                break;
                                            }
                                        }
                                    }
                                    //
                                    if (!itemIsLeavedOut)
                                    {
                                        if (guiltyFileDateTime)
                                        {
                                            if (guiltyFileSize)
                                            {
                                                //
                                                foundItem = new FoundItem();
                                                //
                                                foundItem.Info.IsArchived = true;
                                                foundItem.Info.File = null;
                                                foundItem.Info.Name = fileName;
                                                // Name and FullName both hold the relative path.
                                                // ExtractFileFromTar compares the lookup against
                                                // Name.
                                                foundItem.Info.FullName = fileName;
                                                foundItem.Info.LastWriteTime = lastWriteTime;
                                                foundItem.Info.Size = fileSize;
                                                foundItem.Info.Type = FileTypeAnalyzer.GetFileTypeByExtension(Path.GetExtension(fileName));
                                                foundItem.Info.ParentItem = archiveFile;
                                                //
                                                if (Common.SearchConfiguration.SearchContent)
                                                {
                                                    // The extraction reads the current entry's data from
                                                    // tarIn, so it has to happen before the next
                                                    // GetNextEntry call.
                                                    if (ExtractFileFromTar(ref foundItem, extractPath, tarIn, entry))
                                                    {
                                                        // Search the content, no thread needed
                                                        // because of temporary file creation.
                                                        result = Common.SearchContentInFile(foundItem.Info);
                                                        // Delete the temporary file, because we do not need us anymore
                                                        Common.DeleteTemporayFile(ref foundItem);
                                                    }
                                                }
                                                // Raise the event
                                                FileWasFoundInArchiveArgs args = new FileWasFoundInArchiveArgs();
                                                args.FoundItem = foundItem;
                                                foundItem = null;
                                                // Set only when content search is on. Without it the
                                                // handler gets the item for listing.
                                                args.CountOnlyItem = hasItemForCounting;
                                                FileWasFoundInArchive(null, args);
                                                args = null;
                                                // OK, no error happend
                                                result = true;
                                            }
                                        }
                                    }
                                }
                            }
                            tarIn.Close();
                            tarIn.Dispose();
                            tarIn = null;
                        }
                        finally
                        {
                            // Runs whether reading ends, breaks on abort or throws, so the archive
                            // file handle is always released.
                            if (archiveStream != null)
                            {
                                archiveStream.Dispose();
                            }
                        }
                    }
                }
                catch
                {
                    // File could not be read
                    Common.RaiseEventFileCouldNotRead(archiveFile, FileCouldNotReadError.Unknown);
                }
            }
            // Raise the event. The search is done.
            Common.RaiseEventFileScan(archiveFile, false);
            //
            return result;
        }

        /// <summary>
        /// Get the complete file to be used with a viewer or other programs.
        /// </summary>
        /// <param name="file">The FoundItem <see cref="MelteVan.FoundItem"/>.</param>
        /// <returns>Returns true if the file was extracted.</returns>
        public static bool ExtractFile(ref IFoundItem file)
        {
            bool result = false;
            String extractPath = String.Empty;
            if ((file != null) && (file.Info != null))
            {
                // Set the current extract path
                extractPath = MainExtractPath;
                // 
                if (file.Info.ParentItem != null)
                {
                    switch (file.Info.ParentItem.Type)
                    {
                        case FileType.ZipArchiveFile:
                        case FileType.JavaArchiveFile:
                        case FileType.OpenDocumentFile:
                            result = ExtractFileFromZip(ref file, extractPath);
                            break;
                        case FileType.GnuZipArchiveFile:
                            result = ExtractFileFromGnuZip(ref file, extractPath);
                            break;
                        case FileType.TarArchiveFile:
                            result = ExtractFileFromTar(ref file, extractPath);
                            break;
                    }
                }
            }
            // 
            return result;
        }

        /// <summary>
        /// Reopens the parent zip and extracts the entry found by the item's FullName. A missing
        /// archive or entry gives false; read errors are reported against the item.
        /// </summary>
        private static bool ExtractFileFromZip(ref IFoundItem file, String extractPath)
        {
            bool result = false;
            String extractPathOfArchive = String.Empty;
            String entryName = String.Empty;
            String archiveFullname = String.Empty;
            ZipArchiveEntry entry = null;
            if (file.Info.ParentItem != null)
            {
                if (file.Info.ParentItem.File != null)
                {
                    archiveFullname = file.Info.ParentItem.File.FullName;
                }
                else
                {
                    extractPathOfArchive = file.Info.ParentItem.ExtractPath;
                    archiveFullname = Path.Combine(extractPathOfArchive, file.Info.ParentItem.Name);
                }
                //
                entryName = file.Info.FullName;
                //
                if (File.Exists(archiveFullname))
                {
                    try
                    {
                        using (ZipArchive archive = ZipFile.OpenRead(archiveFullname))
                        {
                            // GetEntry matches the full entry path exactly, so the stored FullName
                            // must keep the path inside the archive.
                            entry = archive.GetEntry(entryName);
                            if (entry != null)
                            {
                                // Get the file
                                result = ExtractFileFromZip(ref file, extractPath, entry);
                            }
                            archive.Dispose();
                        }
                    }
                    catch
                    {
                        // File could not be read
                        Common.RaiseEventFileCouldNotRead(file, FileCouldNotReadError.Unknown);
                    }
                }
                else
                {
                    // File not exists.
                    Common.RaiseEventFileCouldNotRead(file, FileCouldNotReadError.FileNotExists);
                }
            }
            // 
            return result;
        }

        /// <summary>
        /// Writes the entry into extractPath under its bare file name, so folder parts inside the
        /// zip are dropped. When a file of that name already exists, a new random sub folder is
        /// used so the older extracted file is not overwritten. If no sub folder can be made, the
        /// old file is overwritten.
        /// </summary>
        private static bool ExtractFileFromZip(ref IFoundItem file, String extractPath, ZipArchiveEntry entry)
        {
            bool result = false;
            String entryName = String.Empty;
            String randomSubFolder = String.Empty;
            String archiveContentFileName = String.Empty;
            // 
            if (entry != null)
            {
                try
                {
                    // Get the file name
                    entryName = entry.Name;
                    // It is not a directory.
                    if (!String.IsNullOrEmpty(entryName))
                    {
                        // Construct the temporary full qualified file name
                        archiveContentFileName = Path.GetFullPath(Path.Combine(extractPath, entryName));
                        // The file is existing, we have to create a random sub folder
                        if (File.Exists(archiveContentFileName))
                        {
                            // Create the folder
                            randomSubFolder = CreatetRandomSubFolder(extractPath);
                            if (!String.IsNullOrEmpty(randomSubFolder))
                            {
                                // We do have a random sub folder
                                extractPath = randomSubFolder;
                                // Recreate the complete file name
                                archiveContentFileName = Path.Combine(extractPath, entryName);
                            }
                        }
                        // 
                        file.Info.ExtractPath = extractPath;
                        // Extract the file and overwrite if needed.
                        entry.ExtractToFile(archiveContentFileName, true);
                        // Return the result
                        result = true;
                    }
                }
                catch
                {
                    // File could not be read
                    Common.RaiseEventFileCouldNotRead(file, FileCouldNotReadError.Unknown);
                }
            }
            //
            return result;
        }

        /// <summary>
        /// Unpacks the whole gzip stream into extractPath under the item name. When the parent has
        /// no FileInfo yet, one is built from the parent's ExtractPath and Name, where it was
        /// extracted, and stored on the parent.
        /// </summary>
        private static bool ExtractFileFromGnuZip(ref IFoundItem file, String extractPath)
        {
            bool result = false;
            long extractFileSize = 0;
            String entryName = String.Empty;
            String randomSubFolder = String.Empty;
            String extractFileName = String.Empty;
            String archiveFullname = String.Empty;
            //
            DateTime lastWriteTime = DateTime.MinValue;
            //
            if (file.Info.ParentItem != null)
            {
                if (file.Info.ParentItem.File != null)
                {
                    archiveFullname = file.Info.ParentItem.File.FullName;
                }
                else
                {
                    archiveFullname = Path.Combine(file.Info.ParentItem.ExtractPath, file.Info.ParentItem.Name);
                    file.Info.ParentItem.File = new FileInfo(archiveFullname);
                }
                // 
                entryName = file.Info.Name;
                // Construct the temporary full qualified file name
                extractFileName = Path.Combine(extractPath, entryName);
                //
                if (File.Exists(archiveFullname))
                {
                    try
                    {
                        using (FileStream fromStream = file.Info.ParentItem.File.OpenRead())
                        {
                            if (fromStream.CanRead)
                            {
                                // The file is existing, we have to create a random sub folder
                                if (File.Exists(extractFileName))
                                {
                                    // Create the folder
                                    randomSubFolder = CreatetRandomSubFolder(extractPath);
                                    if (!String.IsNullOrEmpty(randomSubFolder))
                                    {
                                        // We do have a random sub folder
                                        extractPath = randomSubFolder;
                                        // Recreate the complete file name
                                        extractFileName = Path.Combine(extractPath, entryName);
                                    }
                                }
                                // After the sub folder step, the target can still exist if no
                                // folder was created. Then nothing is written, the result stays
                                // false, and the item is still updated to point at that existing
                                // file.
                                if (!File.Exists(extractFileName))
                                {
                                    using (FileStream toStream = File.Create(extractFileName))
                                    {
                                        using (GZipStream gZipStream = new GZipStream(fromStream, CompressionMode.Decompress))
                                        {
                                            // Extract the file
                                            gZipStream.CopyTo(toStream);
                                            gZipStream.Close();
                                            gZipStream.Dispose();
                                        }
                                        // Get the extract file size
                                        extractFileSize = toStream.Length;
                                        toStream.Close();
                                        toStream.Dispose();
                                        // Return the result
                                        result = true;
                                    }
                                }
                                // 
                                fromStream.Close();
                                fromStream.Dispose();
                            }
                        }
                        // Reset the new values 
                        file.Info.ExtractPath = extractPath;
                        file.Info.FullName = extractFileName;
                        file.Info.Size = extractFileSize;
                        if (file.Info.ParentItem.File != null)
                        {
                            // A gzip stream here carries no per-entry date, so the item takes the
                            // archive's time.
                            lastWriteTime = file.Info.ParentItem.File.LastWriteTime;
                        }
                        else
                        {
                            lastWriteTime = file.Info.ParentItem.LastWriteTime;
                        }
                        file.Info.LastWriteTime = lastWriteTime;
                    }
                    catch
                    {
                        // File could not be read
                        Common.RaiseEventFileCouldNotRead(file, FileCouldNotReadError.Unknown);
                    }
                }
                else
                {
                    // File not exists.
                    Common.RaiseEventFileCouldNotRead(file, FileCouldNotReadError.FileNotExists);
                }
            }
            // 
            return result;
        }

        /// <summary>
        /// Scans the tar from the start for the first entry whose relative path equals the item's
        /// Name, ignoring case, then extracts it. If no entry matches, nothing is written.
        /// </summary>
        private static bool ExtractFileFromTar(ref IFoundItem file, String extractPath)
        {
            // Misc.
            bool result = false;
            String extractPathOfArchive = String.Empty;
            String fileToFind = String.Empty;
            String entryName = String.Empty;
            String archiveFullname = String.Empty;
            // Start
            TarInputStream tarIn = null;
            TarEntry tarEntry = null;
            if (file.Info.ParentItem != null)
            {
                if (file.Info.ParentItem.File != null)
                {
                    archiveFullname = file.Info.ParentItem.File.FullName;
                }
                else
                {
                    extractPathOfArchive = file.Info.ParentItem.ExtractPath;
                    archiveFullname = Path.Combine(extractPathOfArchive, file.Info.ParentItem.Name);
                }
                fileToFind = file.Info.Name;
                entryName = file.Info.FullName;
                //
                if (File.Exists(archiveFullname))
                {
                    try
                    {
                        FileStream archiveStream = new FileStream(archiveFullname, FileMode.Open, FileAccess.Read);
                        try
                        {
                            if (archiveStream.CanRead)
                            {
                                tarIn = new TarInputStream(archiveStream, Encoding.UTF8);
                                while ((tarEntry = tarIn.GetNextEntry()) != null)
                                {
                                    if (!tarEntry.IsDirectory)
                                    {
                                        entryName = tarEntry.Name;
                                        if (String.IsNullOrEmpty(entryName))
                                        {
                                            continue;
                                        }
                                        entryName = tarEntry.Name.Replace('/', Path.DirectorySeparatorChar);
                                        if (Path.IsPathRooted(entryName))
                                        {
                                            entryName = entryName.Substring(Path.GetPathRoot(entryName).Length);
                                        }
                                        // Check if the entry is the one we want to extract
                                        if (entryName.ToLower() == fileToFind.ToLower())
                                        {
                                            // Extract the file
                                            result = ExtractFileFromTar(ref file, extractPath, tarIn, tarEntry);
                                            break;
                                        }
                                    }
                                }
                                tarIn.Close();
                                tarIn.Dispose();
                                tarIn = null;
                            }
                        }
                        finally
                        {
                            if (archiveStream != null)
                            {
                                archiveStream.Dispose();
                            }
                        }
                    }
                    catch
                    {
                        // File could not be read
                        Common.RaiseEventFileCouldNotRead(file, FileCouldNotReadError.Unknown);
                    }
                }
                else
                {
                    // File not exists.
                    Common.RaiseEventFileCouldNotRead(file, FileCouldNotReadError.FileNotExists);
                }
            }
            // 
            return result;
        }

        /// <summary>
        /// Writes the current tar entry under extractPath, keeping its relative folders, and stamps
        /// it with the entry time. Must be called while tarIn is positioned on tarEntry.
        /// </summary>
        private static bool ExtractFileFromTar(ref IFoundItem file, String extractPath, TarInputStream tarIn, TarEntry tarEntry)
        {
            // Misc.
            bool result = false;
            bool onlyAscii = false;
            String entryName = String.Empty;
            String archiveContentFileName = String.Empty;
            String randomSubFolder = String.Empty;
            // 
            DateTime lastWriteTime = DateTime.MinValue;
            //
            try
            {
                if ((tarIn != null) && (tarEntry != null))
                {
                    // Get the file name
                    entryName = tarEntry.Name;
                    // It is not a directory.
                    if (!String.IsNullOrEmpty(entryName))
                    {
                        // Normalize the file name
                        entryName = tarEntry.Name.Replace('/', Path.DirectorySeparatorChar);
                        if (Path.IsPathRooted(entryName))
                        {
                            entryName = entryName.Substring(Path.GetPathRoot(entryName).Length);
                        }
                        // Construct the temporary full qualified file name
                        archiveContentFileName = Path.Combine(extractPath, entryName);
                        // The entry has to stay inside the extract path
                        if (!IsInsideFolder(archiveContentFileName, extractPath))
                        {
                            Common.RaiseEventFileCouldNotRead(file, FileCouldNotReadError.Unknown);
                            return result;
                        }
                        // 
                        if (File.Exists(archiveContentFileName))
                        {
                            // Create the folder
                            randomSubFolder = CreatetRandomSubFolder(extractPath);
                            if (!String.IsNullOrEmpty(randomSubFolder))
                            {
                                // We do have a random sub folder
                                extractPath = randomSubFolder;
                                // Recreate the complete file name
                                archiveContentFileName = Path.Combine(extractPath, entryName);
                                // The name is checked again because the base folder has changed to
                                // the new sub folder.
                                if (!IsInsideFolder(archiveContentFileName, extractPath))
                                {
                                    Common.RaiseEventFileCouldNotRead(file, FileCouldNotReadError.Unknown);
                                    return result;
                                }
                            }
                            else
                            {
                                // No sub folder could be made, so the old temporary file is
                                // removed and the entry is written under the same name.
                                File.Delete(archiveContentFileName);
                            }
                        }
                        // Create the extract file if it is not existing or there is another problem.
                        if (!File.Exists(archiveContentFileName))
                        {
                            // The entry keeps its relative folders, so they are made first.
                            Directory.CreateDirectory(Path.GetDirectoryName(archiveContentFileName));
                            // Extract the entry.
                            FileStream tempFile = new FileStream(archiveContentFileName, FileMode.CreateNew);
                            if (tempFile.CanWrite)
                            {
                                // onlyAscii is always false here, so the entry is copied byte for
                                // byte and the translating copy is never reached from this path.
                                if (onlyAscii)
                                {
                                    CopyWithAsciiTranslate(tarIn, tempFile);
                                }
                                else
                                {
                                    tarIn.CopyEntryContents(tempFile);
                                }
                                //
                                tempFile.Flush(true);
                                tempFile.Close();
                                tempFile.Dispose();
                                tempFile = null;
                                // Get the and set the file date or
                                // an exception is thrown.
                                try
                                {
                                    // The tar time is marked UTC so that SetLastWriteTime converts
                                    // it to local time instead of taking it as local.
                                    lastWriteTime = DateTime.SpecifyKind(
                                        tarEntry.ModTime,
                                        System.DateTimeKind.Utc);
                                    File.SetLastWriteTime(archiveContentFileName, lastWriteTime);
                                }
                                catch
                                {
                                    // Do nothing.
                                }
                                // Reset the current extract path
                                file.Info.ExtractPath = extractPath;
                                //
                                result = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // File could not be read
                Common.RaiseEventFileCouldNotRead(file, FileCouldNotReadError.Unknown);
            }
            // 
            return result;
        }

        /// <summary>
        /// Copies the rest of the current tar entry. Only the first 200 bytes of the first 4096
        /// byte block are tested: a control byte below 8, one from 14 to 31, or 255 marks the whole
        /// entry as binary and copies it unchanged. Text entries get a CR before each LF that lacks
        /// one.
        /// </summary>
        private static void CopyWithAsciiTranslate(TarInputStream tarIn, Stream outStream)
        {
            byte[] buffer = new byte[4096];
            bool isAscii = true;
            // Kept across blocks, so a CR at the end of one block and an LF at the start of the
            // next are not doubled.
            bool cr = false;
            int length = tarIn.Read(buffer, 0, buffer.Length);
            int count = Math.Min(200, length);
            for (int cTemp = 0; cTemp < count; cTemp++)
            {
                byte b = buffer[cTemp];
                if (b < 8 || (b > 13 && b < 32) || (b == 255))
                {
                    // Not normal ASCII File
                    isAscii = false;
                    break;
                }
            }
            while (length > 0)
            {
                if (isAscii)
                {
                    for (int i = 0; i < length; ++i)
                    {
                        byte b = buffer[i];
                        if (b == '\n' && !cr)
                        {
                            // If LF without CR add a CR
                            outStream.WriteByte((byte)'\r');
                        }
                        cr = (b == '\r');
                        outStream.WriteByte(b);
                    }
                }
                else
                {
                    outStream.Write(buffer, 0, length);
                }
                length = tarIn.Read(buffer, 0, buffer.Length);
            }
        }

        private static bool IsInsideFolder(String fileName, String folder)
        {
            String basePath = Path.GetFullPath(String.IsNullOrEmpty(folder) ? "." : folder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            // Ordinal, case-insensitive prefix test on full paths. The separator appended to the
            // base stops a sibling such as "tmp2" from passing as inside "tmp". An empty folder is
            // measured against the current directory.
            return Path.GetFullPath(fileName).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the full path of a newly created folder under parentFolder, or an empty string
        /// if it could not be created. Callers then keep the old path.
        /// </summary>
        private static String CreatetRandomSubFolder(String parentFolder)
        {
            String subFolder = String.Empty;
            //
            try
            {
                // Generate a unique folder name from the temporary file name
                subFolder = Path.Combine(parentFolder, Path.GetFileNameWithoutExtension(Path.GetRandomFileName()));
                // It should not exist, anyway we have to check it again.
                if (Directory.Exists(subFolder))
                {
                    // Generate another random folder which should not existing.
                    subFolder = Path.Combine(parentFolder, Guid.NewGuid().ToString());
                }
                // Create the directory
                Directory.CreateDirectory(subFolder);
                // Return an empty string if the directory is not existing or there is a problem.
                if (!Directory.Exists(subFolder))
                {
                    subFolder = String.Empty;
                }
            }
            catch
            {
                // Do nothing.
            }
            //
            return subFolder;
        }

        /// <summary>
        /// An empty or null pattern matches every name. A pattern that fails to build a regex
        /// matches nothing. The regex is anchored, so "*.txt" does not match "a.txt.bak", and it is
        /// matched against the bare file name, as in the folder search.
        /// </summary>
        private static bool FileNameCorrespondsToPattern(String fileName, String pattern)
        {
            bool result = false;
            //
            if (!String.IsNullOrEmpty(pattern))
            {
                try
                {
                    pattern = WildcardToRegex(pattern);
                    // The pattern is lowered in WildcardToRegex, so IgnoreCase is needed to match
                    // upper case names.
                    RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Compiled;
                    Match match = Regex.Match(Path.GetFileName(fileName), "^" + pattern + "$", options);
                    result = match.Success;
                }
                catch
                {
                    // Do nothing
                }
            }
            else
            {
                result = true;
            }
            // 
            return result;
        }

        private static String WildcardToRegex(String wildcard)
        {
            String result = String.Empty;
            //
            if (!String.IsNullOrEmpty(wildcard))
            {
                StringBuilder regex = new StringBuilder();
                char[] chars = wildcard.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    // Check for a wildcard
                    if (chars[i] == '*')
                    {
                        regex.Append(".*");
                    }
                    // Check for a single character wildcard
                    else if (chars[i] == '?')
                    {
                        // "?" becomes ".?", so it matches zero or one character, not exactly one.
                        regex.Append(".?");
                    }
                    // We have to escape it
                    else if ("+()^$.{}[]|\\".IndexOf(chars[i]) != -1)
                    {
                        regex.Append('\\').Append(chars[i]);
                    }
                    // Add everything else
                    else
                    {
                        regex.Append(chars[i]);
                    }
                }
                // Lowering also turns escapes like "\D" into "\d", which changes their meaning.
                result = regex.ToString().ToLower();
            }
            //
            return result;
        }

        /// <summary>
        /// Both limits are inclusive. A size equal to the start or end value passes.
        /// </summary>
        private static bool IsGuiltyFileSize(long fileSize)
        {
            bool result = false;
            //
            if ((fileSize >= SearchConfiguration.FilesizeLimitationStartValue)
                && (fileSize <= SearchConfiguration.FilesizeLimitationEndValue))
            {
                result = true;
            }
            //
            return result;
        }

        /// <summary>
        /// Both limits are compared by date only and are inclusive. The zip and tar paths pass a
        /// date with no time part.
        /// </summary>
        private static bool IsGuiltyDateTime(DateTime checkDateTimeValue)
        {
            bool result = true;
            DateTime dateTimeStart = SearchConfiguration.DateTimeLimitationStartValue;
            // CompareTo returns only -1, 0 or 1 for DateTime, so comparing with the enum values is
            // exact.
            if ((checkDateTimeValue.CompareTo(dateTimeStart.Date) == (Int32)DateComparisonResult.Earlier)
                || (checkDateTimeValue.CompareTo(SearchConfiguration.DateTimeLimitationEndValue.Date) == (Int32)DateComparisonResult.Later))
            {
                result = false;
            }
            //
            return result;
        }
    }
}
