/*
 * Searches the text of XPS documents. ExtractTextFromXps reads every fixed page of every fixed
 * document and returns, per page, the UnicodeString values of its Glyphs elements.
 * SearchContentInFile joins those values into one string, optionally appends the file's extended
 * properties, and passes the result to the shared content search. Missing files and exceptions are
 * reported through the file-could-not-read event.
 */
using System;
using System.Windows.Xps.Packaging;
using System.Xml;
using System.Collections.Generic;
using System.IO;

namespace MelteVan
{
    public class XpsContentSearch
    {
        internal static ISearchConfiguration SearchConfiguration
        {
            get
            {
                return Common.SearchConfiguration;
            }
        }

        public static bool SearchContentInFile(FileItem fileObject)
        {
            bool result = false;
            bool errorOccured = false;

            String filename = String.Empty;

            string fullText = String.Empty;

            // The path is validated first. A missing or empty path raises FileNotExists and
            // returns false without opening the package.
            filename = fileObject.GetPhysicalFilename();

            if (!String.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                result = false;
                try
                {
                    // Get List of Page Text Lines
                    List<List<string>> textLinesPerPage = ExtractTextFromXps(filename);

                    // Loop throuh Page Text
                    foreach (List<string> linesTexts in textLinesPerPage)
                    {
                        // Loop through Text Lines
                        foreach (string textLine in linesTexts)
                        {
                            // Glyph strings are joined with no separator across lines and pages
                            // alike, so 'Total' and 'Due' become 'TotalDue'.
                            fullText += textLine;
                        }
                    }
                    // A document with no glyph text counts as a failure: the search is skipped and
                    // false is returned, but no could-not-read event is raised.
                    if(String.IsNullOrEmpty(fullText))
                    {
                        errorOccured = true;
                    }
                    else if (Common.SearchConfiguration.SearchInFileProperties)
                    {
                        // Properties are appended only after non-empty page text, and only when
                        // the shared configuration asks for them.
                        fullText += Common.GetExtendedFileProperties(filename);
                    }
                }
                catch
                {
                    errorOccured = true;                    
                    Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.Unknown);
                }
                if (!errorOccured)
                {
                    result = Common.SearchContentInString(fileObject, fullText);
                }
            }
            else
            {
                errorOccured = true;
                Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.FileNotExists);
            }
            return result;

        }


        /// <summary>
        /// Returns one list per page, in document then page order, holding that page's glyph
        /// strings in markup order. A page with no glyphs gives an empty list.
        /// </summary>
        private static List<List<string>> ExtractTextFromXps(string xpsFilePath)
        {
            List<List<string>> textValuesPerPage = new List<List<string>>();

            XpsDocument xpsDoc = new XpsDocument(xpsFilePath, FileAccess.Read);
            if (xpsDoc != null)
            {
                System.Windows.Xps.Packaging.IXpsFixedDocumentSequenceReader xpsSeqReader = xpsDoc.FixedDocumentSequenceReader;

                if (xpsSeqReader != null)
                {
                    foreach (System.Windows.Xps.Packaging.IXpsFixedDocumentReader fixedDoc in xpsSeqReader.FixedDocuments)
                    {
                        foreach (System.Windows.Xps.Packaging.IXpsFixedPageReader fixedPage in fixedDoc.FixedPages)
                        {
                            XmlReader xmlReader = fixedPage.XmlReader;
                            if (xmlReader != null)
                            {
                                List<string> textValues = new List<string>();
                                while (xmlReader.Read())
                                {
                                    // Name matches both the start and end tag of a Glyphs element;
                                    // the attribute test below drops end tags, which carry no
                                    // attributes.
                                    if (xmlReader.Name == "Glyphs")
                                    {
                                        if (xmlReader.HasAttributes && xmlReader.GetAttribute("UnicodeString") != null)
                                        {
                                            textValues.Add(xmlReader.GetAttribute("UnicodeString"));
                                        }
                                    }
                                }
                                textValuesPerPage.Add(textValues);
                            }
                        }
                    }
                    xpsSeqReader = null;
                }
                xpsDoc.Close();
                xpsDoc = null;
            }
            return textValuesPerPage;
        }

    }
}
