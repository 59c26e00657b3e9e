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
        /// command line does, and reads the folder list of the main window once it is shown.
        /// </summary>
        [Fact]
        public void ProgramStartsTheMainFormWithTheDefaultFolders()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", LibraryTests.NewFolder());
            string folder = Path.GetDirectoryName(typeof(MainFormTests).Assembly.Location);
            string exe = Path.Combine(folder, "Trackhound.exe");
            AppDomain domain = AppDomain.CreateDomain("Trackhound", null,
                new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = exe + ".config" });
            var program = new Thread(() => domain.ExecuteAssembly(exe));
            program.Start();
            for (int i = 0; i < 600 && domain.GetData("folders") == null; i++)
            {
                Thread.Sleep(100);
                domain.DoCallBack(ReadFolderList);
            }
            int[] folders = (int[])domain.GetData("folders");
            domain.DoCallBack(CloseMainForm);
            Assert.True(program.Join(30000));
            AppDomain.Unload(domain);

            Assert.Equal(new[] { OlDefaultFolders.olFolderDeletedItems, OlDefaultFolders.olFolderOutbox, OlDefaultFolders.olFolderSentMail,
                OlDefaultFolders.olFolderInbox, OlDefaultFolders.olFolderDrafts, OlDefaultFolders.olFolderJunk }.Cast<int>(), folders.OrderBy(f => f));
        }

        private static void ReadFolderList()
        {
            Form form = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            if (form != null && form.Visible)
            {
                var folders = (ComboBox)form.Controls.Find("cmbPathFolder", true).Single();
                AppDomain.CurrentDomain.SetData("folders", folders.Items.Cast<KeyValuePair<int, string>>().Select(folder => folder.Key).ToArray());
            }
        }

        private static void CloseMainForm()
        {
            Form form = Application.OpenForms.OfType<frmMain>().First();
            form.Invoke((Action)form.Close);
        }
    }
}
