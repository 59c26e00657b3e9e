/*
 * Builds a small mail store on disk and walks its Inbox through CydeTro.Common with a content
 * search for "hello". The mails are a plain one, a draft, one with a zip attachment and a forward
 * that carries another mail with a text file attached. Static event handlers pass each scanned
 * item's text, each saved attachment and each file found in a mail file or archive to the matching
 * MelteVan.Common search. Every ContentWasFound is recorded as a subject or a file name. The
 * handlers are attached before the logon and detached in a finally block, because the events are
 * static and would keep calling this instance in later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CydeTro;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using MelteVan;
using Xunit;

namespace Trackhound.Tests
{
    /// <summary>
    /// A content search of a mail store, driven as frmMain drives it: item texts go to
    /// SearchContentInText, saved attachments to SearchContentInFile, files found in mail files and
    /// archives to the container searches.
    /// </summary>
    [Collection("Engine")]
    public class ContentSearchTests
    {
        /// <summary>
        /// One entry per ContentWasFound, with duplicates kept, so an item reported twice would
        /// make the final assertion fail.
        /// </summary>
        private readonly List<string> hits = new List<string>();

        /// <summary>
        /// A no-op handler; its type parameter is inferred from each event's argument type when it
        /// is subscribed.
        /// </summary>
        private void Ignore<T>(object sender, T e) { }

        private void ItemScan(object sender, ItemScanArgs e)
        {
            // Only the start of an item scan triggers a search; the cast throws
            // InvalidCastException if the item is not a CydeTro.MailItem.
            if (e.IsStarted) MelteVan.Common.SearchContentInText(e.Item, ((CydeTro.MailItem)e.Item).GetTextContent());
        }

        /// <summary>
        /// The saved attachment is described by its folder and name, with FullName joining the two
        /// so the file search can open it from disk.
        /// </summary>
        private void AttachmentScan(object sender, AttachmentWasFoundArgs e) =>
            MelteVan.Common.SearchContentInFile(new FileItem { Name = e.Item.FileName, ExtractPath = e.Item.PathName, FullName = Path.Combine(e.Item.PathName, e.Item.FileName) });

        private void FoundInContainer(object sender, FileWasFoundInContainerArgs e)
        {
            IFoundItem item = e.FoundItem;
            // A property of the event arguments cannot be passed by ref, so the search works on a
            // local copy.
            MelteVan.Common.SearchContentInContainerFile(ref item);
        }

        private void FoundInArchive(object sender, FileWasFoundInArchiveArgs e)
        {
            IFoundItem item = e.FoundItem;
            // Entries flagged CountOnlyItem are only counted, not searched.
            if (!e.CountOnlyItem) MelteVan.Common.SearchContentInArchiveFile(ref item);
        }

        private void ContentFound(object sender, ContentWasFoundArgs e)
        {
            CydeTro.MailItem item = e.FoundItem.Info.ParentObject as CydeTro.MailItem;
            // A hit in an item's text has a mail item as parent and is recorded by subject;
            // anything else is recorded by file name. GetFileName drops folder parts, so the zip
            // member under docs is recorded without them, as packed.txt in the expected list.
            hits.Add(item != null ? item.Subject : Path.GetFileName(e.FoundItem.Info.Name));
        }

        [Fact]
        public void ItemTextsZipMembersAndAttachmentsOfAttachedMailAreSearched()
        {
            string folder = LibraryTests.NewFolder();
            string inbox = Path.Combine(folder, "Max", "Inbox");
            string zip = Path.Combine(folder, "files.zip");
            string deep = Path.Combine(folder, "deep.txt");
            SearchConfiguration config = new SearchConfiguration { SearchContent = true };
            // The exclusion expression "draft" is why the draft mail is missing from the expected
            // hits while plain, with the same body, is there.
            ContentSearchConfiguration classification = new ContentSearchConfiguration { IsActive = true, Classification = "K", UseExclusionExpression = true };
            CydeTro.Common mapi = new CydeTro.Common() { ExtractPath = LibraryTests.NewFolder() };

            using (ZipOutputStream stream = new ZipOutputStream(File.Create(zip)))
            {
                byte[] data = Encoding.UTF8.GetBytes("hello from the zip");
                stream.PutNextEntry(new ZipEntry("member.txt"));
                stream.Write(data, 0, data.Length);
                stream.PutNextEntry(new ZipEntry("docs/packed.txt.gz"));
                // IsStreamOwner = false makes disposing the gzip stream finish the gzip data
                // without closing the zip stream, which still writes its directory when the outer
                // using ends.
                using (GZipOutputStream gzip = new GZipOutputStream(stream) { IsStreamOwner = false })
                {
                    data = Encoding.UTF8.GetBytes("hello from the gzip in a zip folder");
                    gzip.Write(data, 0, data.Length);
                }
            }
            File.WriteAllText(deep, "hello from the attached mail");
            MailSearchTests.WriteMail(inbox, "plain", DateTime.Now);
            MailSearchTests.WriteMail(inbox, "draft", DateTime.Now);
            MailSearchTests.WriteMail(inbox, "zipped", DateTime.Now, zip);
            // The inner WriteMail writes inner.eml outside the Inbox and returns its path, so
            // inner is reached only as an attachment of forward.
            MailSearchTests.WriteMail(inbox, "forward", DateTime.Now, MailSearchTests.WriteMail(folder, "inner", DateTime.Now, deep));
            Environment.SetEnvironmentVariable("TRACKHOUND_MAILSTORE", Path.Combine(folder, "Max"));
            classification.SearchExpressionList.Add("hello");
            classification.ExclusionExpressionList.Add("draft");
            config.ContentSearchConfigurations.Add(1, classification);
            MelteVan.Common.SearchConfiguration = config;
            MelteVan.Common.MainExtractPath = LibraryTests.NewFolder();
            mapi.SearchParameters.SearchContent = true;
            mapi.SearchParameters.SearchInAttachments = true;

            CydeTro.Common.ItemScanStarted += ItemScan;
            CydeTro.Common.AttachmentScanStarted += AttachmentScan;
            MelteVan.Common.FileScanInfo += Ignore;
            MelteVan.Common.FileCouldNotRead += Ignore;
            MelteVan.Common.FileWasFoundInContainer += FoundInContainer;
            ArchiveFileSearch.FileWasFoundInArchive += FoundInArchive;
            MelteVan.Common.ContentWasFound += ContentFound;
            try
            {
                mapi.Logon(string.Empty, string.Empty, true, ConnectType.Outlook);
                MAPIFolder folderInbox = mapi.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
                // The second argument is false here, while the mail search tests pass true when
                // they search with subfolders.
                mapi.ReadFolder(ref folderInbox, false);
                mapi.Logoff();
            }
            finally
            {
                CydeTro.Common.ItemScanStarted -= ItemScan;
                CydeTro.Common.AttachmentScanStarted -= AttachmentScan;
                MelteVan.Common.FileScanInfo -= Ignore;
                MelteVan.Common.FileCouldNotRead -= Ignore;
                MelteVan.Common.FileWasFoundInContainer -= FoundInContainer;
                ArchiveFileSearch.FileWasFoundInArchive -= FoundInArchive;
                MelteVan.Common.ContentWasFound -= ContentFound;
            }
            // Ordinal sorting keeps the order independent of the current culture.
            hits.Sort(StringComparer.Ordinal);
            // The expected list has subjects for the three Inbox mails whose text matches, and
            // file names for the files in attachments: the attached mail itself, its text file,
            // and both zip members.
            Assert.Equal(new[] { "deep.txt", "forward", "inner.eml", "member.txt", "packed.txt", "plain", "zipped" }, hits);
        }
    }
}
