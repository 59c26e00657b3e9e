/*
 * Maps file extensions to FileType categories, which decide how ContentSearch reads a file.
 * Picture, audio and video types get only extended properties, and TifDocument gets IFilter text
 * plus properties. On the raw-byte path, XmlDocument gets declaration-based encoding and
 * RichTextfile gets RTF-to-text conversion. The table is built lazily by CreateFileTypeList on the
 * first read of FileTypes and can be replaced through the setter. GetFileTypeByExtension looks it
 * up after normalizing to lowercase with a leading dot.
 */
using System;
using System.Collections.Generic;

namespace MelteVan
{
    public class FileTypeAnalyzer
    {
        /// <summary>
        /// Backing table keyed by lowercase extension with a leading dot, null until FileTypes is
        /// first read or CreateFileTypeList runs. It uses the default case-sensitive comparer, so
        /// lookups rely on keys being lowercase.
        /// </summary>
        private static Dictionary<string, FileType> dictionaryFileTypes;

        /// <summary>
        /// The getter builds the built-in table when the field is null, so it never returns null;
        /// assigning null just forces a rebuild on the next read.
        /// </summary>
        public static Dictionary<string, FileType> FileTypes
        {
            get
            {
                if (dictionaryFileTypes == null)
                {
                    CreateFileTypeList();
                }

                return dictionaryFileTypes;
            }
            // Assigning a dictionary replaces the built-in table entirely; its keys must be
            // lowercase and start with a dot to match GetFileTypeByExtension.
            set
            {
                dictionaryFileTypes = value;
            }
        }


        /// <summary>
        /// Returns Unknown for null or empty input and for any extension not in the table, and the
        /// mapped type otherwise. For example, "DOCX" becomes ".docx" and yields
        /// WordDocumentOpenXml, and ".Log" yields Textfile.
        /// </summary>
        public static FileType GetFileTypeByExtension(string fileExtension)
        {
            FileType fileTypeValue = FileType.Unknown;

            // Reading FileTypes here also triggers the lazy build on first use.
            if (FileTypes != null)
                if (!string.IsNullOrEmpty(fileExtension))
                {
                    fileExtension = fileExtension.ToLower();

                    // The dot is added after lowercasing, so "pdf" and ".pdf" hit the same key. A
                    // full file name such as "a.pdf" is not split: it becomes ".a.pdf" and returns
                    // Unknown.
                    if (!fileExtension.StartsWith("."))
                    {
                        fileExtension = "." + fileExtension;
                    }

                    if (FileTypes.ContainsKey(fileExtension))
                    {
                        fileTypeValue = FileTypes[fileExtension];
                    }
                }
            
            return fileTypeValue;
        }

        /// <summary>
        /// Rebuilds the table from scratch, discarding any dictionary assigned through the setter.
        /// Dictionary.Add throws on a duplicate key, so each extension may be listed only once; a
        /// repeated line would make the first read of FileTypes throw.
        /// </summary>
        internal static void CreateFileTypeList()
        {
            dictionaryFileTypes = null;
            dictionaryFileTypes = new Dictionary<string, FileType>();

            // Executable File
            dictionaryFileTypes.Add(".com", FileType.ExecutableFile);
            // These extensions share ExecutableFile, which no branch in ContentSearch handles.
            // Such files take the default path: IFilter text plus properties, or raw bytes when
            // IFilter yields nothing.
            dictionaryFileTypes.Add(".exe", FileType.ExecutableFile);
            dictionaryFileTypes.Add(".dll", FileType.ExecutableFile);
            dictionaryFileTypes.Add(".pif", FileType.ExecutableFile);
            dictionaryFileTypes.Add(".cmd", FileType.ExecutableFile);
            dictionaryFileTypes.Add(".bat", FileType.ExecutableFile);
            dictionaryFileTypes.Add(".scr", FileType.ExecutableFile);

            // Registry File
            dictionaryFileTypes.Add(".reg", FileType.Registryfile);

            // Text File
            dictionaryFileTypes.Add(".txt", FileType.Textfile);
            // .log is classified exactly like .txt.
            dictionaryFileTypes.Add(".log", FileType.Textfile);

            // Rich Text File
            dictionaryFileTypes.Add(".rtf", FileType.RichTextfile);

            // CVS File
            dictionaryFileTypes.Add(".csv", FileType.Csvfile);

            // DIF File
            dictionaryFileTypes.Add(".dif", FileType.DataInterchangeFormat);

            // Adobe Acrobat PDF
            dictionaryFileTypes.Add(".pdf", FileType.PdfDocument);

            // XML Paper Specification
            dictionaryFileTypes.Add(".xps", FileType.XpsFile);

            // Open XML Paper Specification
            dictionaryFileTypes.Add(".oxps", FileType.OxpsFile);

            // E-Mail, Standard
            dictionaryFileTypes.Add(".eml", FileType.EMailStandardFile);

            // E-Mail, Outlook
            dictionaryFileTypes.Add(".msg", FileType.EMailMessageFile);

            // E-Mail, Outlook Express
            dictionaryFileTypes.Add(".dbx", FileType.EMailContainer);

            // E-Mail, mbox-style container
            dictionaryFileTypes.Add(".mbx", FileType.EMailContainer);


            #region Office Docs
            //--------------------------------
            // Office Docs
            //--------------------------------
            // Microsoft Word
            dictionaryFileTypes.Add(".wps", FileType.WorksDocument);
            // The older .doc and .dot share WordDocument, while the four variants on the following
            // lines share WordDocumentOpenXml; .wps above has its own WorksDocument type.
            dictionaryFileTypes.Add(".doc", FileType.WordDocument);
            dictionaryFileTypes.Add(".docx", FileType.WordDocumentOpenXml);
            dictionaryFileTypes.Add(".docm", FileType.WordDocumentOpenXml);
            dictionaryFileTypes.Add(".dot", FileType.WordDocument);
            dictionaryFileTypes.Add(".dotx", FileType.WordDocumentOpenXml);
            dictionaryFileTypes.Add(".dotm", FileType.WordDocumentOpenXml);

            // Microsoft Excel
            dictionaryFileTypes.Add(".xls", FileType.Spreadsheet);
            // .xlt and .xlsb join .xls as Spreadsheet, while the four extensions from .xlsm on map
            // to SpreadsheetOpenXml.
            dictionaryFileTypes.Add(".xlt", FileType.Spreadsheet);
            dictionaryFileTypes.Add(".xlsb", FileType.Spreadsheet);
            dictionaryFileTypes.Add(".xlsm", FileType.SpreadsheetOpenXml);
            dictionaryFileTypes.Add(".xlsx", FileType.SpreadsheetOpenXml);
            dictionaryFileTypes.Add(".xltm", FileType.SpreadsheetOpenXml);
            dictionaryFileTypes.Add(".xlam", FileType.SpreadsheetOpenXml);

            // Microsoft PowerPoint
            dictionaryFileTypes.Add(".ppt", FileType.Presentation);
            dictionaryFileTypes.Add(".pptx", FileType.PresentationOpenXml);
            dictionaryFileTypes.Add(".pptm", FileType.PresentationOpenXml);
            dictionaryFileTypes.Add(".potx", FileType.PresentationOpenXml);
            dictionaryFileTypes.Add(".potm", FileType.PresentationOpenXml);
            // .ppa and, further down, .thmx map to Presentation like .ppt; the rest of this group
            // maps to PresentationOpenXml.
            dictionaryFileTypes.Add(".ppa", FileType.Presentation);
            dictionaryFileTypes.Add(".ppam", FileType.PresentationOpenXml);
            dictionaryFileTypes.Add(".ppsx", FileType.PresentationOpenXml);
            dictionaryFileTypes.Add(".ppsm", FileType.PresentationOpenXml);
            dictionaryFileTypes.Add(".sldx", FileType.PresentationOpenXml);
            dictionaryFileTypes.Add(".sldm", FileType.PresentationOpenXml);
            dictionaryFileTypes.Add(".thmx", FileType.Presentation);

            // Microsoft OneNote
            dictionaryFileTypes.Add(".one", FileType.OneNoteDocument);

            // Microsoft Project
            dictionaryFileTypes.Add(".mpp", FileType.ProjectFile);
            // All three project extensions share ProjectFile.
            dictionaryFileTypes.Add(".mpt", FileType.ProjectFile);
            dictionaryFileTypes.Add(".mpx", FileType.ProjectFile);

            // Microsoft Access Database
            dictionaryFileTypes.Add(".mdb", FileType.DatabaseAccessFile);
            // .accdb gets DatabaseAccessFileX, a separate type from .mdb.
            dictionaryFileTypes.Add(".accdb", FileType.DatabaseAccessFileX);

            // Microsoft Data Files
            dictionaryFileTypes.Add(".dbf", FileType.DatabasedBase);

            // OpenDocument File
            dictionaryFileTypes.Add(".odt", FileType.OpenDocumentFile);
            // Every OpenDocument extension from .odt to .odb shares one type, so
            // GetFileTypeByExtension cannot tell text, spreadsheet or drawing documents apart.
            dictionaryFileTypes.Add(".ott", FileType.OpenDocumentFile);
            dictionaryFileTypes.Add(".odm", FileType.OpenDocumentFile);
            dictionaryFileTypes.Add(".ods", FileType.OpenDocumentFile);
            dictionaryFileTypes.Add(".ots", FileType.OpenDocumentFile);
            dictionaryFileTypes.Add(".odg", FileType.OpenDocumentFile);
            dictionaryFileTypes.Add(".otg", FileType.OpenDocumentFile);
            dictionaryFileTypes.Add(".odc", FileType.OpenDocumentFile);
            dictionaryFileTypes.Add(".odp", FileType.OpenDocumentFile);
            dictionaryFileTypes.Add(".otp", FileType.OpenDocumentFile);
            dictionaryFileTypes.Add(".odf", FileType.OpenDocumentFile);
            dictionaryFileTypes.Add(".odb", FileType.OpenDocumentFile);

            #endregion
            #region Pictures

            //--------------------------------
            // Pictures
            //--------------------------------
            // TIF
            dictionaryFileTypes.Add(".tif", FileType.TifDocument);
            // Both TIF spellings map to TifDocument, kept apart from PictureFile. ContentSearch
            // runs IFilter on TifDocument files and then appends extended properties, whereas
            // PictureFile files get only properties.
            dictionaryFileTypes.Add(".tiff", FileType.TifDocument);

            // Other
            dictionaryFileTypes.Add(".bmp", FileType.PictureFile);
            // PictureFile files skip IFilter in ContentSearch and are searched in their extended
            // properties; if those come back empty, their raw bytes are searched.
            dictionaryFileTypes.Add(".eps", FileType.PictureFile);
            dictionaryFileTypes.Add(".jpg", FileType.PictureFile);
            dictionaryFileTypes.Add(".jpeg", FileType.PictureFile);
            dictionaryFileTypes.Add(".gif", FileType.PictureFile);
            dictionaryFileTypes.Add(".png", FileType.PictureFile);
            dictionaryFileTypes.Add(".psd", FileType.PictureFile);
            dictionaryFileTypes.Add(".svg", FileType.PictureFile);
            dictionaryFileTypes.Add(".ico", FileType.PictureFile);
            dictionaryFileTypes.Add(".wmf", FileType.PictureFile);
            dictionaryFileTypes.Add(".raw", FileType.PictureFile);

            #endregion
            #region Sounds

            //--------------------------------
            // Sounds
            //--------------------------------
            dictionaryFileTypes.Add(".aac", FileType.AudioFile);
            // AudioFile gets the same treatment as PictureFile: properties only, with raw bytes as
            // the fallback.
            dictionaryFileTypes.Add(".ac3", FileType.AudioFile);
            dictionaryFileTypes.Add(".aif", FileType.AudioFile);
            dictionaryFileTypes.Add(".aiff", FileType.AudioFile);
            dictionaryFileTypes.Add(".cda", FileType.AudioFile);
            dictionaryFileTypes.Add(".mp3", FileType.AudioFile);
            dictionaryFileTypes.Add(".mid", FileType.AudioFile);
            dictionaryFileTypes.Add(".ogg", FileType.AudioFile);
            dictionaryFileTypes.Add(".vox", FileType.AudioFile);
            dictionaryFileTypes.Add(".wav", FileType.AudioFile);
            dictionaryFileTypes.Add(".wma", FileType.AudioFile);
            dictionaryFileTypes.Add(".ram", FileType.AudioFile);

            #endregion
            #region Videos

            //--------------------------------
            // Videos
            //--------------------------------
            dictionaryFileTypes.Add(".3gp", FileType.VideoFile);
            // VideoFile is handled the same way as AudioFile and PictureFile.
            dictionaryFileTypes.Add(".asf", FileType.VideoFile);
            dictionaryFileTypes.Add(".avi", FileType.VideoFile);
            dictionaryFileTypes.Add(".fla", FileType.VideoFile);
            dictionaryFileTypes.Add(".flv", FileType.VideoFile);
            dictionaryFileTypes.Add(".f4v", FileType.VideoFile);
            dictionaryFileTypes.Add(".m2p", FileType.VideoFile);
            dictionaryFileTypes.Add(".m4v", FileType.VideoFile);
            dictionaryFileTypes.Add(".mkv", FileType.VideoFile);
            dictionaryFileTypes.Add(".mp4", FileType.VideoFile);
            dictionaryFileTypes.Add(".mpg", FileType.VideoFile);
            dictionaryFileTypes.Add(".mpeg", FileType.VideoFile);
            dictionaryFileTypes.Add(".mov", FileType.VideoFile);
            dictionaryFileTypes.Add(".swf", FileType.VideoFile);
            dictionaryFileTypes.Add(".ts", FileType.VideoFile);
            dictionaryFileTypes.Add(".vob", FileType.VideoFile);
            dictionaryFileTypes.Add(".webm", FileType.VideoFile);
            dictionaryFileTypes.Add(".wmv", FileType.VideoFile);

            #endregion
            #region Web Files

            //--------------------------------
            // Web Files
            //--------------------------------
            dictionaryFileTypes.Add(".htm", FileType.HtmlFile);
            dictionaryFileTypes.Add(".html", FileType.HtmlFile);
            // .css is filed under HtmlFile, the same type as .htm and .html.
            dictionaryFileTypes.Add(".css", FileType.HtmlFile);

            // XML Files
            dictionaryFileTypes.Add(".xml", FileType.XmlDocument);
            // XmlDocument files that IFilter cannot read are searched as raw bytes, with the
            // encoding taken from the XML declaration on their first line instead of a byte-order
            // mark.
            dictionaryFileTypes.Add(".xsl", FileType.XmlDocument);
            dictionaryFileTypes.Add(".xsd", FileType.XmlDocument);
            dictionaryFileTypes.Add(".resx", FileType.XmlDocument);

            // Archives
            dictionaryFileTypes.Add(".zip", FileType.ZipArchiveFile);
            // Each archive extension has its own type, and none has a branch in ContentSearch, so
            // all take the default IFilter path.
            dictionaryFileTypes.Add(".gz", FileType.GnuZipArchiveFile);
            dictionaryFileTypes.Add(".jar", FileType.JavaArchiveFile);
            dictionaryFileTypes.Add(".tar", FileType.TarArchiveFile);
            dictionaryFileTypes.Add(".bz2", FileType.BZip2ArchiveFile);

            // Certificates
            dictionaryFileTypes.Add(".p7m", FileType.SignedOrEncryptedFile);
            // Both extensions share SignedOrEncryptedFile.
            dictionaryFileTypes.Add(".p7s", FileType.SignedOrEncryptedFile);

            #endregion
        }
    }
}
