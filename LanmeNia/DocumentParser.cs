/*
 * Reads PDF files through PdfPig and returns their page text, page count, encryption flag and
 * document-information metadata, either bundled in a DocumentInformation or one value per call.
 * Each overload without a passwords argument forwards null to its fuller overload, which builds
 * parsing options, opens the file afresh, reads what it needs and disposes it before returning.
 * These methods catch any exception from opening or reading, store it in the shared static
 * lastException and return a default value instead. GetDocumentData sits on top of
 * GetDocumentInformation and flattens its text and metadata into one string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace LanmeNia
{
    public class DocumentParser
    {
        /// <summary>
        /// Shared by every method and every caller, so it only describes the most recent call that
        /// opened a file; each such call clears it first and sets it when reading fails.
        /// </summary>
        private static Exception lastException;

        /// <summary>
        /// Callers should check this after any call, because a failed read returns defaults such as
        /// an empty string, zero or false that look like real results.
        /// </summary>
        public static Exception LastException
        {
            get { return lastException; }
        }

        public static DocumentInformation GetDocumentInformation(string fileName)
        {
            var di = GetDocumentInformation(fileName, null);
            return di;
        }

        /// <summary>
        /// Collects everything in one open of the file. On failure the returned struct keeps
        /// whatever fields were set before the exception, which is usually none, since all metadata
        /// is assigned after the page loop.
        /// </summary>
        public static DocumentInformation GetDocumentInformation(string fileName, string[] passwords)
        {
            string textContent = string.Empty;
            DocumentInformation di = new DocumentInformation();
            try
            {
                // Cleared at the start so a stale error from an earlier call is not reported for
                // this one.
                lastException = null;
                using (PdfDocument pdfDoc = PdfDocument.Open(fileName, GetParsingOptions(passwords)))
                {
                    foreach (var pageItem in pdfDoc.GetPages())
                    {
                        // Joining onto the running string puts a newline before every page, so the
                        // result starts with one: pages "A" and "B" give newline, "A", newline,
                        // "B".
                        textContent = string.Join(Environment.NewLine, new[] { textContent, ContentOrderTextExtractor.GetText(pageItem, true) });
                    }
                    
                    // Text is only stored once every page has been read, so an exception on any
                    // page leaves TextContent null.
                    di.TextContent = textContent;
                    di.Author = pdfDoc.Information.Author;
                    di.Creator = pdfDoc.Information.Creator;
                    di.Producer = pdfDoc.Information.Producer;
                    di.Title = pdfDoc.Information.Title;
                    di.Subject = pdfDoc.Information.Subject;
                    di.KeyWords = pdfDoc.Information.Keywords;
                    di.NumberOfPages = pdfDoc.NumberOfPages;
                    var creationDate = pdfDoc.Information.GetCreatedDateTimeOffset();
                    // A missing date becomes DateTime.MinValue; a present one keeps its clock time
                    // but loses its UTC offset through the DateTime property.
                    di.CreationDate = creationDate.HasValue ? creationDate.Value.DateTime : DateTime.MinValue;
                    var modificationDate = pdfDoc.Information.GetModifiedDateTimeOffset();
                    di.ModificationDate = modificationDate.HasValue ? modificationDate.Value.DateTime : DateTime.MinValue;
                    // The version number is converted to decimal here, so callers compare it as a
                    // decimal rather than as the value PdfPig reports.
                    di.Version = (decimal)pdfDoc.Version;
                    di.IsEncrypted = pdfDoc.IsEncrypted;
                }
            }
            catch (Exception exception)
            {
                // Swallowed rather than rethrown; the caller sees a partly or wholly default
                // struct and must read LastException to learn why.
                lastException = exception;
            }

            return di;
        }

        public static string GetDocumentData(string fileName)
        {
            string data = string.Empty;
            data = GetDocumentData(fileName, null, null);
            return data;
        }

        public static string GetDocumentData(string fileName, string rowSeparator)
        {
            string data = string.Empty;
            data = GetDocumentData(fileName, rowSeparator, null);
            return data;
        }

        /// <summary>
        /// Builds one string from the text and metadata: each non-empty piece is appended in a
        /// fixed order (text, title, subject, keywords, author, creator, producer) and followed by
        /// the separator. With separator ";", no text, title "T" and author "A", the result is
        /// "T;A;", trailing separator included.
        /// </summary>
        public static string GetDocumentData(string fileName, string rowSeparator, string[] passwords)
        {
            string data = string.Empty;
            // A null or empty separator falls back to the platform newline, so pieces are never
            // run together.
            if (string.IsNullOrEmpty(rowSeparator))
            {
                rowSeparator = Environment.NewLine;
            }

            // All reading and error handling happens here; if the file cannot be opened every
            // field is null and the result is an empty string, with the cause in LastException.
            DocumentInformation documentInformation = GetDocumentInformation(fileName, passwords);

            // Empty or missing pieces are skipped entirely, so no empty rows or doubled separators
            // appear.
            if (!string.IsNullOrEmpty(documentInformation.TextContent))
            {
                data = data + documentInformation.TextContent + rowSeparator;
            }
            
            if (!string.IsNullOrEmpty(documentInformation.Title))
            {
                data = data + documentInformation.Title + rowSeparator;
            }
            
            if (!string.IsNullOrEmpty(documentInformation.Subject))
            {
                data = data + documentInformation.Subject + rowSeparator;
            }
            
            if (!string.IsNullOrEmpty(documentInformation.KeyWords))
            {
                data = data + documentInformation.KeyWords + rowSeparator;
            }
            
            if (!string.IsNullOrEmpty(documentInformation.Author))
            {
                data = data + documentInformation.Author + rowSeparator;
            }
            
            if (!string.IsNullOrEmpty(documentInformation.Creator))
            {
                data = data + documentInformation.Creator + rowSeparator;
            }
            
            if (!string.IsNullOrEmpty(documentInformation.Producer))
            {
                data = data + documentInformation.Producer + rowSeparator;
            }

            return data;
        }

        public static string GetTextContent(string fileName)
        {
            string textContent = string.Empty;
            textContent = GetTextContent(fileName, null);
            return textContent;
        }

        /// <summary>
        /// Same page-text extraction as GetDocumentInformation, without reading any metadata; on
        /// failure it returns whatever text was gathered before the exception, starting from an
        /// empty string.
        /// </summary>
        public static string GetTextContent(string fileName, string[] passwords)
        {
            string textContent = string.Empty;
            try
            {
                lastException = null;
                using (PdfDocument pdfDoc = PdfDocument.Open(fileName, GetParsingOptions(passwords)))
                {
                    foreach (var pageItem in pdfDoc.GetPages())
                    {
                        textContent = string.Join(Environment.NewLine, new[] { textContent, ContentOrderTextExtractor.GetText(pageItem, true) });
                    }
                }
            }
            catch (Exception exception)
            {
                lastException = exception;
            }

            return textContent;
        }

        public static int GetNumberOfPages(string fileName)
        {
            int numberOfPages = 0;
            numberOfPages = GetNumberOfPages(fileName, null);
            return numberOfPages;
        }

        /// <summary>
        /// Returns 0 when the file cannot be opened, which a caller can only tell apart from an
        /// empty document by checking LastException.
        /// </summary>
        public static int GetNumberOfPages(string fileName, string[] passwords)
        {
            int numberOfPages = 0;
            try
            {
                lastException = null;
                using (PdfDocument pdfDoc = PdfDocument.Open(fileName, GetParsingOptions(passwords)))
                {
                    numberOfPages = pdfDoc.NumberOfPages;
                }
            }
            catch (Exception exception)
            {
                lastException = exception;
            }

            return numberOfPages;
        }

        public static string GetDocumentTitle(string fileName)
        {
            string documentTitle = string.Empty;
            documentTitle = GetDocumentTitle(fileName, null);
            return documentTitle;
        }

        /// <summary>
        /// The title, subject, keywords, author and creator getters below all follow this pattern:
        /// open the file, copy one information-dictionary value, and return an empty string if
        /// opening or reading throws.
        /// </summary>
        public static string GetDocumentTitle(string fileName, string[] passwords)
        {
            string documentTitle = string.Empty;
            try
            {
                lastException = null;
                using (PdfDocument pdfDoc = PdfDocument.Open(fileName, GetParsingOptions(passwords)))
                {
                    documentTitle = pdfDoc.Information.Title;
                }
            }
            catch (Exception exception)
            {
                lastException = exception;
            }

            return documentTitle;
        }

        public static string GetDocumentSubject(string fileName)
        {
            string documentSubject = string.Empty;
            documentSubject = GetDocumentSubject(fileName, null);
            return documentSubject;
        }

        public static string GetDocumentSubject(string fileName, string[] passwords)
        {
            string documentSubject = string.Empty;
            try
            {
                lastException = null;
                using (PdfDocument pdfDoc = PdfDocument.Open(fileName, GetParsingOptions(passwords)))
                {
                    documentSubject = pdfDoc.Information.Subject;
                }
            }
            catch (Exception exception)
            {
                lastException = exception;
            }

            return documentSubject;
        }

        public static string GetDocumentKeyWords(string fileName)
        {
            string documentKeyWords = string.Empty;
            documentKeyWords = GetDocumentKeyWords(fileName, null);
            return documentKeyWords;
        }

        public static string GetDocumentKeyWords(string fileName, string[] passwords)
        {
            string documentKeyWords = string.Empty;
            try
            {
                lastException = null;
                using (PdfDocument pdfDoc = PdfDocument.Open(fileName, GetParsingOptions(passwords)))
                {
                    documentKeyWords = pdfDoc.Information.Keywords;
                }
            }
            catch (Exception exception)
            {
                lastException = exception;
            }

            return documentKeyWords;
        }

        public static string GetDocumentAuthor(string fileName)
        {
            string documentAuthor = string.Empty;
            documentAuthor = GetDocumentAuthor(fileName, null);
            return documentAuthor;
        }

        public static string GetDocumentAuthor(string fileName, string[] passwords)
        {
            string documentAuthor = string.Empty;
            try
            {
                lastException = null;
                using (PdfDocument pdfDoc = PdfDocument.Open(fileName, GetParsingOptions(passwords)))
                {
                    documentAuthor = pdfDoc.Information.Author;
                }
            }
            catch (Exception exception)
            {
                lastException = exception;
            }

            return documentAuthor;
        }

        public static string GetDocumentCreator(string fileName)
        {
            string documentCreator = string.Empty;
            documentCreator = GetDocumentCreator(fileName, null);
            return documentCreator;
        }


        public static string GetDocumentCreator(string fileName, string[] passwords)
        {
            string documentCreator = string.Empty;
            try
            {
                lastException = null;
                using (PdfDocument pdfDoc = PdfDocument.Open(fileName, GetParsingOptions(passwords)))
                {
                    documentCreator = pdfDoc.Information.Creator;
                }
            }
            catch (Exception exception)
            {
                lastException = exception;
            }

            return documentCreator;
        }

        public static long GetDocumentId(string fileName)
        {
            long documentId = 0;

            return documentId;
        }

        public static bool IsDocumentEncrypted(string fileName)
        {
            bool isDocumentEncrypted = false;
            isDocumentEncrypted = IsDocumentEncrypted(fileName, null);
            return isDocumentEncrypted;
        }

        /// <summary>
        /// Returns false when the file cannot be opened, so an unreadable file and an unencrypted
        /// one give the same answer unless LastException is checked.
        /// </summary>
        public static bool IsDocumentEncrypted(string fileName, string[] passwords)
        {
            bool isDocumentEncrypted = false;
            try
            {
                lastException = null;
                using (PdfDocument pdfDoc = PdfDocument.Open(fileName, GetParsingOptions(passwords)))
                {
                    isDocumentEncrypted = pdfDoc.IsEncrypted;
                }
            }
            catch (Exception exception)
            {
                lastException = exception;
            }

            return isDocumentEncrypted;
        }

        /// <summary>
        /// Turns the caller's password list into parsing options for PdfDocument.Open.
        /// </summary>
        private static ParsingOptions GetParsingOptions(string[] passwords)
        {
            ParsingOptions parsingOptions = null;
            // Both a null and an empty array leave the options null, so Open uses its defaults and
            // tries no passwords; only a non-empty array is copied into a new list.
            if (passwords != null)
            {
                if (passwords.Length > 0)
                {
                    parsingOptions = new ParsingOptions()
                    {
                        Passwords = new List<string>(passwords)
                    };
                }
            }

            return parsingOptions;
        }

        /// <summary>
        /// Parses a date string with German culture rules, so day-first forms such as "31.12.2020"
        /// are read correctly; any string that cannot be parsed, including null, yields
        /// DateTime.MinValue.
        /// </summary>
        internal static DateTime ToDateTime(string dateString)
        {
            DateTime dateTime = DateTime.MinValue;

            // The culture is fixed here rather than taken from the current thread, so results do
            // not change with the machine's regional settings.
            CultureInfo culture = new CultureInfo("de-DE");
            try
            {
                // Every parse exception is swallowed by the empty catch below, leaving the
                // MinValue default in place.
                dateTime = DateTime.Parse(dateString, culture);
            }
            catch { }
            
            return dateTime;
        }

    }
}
