/*
 * Exercises the result list both outside and inside the running program. ReportOfTwoRows builds a
 * ListView with one column per Resources.ColumnHeader value and converts it into a DataSet table.
 * The CSV test writes that table through ExportResultList and checks the file line by line. The
 * sort test raises ColumnClick on frmMain's lvwResult through reflection. The export test runs
 * Trackhound.exe in its own AppDomain and polls a callback that fills the result list from an .eml
 * store on disk and exports each row.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CydeTro;
using MelteVan;
using Xunit;

namespace Trackhound.Tests
{
    /// <summary>
    /// Report > Save as, as frmMain.ExportListviewIntoFile runs it: a table from the result list's
    /// columns and rows, written by the exporter of the chosen type. Export, as
    /// frmMain.ExportMessagesIntoFiles runs it once the folder is chosen.
    /// </summary>
    public class ResultListTests : IDisposable
    {
        public void Dispose()
        {
            // xUnit creates a new instance for each test and disposes it afterwards, so this runs
            // after every test in the class.
            SettingsTests.ReleaseLibraryEvents();
        }

        private static DataSet ReportOfTwoRows()
        {
            ListView list = new ListView();
            foreach (Resources.ColumnHeader column in Enum.GetValues(typeof(Resources.ColumnHeader)))
            {
                // Each column is keyed by its enum name, and its header text comes from
                // ResourceManager.
                list.Columns.Add(column.ToString(), ResourceManager.GetString(column, column.ToString()));
            }
            // The rows fill only the first six columns; the CSV test expects every remaining
            // column as an empty quoted field.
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
            // Ignore is attached only for the export call and detached right after it, so the
            // static event keeps no handler from this test.
            ExportResultList.ExportStatus += Ignore;
            bool written = ExportResultList.ExportDataSetAsText(ReportOfTwoRows(), file, FileType.Csvfile);
            ExportResultList.ExportStatus -= Ignore;

            Assert.True(written);
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(3, lines.Length);
            // The header has ten fields, one per ColumnHeader value, joined by semicolons.
            Assert.Equal(10, lines[0].Split(';').Length);
            // Every field is quoted and backslashes are written as they are.
            Assert.Equal("\"\\\\Postfach\\Posteingang\";\"Anna\";\"Offer\";\"offer.pdf\";\"01.02.2026\";\"12 KB\";\"\";\"\";\"\";\"\"", lines[1]);
            // Quotes inside a value are doubled, so Say "hi" is written as "Say ""hi""".
            Assert.Equal("\"\\\\Postfach\\Archiv\";\"Ben\";\"Say \"\"hi\"\"\";\"\";\"03.02.2026\";\"1 KB\";\"\";\"\";\"\";\"\"", lines[2]);
        }

        /// <summary>
        /// A click on the size column, raised by the result list as the user's click raises it,
        /// orders the rows by their size in bytes; a second click reverses the order.
        /// </summary>
        [Fact]
        public void ClickOnTheSizeColumnSortsByNumberAndASecondClickReverses()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", LibraryTests.NewFolder());
            frmMain form = SettingsTests.NewForm();
            form.Show();
            ListView list = SettingsTests.Get<ListView>(form, "lvwResult");
            // OnColumnClick is protected; invoking it raises ColumnClick just as a click on the
            // header does.
            MethodInfo click = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // The hit list is initialised before any rows are added.
            SettingsTests.Call(form, "InitializeHitList");
            foreach (string size in new[] { "259", "1209", "15" })
            {
                list.Items.Add(new ListViewItem(new[] { @"\\Anna\Inbox", "Anna", "Offer", "offer.pdf", "01.12.2026", size }));
            }

            // Column 5 holds the size; sorted as numbers, the rows read 15, 259, 1209, whereas a
            // text sort would give 1209, 15, 259.
            click.Invoke(list, new object[] { new ColumnClickEventArgs(5) });
            Assert.Equal(new[] { "15", "259", "1209" }, list.Items.Cast<ListViewItem>().Select(row => row.SubItems[5].Text));
            click.Invoke(list, new object[] { new ColumnClickEventArgs(5) });
            Assert.Equal(new[] { "1209", "259", "15" }, list.Items.Cast<ListViewItem>().Select(row => row.SubItems[5].Text));
            form.Dispose();
        }

        /// <summary>
        /// Trackhound.exe runs in an application domain of its own. Its result list is built as
        /// StartSearch builds it (InitializeHitList, then Inbox and Sent Items read through CydeTro,
        /// whose events the form's handlers turn into rows); each row then goes through
        /// ExportResultListItem as Export sends it.
        /// </summary>
        [Fact]
        public void ExportOfTwoHitsFromTwoFoldersWritesTwoFilesIntoTwoSubfolders()
        {
            string store = Path.Combine(LibraryTests.NewFolder(), "Anna");
            string target = LibraryTests.NewFolder();
            foreach (string folder in new[] { "Inbox", "Sent Items" })
            {
                Directory.CreateDirectory(Path.Combine(store, folder));
                // Each folder gets one mail whose subject contains a colon; the expected export
                // names show the colon replaced by an underscore.
                File.WriteAllText(Path.Combine(store, folder, "mail.eml"), "From: Ben <ben@example.org>\r\nSubject: Offer: " + folder
                    + "\r\nDate: Mon, 07 Dec 2026 10:00:00 +0000\r\nContent-Type: text/plain\r\n\r\nHello\r\n");
            }

            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", LibraryTests.NewFolder());
            string testFolder = Path.GetDirectoryName(typeof(ResultListTests).Assembly.Location);
            string exe = Path.Combine(testFolder, "Trackhound.exe");
            // ApplicationBase lets the domain load the program and its libraries from the test
            // output folder.
            AppDomain domain = AppDomain.CreateDomain("Export", null,
                new AppDomainSetup { ApplicationBase = testFolder, ConfigurationFile = exe + ".config" });
            var program = new Thread(() => domain.ExecuteAssembly(exe));
            program.Start();
            // The store and target paths are handed over as domain data, which SearchAndExport
            // reads inside the domain.
            domain.SetData("store", store);
            domain.SetData("target", target);
            // Invoke in SearchAndExport is synchronous, so "exported" is set before DoCallBack
            // returns, and the search and export run only once.
            for (int i = 0; i < 600 && domain.GetData("exported") == null; i++)
            {
                Thread.Sleep(100);
                domain.DoCallBack(SearchAndExport);
            }
            // SearchAndExport closes the form itself, so Main returns and the thread ends.
            Assert.True(program.Join(30000));
            AppDomain.Unload(domain);

            Assert.Equal(new[] { "Inbox", "Sent Items" }, Directory.GetDirectories(target).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal("Offer_ Inbox.msg", Path.GetFileName(Directory.GetFiles(Path.Combine(target, "Inbox")).Single()));
            Assert.Equal("Offer_ Sent Items.msg", Path.GetFileName(Directory.GetFiles(Path.Combine(target, "Sent Items")).Single()));
        }

        private static void SearchAndExport()
        {
            // Until the program has created and shown its main window, this callback does nothing
            // and the loop tries again.
            frmMain form = System.Windows.Forms.Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            if (form != null && form.Visible)
            {
                // All the work runs on the form's UI thread because it touches the result list and
                // calls the form's non-public methods.
                form.Invoke((Action)(() =>
                {
                    CydeTro.Common mapi = new CydeTro.Common();
                    MethodInfo export = typeof(frmMain).GetMethod("ExportResultListItem", BindingFlags.NonPublic | BindingFlags.Instance);

                    typeof(frmMain).GetMethod("InitializeHitList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    Environment.SetEnvironmentVariable("TRACKHOUND_MAILSTORE", (string)AppDomain.CurrentDomain.GetData("store"));
                    mapi.Logon(string.Empty, string.Empty, true, ConnectType.Outlook);
                    foreach (OlDefaultFolders folderType in new[] { OlDefaultFolders.olFolderInbox, OlDefaultFolders.olFolderSentMail })
                    {
                        MAPIFolder folder = mapi.GetDefaultFolder(folderType);
                        mapi.ReadFolder(ref folder, false);
                    }
                    mapi.Logoff();

                    foreach (ListViewItem row in ((ListView)form.Controls.Find("lvwResult", true).Single()).Items)
                    {
                        // Each row is passed with the target folder and true, in the order
                        // ExportResultListItem takes them.
                        export.Invoke(form, new object[] { row, AppDomain.CurrentDomain.GetData("target"), true });
                    }
                    // Setting "exported" ends the test's polling, and closing the form lets Main
                    // return.
                    AppDomain.CurrentDomain.SetData("exported", true);
                    form.Close();
                }));
            }
        }
    }
}
