/*
 * Declares four nested enums that name table column headers; message, caption and question keys;
 * two languages; and two tooltip targets. The file holds only the names, no texts.
 */
namespace Trackhound
{
    public class Resources
    {
        /// <summary>
        /// Members take the values 0 to 9 in declared order, Pathname 0 and Comment 9. Inserting or
        /// reordering members changes the numbers of every member after the change.
        /// </summary>
        public enum ColumnHeader
        {
            Pathname,
            Username,
            Subject,
            Filename,
            Date,
            Size,
            Classification,
            Expression,
            Content,
            Comment,
        }

        public enum Key
        {
            /// <summary>
            /// PLACEHOLDER has value 0, so default(Key) and an unset Key field equal PLACEHOLDER,
            /// and every other key is non-zero.
            /// </summary>
            PLACEHOLDER,
            InformationConnectEMailClient,
            InformationDestinationFileNameTooLong,
            InformationDestinationFolderNameTooLong,
            MessageBoxCaptionInformation,
            MessageBoxCaptionSaveAs,
            MessageBoxCaptionDeleteFile,
            MessageBoxCaptionDeleteFolder,
            MessageBoxOkButtonText,
            MessageSearchAborted,
            MessageScannedElements,
            MessageScannedFiles,
            MessageExportAborted,
            MessageExportedFiles,
            MessageNumberOfSearchResults,
            MessageNumberOfFilesFound,
            MessageContainingAllOfTheSearchTerms,
            MessageFileCouldNotRead,
            MessageFileSignedOrEncrypted,
            MessageFolderCouldNotOpen,
            MessageSelectAFolderAsAFavorite,
            MessageFileDoesNotExist,
            MessageSelectAFolderAsExporttarget,
            MessageSelectADestinationToCopyAFolder,
            MessageSelectADestinationToCopyAFile,
            MessageCopyProcessSuccessful,
            MessageCopyProcessNotSuccessful,
            MessageNotEnoughFreeSpaceForCopyProcess,
            MessageNotEnoughFreeSpaceForCreateAFile,
            MessageMoveFileToRecycleBinSuccessful,
            MessageMoveFileToRecycleBinNotSuccessful,
            MessageDirectoriesAreEqual,
            MessageSourceDirectoryNotExists,
            MessageDestinationDirectoryContainsSource,
            MessageDestinationDirectoryCouldNotCreated,
            MessageErrorByCopyingFile,
            MessageErrorByCreatingFile,
            MessageExportResultlist,
            QuestionAllowOverwritingFiles,
            QuestionMoveObjectIntoRecycleBin,
            QuestionBeforeRemoveClassificationItem,
            StrArchiveFile,
            StrExcelFile,
            StrCsvFile,
            StrTextFile,
            StrClassification,
            StrError,
        }

        public enum Language
        {
            /// <summary>
            /// ToString gives "de" and "en", the two-letter ISO 639-1 codes for German and English;
            /// de is 0 and therefore the default.
            /// </summary>
            de,
            en,
        }

        public enum Tooltip
        {
            btnAddFavorite,
            btnStart,
        }
    }
}
