/*
 * Defines the shared vocabulary of the search: enums for encodings, read failures and recognised
 * file kinds, plus interfaces for a file under search, the general and per-classification search
 * settings, and a search hit. It holds no logic. The content readers take their settings through
 * Common.SearchConfiguration and report failures with FileCouldNotReadError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace MelteVan
{
    /// <summary>
    /// Each value is the Windows code page number of the named encoding, for example 65001 for
    /// UTF-8 and 1200 for little-endian UTF-16, so it can be passed straight to
    /// Encoding.GetEncoding.
    /// </summary>
    public enum EncodingFavorite
    {
        UTF8 = 65001,
        UTF7 = 65000,
        UTF32 = 12000,
        Unicode = 1200,
        BigEndianUnicode = 1201,
        ASCII = 20127
    }

    /// <summary>
    /// Reasons attached to the file-could-not-read event. The readers here raise FileNotExists when
    /// the path is missing and Unknown for any extraction exception.
    /// </summary>
    public enum FileCouldNotReadError
    {
        Unknown = 0,
        FileSizeTooBig = 1,
        FileSignedOrEncrypted = 2,
        FileNotExists = 3,
        FileIsInUse = 4
    }

    /// <summary>
    /// Values are explicit and run without gaps from 0 to 65. The content readers choose their
    /// extractor from this value; for example, 13 selects the Word Open XML reader.
    /// </summary>
    public enum FileType
    {
        Undefined = 0,
        ExecutableFile = 1,
        ArchiveFile = 2,
        JavaArchiveFile = 3,
        GnuZipArchiveFile = 4,
        ZipArchiveFile = 5,
        TarArchiveFile = 6,
        BZip2ArchiveFile = 7,
        PdfDocument = 8,
        XpsFile = 9,
        OxpsFile = 10,
        WorksDocument = 11,
        WordDocument = 12,
        WordDocumentOpenXml = 13,
        Presentation = 14,
        PresentationOpenXml = 15,
        Spreadsheet = 16,
        SpreadsheetOpenXml = 17,
        OneNoteDocument = 18,
        ProjectFile = 19,
        OpenDocumentFile = 20,
        DatabaseFile = 21,
        DatabaseAccessFile = 22,
        DatabaseAccessFileX = 23,
        DatabasedBase = 24,
        Textfile = 25,
        RichTextfile = 26,
        Csvfile = 27,
        DataInterchangeFormat = 28,
        Registryfile = 29,
        HtmlFile = 30,
        XmlDocument = 31,
        TifDocument = 32,
        PictureFile = 33,
        AudioFile = 34,
        VideoFile = 35,
        EMailStandardFile = 36,
        EMailMessageFile = 37,
        EMailContainer = 38,
        MailItem = 39,
        SignedOrEncryptedFile = 40,
        Unknown = 41,
        OfficeOpenXmlFlatXml = 42,
        OfficeOpenXml = 43,
        OfficeXml = 44,
        KmzArchive = 45,
        RarArchive = 46,
        PSTFile = 47,
        PSTFolder = 48,
        PSTMessage = 49,
        PSTProperty = 50,
        PSTAttachment = 51,
        PstLocked = 52,
        Ost = 53,
        OstLocked = 54,
        Dbx = 55,
        DbxLocked = 56,
        MbxLocked = 57,
        EmailActiveAppointmentInFolder = 58,
        EmailActiveContactInFolder = 59,
        EmailActiveMessageInFolder = 60,
        EmailActiveTaskInFolder = 61,
        EmailActivePostInFolder = 62,
        EmailIconInFolder = 63,
        EmailShortcutInFolder = 64,
        EmailSharingInFolder = 65
    }

    public interface IFileItem
    {
        String Name { get; set; }
        String DisplayName { get; set; }
        String FullName { get; set; }
        DateTime LastWriteTime { get; set; }
        Int64 Size { get; set; }
        String ExtractPath { get; set; }
        Boolean IsArchived { get; set; }
        Boolean IsSignedOrEncrypted { get; set; }
        FileInfo File { get; set; }
        FileType Type { get; set; }
        String HashValue { get; set; }
        Int32 Index { get; set; }
        Int32 SubItemsCount { get; set; }
    }

    /// <summary>
    /// Content search parameter
    /// </summary>
    public interface IContentSearchConfiguration
    {
        bool IsActive { get; set; }
        string Classification { get; set; }
        List<string> SearchExpressionList { get; set; }
        List<string> ExclusionExpressionList { get; set; }
        bool GetContentExcerpt { get; set; }
        bool UseCaseSensitivity { get; set; }
        bool UseExclusionExpression { get; set; }
        bool SearchAllExpressions { get; set; }
    }

    /// <summary>
    /// General search parameter
    /// </summary>
    public interface ISearchConfiguration
    {
        bool Abortable { get; set; }
        List<string> SearchPathList { get; set; }
        List<string> ExclusionPathList { get; set; }
        string FileSearchPattern { get; set; }
        List<string> LeaveOutFilePattern { get; set; }
        bool UseDateTimeLimitation { get; set; }
        DateTime DateTimeLimitationStartValue { get; set; }
        DateTime DateTimeLimitationEndValue { get; set; }
        bool UseFilesizeLimitation { get; set; }
        Int64 FilesizeLimitationStartValue { get; set; }
        Int64 FilesizeLimitationEndValue { get; set; }
        bool SearchContent { get; set; }
        /// <summary>
        /// Per-classification content settings keyed by an Int32; each entry carries its own
        /// expressions and Classification label.
        /// </summary>
        Dictionary<Int32, IContentSearchConfiguration> ContentSearchConfigurations { get; set; }
        bool SearchInSubfolders { get; set; }
        /// <summary>
        /// Read by the XPS reader to decide whether extended file properties are appended to the
        /// page text before searching.
        /// </summary>
        bool SearchInFileProperties { get; set; }
        bool SearchInArchiveContent { get; set; }
        bool SearchInAttachments { get; set; }
    }

    public interface IFoundItem
    {
        /// <summary>
        /// Info is typed as the concrete FileItem, not IFileItem, so any implementation must hold
        /// that class.
        /// </summary>
        FileItem Info { get; set; }
        string SubObjectName { get; set; }
        string Classification { get; set; }
        string Expression { get; set; }
        bool AllExpressionsHaveBeenFound { get; set; }
        Encoding EncodingValue { get; set; }
        Int64 Position { get; set; }
        Int32 PositionInPercent { get; set; }
        string ContentExcerpt { get; set; }
        DateTime TimeStamp { get; set; }
        Int32 Index { get; set; }
        object Tag { get; set; }
    }
}
