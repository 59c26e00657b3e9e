/*
 * Tests the main window and the configuration file through reflection on frmMain's private fields
 * and methods. Each form test points XDG_CONFIG_HOME at a new folder before creating a form. It
 * sets controls and calls private methods as the user's actions would, and either reads the
 * settings back into a second form or checks the controls after a switch. Dispose clears the
 * static event delegates of the search libraries, so handlers of a disposed form do not stay
 * subscribed. The last test works on ConfigFunctions alone, against a mapped file of its own.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalnoZo;
using MelteVan;
using WelneVex;
using Xunit;

// The forms and the configuration file map are shared state of the program, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Trackhound.Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Private instance and static members; used for fields and methods of frmMain and of the
        /// WinForms base classes.
        /// </summary>
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// A main window stays subscribed to the search libraries' static events, as it does for
        /// the whole life of the program; the forms of a test leave with the test.
        /// </summary>
        public void Dispose()
        {
            ReleaseLibraryEvents();
        }

        internal static void ReleaseLibraryEvents()
        {
            foreach (Type type in new[] { typeof(CydeTro.Common), typeof(MelteVan.Common), typeof(ArchiveFileSearch) })
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                {
                    // Setting the backing field of each static field-like event to null drops
                    // every subscriber at once, whichever object added it.
                    field.SetValue(null, null);
                }
            }
        }

        internal static T Get<T>(frmMain form, string name)
        {
            // A wrong name gives a null FieldInfo and a NullReferenceException; a wrong T fails at
            // the cast.
            return (T)typeof(frmMain).GetField(name, Members).GetValue(form);
        }

        internal static void Call(frmMain form, string name, params object[] args)
        {
            // The arguments must match the method's parameters; an exception thrown by the method
            // arrives wrapped in a TargetInvocationException.
            typeof(frmMain).GetMethod(name, Members).Invoke(form, args);
        }

        /// <summary>
        /// A new main window as after a start of the program: the last shown classification is
        /// the form's static state, so it is reset as a new process would have it.
        /// </summary>
        internal static frmMain NewForm()
        {
            // Reset before the constructor runs, so the new form starts with no classification
            // selected.
            typeof(frmMain).GetField("lastClassificationSelectedIndex", Members).SetValue(null, -1);
            return new frmMain();
        }

        [Fact]
        public void SettingsWithStarBarAndSpaceComeBackInANewForm()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", LibraryTests.NewFolder());
            frmMain form = NewForm();
            Get<TextBox>(form, "txtPattern").Text = "*.doc";
            Get<ToolStripMenuItem>(form, "mnuTopMost").Checked = true;
            // The second argument becomes the item's check state, read back below as ":True" and
            // ":False".
            Call(form, "AddItemToLeaveOutFilePatternList", "my file*.bak", true);
            Call(form, "AddItemToLeaveOutFilePatternList", "*.tmp", false);
            // The favourite is read back with Tag "EID1|SID1", which gives the expected
            // "\\Mailbox\Sent Items|EID1|SID1|True".
            Call(form, "AddItemToPathFavoritesList", @"\\Mailbox\Sent Items", "EID1", "SID1", true);
            Call(form, "AddClassificationItem");
            // Each line becomes one expression; the "|" and the "*" stay inside the expression
            // text.
            Get<TextBox>(form, "txtSearchExpressions").Text = "total|sum\r\ninvoice *4711";
            // The text box is written into the current classification first; SaveConfiguration
            // then writes everything.
            Call(form, "SaveLastContentSearchConfiguration");
            Call(form, "SaveConfiguration");
            form.Dispose();

            frmMain read = NewForm();
            Assert.Equal("*.doc", Get<TextBox>(read, "txtPattern").Text);
            Assert.True(Get<ToolStripMenuItem>(read, "mnuTopMost").Checked);
            // OrderBy, because the assertion does not depend on the order in which the saved
            // patterns are loaded.
            Assert.Equal(new[] { "*.tmp:False", "my file*.bak:True" },
                Get<ListView>(read, "lvwLeaveOutFilePattern").Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.Checked).OrderBy(t => t));
            ListViewItem favourite = Get<ListView>(read, "lvwPathFavorites").Items.Cast<ListViewItem>().Single();
            Assert.Equal(@"\\Mailbox\Sent Items|EID1|SID1|True", favourite.Text + "|" + favourite.Tag + "|" + favourite.Checked);
            // Single also checks that exactly one classification was saved and read back.
            CCBoxItem classification = (CCBoxItem)Get<PrideRio>(read, "cmbClassification").Items.Cast<object>().Single();
            Assert.Equal(new[] { "total|sum", "invoice *4711" }, ((IContentSearchConfiguration)classification.Value).SearchExpressionList);
            read.Dispose();
        }

        [Fact]
        public void ClassificationKeepsItsExpressionsAfterASwitchAndBack()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", LibraryTests.NewFolder());
            frmMain form = NewForm();
            TextBox expressions = Get<TextBox>(form, "txtSearchExpressions");
            Call(form, "AddClassificationItem");
            expressions.Text = "alpha\r\nbeta gamma";
            Get<CheckBox>(form, "chkCaseSensitive").Checked = true;
            // The second classification starts with its own empty settings, so the check box is
            // checked only for the first.
            Call(form, "AddClassificationItem");
            expressions.Text = "other";

            PrideRio classifications = Get<PrideRio>(form, "cmbClassification");
            classifications.SelectedIndex = 0;
            // Empty lines are filtered out, so a trailing line break in the restored text does not
            // matter.
            Assert.Equal(new[] { "alpha", "beta gamma" }, expressions.Lines.Where(l => l.Length > 0));
            Assert.True(Get<CheckBox>(form, "chkCaseSensitive").Checked);
            classifications.SelectedIndex = 1;
            Assert.Equal("other", expressions.Text.Trim());
            Assert.False(Get<CheckBox>(form, "chkCaseSensitive").Checked);

            // Enter in the opened and activated list keeps the checks, a commit of the selection.
            int commits = 0;
            classifications.SelectionChangeCommitted += (sender, e) => commits++;
            // Show creates the window handles that the drop-down and key handling below rely on.
            form.Show();
            typeof(ComboBox).GetMethod("OnDropDown", Members).Invoke(classifications, new object[] { EventArgs.Empty });
            // The private dropdown field is the Form that PrideRio opens as its list; it is
            // activated and sent Return, as a user would do.
            Form list = (Form)typeof(PrideRio).GetField("dropdown", Members).GetValue(classifications);
            typeof(Form).GetMethod("OnActivated", Members).Invoke(list, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnKeyDown", Members).Invoke(list.Controls[0], new object[] { new KeyEventArgs(Keys.Return) });
            // Exactly one commit: Enter must raise SelectionChangeCommitted once, not zero or
            // several times.
            Assert.Equal(1, commits);
            form.Dispose();
        }

        /// <summary>
        /// Options > Language > Deutsch rebuilds the controls with the German texts.
        /// </summary>
        [Fact]
        public void LanguageSwitchTurnsTheTextsGermanAndKeepsWhatTheUserSet()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", LibraryTests.NewFolder());
            frmMain form = NewForm();
            Get<TextBox>(form, "txtPattern").Text = "*.pdf";
            Get<CheckBox>(form, "chkSearchInSubfolders").Checked = true;
            Call(form, "AddItemToLeaveOutFilePatternList", "x*", true);
            Call(form, "AddClassificationItem");
            Get<TextBox>(form, "txtSearchExpressions").Text = "invoice";
            // Kept from before the switch so the test can check afterwards that the rebuilt menu
            // disposed it.
            ToolStripTextBox droppedTextBox = Get<ToolStripTextBox>(form, "txtAddLeaveOutPattern");
            form.Show();
            // The result list gets its columns first, then three rows of six cells with the user
            // in the second cell and in the Tag.
            Call(form, "InitializeHitList");
            foreach (string user in new[] { "Anna", "Ben", "Carl" })
            {
                Get<ListView>(form, "lvwResult").Items.Add(new ListViewItem(new[] { @"\\Max\Inbox", user, "Offer", "offer.pdf", "01.12.2026", "12" }) { Tag = user });
            }

            // PerformClick runs the same handler as a mouse click on the menu item.
            Get<ToolStripMenuItem>(form, "mnuLanguageGerman").PerformClick();

            Assert.Equal("&Datei", Get<ToolStripMenuItem>(form, "mnuFile").Text);
            Assert.Equal("Unterordner durchsuchen", Get<CheckBox>(form, "chkSearchInSubfolders").Text);
            Assert.True(Get<ToolStripMenuItem>(form, "mnuLanguageGerman").Checked);
            Assert.Equal("*.pdf", Get<TextBox>(form, "txtPattern").Text);
            Assert.True(Get<CheckBox>(form, "chkSearchInSubfolders").Checked);
            Assert.Equal("x*", Get<ListView>(form, "lvwLeaveOutFilePattern").Items.Cast<ListViewItem>().Single().Text);
            Assert.Equal("invoice", Get<TextBox>(form, "txtSearchExpressions").Text.Trim());
            ListViewItem[] hits = Get<ListView>(form, "lvwResult").Items.Cast<ListViewItem>().ToArray();
            Assert.Equal(new[] { "Anna", "Ben", "Carl" }, hits.Select(hit => hit.SubItems[1].Text));
            Assert.Equal(new object[] { "Anna", "Ben", "Carl" }, hits.Select(hit => hit.Tag));
            // Each kept cell is placed in its own row, not where the row of the list it was kept in stood.
            Assert.All(hits, hit => Assert.All(hit.SubItems.Cast<ListViewItem.ListViewSubItem>(), cell => Assert.Equal(hit.Bounds.Y, cell.Bounds.Y)));
            // Left to the finalizer, it would be laid out with a released font and end the process.
            Assert.True(droppedTextBox.IsDisposed);
            form.Dispose();
        }

        [Fact]
        public void ClearedClassificationGroupsAreGoneFromTheFile()
        {
            ConfigFunctions.MappedConfigFile = Path.Combine(LibraryTests.NewFolder(), "groups.config");
            // A setting outside the ContentSearch groups, checked at the end to survive
            // ClearGroups.
            Assert.True(ConfigFunctions.SetCustomSetting("Main", "Language", "de", true));
            foreach (string group in new[] { "ContentSearch1", "ContentSearch2" })
            {
                Assert.True(ConfigFunctions.AddSectionToGroup(group, "SearchExpressions", true));
                Assert.True(ConfigFunctions.SetCustomSettings(group + "/SearchExpressions", new NameValueCollection { { "Row1", "a b" } }, true));
            }

            // Both groups starting with "ContentSearch" are removed, so GetGroups then finds none.
            Assert.True(ConfigFunctions.ClearGroups("ContentSearch", true));
            Assert.Empty(ConfigFunctions.GetGroups("ContentSearch", true));
            Assert.Equal("de", ConfigFunctions.ReadCustomSetting("Main", "Language", true));
        }
    }
}
