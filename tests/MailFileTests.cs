/*
 * Writes a minimal .msg compound file with OpenMcdf and a two-message mailbox text file, then
 * checks what EvteTroReader reads from each. MakeMsg puts every property in its own named stream
 * under the root, under two recipient storages and under one attachment storage. Each of these
 * storages also gets a __properties_version1.0 stream, and Properties builds the tables those
 * streams hold. The mailbox test counts the messages and extracts one of them by its index.
 */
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
            // Every stream whose name ends in 001F is written through here as UTF-16 text without
            // a terminator, while the attachment's 0102 stream gets raw bytes instead.
            Write(storage, name, Encoding.Unicode.GetBytes(text));
        }

        /// <summary>
        /// Properties of a recipient or an attachment: per property its tag, flags and value.
        /// </summary>
        private static byte[] Properties(params uint[] values)
        {
            // An 8-byte zero header comes before the values, and each value is written as four
            // bytes in the machine's byte order; Properties(0x0C150003, 6, 1, 0) thus yields 8 + 4
            // × 4 = 24 bytes.
            var properties = new MemoryStream();
            properties.Write(new byte[8], 0, 8);
            foreach (uint value in values)
            {
                properties.Write(System.BitConverter.GetBytes(value), 0, 4);
            }
            return properties.ToArray();
        }

        /// <summary>
        /// A .msg file (compound file) with a subject, a body, two To recipients and one attachment
        /// by value.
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
                // Ann becomes recipient #00000000 and Ben becomes #00000001, the order the To
                // assertion expects.
                foreach (string name in new[] { "Ann", "Ben" })
                {
                    var recipient = root.CreateStorage("__recip_version1.0_#0000000" + (name == "Ann" ? "0" : "1"));
                    Write(recipient, "__properties_version1.0", Properties(0x0C150003, 6, 1, 0));
                    WriteText(recipient, "__substg1.0_3001001F", name);
                    WriteText(recipient, "__substg1.0_3003001F", name.ToLower() + "@example.org");
                }
                var attachment = root.CreateStorage("__attach_version1.0_#00000000");
                Write(attachment, "__properties_version1.0", Properties(0x37050003, 6, 1, 0));
                WriteText(attachment, "__substg1.0_3707001F", attachmentName);
                // The attachment data goes in as ASCII bytes so that the test can compare it after
                // Encoding.ASCII.GetString.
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
            // Recipients come back joined as "Name <address>" with "; " between them.
            Assert.Equal("Ann <ann@example.org>; Ben <ben@example.org>", mail.To);
            Assert.Equal(1, mail.Attachments.Count);
            Attachment attachment = (Attachment)mail.Attachments[0];
            Assert.Equal("offer.txt", attachment.FileName);
            Assert.Equal("price list", Encoding.ASCII.GetString(attachment.Data));
        }

        [Fact]
        public void MbxContainerCountsAndExtractsItsMessages()
        {
            string mbx = Path.Combine(LibraryTests.NewFolder(), "box.mbx");
            // Each line starting with "From " opens a message; the second body's ">From" line is
            // quoted and opens none, which is why the test expects two messages.
            File.WriteAllText(mbx,
                "From a@example.org Mon Jan 05 10:00:00 2026\nSubject: first\n\nOne\n" +
                "From b@example.org Tue Jan 06 10:00:00 2026\nSubject: second\n\n>From the start\n");
            Assert.Equal(2, new EvteTroReader().CountMailContainerItems(mbx, EvteTroReader.FileType.EMailContainer));
            // Index 1 selects the second message, so indices start at zero.
            MailItem second = new EvteTroReader().ReadMessageFromContainerFile(mbx, EvteTroReader.FileType.EMailContainer, true, LibraryTests.NewFolder(), 1);
            Assert.Equal("second", second.Subject);
        }
    }
}
