/*
 * Builds throwaway PDF files and temporary folders for all the test classes. Checks that
 * DocumentParser.GetDocumentData returns the text drawn on a generated PDF page and leaves
 * DocumentParser.LastException null.
 */
using System;
using System.IO;
using LanmeNia;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace Trackhound.Tests
{
    public class LibraryTests
    {
        internal static string MakePdf(string folder, string name, string text)
        {
            var builder = new PdfDocumentBuilder();
            // 595 by 842 points is an A4 page; the text sits 50 points from the left and 700
            // points up from the bottom edge, where PDF coordinates start.
            var page = builder.AddPage(595, 842);
            page.AddText(text, 12, new UglyToad.PdfPig.Core.PdfPoint(50, 700), builder.AddStandard14Font(Standard14Font.Helvetica));
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        internal static string NewFolder()
        {
            // The GUID in "N" form gives each call its own folder name.
            string folder = Path.Combine(Path.GetTempPath(), "th-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void PdfTextIsReadByDocumentParser()
        {
            string pdf = MakePdf(NewFolder(), "a.pdf", "Quarterly invoice 4711");
            Assert.Contains("Quarterly invoice 4711", DocumentParser.GetDocumentData(pdf));
            Assert.Null(DocumentParser.LastException);
        }
    }
}
