using System;
using LanmeNia;
using System.IO;
using System.Windows.Forms;

namespace MelteVan
{
    /// <summary>
    /// Work with content in portable document format content
    /// <para>
    /// Is using native DLL libraries
    /// </para>
    /// </summary>
    public class PdfContentSearch
    {
        #region Methods (1)

        // Public Methods (1) 

        /// <summary>
        /// Method returns if string parameter includes one specific file type keyword
        /// </summary>
        /// <param name="fileObject">current file object</param>
        /// <returns>true when general search expression is fulfilled</returns>
        public static bool SearchContentInFile(FileItem fileObject)
        {
            // Extracts the PDF text with DocumentParser, appends file properties when enabled and
            // searches the result. Empty text and exceptions both count as unreadable and raise a
            // single FileCouldNotRead with Unknown. No FileScan events are raised here.
            bool result = false;
            bool hasError = false;
            string physicalFileName = null;
            string fullText = null;

            physicalFileName = fileObject.GetPhysicalFilename();
            if (!(string.IsNullOrEmpty(physicalFileName)) && (File.Exists(physicalFileName)))
            {
                result = false;
                try
                {
                    fullText = DocumentParser.GetDocumentData(physicalFileName, Environment.NewLine);
                    if (!(string.IsNullOrEmpty(fullText)))
                    {
                        // Properties are appended only to non-empty text, so a PDF without
                        // extractable text is reported as unreadable even if it has properties.
                        if (Common.SearchConfiguration.SearchInFileProperties)
                        {
                            fullText = fullText + Environment.NewLine + Common.GetExtendedFileProperties(physicalFileName);
                        }
                    }
                    else
                    {
                        hasError = true;
                    }
                }
                catch
                {
                    hasError = true;
                }
                if (!hasError)
                {
                    result = Common.SearchContentInString(fileObject, fullText);
                }
                else
                {
                    Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.Unknown);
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

        #endregion Methods
    }
}
