/*
 * Routes files to format-specific searchers, matches text against configured groups of search
 * expressions, and reports progress, matches and read failures through static events.
 * SearchContentInFile settles a file's type from its extension and dispatches on it. The archive
 * and mail-container helpers extract a temporary copy, pass it back through SearchContentInFile,
 * then delete it. Text goes through SearchContentInString into SearchContentInText, which raises
 * ContentWasFound for each accepted hit; SearchContentInFileProperties feeds shell file details
 * into the same path. All state is static and shared process-wide, and SearchConfiguration must be
 * assigned before any search method runs, because several paths read it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace MelteVan
{
    public class Common
    {
        /// <summary>
        /// Each delegate has the same signature as the EventHandler&lt;T&gt; of the matching event
        /// below, so one handler method can be attached to either.
        /// </summary>
        public delegate void DirectoryScanEventHandler(object sender, DirectoryScanArgs args);
        public delegate void FileScanEventHandler(object sender, FileScanArgs args);
        public delegate void FileWasFoundEventHandler(object sender, FileWasFoundArgs args);
        public delegate void ContentWasFoundEventHandler(object sender, ContentWasFoundArgs args);
        public delegate void FileCouldNotReadEventHandler(object sender, FileCouldNotReadArgs args);
        public delegate void FileWasFoundInContainerEventHandler(object sender, FileWasFoundInContainerArgs args);
        /// <summary>
        /// The events are static, so subscribers attach to the class itself, and every Raise method
        /// passes null as the sender because there is no instance to pass.
        /// </summary>
        public static event EventHandler<DirectoryScanArgs> DirectoryScanStarted;
        public static event EventHandler<DirectoryScanArgs> DirectoryScanNotPossible;
        public static event EventHandler<FileScanArgs> FileScanInfo;
        public static event EventHandler<FileWasFoundArgs> FileWasFound;
        public static event EventHandler<ContentWasFoundArgs> ContentWasFound;
        public static event EventHandler<FileCouldNotReadArgs> FileCouldNotRead;
        public static event EventHandler<FileWasFoundInContainerArgs> FileWasFoundInContainer;

        /// <summary>
        /// Shared by every search in the process; SearchContentInFile and SearchContentInText read
        /// it without a null check, so it must be set first.
        /// </summary>
        static ISearchConfiguration searchConfiguration = null;

        /// <summary>
        /// Only changed through the AbortSearch setter, which can refuse a request to abort.
        /// </summary>
        static bool abortSearch = false;
        public static ISearchConfiguration SearchConfiguration
        {
            get
            {
                return searchConfiguration;
            }
            set
            {
                searchConfiguration = value;
            }
        }

        /// <summary>
        /// Setting false is always stored. Setting true is stored only when no configuration is set
        /// or when the configuration's Abortable is true; otherwise the value is forced back to
        /// false, so a non-abortable search cannot be stopped through this property.
        /// </summary>
        public static bool AbortSearch
        {
            get
            {
                return abortSearch;
            }
            set
            {
                bool abortRequestIsValid = true;
                if (value == true)
                {
                    if (SearchConfiguration != null)
                    {
                        abortRequestIsValid = SearchConfiguration.Abortable;
                    }
                    if (abortRequestIsValid == false)
                    {
                        value = false;
                    }
                }
                abortSearch = value;
            }
        }

        /// <summary>
        /// Empty until first read; the getter then falls back to the system temp folder and keeps
        /// that value.
        /// </summary>
        static string mainExtractPath = string.Empty;
        public static string MainExtractPath
        {
            get
            {
                if (string.IsNullOrEmpty(mainExtractPath))
                {
                    mainExtractPath = GetTempFolderPath();
                }
                return mainExtractPath;
            }
            // A path that does not exist, including null or empty, is ignored silently and the
            // previous value stays in place, so callers cannot tell whether the assignment took
            // effect.
            set 
            {
                if (Directory.Exists(value))
                {
                    mainExtractPath = value;
                }
            }
        }
   
        /// <summary>
        /// Returns false for a null item, for signed or encrypted files, and for archives when
        /// archive search is switched off; otherwise it returns the result of the searcher chosen
        /// by type.
        /// </summary>
        public static bool SearchContentInFile(FileItem fileObject)
        {
            bool returnValue = false;
            string fileExtension = string.Empty;
            if (fileObject != null)
            {
                // Falls der Dateityp noch nicht bestimmt wurde, versuchen, dies zu erledigen
                if ((fileObject.Type == default(FileType)) || (fileObject.Type == FileType.Unknown) || (fileObject.Type == FileType.ArchiveFile))
                {
                    // A FileInfo's Extension is preferred; without one the extension comes from
                    // Name. The result replaces the type, so a generic ArchiveFile becomes a
                    // specific archive kind such as Zip or Tar if the extension is recognised.
                    if (fileObject.File != null)
                    {
                        fileExtension = fileObject.File.Extension;
                    }
                    else
                    {
                        fileExtension = Path.GetExtension(fileObject.Name);
                    }
                    fileObject.Type = FileTypeAnalyzer.GetFileTypeByExtension(fileExtension);
                }

                //Switch den Suchvorgang starten
                switch (fileObject.Type)
                {
                    // The four archive formats are only opened when the configuration allows
                    // searching inside archives; if not, the method returns false without raising
                    // any event.
                    case FileType.GnuZipArchiveFile:
                    case FileType.JavaArchiveFile:
                    case FileType.ZipArchiveFile:
                    case FileType.TarArchiveFile:
                        if (SearchConfiguration.SearchInArchiveContent)
                        {
                            returnValue = ArchiveFileSearch.SearchFiles(fileObject);
                        }
                        break;
                    // OpenDocument files are handled by the archive searcher without checking
                    // SearchInArchiveContent, so their contents are searched even when archive
                    // search is off.
                    case FileType.OpenDocumentFile:
                        returnValue = ArchiveFileSearch.SearchFiles(fileObject);
                        break;
                    case FileType.WordDocumentOpenXml:
                    case FileType.SpreadsheetOpenXml:
                    case FileType.PresentationOpenXml:
                        returnValue = OfficeDocSearch.SearchContentInFile(fileObject);
                        break;
                    case FileType.Spreadsheet:
                    case FileType.ProjectFile:
                    case FileType.DatabaseAccessFile:
                    case FileType.DatabaseAccessFileX:
                        returnValue = DatabaseSearch.SearchContentInFile(fileObject);
                        break;
                    case FileType.EMailStandardFile:
                    case FileType.EMailMessageFile:
                        returnValue = MailContentSearch.SearchContentInFile(fileObject);
                        break;
                    case FileType.EMailContainer:
                        returnValue = MailContentSearch.SearchContentInContainerFile(fileObject);
                        break;
                    // Nothing is searched here; the file is only reported as unreadable, and the
                    // method returns false.
                    case FileType.SignedOrEncryptedFile:
                        RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.FileSignedOrEncrypted);
                        break;
                    case FileType.PdfDocument:
                        returnValue = PdfContentSearch.SearchContentInFile(fileObject);
                        break;
                    case FileType.XpsFile:
                        returnValue = XpsContentSearch.SearchContentInFile(fileObject);
                        break;
                    // Every type not listed above, including Unknown, falls through to the plain
                    // content search.
                    default:
                        returnValue = ContentSearch.SearchContentInFile(fileObject);
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// If extraction fails, the method returns false and there is nothing to delete. On success
        /// the extracted copy is searched through SearchContentInFile, so nested archives are
        /// dispatched again by their own type.
        /// </summary>
        public static bool SearchContentInArchiveFile(ref IFoundItem foundItem)
        {
            bool returnValue = false;
            if (ArchiveFileSearch.ExtractFile(ref foundItem))
            {
                returnValue = SearchContentInFile(foundItem.Info);
                // The temporary copy is cleaned up here. Callers get the match result from the
                // line above.
                DeleteTemporayFile(ref foundItem);
            }
            return returnValue;
        }

        /// <summary>
        /// Mirrors SearchContentInArchiveFile, but the temporary copy is a mail attachment
        /// extracted by MailContentSearch.
        /// </summary>
        public static bool SearchContentInContainerFile(ref IFoundItem foundItem)
        {
            bool returnValue = false;
            if (MailContentSearch.ExtractAttachment(ref foundItem))
            {
                returnValue = SearchContentInFile(foundItem.Info);
                // As with archives, the temporary copy is cleaned up and the match result is
                // returned.
                DeleteTemporayFile(ref foundItem);
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes the file at ExtractPath plus Name and clears ExtractPath once the file is
        /// confirmed gone. It returns true whenever ExtractPath is non-empty and no exception
        /// occurs, even if the file was already missing; an empty name or path, or any exception,
        /// gives false.
        /// </summary>
        public static bool DeleteTemporayFile(ref IFoundItem temporaryFile)
        {
            bool returnValue = false;
            string fileName = string.Empty;
            string filePath = string.Empty;
            string fileToDelete = string.Empty;
            if (temporaryFile  != null)
            {
                fileName = temporaryFile.Info.Name;
                if (!string.IsNullOrEmpty(fileName))
                {
                    try
                    {
                        filePath = temporaryFile.Info.ExtractPath;
                        if (!string.IsNullOrEmpty(filePath))
                        {
                            // GetFullPath normalises relative segments. For example, an extract
                            // path of C:\Temp\x and a name of a.txt give C:\Temp\x\a.txt.
                            fileToDelete = Path.GetFullPath(Path.Combine(filePath, fileName));
                            if (File.Exists(fileToDelete))
                            {
                                File.Delete(fileToDelete);
                                // ExtractPath is only cleared after a second existence check, so
                                // an item whose file is still on disk keeps its path.
                                if (!File.Exists(fileToDelete))
                                {
                                  temporaryFile.Info.ExtractPath = "";
                                }
                            }
                            returnValue = true;
                        }
                    }
                    catch { }
                }
            }
            return returnValue;
        }
    
        /// <summary>
        /// Runs every content-search configuration against the text and raises ContentWasFound for
        /// accepted hits. The return value is true if at least one hit was accepted in any
        /// configuration, even when no event was raised because an all-expressions group stayed
        /// incomplete. Null or empty text returns false at once.
        /// </summary>
        public static bool SearchContentInText(object sourceObject, string textContent)
        {
            bool expressionIsHit = false;
            bool hitWasAccepted = false;
            bool useCaseSensitivity = false;
            bool excludeMatchesByExpression = false;
            int indexPosition = 0;
            int foundExpressionsCounter = 0;
            int startPosition = 0;
            int contentExcerptStartPosition = 0;
            int contentExcerptLength = 0;
            string classification = string.Empty;
            string contentExcerpt = string.Empty;
            string lastFoundSearchExpression = string.Empty;
            // Never reassigned, so every reported hit carries the default encoding whatever the
            // text's source.
            Encoding usedEncoding = Encoding.Default;
            IFoundItem foundItem = null;
            IContentSearchConfiguration currentSearchConfiguration = null;
            if (string.IsNullOrEmpty(textContent) == false)
            {
                //
                // erstmal alle Expressions-Wrapper abarbeiten
                //
                for (int i = 0; i < SearchConfiguration.ContentSearchConfigurations.Count; i++)
                {
                    // The collection is read with index i + 1 while i runs from 0 to Count - 1, so
                    // entries 1 through Count are visited.
                    currentSearchConfiguration = SearchConfiguration.ContentSearchConfigurations[i + 1];
                    classification = currentSearchConfiguration.Classification;
                    useCaseSensitivity = currentSearchConfiguration.UseCaseSensitivity;
                    // The hit counter and the duplicate guard are reset per configuration, so an
                    // all-expressions group must be completed within the same configuration.
                    foundExpressionsCounter = 0;
                    lastFoundSearchExpression = string.Empty;
                    //
                    // Nun die einzelnen Suchbegriffe des Wrappers durchsuchen
                    //
                    foreach (string expression in currentSearchConfiguration.SearchExpressionList)
                    {
                        // Reset for each expression. The method returns whether any hit was
                        // accepted.
                        expressionIsHit = false;
                        // Only the first occurrence of each expression is found, since the search
                        // always starts at index 0. Position and excerpt therefore refer to that
                        // first occurrence.
                        if (useCaseSensitivity == true)
                        {
                            indexPosition = textContent.IndexOf(expression, 0, StringComparison.Ordinal);
                        }
                        else
                        {
                            indexPosition = textContent.IndexOf(expression, 0, StringComparison.OrdinalIgnoreCase);
                        }
                        //
                        // ein möglicher Treffer
                        //
                        if (indexPosition >= 0)
                        {
                        // Wenn gewünscht, diesen Treffer validieren, indem man nach Ausschluß-Ausdrücken schaut
                        excludeMatchesByExpression = false;
                            // A single exclusion expression found anywhere in the text cancels the
                            // current hit, whatever its distance from the match. The same case
                            // rule as the search expression applies.
                            if (currentSearchConfiguration.UseExclusionExpression == true)
                            {
                                foreach (string excludeExpression in currentSearchConfiguration.ExclusionExpressionList)
                                {
                                    if (useCaseSensitivity == true)
                                    {
                                        startPosition = textContent.IndexOf(excludeExpression, 0, StringComparison.Ordinal);
                                    }
                                    else
                                    {
                                        startPosition = textContent.IndexOf(excludeExpression, 0, StringComparison.OrdinalIgnoreCase);
                                    }
                                    if (startPosition >= 0)
                                    {
                                    excludeMatchesByExpression = true;
                                        break;
                                    }
                                }
                            }
                        if (excludeMatchesByExpression == false)
                        {
                            // Die Annahme ist gültig
                            expressionIsHit = true;

                            // Prüfung, ob der Such(-ausdruck) schion vorher gefunden wurde
                            if (lastFoundSearchExpression == expression)
                            {
                                // sofort wieder verwerfen
                                expressionIsHit = false;
                            }
                            // The guard compares only with the previous non-excluded expression,
                            // so the same expression listed twice in a row is counted and reported
                            // once. Set-apart repeats are each counted.
                            lastFoundSearchExpression = expression;

                            if (expressionIsHit == true)
                            {
                                hitWasAccepted = true;
                                // Inhaltsangabe erstellen (ausschneiden aus dem "Fileinhalt")
                                if (currentSearchConfiguration.GetContentExcerpt)
                                {
                                    // The window starts six characters before the match and spans
                                    // the expression plus ten. Example: a match at index 20 of a
                                    // six-letter expression gives start 14 and length 16, so it
                                    // covers indices 14 to 29. A match at index 3 clamps the start
                                    // to 0 and keeps length 16.
                                    contentExcerptStartPosition = (indexPosition - 5) - 1;
                                    if (contentExcerptStartPosition < 0)
                                    {
                                        contentExcerptStartPosition = 0;
                                    }
                                    contentExcerptLength = expression.Length + 10;
                                    // Trims the length at the end of the text. Example: text of
                                    // length 25, start 14 and length 16 would reach 30, so the
                                    // length becomes 11.
                                    if ((contentExcerptStartPosition + contentExcerptLength) > textContent.Length)
                                    {
                                        contentExcerptLength = textContent.Length - contentExcerptStartPosition;
                                    }
                                    contentExcerpt = textContent.Substring(contentExcerptStartPosition, contentExcerptLength);
                                    if (contentExcerpt.Length > 0)
                                    {
                                        // Control characters and line breaks become spaces so the
                                        // excerpt stays on one line. \r\n is replaced before the
                                        // single characters so a Windows line break turns into one
                                        // space, not two.
                                        contentExcerpt = contentExcerpt.Replace("\0", " ");
                                        contentExcerpt = contentExcerpt.Replace("\t", " ");
                                        contentExcerpt = contentExcerpt.Replace("\v", " "); ;
                                        contentExcerpt = contentExcerpt.Replace("\r\n", " ");
                                        contentExcerpt = contentExcerpt.Replace("\r", " ");
                                        contentExcerpt = contentExcerpt.Replace("\n", " ");
                                        contentExcerpt = "..." + contentExcerpt + "...";
                                    }
                                }
                                // Trefferzähler hochsetzen
                                ++foundExpressionsCounter;

                                // In all-expressions mode no per-expression item is reported; a
                                // single item with an empty expression and excerpt is raised once
                                // the counter equals the number of expressions in the list.
                                if (currentSearchConfiguration.SearchAllExpressions == true)
                                {
                                    //
                                    // Es wurden alle gesuchten Ausdrücke einer Wrappergruppe gefunden. Das ist hier auch als Ergebnis gewollt!
                                    //
                                    if (foundExpressionsCounter == currentSearchConfiguration.SearchExpressionList.Count)
                                    {
                                        // Ergebnis-Item erstellen
                                        foundItem = new FoundItem();
                                        if (sourceObject != null)
                                        {
                                            // The type must match FileItem exactly; a subclass
                                            // instance gets wrapped in a new FileItem with the
                                            // source as ParentObject, like any other non-file
                                            // source. A null source leaves Info unset.
                                            if (sourceObject.GetType() == typeof(FileItem))
                                            {
                                                foundItem.Info = (FileItem)sourceObject;
                                            }
                                            else
                                            {
                                                foundItem.Info = new FileItem();
                                                foundItem.Info.ParentObject = sourceObject;
                                            }
                                        }
                                        foundItem.Expression = string.Empty;
                                        foundItem.ContentExcerpt = string.Empty;
                                        foundItem.Classification = classification;
                                        foundItem.AllExpressionsHaveBeenFound = true;
                                        // Wird an die Treffer-List-Ansicht gemeldet
                                        RaiseEventContentWasFound(foundItem);
                                        // Referenz auf das Such-Item löschen
                                        foundItem = null;
                                    }
                                }
                                else
                                {
                                    //
                                    // Treffer auch, wenn nur irgendeiner der Suchbegriffe gefunden wurde!
                                    //

                                    // Ergebnis-Item erstellen
                                    foundItem = new FoundItem();
                                    if (sourceObject != null)
                                    {
                                        if (sourceObject.GetType() == typeof(FileItem))
                                        {
                                            foundItem.Info = (FileItem)sourceObject;
                                        }
                                        else
                                        {
                                            foundItem.Info = new FileItem();
                                            foundItem.Info.ParentObject = sourceObject;
                                        }
                                    }
                                    foundItem.Expression = expression;
                                    foundItem.EncodingValue = usedEncoding;
                                    foundItem.Position = indexPosition;
                                    // Integer percentage of the text before the match, rounded
                                    // down. Example: a match at index 250 in 1000 characters gives
                                    // 25.
                                    foundItem.PositionInPercent = ((indexPosition * 100) / textContent.Length);
                                    foundItem.ContentExcerpt = contentExcerpt;
                                    foundItem.Classification = classification;
                                    // Wird an die Treffer-List-Ansicht gemeldet
                                    RaiseEventContentWasFound(foundItem);
                                    // Referenz auf das Such-Item löschen
                                    foundItem = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return hitWasAccepted;
        }

        /// <summary>
        /// Reports FileNotExists when the item has no physical file name, and Unknown when there is
        /// no content. Only with both present is the text searched; in every other case the result
        /// is false.
        /// </summary>
        internal static bool SearchContentInString(FileItem fileObject, string fileContent)
        {
            bool hasMatch = false;
            bool eventFileCouldNotReadIsFired = false;
            string physicalFileName = string.Empty;

            physicalFileName = fileObject.GetPhysicalFilename();
            fileObject.GetOriginalLastWriteTime();
            if (!string.IsNullOrEmpty(physicalFileName))
            {
                hasMatch = false;
                if (string.IsNullOrEmpty(fileContent))
                {
                    eventFileCouldNotReadIsFired = true;
                    RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.Unknown);
                }
                if (eventFileCouldNotReadIsFired == false)
                {
                    hasMatch = SearchContentInText(fileObject, fileContent);
                }
            }
            else
            {
                eventFileCouldNotReadIsFired = true;
                RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.FileNotExists);
            }
            return hasMatch;
        }

        /// <summary>
        /// Takes the name from the FileInfo if set, otherwise from the item's FullName. The
        /// collected property values are then searched like file content, so matches are reported
        /// against the same item.
        /// </summary>
        internal static bool SearchContentInFileProperties(FileItem fileObject)
        {
            bool hasMatch = false;
            string fileName = string.Empty;
            string propertiesString = string.Empty;
            if (fileObject != null)
            {
                if (fileObject.File != null)
                {
                    fileName = fileObject.File.FullName;
                }
                else
                {
                    fileName = fileObject.FullName;
                }
                //
                if (string.IsNullOrEmpty(fileName) == false)
                {
                    //
                    // eine Hilfsobjekt tut sich die Dateieigenschaften holen. Das geht in der Regel aber nur auf .Net/Windows!
                    //
                    propertiesString = GetExtendedFileProperties(fileName);
                    // An empty result also covers a failure to read properties, since
                    // GetExtendedFileProperties swallows exceptions. In that case no
                    // FileCouldNotRead event is raised.
                    if (string.IsNullOrEmpty(propertiesString) == false)
                    {
                        hasMatch = SearchContentInString(fileObject, propertiesString);
                    }
                }
            }
            return hasMatch;
        }

        /// <summary>
        /// Does nothing for a null directory; the args carry both the DirectoryInfo and its full
        /// path.
        /// </summary>
        internal static void RaiseEventDirectoryScanStarted(DirectoryInfo dir)
        {
            DirectoryScanArgs args = null;
            if (dir != null)
            {
                args = new DirectoryScanArgs();
                args.Info = dir;
                args.DirectoryName = dir.FullName;
                DirectoryScanStarted(null, args);
                args = null;
            }
        }

        internal static void RaiseEventDirectoryScanNotPossible(DirectoryInfo dir)
        {
            DirectoryScanArgs args = null;
            if (dir != null)
            {
                args = new DirectoryScanArgs();
                args.Info = dir;
                args.DirectoryName = dir.FullName;
                DirectoryScanNotPossible(null, args);
                args = null;
            }
        }

        /// <summary>
        /// isStarted tells subscribers whether this call marks the start of a file's scan or its
        /// end.
        /// </summary>
        internal static void RaiseEventFileScan(FileItem fileItem, bool isStarted)
        {
            FileScanArgs args = null;
            if (fileItem != null)
            {
                args = new FileScanArgs();
                args.IsStarted = isStarted;
                args.Info = fileItem;
                FileScanInfo(null, args);
                args = null;
            }
        }

        /// <summary>
        /// The file type is settled from the extension here, so subscribers get a typed item
        /// without running FileTypeAnalyzer themselves.
        /// </summary>
        internal static void RaiseEventFileWasFound(FileInfo file)
        {
            FileWasFoundArgs args = null;
            if (file != null)
            {
                args = new FileWasFoundArgs();
                args.Info.File = file;
                args.Info.Name = file.Name;
                args.Info.Type = FileTypeAnalyzer.GetFileTypeByExtension(file.Extension);
                FileWasFound(null, args);
                args = null;
            }
        }

        /// <summary>
        /// Wraps the file in a new FoundItem for the event. The last write time is refreshed from
        /// the original file except for FileNotExists, where there is no file to read it from.
        /// </summary>
        internal static void RaiseEventFileCouldNotRead(FileItem fileObject, FileCouldNotReadError errorInfo)
        {
            if (fileObject != null)
            {
                IFoundItem foundItem = new FoundItem();
                foundItem.Info = fileObject;
                if (errorInfo != FileCouldNotReadError.FileNotExists)
                {
                    foundItem.Info.LastWriteTime = fileObject.GetOriginalLastWriteTime();
                }
                FileCouldNotReadArgs args = new FileCouldNotReadArgs();
                args.FoundItem = foundItem;
                args.ErrorInfo = errorInfo;
                foundItem = null;
                FileCouldNotRead(null, args);
                args = null;
            }
        }

        /// <summary>
        /// Overload for callers that already hold a FoundItem; the item is passed on as it is,
        /// without touching its timestamp.
        /// </summary>
        internal static void RaiseEventFileCouldNotRead(IFoundItem foundItem, FileCouldNotReadError errorInfo)
        {
            FileCouldNotReadArgs args = null;
            if (foundItem != null)
            {
                args = new FileCouldNotReadArgs();
                args.FoundItem = foundItem;
                args.ErrorInfo = errorInfo;
                FileCouldNotRead(null, args);
                args = null;
            }
        }

        /// <summary>
        /// Used by SearchContentInText for every reported hit; a null item raises nothing.
        /// </summary>
        internal static void RaiseEventContentWasFound(IFoundItem foundItem)
        {
            ContentWasFoundArgs args = null;
            if (foundItem != null)
            {
                args = new ContentWasFoundArgs();
                args.FoundItem = foundItem;
                ContentWasFound(null, args);
                args = null;
            }
        }

        /// <summary>
        /// Does nothing for a null item; otherwise the item is handed to FileWasFoundInContainer
        /// subscribers unchanged.
        /// </summary>
        internal static void RaiseEventFileWasFoundInContainer(IFoundItem foundItem)
        {
            FileWasFoundInContainerArgs args = null;
            if (foundItem != null)
            {
                args = new FileWasFoundInContainerArgs();
                args.FoundItem = foundItem;
                FileWasFoundInContainer(null, args);
                args = null;
            }
        }

        /// <summary>
        /// Uses the late-bound Windows Shell.Application COM object to read the details the shell
        /// shows for a file. It returns the non-empty values, one per line, without their column
        /// names. Where the ProgID is not available, GetTypeFromProgID yields null and
        /// CreateInstance throws; the catch then makes the result an empty string.
        /// </summary>
        public static string GetExtendedFileProperties(string fileName)
        {
            string returnValue = string.Empty;
            string itemValue = string.Empty;
            string itemAttribute = string.Empty;
            string strDir = string.Empty;
            try
            {
                strDir = Path.GetDirectoryName(fileName);
                fileName = Path.GetFileName(fileName);
                Type t = Type.GetTypeFromProgID("Shell.Application");
                dynamic shell = Activator.CreateInstance(t);
                if (shell != null)
                {
                    dynamic folder = shell.NameSpace(strDir);
                    if (folder != null)
                    {
                        dynamic folderItem = folder.ParseName(fileName);
                        if (folderItem != null)
                        {
                            // GetDetailsOf with a null item returns the column header for index i.
                            // The first empty header ends the loop, and 32767 is only an upper
                            // bound.
                            for (int i = 0; i < 32767; i++)
                            {
                                itemAttribute = folder.GetDetailsOf(null, i);
                                if (string.IsNullOrEmpty(itemAttribute))
                                {
                                    break;
                                }
                                itemValue = folder.GetDetailsOf(folderItem, i);
                                if (!string.IsNullOrEmpty(itemValue))
                                {
                                    // Values are joined with Environment.NewLine, so each property
                                    // becomes its own line in the text that SearchContentInText
                                    // scans.
                                    returnValue = returnValue + itemValue + Environment.NewLine;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            return returnValue;
        }

        /// <summary>
        /// Any exception from the parser is swallowed, so an empty string means either no text or a
        /// failed extraction; callers cannot tell the two apart.
        /// </summary>
        public static string ExtractTextByIFilter(string filename)
        {
            string returnValue = string.Empty;
            try
            {
                returnValue = DefaultParser.Extract(filename);
            }
            catch {}
            return returnValue;
        }

        /// <summary>
        /// Used as the default extract location by MainExtractPath when none has been set.
        /// </summary>
        public static string GetTempFolderPath()
        {
            string returnValue = string.Empty;
            returnValue = System.IO.Path.GetTempPath();
            return returnValue;
        }
    }
}
