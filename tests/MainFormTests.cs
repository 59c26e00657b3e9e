/*
 * Starts Trackhound.exe in its own AppDomain on a background thread and inspects its main window
 * from inside that domain. A static callback runs there repeatedly until frmMain is visible and
 * the callback has stored a result with SetData. The test then reads that result with GetData,
 * closes the form on its UI thread and unloads the domain. One test checks the folders offered in
 * the folder combo box, and the other checks the user-guide paths for "de" and "en".
 */
using System;
using System.Collections.Generic;
using OlDefaultFolders = CydeTro.OlDefaultFolders;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Trackhound.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Runs Trackhound.exe's Main in an application domain of its own, as a start from the
        /// command line does, calls read in it until read has stored a value under key once the
        /// main window is shown, closes the window and returns the value.
        /// </summary>
        private static object RunProgram(CrossAppDomainDelegate read, string key)
        {
            // Environment variables belong to the process, so the program in the new domain sees
            // this empty folder too.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", LibraryTests.NewFolder());
            string folder = Path.GetDirectoryName(typeof(MainFormTests).Assembly.Location);
            string exe = Path.Combine(folder, "Trackhound.exe");
            AppDomain domain = AppDomain.CreateDomain("Trackhound", null,
                new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = exe + ".config" });
            // ExecuteAssembly blocks until Main returns, so it gets a thread of its own while this
            // thread polls.
            var program = new Thread(() => domain.ExecuteAssembly(exe));
            program.Start();
            // At most 600 rounds of 100 ms, about a minute, before the loop gives up with whatever
            // the key holds.
            for (int i = 0; i < 600 && domain.GetData(key) == null; i++)
            {
                Thread.Sleep(100);
                domain.DoCallBack(read);
            }
            object value = domain.GetData(key);
            domain.DoCallBack(CloseMainForm);
            Assert.True(program.Join(30000));
            AppDomain.Unload(domain);
            return value;
        }

        [Fact]
        public void ProgramStartsTheMainFormWithTheDefaultFolders()
        {
            int[] folders = (int[])RunProgram(ReadFolderList, "folders");

            // Only the actual keys are sorted, so the combo box's own order is not part of the
            // check; the expected folders are compared as ints.
            Assert.Equal(new[] { OlDefaultFolders.olFolderDeletedItems, OlDefaultFolders.olFolderOutbox, OlDefaultFolders.olFolderSentMail,
                OlDefaultFolders.olFolderInbox, OlDefaultFolders.olFolderDrafts, OlDefaultFolders.olFolderJunk }.Cast<int>(), folders.OrderBy(f => f));
        }

        /// <summary>
        /// Info > Documentation opens the user guide of the language; both lie beside the program.
        /// </summary>
        [Fact]
        public void DocumentationFindsTheUserGuideOfEachLanguageBesideTheProgram()
        {
            string folder = Path.GetDirectoryName(typeof(MainFormTests).Assembly.Location);
            string[] guides = (string[])RunProgram(ReadUserGuides, "guides");

            Assert.Equal(new[] { Path.Combine(folder, "de", "Trackhound.de.pdf"), Path.Combine(folder, "en", "Trackhound.en.pdf") }, guides);
            Assert.All(guides, guide => Assert.True(File.Exists(guide)));
        }

        private static void ReadUserGuides()
        {
            if (Application.OpenForms.OfType<frmMain>().Any(form => form.Visible))
            {
                AppDomain.CurrentDomain.SetData("guides", new[] { "de", "en" }.Select(WelneVex.ResourceFunctions.GetUserGuideFilename).ToArray());
            }
        }

        private static void ReadFolderList()
        {
            Form form = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            if (form != null && form.Visible)
            {
                var folders = (ComboBox)form.Controls.Find("cmbPathFolder", true).Single();
                // The items are KeyValuePair<int, string>, and only the int keys are kept, as an
                // int array that can cross the domain boundary.
                AppDomain.CurrentDomain.SetData("folders", folders.Items.Cast<KeyValuePair<int, string>>().Select(folder => folder.Key).ToArray());
            }
        }

        private static void CloseMainForm()
        {
            Form form = Application.OpenForms.OfType<frmMain>().First();
            // The callback runs on the test thread, so Invoke hands Close to the form's UI thread.
            form.Invoke((Action)form.Close);
        }
    }
}
