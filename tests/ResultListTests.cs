using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelteVan;
using Xunit;

namespace Trackhound.Tests
{
    /// <summary>
    /// Report > Save as, as frmMain.ExportListviewIntoFile runs it: a table from the result list's
    /// columns and rows, written by the exporter of the chosen type.
    /// </summary>
    public class ResultListTests
    {
        private static DataSet ReportOfTwoRows()
        {
            ListView list = new ListView();
            foreach (Resources.ColumnHeader column in Enum.GetValues(typeof(Resources.ColumnHeader)))
            {
                list.Columns.Add(column.ToString(), ResourceManager.GetString(column, column.ToString()));
            }
            list.Items.Add(new ListViewItem(new[] { @"\\Postfach\Posteingang", "Anna", "Offer", "offer.pdf", "01.02.2026", "12 KB" }));
            list.Items.Add(new ListViewItem(new[] { @"\\Postfach\Archiv", "Ben", "Say \"hi\"", "", "03.02.2026", "1 KB" }));

            DataSet resultSet = new DataSet();
            resultSet.Tables.Add(ExportResultList.CreateTableFromListView(list, "Trackhound_20260201"));
            return resultSet;
        }

        private static void Ignore(object sender, ExportStatusArgs e)
        {
        }

        [Fact]
        public void CsvReportHoldsEveryRowOfTheResultList()
        {
            string file = Path.Combine(LibraryTests.NewFolder(), "report.csv");
            ExportResultList.ExportStatus += Ignore;
            bool written = ExportResultList.ExportDataSetAsText(ReportOfTwoRows(), file, FileType.Csvfile);
            ExportResultList.ExportStatus -= Ignore;

            Assert.True(written);
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(3, lines.Length);
            Assert.Equal(10, lines[0].Split(';').Length);
            Assert.Equal("\"\\\\Postfach\\Posteingang\";\"Anna\";\"Offer\";\"offer.pdf\";\"01.02.2026\";\"12 KB\";\"\";\"\";\"\";\"\"", lines[1]);
            Assert.Equal("\"\\\\Postfach\\Archiv\";\"Ben\";\"Say \"\"hi\"\"\";\"\";\"03.02.2026\";\"1 KB\";\"\";\"\";\"\";\"\"", lines[2]);
        }

        /// <summary>
        /// Mono has no OLE DB: the xls report fails to its caller, and no half-made connection is
        /// left for the finalizer, which would end the process.
        /// </summary>
        [Fact]
        public void SpreadsheetReportOnMonoFailsToTheCallerAndTheProcessGoesOn()
        {
            string file = Path.Combine(LibraryTests.NewFolder(), "report.xls");
            ExportResultList.ExportStatus += Ignore;
            Assert.ThrowsAny<NotSupportedException>(() => ExportResultList.ExportDataSet(ReportOfTwoRows(), file, FileType.Spreadsheet));
            ExportResultList.ExportStatus -= Ignore;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.False(File.Exists(file));
        }
    }
}
