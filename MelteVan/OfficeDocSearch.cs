/*
 * Extracts plain text from Word, Excel and PowerPoint Open XML packages with the Open XML SDK and
 * hands it to the shared content search. SearchContentInFile picks an extractor from the item's
 * FileType. Each extractor opens the file read-only and gathers the body text. It then appends
 * Company and Manager, followed by the package properties Title, Description, Subject, Creator,
 * Category and LastModifiedBy, each ending in CRLF. When an exception escapes an extractor, the
 * file is reported through Common.RaiseEventFileCouldNotRead and the search does not run.
 */
using System;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;

namespace MelteVan
{
    /// <summary>
    /// Class to search inside OpenXML file formats for .docx, .xlsx and .pptx 
    /// </summary>
    /// <remarks>
    /// based on MS Open XML SDK
    /// </remarks>
    public class OfficeDocSearch
    {
        /// <summary>
        /// Placed after each spreadsheet cell and each non-empty slide paragraph, so neighbouring
        /// values do not run together in the searched text.
        /// </summary>
        private const string separatorChar = "\t";
        /// <summary>
        /// Ends the body text block and every appended property value.
        /// </summary>
        private const string newTextLine = "\r\n";

        /// <summary>
        /// Forwards to the shared configuration in Common; this class keeps no settings of its own.
        /// </summary>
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
            String fullText = String.Empty;

            // The path is checked before any extractor runs. A missing or empty path is reported
            // as FileNotExists, and false is returned without opening anything.
            filename = fileObject.GetPhysicalFilename();

            if (!String.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                result = false;
                try
                {
                    // Only the three Open XML types have an extractor. For any other FileType,
                    // fullText stays empty and that empty string is still passed to the search
                    // below.
                    switch (fileObject.Type)
                    {
                        case FileType.WordDocumentOpenXml:
                            fullText = OfficeDocSearch.GetWordDocumentContent(filename);
                            break;
                        // GetSpreadsheetContent catches its own exceptions, so a broken workbook
                        // yields partial or empty text here and never reaches the catch block;
                        // Word and presentation failures do reach it.
                        case FileType.SpreadsheetOpenXml:
                            fullText = OfficeDocSearch.GetSpreadsheetContent(filename);
                            break;
                        case FileType.PresentationOpenXml:
                            fullText = OfficeDocSearch.GetPresentationContent(filename);
                            break;
                    }
                }
                catch
                {
                    // Any exception from the Word or presentation extractor lands here. It is
                    // reported as Unknown and the search is skipped, leaving the result false.
                    errorOccured = true;
                    Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.Unknown);
                }
                if (!errorOccured)
                {
                    // The method's result is whatever the shared string search decides for the
                    // gathered text.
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
        /// Reads the main body text, then the metadata lines. The document is opened read-only
        /// (second argument false) and disposed by the using block.
        /// </summary>
        public static string GetWordDocumentContent(string filename)
        {
            string text = String.Empty;
            Body docBody = null;

            using (WordprocessingDocument wordprocessingDocument = WordprocessingDocument.Open(filename, false))
            {
                if(wordprocessingDocument != null)
                {
                    // A package with no MainDocumentPart throws here, and SearchContentInFile
                    // reports that as Unknown.
                    docBody = wordprocessingDocument.MainDocumentPart.Document.Body;
                    if (docBody != null)
                    {
                        // InnerText concatenates the text of every descendant with no separator,
                        // so adjacent paragraphs run together; for example, paragraphs 'Hello' and
                        // 'World' give 'HelloWorld'.
                        text = docBody.InnerText;
                        if(!String.IsNullOrEmpty(text))
                        {
                            // CRLF is added only when the body had text, so an empty body does not
                            // produce a leading blank line.
                            text += newTextLine;
                        }
                    }
                    if (wordprocessingDocument.ExtendedFilePropertiesPart != null && wordprocessingDocument.ExtendedFilePropertiesPart.Properties != null)
                    {
                        // Company and Manager are each added only when the element exists and has
                        // non-empty text.
                        if (wordprocessingDocument.ExtendedFilePropertiesPart.Properties.Company != null && !String.IsNullOrEmpty(wordprocessingDocument.ExtendedFilePropertiesPart.Properties.Company.Text) )
                        {
                            text = text + wordprocessingDocument.ExtendedFilePropertiesPart.Properties.Company.Text + newTextLine;
                        }
                        if (wordprocessingDocument.ExtendedFilePropertiesPart.Properties.Manager != null && !String.IsNullOrEmpty(wordprocessingDocument.ExtendedFilePropertiesPart.Properties.Manager.Text))
                        {
                            text = text + wordprocessingDocument.ExtendedFilePropertiesPart.Properties.Manager.Text + newTextLine;
                        }
                    }
                    // Package properties are appended in a fixed order, skipping null or empty
                    // values. For example, Title 'Plan' and Subject 'Budget' with the rest empty
                    // add 'Plan\r\nBudget\r\n'.
                    if (wordprocessingDocument.PackageProperties != null)
                    {
                        if (!String.IsNullOrEmpty(wordprocessingDocument.PackageProperties.Title))
                        {
                            text = text + wordprocessingDocument.PackageProperties.Title + newTextLine;
                        }
                        if (!String.IsNullOrEmpty(wordprocessingDocument.PackageProperties.Description))
                        {
                            text = text + wordprocessingDocument.PackageProperties.Description + newTextLine;
                        }
                        if (!String.IsNullOrEmpty(wordprocessingDocument.PackageProperties.Subject))
                        {
                            text = text + wordprocessingDocument.PackageProperties.Subject + newTextLine;
                        }
                        if (!String.IsNullOrEmpty(wordprocessingDocument.PackageProperties.Creator))
                        {
                            text = text + wordprocessingDocument.PackageProperties.Creator + newTextLine;
                        }
                        if (!String.IsNullOrEmpty(wordprocessingDocument.PackageProperties.Category))
                        {
                            text = text + wordprocessingDocument.PackageProperties.Category + newTextLine;
                        }
                        if (!String.IsNullOrEmpty(wordprocessingDocument.PackageProperties.LastModifiedBy))
                        {
                            text = text + wordprocessingDocument.PackageProperties.LastModifiedBy + newTextLine;
                        }
                    }
                    wordprocessingDocument.Close();
                    wordprocessingDocument.Dispose();
                }
            }

            return text;
        }

        /// <summary>
        /// Walks every worksheet's cells, then appends the metadata lines. Unlike the Word and
        /// presentation readers, it swallows every exception and returns whatever text it had built
        /// by then, possibly empty.
        /// </summary>
        public static string GetSpreadsheetContent(string filename)
        {
            string text = String.Empty;
            string texttab = String.Empty;

            try
            {
                SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(filename, false);

                if (spreadsheetDocument != null)
                {
                    // The shared string table is optional in a package. When it is absent,
                    // shared-string cells are skipped below rather than emitted as raw indexes.
                    SharedStringTable sharedStringTable = spreadsheetDocument.WorkbookPart.SharedStringTablePart != null ? spreadsheetDocument.WorkbookPart.SharedStringTablePart.SharedStringTable : null;
                    int idx;
                    foreach (WorksheetPart worksheetPart in spreadsheetDocument.WorkbookPart.WorksheetParts)
                    {
                        // Only cells under SheetData elements are read.
                        foreach (SheetData sheetData in worksheetPart.Worksheet.Elements<SheetData>())
                        {
                            if (sheetData.HasChildren)
                            {
                                foreach (Row row in sheetData.Elements<Row>())
                                {
                                    foreach (Cell cell in row.Elements<Cell>())
                                    {
                                        try
                                        {
                                            // InnerText joins the text of the cell's child
                                            // elements; for a shared-string cell, that text is an
                                            // index into the shared string table.
                                            texttab = cell.InnerText;
                                            if (cell.DataType == CellValues.SharedString)
                                            {
                                                if (sharedStringTable != null)
                                                {
                                                    // Example: a shared-string cell whose text is '4'
                                                    // emits the fifth entry of the table plus a tab. A
                                                    // non-numeric or out-of-range index throws, and the
                                                    // empty catch skips just that cell.
                                                    idx = int.Parse(texttab);
                                                    text += sharedStringTable.ChildElements[idx].InnerText.ToString() + separatorChar;
                                                }
                                            }
                                            else
                                            {
                                                // Other cells are emitted as their raw text plus a
                                                // tab, so values follow one another row after row
                                                // with no line breaks between rows.
                                                text += texttab + separatorChar;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (spreadsheetDocument.ExtendedFilePropertiesPart != null && spreadsheetDocument.ExtendedFilePropertiesPart.Properties != null)
                    {
                        // Here only null is checked, so a present but empty Company or Manager
                        // element still adds a bare CRLF, which the Word reader does not do.
                        if (spreadsheetDocument.ExtendedFilePropertiesPart.Properties.Company != null)
                        {
                            text = text + spreadsheetDocument.ExtendedFilePropertiesPart.Properties.Company.Text + newTextLine;
                        }
                        if (spreadsheetDocument.ExtendedFilePropertiesPart.Properties.Manager != null)
                        {
                            text = text + spreadsheetDocument.ExtendedFilePropertiesPart.Properties.Manager.Text + newTextLine;
                        }
                    }
                    if (spreadsheetDocument.PackageProperties != null)
                    {
                        if (!String.IsNullOrEmpty(spreadsheetDocument.PackageProperties.Title))
                        {
                            text = text + spreadsheetDocument.PackageProperties.Title + newTextLine;
                        }
                        if (!String.IsNullOrEmpty(spreadsheetDocument.PackageProperties.Description))
                        {
                            text = text + spreadsheetDocument.PackageProperties.Description + newTextLine;
                        }
                        if (!String.IsNullOrEmpty(spreadsheetDocument.PackageProperties.Subject))
                        {
                            text = text + spreadsheetDocument.PackageProperties.Subject + newTextLine;
                        }
                        if (!String.IsNullOrEmpty(spreadsheetDocument.PackageProperties.Creator))
                        {
                            text = text + spreadsheetDocument.PackageProperties.Creator + newTextLine;
                        }
                        if (!String.IsNullOrEmpty(spreadsheetDocument.PackageProperties.Category))
                        {
                            text = text + spreadsheetDocument.PackageProperties.Category + newTextLine;
                        }
                        if (!String.IsNullOrEmpty(spreadsheetDocument.PackageProperties.LastModifiedBy))
                        {
                            text = text + spreadsheetDocument.PackageProperties.LastModifiedBy + newTextLine;
                        }
                    }
                    spreadsheetDocument.Close();
                    spreadsheetDocument.Dispose();
                }
            }
            catch
            {
            }

            return text;
        }

        /// <summary>
        /// Extracts the text of every slide; passing -1 tells GetAllTextInSlide to use the full
        /// slide range.
        /// </summary>
        public static string GetPresentationContent(string filename)
        {
            string text = String.Empty;

            text = GetAllTextInSlide(filename, -1);

            return text;
        }

        /// <summary>
        /// slideIndex is one-based, so 1 selects the first slide. A negative value means all
        /// slides, as in the overload above.
        /// </summary>
        public static string GetPresentationContent(string filename, int slideIndex)
        {
            string text = String.Empty;

            text = GetAllTextInSlide(filename, slideIndex);

            return text;
        }

        /// <summary>
        /// Collects text from the selected slides in SlideIdList order, resolving each slide id to
        /// its SlidePart, then appends the metadata lines. Exceptions, such as one from an index
        /// past the last slide, pass to the caller.
        /// </summary>
        private static string GetAllTextInSlide(string presentationFile, int slideIndex)
        {
            int countSlides = 0;
            int startSlide = 0;
            int endSlide = 0;

            string text = String.Empty;
            string relId = String.Empty;

            SlidePart slidePart = null;
            Presentation presentation = null;
            DocumentFormat.OpenXml.Packaging.PresentationPart presentationPart = null;
            
            // Open the presentation as read-only.
            using (DocumentFormat.OpenXml.Packaging.PresentationDocument pDoc = DocumentFormat.OpenXml.Packaging.PresentationDocument.Open(presentationFile, false))
            {
                presentationPart = pDoc.PresentationPart;
                if (presentationPart != null && presentationPart.Presentation != null)
                {
                    presentation = presentationPart.Presentation;
                    if (presentation != null && presentation.SlideIdList != null)
                    {
                        // Get the collection of SlideId
                        DocumentFormat.OpenXml.OpenXmlElementList slideIds = presentation.SlideIdList.ChildElements;

                        // Get the count of slide ids in the collection
                        countSlides = slideIds.Count;

                        // Define end point of slide id collection to the last slide
                        endSlide = countSlides;

                        // Example: slideIndex 3 sets startSlide to 2 and endSlide to 3, so the
                        // loop runs once over position 2, the third slide. With -1 the loop covers
                        // positions 0 to countSlides - 1.
                        if (slideIndex >= 0)
                        {
                            // Set the index position for the specific single slide
                            // since slide ids are zero based we need to decrement the passed parameter
                            // in other words: we subtract 1
                            startSlide = slideIndex - 1;
                            endSlide = slideIndex;          // the index position after the specific single slide
                        }

                        // slideIndex is reused as the loop counter, because the caller's value is
                        // no longer needed after startSlide and endSlide are set.
                        for (slideIndex = startSlide; slideIndex < endSlide; slideIndex++)
                        {
                            // Get the relationship ID of the slide
                            relId = (slideIds[slideIndex] as SlideId).RelationshipId;

                            // Get the slide part
                            slidePart = (SlidePart)presentationPart.GetPartById(relId);

                            // Call the GetAllTextInSlide function to extract all the text from the slide
                            text += GetAllTextInSlide(slidePart);
                        }
                        presentation = null;
                    }
                    presentationPart = null;
                }
                if (pDoc.ExtendedFilePropertiesPart != null && pDoc.ExtendedFilePropertiesPart.Properties != null)
                {
                    // Company and Manager text are appended whenever the elements exist, even if
                    // empty. Metadata is added whether or not the presentation had any slides.
                    if (pDoc.ExtendedFilePropertiesPart.Properties.Company != null)
                    {
                        text = text + pDoc.ExtendedFilePropertiesPart.Properties.Company.Text + newTextLine;
                    }
                    if (pDoc.ExtendedFilePropertiesPart.Properties.Manager != null)
                    {
                        text = text + pDoc.ExtendedFilePropertiesPart.Properties.Manager.Text + newTextLine;
                    }
                }
                if (pDoc.PackageProperties != null)
                {
                    if (!String.IsNullOrEmpty(pDoc.PackageProperties.Title))
                    {
                        text = text + pDoc.PackageProperties.Title + newTextLine;
                    }
                    if (!String.IsNullOrEmpty(pDoc.PackageProperties.Description))
                    {
                        text = text + pDoc.PackageProperties.Description + newTextLine;
                    }
                    if (!String.IsNullOrEmpty(pDoc.PackageProperties.Subject))
                    {
                        text = text + pDoc.PackageProperties.Subject + newTextLine;
                    }
                    if (!String.IsNullOrEmpty(pDoc.PackageProperties.Creator))
                    {
                        text = text + pDoc.PackageProperties.Creator + newTextLine;
                    }
                    if (!String.IsNullOrEmpty(pDoc.PackageProperties.Category))
                    {
                        text = text + pDoc.PackageProperties.Category + newTextLine;
                    }
                    if (!String.IsNullOrEmpty(pDoc.PackageProperties.LastModifiedBy))
                    {
                        text = text + pDoc.PackageProperties.LastModifiedBy + newTextLine;
                    }
                }
                pDoc.Close();
                pDoc.Dispose();
            }
            return text;
        }

        /// <summary>
        /// Builds the text of one slide: the text runs of each Drawing paragraph are joined without
        /// spaces, and the paragraph is followed by a tab. For example, runs 'Q3 ' and 'Sales' give
        /// 'Q3 Sales\t'.
        /// </summary>
        private static string GetAllTextInSlide(SlidePart slidePart)
        {
            string text = String.Empty;

            // Iterate through all the paragraphs in the slide
            if(slidePart != null && slidePart.Slide != null)
            {
                foreach (DocumentFormat.OpenXml.Drawing.Paragraph paragraph in slidePart.Slide.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>())
                {
                    // Create a new StringBuilder object for each paragraph, use the StringBuilder object to create a full paragraph string
                    System.Text.StringBuilder paragraphText = new System.Text.StringBuilder();

                    // Iterate through all the text in the paragraph
                    foreach (DocumentFormat.OpenXml.Drawing.Text textElement in paragraph.Descendants<DocumentFormat.OpenXml.Drawing.Text>())
                    {
                        paragraphText.Append(textElement.Text);
                    }

                    // Paragraphs with no text are skipped, so empty placeholders add no stray
                    // tabs.
                    if (paragraphText.Length > 0)
                    {
                        // Add the text from each paragraph 
                        text = text + paragraphText.ToString() + separatorChar;
                    }
                    paragraphText = null;
                }
            }

            return text;
        }
    }
}
