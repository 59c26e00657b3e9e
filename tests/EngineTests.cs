/*
 * Runs the file engine on folders built per test and checks which files it finds, which
 * classifications hit and which files cannot be read. The constructor installs a fresh
 * SearchConfiguration on the static MelteVan.Common and subscribes handlers to its static events;
 * Dispose removes them, so each test instance sees only its own reports. FileSearch.SearchFiles
 * walks SearchPathList and raises FileWasFound for each match. Each handler records the name and,
 * if content search is on, starts the content search for that file or archive entry. The hits,
 * found and unread lists fill as the events arrive and are sorted once the search returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using MelteVan;
using Xunit;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Trackhound.Tests
{
    /// <summary>
    /// Drives the engine as frmMain does: the configuration on MelteVan.Common, handlers on its
    /// static events. The "Engine" collection keeps these tests from running side by side.
    /// </summary>
    [Collection("Engine")]
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// The path list and leave-out list are created here because the tests and Search add to
        /// them rather than replace them; "*" lets every file name through unless a test narrows
        /// it.
        /// </summary>
        private readonly SearchConfiguration config = new SearchConfiguration { SearchPathList = new List<string>(), FileSearchPattern = "*", LeaveOutFilePattern = new List<string>() };
        private readonly List<string> found = new List<string>();
        private readonly List<string> hits = new List<string>();
        private readonly List<string> unread = new List<string>();

        public EngineTests()
        {
            // The engine reads its configuration from this static property, so it must be set
            // before any search runs.
            Common.SearchConfiguration = config;
            Common.MainExtractPath = LibraryTests.NewFolder();
            Common.DirectoryScanStarted += Ignore;
            Common.FileScanInfo += Ignore;
            Common.FileWasFound += FileWasFound;
            ArchiveFileSearch.FileWasFoundInArchive += FileWasFoundInArchive;
            Common.ContentWasFound += ContentWasFound;
            Common.FileCouldNotRead += FileCouldNotRead;
        }

        public void Dispose()
        {
            Common.DirectoryScanStarted -= Ignore;
            Common.FileScanInfo -= Ignore;
            Common.FileWasFound -= FileWasFound;
            ArchiveFileSearch.FileWasFoundInArchive -= FileWasFoundInArchive;
            Common.ContentWasFound -= ContentWasFound;
            Common.FileCouldNotRead -= FileCouldNotRead;
        }

        private void Ignore<T>(object sender, T e) { }

        private void FileWasFound(object sender, FileWasFoundArgs e)
        {
            found.Add(e.Info.Name);
            // The content search is run from inside the find event, so hits for a file arrive
            // while the file search is still walking the folder.
            if (config.SearchContent) Common.SearchContentInFile(e.Info);
        }

        private void FileWasFoundInArchive(object sender, FileWasFoundInArchiveArgs e)
        {
            IFoundItem item = e.FoundItem;
            found.Add(item.Info.Name);
            // Entries flagged CountOnlyItem are still recorded as found but never searched for
            // content.
            if (!e.CountOnlyItem && config.SearchContent) Common.SearchContentInArchiveFile(ref item);
        }

        /// <summary>
        /// Records name:classification, for example "a.txt:Both", so one file that several
        /// classifications hit gives several entries.
        /// </summary>
        private void ContentWasFound(object sender, ContentWasFoundArgs e) => hits.Add(e.FoundItem.Info.Name + ":" + e.FoundItem.Classification);

        private void FileCouldNotRead(object sender, FileCouldNotReadArgs e) => unread.Add(e.FoundItem.Info.Name);

        /// <summary>
        /// Adds an active classification under key Count + 1, so keys run 1, 2, 3 in call order.
        /// `all` requires every expression, and `caseSensitive` turns on case-sensitive matching.
        /// </summary>
        private ContentSearchConfiguration Classify(string name, bool all, bool caseSensitive, params string[] expressions)
        {
            var classification = new ContentSearchConfiguration { IsActive = true, Classification = name, SearchAllExpressions = all, UseCaseSensitivity = caseSensitive };
            classification.SearchExpressionList.AddRange(expressions);
            config.ContentSearchConfigurations.Add(config.ContentSearchConfigurations.Count + 1, classification);
            return classification;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Dictionary<int, IContentSearchConfiguration> ClassificationsOfAnotherConfiguration() => new SearchConfiguration().ContentSearchConfigurations;

        private void Search(string folder)
        {
            // SearchPathList is never cleared, so each test calls Search once; a second call would
            // search the first folder again.
            config.SearchPathList.Add(folder);
            FileSearch.SearchFiles();
            // Sorting uses the default comparer, so the expected arrays in the tests are written
            // in sorted order.
            found.Sort();
            hits.Sort();
            unread.Sort();
        }

        [Fact]
        public void FileSearchKeepsPatternLeaveOutSizeAndDate()
        {
            string folder = LibraryTests.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            foreach (string name in new[] { "a.txt", "sub/b.txt", "skip.txt", "c.log", "old.txt" })
            {
                File.WriteAllText(Path.Combine(folder, name), "text");
            }
            // big.txt has 200 bytes, above the end value of 100, so the size limitation drops it.
            File.WriteAllText(Path.Combine(folder, "big.txt"), new string('x', 200));
            // old.txt gets a write time far in the past; with the date limitation on and the
            // configuration's own range, the expected list shows it left out.
            File.SetLastWriteTime(Path.Combine(folder, "old.txt"), new DateTime(2000, 1, 1));
            config.FileSearchPattern = "*.txt";
            config.LeaveOutFilePattern.Add("skip*");
            // "*.tx" does not drop a.txt, as the expected list shows: a leave-out pattern must
            // match the whole name.
            config.LeaveOutFilePattern.Add("*.tx");
            config.UseFilesizeLimitation = true;
            config.FilesizeLimitationStartValue = 1;
            config.FilesizeLimitationEndValue = 100;
            config.UseDateTimeLimitation = true;
            Search(folder);
            // b.txt sits in sub, so subfolders are searched, and names are reported without their
            // folder.
            Assert.Equal(new[] { "a.txt", "b.txt" }, found);
        }

        [Fact]
        public void TarGzEntryInSubfolderIsFoundByNameAndContent()
        {
            string folder = LibraryTests.NewFolder();
            // The tar stream is wrapped in gzip, so the engine has to unpack twice; UTF-8 keeps
            // the umlaut in the entry name.
            using (var tar = new TarOutputStream(new GZipOutputStream(File.Create(Path.Combine(folder, "data.tar.gz"))), Encoding.UTF8))
            {
                byte[] data = Encoding.UTF8.GetBytes("monthly Omega report");
                foreach (string name in new[] { "docs/Bericht-\u00fc.txt", "docs/skip.txt" })
                {
                    TarEntry entry = TarEntry.CreateTarEntry(name);
                    // The tar header carries the size, so it is set before PutNextEntry writes the
                    // header.
                    entry.Size = data.Length;
                    tar.PutNextEntry(entry);
                    tar.Write(data, 0, data.Length);
                    tar.CloseEntry();
                }
            }
            config.SearchContent = true;
            config.UseDateTimeLimitation = true;
            config.LeaveOutFilePattern.Add("skip*");
            // Case-insensitive "omega" matches the "Omega" in the entry text.
            Classify("K", false, false, "omega");
            Search(folder);
            string entryName = Path.Combine("docs", "Bericht-\u00fc.txt");
            // The gzip file, the tar inside it and the entry are all reported. The entry keeps its
            // docs folder, joined with the platform separator, while skip.txt is left out.
            Assert.Equal(new[] { "data.tar", "data.tar.gz", entryName }, found);
            Assert.Equal(new[] { entryName + ":K" }, hits);
            Assert.Empty(unread);

            string plainTar = Path.Combine(LibraryTests.NewFolder(), "plain.tar");
            using (var plain = new TarOutputStream(File.Create(plainTar), Encoding.UTF8))
            {
                plain.PutNextEntry(TarEntry.CreateTarEntry("a.txt"));
                plain.CloseEntry();
            }
            // An item that names a file absent from the tar; ExtractFile returns false for it.
            IFoundItem missing = new FoundItem();
            missing.Info.Name = "missing.txt";
            missing.Info.ParentItem = new FileItem { File = new FileInfo(plainTar), Type = FileType.TarArchiveFile };
            Assert.False(ArchiveFileSearch.ExtractFile(ref missing));

            // Content search off, so the handlers only record; the extra handler collects the type
            // of each reported entry.
            config.SearchContent = false;
            var types = new List<FileType>();
            EventHandler<FileWasFoundInArchiveArgs> typeOf = (sender, e) => types.Add(e.FoundItem.Info.Type);
            ArchiveFileSearch.FileWasFoundInArchive += typeOf;
            ArchiveFileSearch.SearchFiles(missing.Info.ParentItem);
            ArchiveFileSearch.FileWasFoundInArchive -= typeOf;
            // Single also asserts that the plain tar yields exactly one entry, the empty a.txt.
            Assert.Equal(FileType.Textfile, Assert.Single(types));
        }

        [Fact]
        public void ContentSearchKeepsAllExpressionsExclusionAndCase()
        {
            string folder = LibraryTests.NewFolder();
            File.WriteAllText(Path.Combine(folder, "a.txt"), "Alpha Beta Gamma");
            using (var doc = WordprocessingDocument.Create(Path.Combine(folder, "b.docx"), WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(new W.Run(new W.Text("Alpha Beta Gamma Delta")))));
            }
            LibraryTests.MakePdf(folder, "c.pdf", "Alpha Gamma");
            using (var doc = SpreadsheetDocument.Create(Path.Combine(folder, "d.xlsx"), SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart book = doc.AddWorkbookPart();
                WorksheetPart sheet = book.AddNewPart<WorksheetPart>();
                sheet.Worksheet = new S.Worksheet(new S.SheetData(new S.Row(new S.Cell { DataType = S.CellValues.InlineString, InlineString = new S.InlineString(new S.Text("Alpha Beta")) })));
                book.Workbook = new S.Workbook(new S.Sheets(new S.Sheet { Id = book.GetIdOfPart(sheet), SheetId = 1, Name = "S" }));
            }
            // e.xls and f.xps hold plain text under those extensions, and the expected list shows
            // them reported through FileCouldNotRead.
            File.WriteAllText(Path.Combine(folder, "e.xls"), "no OLE DB on Mono");
            File.WriteAllText(Path.Combine(folder, "f.xps"), "no XPS reader on Mono");
            config.SearchContent = true;
            // The classifications live in the dictionary of another configuration, whose owner can
            // be reclaimed by the collection below.
            config.ContentSearchConfigurations = ClassificationsOfAnotherConfiguration();
            Classify("Both", true, false, "Alpha", "Beta");
            ContentSearchConfiguration gamma = Classify("Gamma", true, false, "Gamma");
            gamma.UseExclusionExpression = true;
            // b.docx contains "Delta", so this lower-case exclusion takes it out of Gamma.
            gamma.ExclusionExpressionList.Add("delta");
            // Case-sensitive "alpha" matches none of the files, since each writes "Alpha".
            Classify("Case", false, true, "alpha");
            Classify("Greek", false, false, "Gamma");
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Search(folder);
            // Traced per file: a.txt (Alpha Beta Gamma) hits Both, Gamma and Greek; b.docx adds
            // Delta, which drops Gamma; c.pdf (Alpha Gamma) lacks Beta, so it hits Gamma and
            // Greek; d.xlsx (Alpha Beta) hits only Both.
            Assert.Equal(new[] { "a.txt:Both", "a.txt:Gamma", "a.txt:Greek", "b.docx:Both", "b.docx:Greek", "c.pdf:Gamma", "c.pdf:Greek", "d.xlsx:Both" }, hits);
            Assert.Equal(new[] { "e.xls", "f.xps" }, unread);
        }
    }
}
