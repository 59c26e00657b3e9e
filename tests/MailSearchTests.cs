using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CydeTro;
using MimeKit;
using Xunit;

namespace Trackhound.Tests
{
    [Collection("Engine")]
    public class MailSearchTests
    {
        /// <summary>
        /// Writes name.eml with the body "Hello"; an attachment named by the path of a file is that
        /// file, any other holds "content of" and its name. Returns the path of the mail.
        /// </summary>
        internal static string WriteMail(string folder, string name, DateTime date, params string[] attachmentNames)
        {
            BodyBuilder builder = new BodyBuilder() { TextBody = "Hello" };
            MimeMessage message = new MimeMessage();

            foreach (string attachmentName in attachmentNames)
            {
                if (File.Exists(attachmentName))
                    builder.Attachments.Add(attachmentName);
                else
                    builder.Attachments.Add(attachmentName, Encoding.UTF8.GetBytes("content of " + attachmentName));
            }
            message.From.Add(new MailboxAddress("Anna", "anna@example.org"));
            message.To.Add(new MailboxAddress("Max", "max@example.org"));
            message.Subject = name;
            message.Date = date;
            message.Body = builder.ToMessageBody();
            Directory.CreateDirectory(folder);
            message.WriteTo(Path.Combine(folder, name + ".eml"));
            return Path.Combine(folder, name + ".eml");
        }

        /// <summary>
        /// A store with a recent mail in Inbox, an old one in a subfolder of Inbox and one in Sent
        /// Items; then the Inbox is searched with subfolders by *.pdf, as the form drives it.
        /// Returns the names of the attachments reported.
        /// </summary>
        private static List<string> SearchInbox(Action<ISearchParameters> setParameters)
        {
            string store = Path.Combine(LibraryTests.NewFolder(), "Anna");
            List<string> hits = new List<string>();
            EventHandler<AttachmentWasFoundArgs> attachmentFound = (sender, e) => hits.Add(e.Item.FileName);
            Common mapi = new Common();

            WriteMail(Path.Combine(store, "Inbox"), "recent", DateTime.Now.AddDays(-1), "report.pdf", "notes.txt");
            WriteMail(Path.Combine(store, "Inbox", "Projects"), "old", DateTime.Now.AddDays(-400), "scan.pdf");
            WriteMail(Path.Combine(store, "Sent Items"), "sent", DateTime.Now, "offer.pdf");
            Environment.SetEnvironmentVariable("TRACKHOUND_MAILSTORE", store);

            mapi.SearchParameters.FileSearchPattern = "*.pdf";
            mapi.SearchParameters.SearchInAttachments = true;
            setParameters(mapi.SearchParameters);
            mapi.Logon(string.Empty, string.Empty, true, ConnectType.Outlook);
            MAPIFolder inbox = mapi.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            Common.AttachmentScanStarted += attachmentFound;
            try
            {
                mapi.ReadFolder(ref inbox, true);
            }
            finally
            {
                Common.AttachmentScanStarted -= attachmentFound;
                mapi.Logoff();
            }
            hits.Sort(StringComparer.Ordinal);
            return hits;
        }

        [Fact]
        public void InboxSearchWithSubfoldersFindsThePdfAttachments()
        {
            Assert.Equal(new[] { "report.pdf", "scan.pdf" }, SearchInbox(parameters => { }));
        }

        [Fact]
        public void DateLimitLeavesOutOlderMail()
        {
            Assert.Equal(new[] { "report.pdf" }, SearchInbox(parameters =>
            {
                parameters.UseDateTimeLimitation = true;
                parameters.DateTimeLimitationStartValue = DateTime.Now.AddDays(-30);
                parameters.DateTimeLimitationEndValue = DateTime.Now;
            }));
        }

        [Fact]
        public void LeaveOutPatternDropsMatch()
        {
            Assert.Equal(new[] { "scan.pdf" }, SearchInbox(parameters => parameters.LeaveOutFilePattern = new List<string>() { "rep*", "*.pd" }));
        }
    }
}
