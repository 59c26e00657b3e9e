using System.IO;
using System.Text;
using CydeTro;
using OpenMcdf;
using Xunit;

namespace Trackhound.Tests
{
    public class MailFileTests
    {
        private static void Write(Storage storage, string name, byte[] data)
        {
            using (var stream = storage.CreateStream(name))
            {
                stream.Write(data, 0, data.Length);
            }
        }

        private static void WriteText(Storage storage, string name, string text)
        {
            Write(storage, name, Encoding.Unicode.GetBytes(text));
        }

        /// <summary>
        /// A .msg file (compound file) with a subject, a body and one attachment by value.
        /// </summary>
        internal static string MakeMsg(string folder, string subject, string body, string attachmentName, string attachmentText)
        {
            string path = Path.Combine(folder, "mail.msg");
            using (var root = RootStorage.Create(path))
            {
                Write(root, "__properties_version1.0", new byte[32]);
                WriteText(root, "__substg1.0_001A001F", "IPM.Note");
                WriteText(root, "__substg1.0_0037001F", subject);
                WriteText(root, "__substg1.0_1000001F", body);
                WriteText(root, "__substg1.0_0C1A001F", "Sam Sender");
                root.CreateStorage("__nameid_version1.0");
                var attachment = root.CreateStorage("__attach_version1.0_#00000000");
                var properties = new MemoryStream();
                properties.Write(new byte[8], 0, 8);
                foreach (uint value in new uint[] { 0x37050003, 6, 1, 0 })
                {
                    properties.Write(System.BitConverter.GetBytes(value), 0, 4);
                }
                Write(attachment, "__properties_version1.0", properties.ToArray());
                WriteText(attachment, "__substg1.0_3707001F", attachmentName);
                Write(attachment, "__substg1.0_37010102", Encoding.ASCII.GetBytes(attachmentText));
            }
            return path;
        }

        [Fact]
        public void MsgFileIsReadWithSubjectBodyAndAttachment()
        {
            string msg = MakeMsg(LibraryTests.NewFolder(), "Offer 2026", "Please find the offer attached.", "offer.txt", "price list");
            MailItem mail = new EvteTroReader().ReadMessageFromFile(msg, EvteTroReader.FileType.EMailMessageFile, true);
            Assert.Equal("Offer 2026", mail.Subject);
            Assert.Contains("offer attached", mail.Body);
            Assert.Equal(1, mail.Attachments.Count);
            Attachment attachment = (Attachment)mail.Attachments[0];
            Assert.Equal("offer.txt", attachment.FileName);
            Assert.Equal("price list", Encoding.ASCII.GetString(attachment.Data));
        }

        [Fact]
        public void MbxContainerCountsAndExtractsItsMessages()
        {
            string mbx = Path.Combine(LibraryTests.NewFolder(), "box.mbx");
            File.WriteAllText(mbx,
                "From a@example.org Mon Jan 05 10:00:00 2026\nSubject: first\n\nOne\n" +
                "From b@example.org Tue Jan 06 10:00:00 2026\nSubject: second\n\n>From the start\n");
            Assert.Equal(2, new EvteTroReader().CountMailContainerItems(mbx, EvteTroReader.FileType.EMailContainer));
            MailItem second = new EvteTroReader().ReadMessageFromContainerFile(mbx, EvteTroReader.FileType.EMailContainer, true, LibraryTests.NewFolder(), 1);
            Assert.Equal("second", second.Subject);
        }
    }
}
