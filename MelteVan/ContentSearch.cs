/*
 * Searches the text of one file for configured expressions and reports hits through events on
 * Common. SearchContentInFile picks the text by FileType: IFilter extraction and extended file
 * properties. When that yields nothing, it reads the raw bytes and detects their encoding from a
 * byte-order mark or from an XML declaration. Each content search configuration's expressions are
 * then matched byte by byte, or against decoded text when case is ignored. SearchInContent can
 * switch the shared encoding variable when a fallback representation finds the match. The encoding
 * helpers also list the default and favorite code pages and encode expressions into each of them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;

namespace MelteVan
{
    public class ContentSearch
    {
        /// <summary>
        /// Reads the shared configuration from Common on every access, so the search loop sees the
        /// current ContentSearchConfigurations each time it checks the count.
        /// </summary>
        internal static ISearchConfiguration SearchConfiguration
        {
            get
            {
                return Common.SearchConfiguration;
            }
        }


        /// <summary>
        /// Treats the enum value itself as a code page number and returns that encoding. An unknown
        /// code page throws from Encoding.GetEncoding, and the Default assignment before it is
        /// always overwritten.
        /// </summary>
        public static Encoding GetEncoding(EncodingFavorite codepageValue)
        {
            Encoding encodingValue = Encoding.Default;

            encodingValue = Encoding.GetEncoding(Convert.ToInt32(codepageValue));

            return encodingValue;
        }

        /// <summary>
        /// Same as the enum overload but takes a raw code page number; GetEncodingItems calls it
        /// with each EncodingFavorite value cast to int.
        /// </summary>
        public static Encoding GetEncoding(int codepageValue)
        {
            Encoding encodingValue = Encoding.Default;

            encodingValue = Encoding.GetEncoding(codepageValue);

            return encodingValue;
        }

        /// <summary>
        /// Guesses the encoding by comparing the first four bytes with byte-order marks in the
        /// order written, and the first match wins. A file without any of them is treated as ASCII,
        /// and an unreadable stream leaves Encoding.Default. A file shorter than four bytes leaves
        /// the remaining slots zero. The read advances the stream, which is why
        /// FileContentToByteArray seeks back before copying.
        /// </summary>
        private static Encoding GetEncodingByFileContent(FileStream fileStream)
        {
            Encoding encodingValue = Encoding.Default;
            byte[] byteValue = new byte[4];

            if (fileStream.CanRead)
            {
                fileStream.Read(byteValue, 0, 4);

                if (byteValue[0] == 0x2b && byteValue[1] == 0x2f && byteValue[2] == 0x76)
                {
                    encodingValue = Encoding.UTF7;
                }
                else if (byteValue[0] == 0xef && byteValue[1] == 0xbb && byteValue[2] == 0xbf)
                {
                    encodingValue = Encoding.UTF8;
                }
                else if (byteValue[0] == 0xff && byteValue[1] == 0xfe)
                {
                    encodingValue = Encoding.Unicode;
                }
                else if (byteValue[0] == 0xfe && byteValue[1] == 0xff)
                {
                    encodingValue = Encoding.BigEndianUnicode;
                }
                else if (byteValue[0] == 0 && byteValue[1] == 0 && byteValue[2] == 0xfe && byteValue[3] == 0xff)
                {
                    encodingValue = Encoding.UTF32;
                }
                else
                {
                    encodingValue = Encoding.ASCII;
                }
            }

            return encodingValue;
        }

        /// <summary>
        /// Takes the encoding named in the XML declaration on the file's first line; a declaration
        /// alone is not a parsable document, so a dummy root is appended. A missing declaration
        /// leaves Encoding.Default, and so does any swallowed exception. Examples are an empty
        /// file, a declaration without an encoding attribute, an unknown encoding name, or a first
        /// line that also holds the real root element, which makes two roots.
        /// </summary>
        private static Encoding GetEncodingByXmlFileContent(string fileName)
        {
            Encoding encodingValue = Encoding.Default;

            try
            {
                // 1. Datei einlesen
                string xmlHeaderLine = File.ReadLines(fileName).First();

                // 2. hinzufügen des (temporären) Wurzelelement
                xmlHeaderLine = xmlHeaderLine + "<Root></Root>";

                // 3. Parsen
                var xDocument = XDocument.Parse(xmlHeaderLine);

                // 4. Encoding zuweisen
                if (xDocument.Declaration != null)
                {
                    string encodingName = xDocument.Declaration.Encoding;
                    encodingValue = Encoding.GetEncoding(encodingName);
                }
            }
            catch
            {
            }

            return encodingValue;
        }

        /// <summary>
        /// Builds a code-page-to-name list, starting with the system default and then adding one
        /// entry per EncodingFavorite value. NameValueCollection.Add on an existing key appends the
        /// name under that key. So if the default code page is also a favorite, its key appears
        /// once with two comma-joined names, and iterating Keys yields it once.
        /// </summary>
        public static NameValueCollection GetEncodingItems()
        {
            Encoding tempEncoding = Encoding.Default;
            NameValueCollection encodingItems = new NameValueCollection();

            encodingItems.Add(Encoding.Default.CodePage.ToString(), Encoding.Default.EncodingName);

            foreach (int i in Enum.GetValues(typeof(EncodingFavorite)))
            {
                tempEncoding = GetEncoding(i);
                encodingItems.Add(tempEncoding.CodePage.ToString(), tempEncoding.EncodingName);
            }

            return encodingItems;
        }

        /// <summary>
        /// Encodes every search expression in every code page from GetEncodingItems and maps each
        /// resulting byte array to the code page number that produced it.
        /// </summary>
        public static Dictionary<byte[], int> ConvertStringListToByteArray(List<string> searchExpressionList)
        {
            Encoding encodingValue = Encoding.Default;
            byte[] byteArray = new byte[0];
            Dictionary<byte[], int> byteArrayListEncoded = new Dictionary<byte[], int>();
            NameValueCollection encodingItems = GetEncodingItems();

            foreach (string expressionToFind in searchExpressionList)
            {
                foreach (string key in encodingItems.Keys)
                {
                    encodingValue = Encoding.GetEncoding(Convert.ToInt32(key));
                    byteArray = StringToByteArray(expressionToFind, encodingValue);

                    if (!byteArrayListEncoded.ContainsKey(byteArray))
                    {
                        byteArrayListEncoded.Add(byteArray, Convert.ToInt32(key));
                    }
                }
            }

            return byteArrayListEncoded;
        }

        /// <summary>
        /// Returns whether any expression was accepted as a hit in the file; hits are reported
        /// through events.
        /// </summary>
        public static bool SearchContentInFile(FileItem fileObject)
        {
            bool contentFound = false;
            bool hitWasAccepted = false;
            bool useCaseSensitivity = false;
            bool fileCouldNotBeRead = false;
            bool excludeItem;
            int indexOfBytesValue = 0;
            int indexOfBytesValueOfExclusionString;
            int matchCount = 0;
            int expressionStart = 0;
            int foundExpressionLength = 0;
            byte[] searchBuffer = new byte[0];
            string fileName = string.Empty;
            string contentValue = string.Empty;
            string classification = string.Empty;
            string contentExcerpt = string.Empty;
            string expressionFoundBefore = string.Empty;
            DateTime lastWriteTimeOfFile;
            // Extracted text is encoded with Default. The raw-byte path replaces this with the
            // detected encoding, and SearchInContent may switch it for the rest of the file,
            // across later expressions and configurations.
            Encoding encodingValue = Encoding.Default;
            FileType fileType = FileType.Undefined;
            FoundItem foundItemToWrite = null;
            IContentSearchConfiguration currentContentSearchCongiguration = null;

            fileName = fileObject.GetPhysicalFilename();

            // A missing physical file raises FileNotExists, and the method returns false without
            // searching.
            if (File.Exists(fileName))
            {
                contentFound = false;
                fileType = fileObject.Type;
                lastWriteTimeOfFile = fileObject.GetOriginalLastWriteTime();

                try
                {
                    switch (fileType)
                    {
                        // Pictures, media files has no real content as ASCII or UTF8 text
                        // extract File-Properties and search in it
                        // do not extract text by IFilter to spare time
                        case FileType.PictureFile:
                        case FileType.AudioFile:
                        case FileType.VideoFile:
                            // If no properties come back, contentValue stays empty and these files
                            // are searched in their raw bytes below.
                            contentValue = Common.GetExtendedFileProperties(fileName);
                            break;
                        // TIF has a real content, but also extract File-Properties and search in it
                        case FileType.TifDocument:
                            contentValue = Common.ExtractTextByIFilter(fileName);
                            contentValue += Common.GetExtendedFileProperties(fileName);
                            break;
                        // Other files, extract text by IFilter and File-Properties and search in it
                        default:
                            contentValue = Common.ExtractTextByIFilter(fileName);
                            // Properties are appended only when IFilter returned text; otherwise
                            // contentValue stays empty, so the raw file bytes are searched
                            // instead, without the properties.
                            if (!string.IsNullOrEmpty(contentValue))
                            {
                                contentValue = contentValue + Environment.NewLine + Common.GetExtendedFileProperties(fileName);
                            }
                            break;
                    }


                    // if IFilter could not
                    // extract any text, read the raw file content
                    if (!string.IsNullOrEmpty(contentValue))
                    {
                        // Extracted text is a string, so it is encoded with Encoding.Default to
                        // get bytes for the byte-wise search; encodingValue still names that
                        // encoding for later decoding.
                        searchBuffer = StringToByteArray(contentValue, encodingValue);
                    }
                    else
                    {
                        // The detected encoding comes back through the out parameter and governs
                        // all later searches in this file.
                        searchBuffer = FileContentToByteArray(fileName, fileType, out encodingValue);
                    }
                }
                catch
                {
                    // Any exception from extraction or reading is reported as Unknown and the
                    // search is skipped, so the method returns false.
                    fileCouldNotBeRead = true;
                    Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.Unknown);
                }



                if (!fileCouldNotBeRead)
                {

                    // An empty buffer, whether from an empty file or from empty text, means no
                    // configuration is checked.
                    if (searchBuffer.Length > 0)
                    {
                        for (int configurationIndex = 0; configurationIndex < SearchConfiguration.ContentSearchConfigurations.Count; configurationIndex++)
                        {
                            // The configuration collection is read at configurationIndex + 1, so
                            // the loop visits positions 1 through Count.
                            currentContentSearchCongiguration = SearchConfiguration.ContentSearchConfigurations[configurationIndex + 1];
                            classification = currentContentSearchCongiguration.Classification;
                            useCaseSensitivity = currentContentSearchCongiguration.UseCaseSensitivity;
                            // The match count and the repeat guard restart for each configuration,
                            // but hitWasAccepted does not, so one hit in any configuration makes
                            // the method return true.
                            matchCount = 0;
                            expressionFoundBefore = string.Empty;

                            foreach (string expressionToFind in currentContentSearchCongiguration.SearchExpressionList)
                            {
                                // Set to false initially
                                // if a exclusion expression should be searched first
                                contentFound = false;

                                // Returns a byte offset for case-sensitive searches and a
                                // character index for case-insensitive ones. The ref encoding may
                                // be switched to Unicode or Default here and stays switched for
                                // every later search in this file.
                                indexOfBytesValue = SearchInContent(searchBuffer, expressionToFind, ref encodingValue, useCaseSensitivity);

                                // Expression has been found
                                if (indexOfBytesValue >= 0)
                                {
                                    excludeItem = false;

                                    // first searching for exclusion expression:
                                    if (currentContentSearchCongiguration.UseExclusionExpression)
                                    {
                                        // Exclusion expressions are checked only after a hit,
                                        // against the whole buffer; one found anywhere in the file
                                        // vetoes this expression, wherever the hit was.
                                        foreach (string exclusionExpression in currentContentSearchCongiguration.ExclusionExpressionList)
                                        {
                                            indexOfBytesValueOfExclusionString = SearchInContent(searchBuffer, exclusionExpression, ref encodingValue, useCaseSensitivity);

                                            // Exclude item if found an exclusion expression
                                            if (indexOfBytesValueOfExclusionString >= 0)
                                            {
                                                excludeItem = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (!excludeItem)
                                    {
                                        contentFound = true;

                                        // An expression equal to the previously accepted one is
                                        // not counted again. Only accepted hits update
                                        // expressionFoundBefore, so for the list a, b, a where b
                                        // is not found, the second a is dropped.
                                        if (expressionFoundBefore == expressionToFind)
                                        {
                                            contentFound = false;
                                        }

                                        expressionFoundBefore = expressionToFind;

                                        if (contentFound)
                                        {
                                            if (currentContentSearchCongiguration.GetContentExcerpt)
                                            {
                                                if (string.IsNullOrEmpty(contentValue))
                                                {
                                                    // Convert for contentExcerpt
                                                    contentValue = ByteArrayToString(searchBuffer, encodingValue);
                                                }

                                                // For any encoding other than ASCII, the byte offset
                                                // is not a character index (UTF-16 uses two bytes
                                                // per character), so the position is searched again
                                                // in the decoded text. That character index also
                                                // becomes the reported Position below, and a -1 here
                                                // clamps the excerpt to start at 0.
                                                if (encodingValue != Encoding.ASCII)
                                                {
                                                    if (useCaseSensitivity)
                                                    {
                                                        indexOfBytesValue = contentValue.IndexOf(expressionToFind, 0, StringComparison.Ordinal);
                                                    }
                                                    else
                                                    {
                                                        indexOfBytesValue = contentValue.IndexOf(expressionToFind, 0, StringComparison.OrdinalIgnoreCase);
                                                    }
                                                }

                                                // The excerpt window starts six characters before
                                                // the hit and spans the expression plus ten. For a
                                                // hit at 20 with a three-character expression, it
                                                // takes characters 14 through 26. Near the start the
                                                // window is clamped to 0, and near the end its
                                                // length is cut to what remains.
                                                expressionStart = indexOfBytesValue - 5 - 1;
                                                if (expressionStart < 0) { expressionStart = 0; }
                                                foundExpressionLength = expressionToFind.Length + 10;
                                                if (expressionStart + foundExpressionLength > contentValue.Length)
                                                {
                                                    foundExpressionLength = contentValue.Length - expressionStart;
                                                }
                                                contentExcerpt = contentValue.Substring(expressionStart, foundExpressionLength);

                                                if (contentExcerpt.Length > 0)
                                                {
                                                    // Control characters become spaces so the excerpt
                                                    // fits on one line; \r\n is replaced before the
                                                    // single \r and \n, so a line break yields one space
                                                    // rather than two.
                                                    contentExcerpt = contentExcerpt.Replace("\0", " ");
                                                    contentExcerpt = contentExcerpt.Replace("\t", " ");
                                                    contentExcerpt = contentExcerpt.Replace("\v", " ");
                                                    contentExcerpt = contentExcerpt.Replace("\r\n", " ");
                                                    contentExcerpt = contentExcerpt.Replace("\r", " ");
                                                    contentExcerpt = contentExcerpt.Replace("\n", " ");
                                                    contentExcerpt = @"..." + contentExcerpt + @"...";
                                                }
                                            }
                                        }
                                    }
                                }

                                if (contentFound)
                                {
                                    hitWasAccepted = true;
                                    matchCount++;

                                    // In all-expressions mode one item is raised once the match
                                    // count of this configuration reaches the list size.
                                    if (currentContentSearchCongiguration.SearchAllExpressions)
                                    {
                                        // A configuration with three expressions raises its item
                                        // only when the third accepted hit is counted. If any
                                        // expression is missing, excluded or a dropped repeat,
                                        // nothing is raised, although hitWasAccepted is already
                                        // true. The item carries no expression, position or
                                        // excerpt.
                                        if (matchCount == currentContentSearchCongiguration.SearchExpressionList.Count)
                                        {
                                            foundItemToWrite = new FoundItem();

                                            foundItemToWrite.Info = fileObject;
                                            foundItemToWrite.Classification = classification;
                                            foundItemToWrite.AllExpressionsHaveBeenFound = true;

                                            Common.RaiseEventContentWasFound(foundItemToWrite);

                                            foundItemToWrite = null;
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise every accepted expression raises its own item
                                        // with position, encoding and excerpt.
                                        foundItemToWrite = new FoundItem();

                                        foundItemToWrite.Info = fileObject;
                                        foundItemToWrite.Expression = expressionToFind;
                                        foundItemToWrite.EncodingValue = encodingValue;
                                        foundItemToWrite.Position = indexOfBytesValue;
                                        // Integer percentage of the buffer length: offset 250 in a
                                        // 1000-byte buffer gives 25. The divisor cannot be zero
                                        // because an empty buffer never reaches this loop.
                                        foundItemToWrite.PositionInPercent = indexOfBytesValue*100/searchBuffer.Length;
                                        foundItemToWrite.ContentExcerpt = contentExcerpt;
                                        foundItemToWrite.Classification = classification;

                                        Common.RaiseEventContentWasFound(foundItemToWrite);

                                        foundItemToWrite = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                fileCouldNotBeRead = true;
                Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.FileNotExists);
            }

            // True when at least one expression passed the exclusion check and the repeat guard in
            // any configuration, even in all-expressions mode without a full set.
            return hitWasAccepted;
        }

        /// <summary>
        /// Reads the whole file into memory and returns its bytes, with the encoding taken from the
        /// XML declaration for XmlDocument or from the byte-order mark otherwise. For RichTextfile
        /// the bytes are replaced by the plain text rendered from the RTF, and Default is returned.
        /// </summary>
        private static byte[] FileContentToByteArray(string fileName, FileType fileType, out Encoding detectedEncoding)
        {
            byte[] byteArray = new byte[0];
            string contentValue = string.Empty;
            detectedEncoding = Encoding.Default;

            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                if (fileType == FileType.XmlDocument)
                {
                    detectedEncoding = GetEncodingByXmlFileContent(fileName);
                }
                else
                {
                    detectedEncoding = GetEncodingByFileContent(fileStream);
                }

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Rewinds past the bytes GetEncodingByFileContent consumed; without this the
                    // copy would miss the start of the file.
                    fileStream.Seek(0, SeekOrigin.Begin);
                    fileStream.CopyTo(memoryStream);
                    byteArray = memoryStream.ToArray();
                    memoryStream.Close();
                    memoryStream.Dispose();
                }

                fileStream.Close();
                fileStream.Dispose();

                // Convert rich text (RTF) to ordinary text
                if (fileType == FileType.RichTextfile)
                {
                    // to ensure that no exception will be thrown
                    detectedEncoding = Encoding.Default;
                    // The RTF source is decoded with Default and handed to a RichTextBox, whose
                    // Text property yields the document text without RTF control words.
                    contentValue = ByteArrayToString(byteArray, detectedEncoding);

                    RichTextBox rtbConvert = new RichTextBox();
                    rtbConvert.Rtf = contentValue;
                    contentValue = rtbConvert.Text;
                    rtbConvert.Dispose();
                    // The plain text is encoded with the same Default encoding that is returned,
                    // so later decoding of the buffer matches.
                    byteArray = StringToByteArray(contentValue, detectedEncoding);
                }
            }

            return byteArray;
        }

        /// <summary>
        /// Finds the first occurrence of the expression. Case-sensitive mode compares encoded bytes
        /// and returns a byte offset; otherwise the buffer is decoded and searched as a string,
        /// returning a character index. Only when the encoding is ASCII and nothing is found does
        /// it try a second representation, and success there rewrites the caller's encoding.
        /// </summary>
        private static int SearchInContent(byte[] searchBuffer, string expressionToFind, ref Encoding encodingValue, bool caseSensitive)
        {
            int indexOfBytesValue = -1;
            string contentValue = string.Empty;

            if (caseSensitive)
            {
                indexOfBytesValue = IndexOfBytes(searchBuffer, expressionToFind, encodingValue);
                // switch between ASCII/UTF-8 and Unicode
                if (indexOfBytesValue < 0 && encodingValue == Encoding.ASCII)
                {
                    // Retries with UTF-16 little-endian bytes to find text stored two bytes per
                    // character; only a hit past offset 0 switches the encoding to Unicode.
                    indexOfBytesValue = IndexOfBytes(searchBuffer, expressionToFind, Encoding.Unicode);
                    if (indexOfBytesValue > 0)
                    {
                        encodingValue = Encoding.Unicode;
                    }
                }
            }
            else
            {
                // Decodes the whole buffer on every call, so each case-insensitive expression
                // costs a full decode.
                contentValue = ByteArrayToString(searchBuffer, encodingValue);
                indexOfBytesValue = contentValue.IndexOf(expressionToFind, 0, StringComparison.OrdinalIgnoreCase);
                // switch between ASCII/UTF-8 and Unicode 
                if (indexOfBytesValue < 0 && encodingValue == Encoding.ASCII)
                {
                    // try with the default encoding
                    contentValue = ByteArrayToString(searchBuffer, Encoding.Default);
                    // A hit in the Default-decoded text switches the caller's encoding to Default.
                    indexOfBytesValue = contentValue.IndexOf(expressionToFind, 0, StringComparison.OrdinalIgnoreCase);

                    // ASCII in Unicode, separated by \0 
                    // try to insert \0 between the chars of expressionToFind
                    if (indexOfBytesValue < 0)
                    {
                        // The expression becomes "a\0b\0" for "ab", matching two-byte text decoded
                        // one byte per character; a hit here leaves the encoding as ASCII.
                        indexOfBytesValue = contentValue.IndexOf(AddNullChars(expressionToFind), 0, StringComparison.OrdinalIgnoreCase);
                    }
                    else
                    {
                        encodingValue = Encoding.Default;
                    }
                }
            }
            return indexOfBytesValue;
        }

        /// <summary>
        /// Encodes the expression in the given encoding and scans for those bytes, returning a byte
        /// offset or -1.
        /// </summary>
        private static int IndexOfBytes(byte[] searchBuffer, string expressionToFind, Encoding encodingValue)
        {
            int indexOfBytesValue = -1;
            byte[] bytesToFind = new byte[0];

            bytesToFind = StringToByteArray(expressionToFind, encodingValue);
            indexOfBytesValue = IndexOfBytes(searchBuffer, bytesToFind);

            return indexOfBytesValue;
        }

        /// <summary>
        /// Scans each start offset and returns the first where every byte matches, or -1. A pattern
        /// longer than the buffer never enters the loop and gives -1, while an empty pattern
        /// matches at offset 0, even in an empty buffer.
        /// </summary>
        private static int IndexOfBytes(byte[] searchBuffer, byte[] bytesToFind)
        {
            int indexOfBytesValue = -1;
            bool bytesAreEqual;

            for (int i = 0; i <= searchBuffer.Length - bytesToFind.Length; i++)
            {
                bytesAreEqual = true;

                for (int j = 0; j < bytesToFind.Length; j++)
                {
                    if (searchBuffer[i + j] != bytesToFind[j])
                    {
                        bytesAreEqual = false;
                        break;
                    }
                }

                if (bytesAreEqual)
                {
                    indexOfBytesValue = i;
                    break;
                }
            }

            return indexOfBytesValue;
        }

        /// <summary>
        /// Encodes with Encoding.Default.
        /// </summary>
        private static byte[] StringToByteArray(string text)
        {
            byte[] bytes = Encoding.Default.GetBytes(text);
            return bytes;
        }

        private static byte[] StringToByteArray(string text, Encoding encodingValue)
        {
            byte[] byteValue = new byte[0];
            byteValue = encodingValue.GetBytes(text);
            return byteValue;
        }

        /// <summary>
        /// Decodes the whole array with the given encoding.
        /// </summary>
        private static string ByteArrayToString(byte[] byteValue, Encoding encodingValue)
        {
            string contentValue = string.Empty;
            contentValue = encodingValue.GetString(byteValue);
            return contentValue;
        }

        /// <summary>
        /// Puts a null character after every character, so "ab" becomes "a\0b\0"; null or empty
        /// input gives an empty string.
        /// </summary>
        private static string AddNullChars(string sourceString)
        {
            string tempResult = string.Empty;

            if (sourceString != null)
                if (sourceString.Length > 0)
                {
                    for (int i = 0; i < sourceString.Length; i++)
                    {
                        tempResult = tempResult + sourceString.Substring(i, 1) + '\0';
                    }
                }

            return tempResult;
        }
    }
}
