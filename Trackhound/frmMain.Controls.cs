/*
 * Handles the main form's menu, button, list and context-menu events, and runs two exports of the
 * result list: one writes the message behind each row into a chosen folder, the other writes the
 * whole list into one spreadsheet, text or CSV file. Both exports set the shared
 * exportProcessIsActive flag, disable the input controls and show a wait cursor while they run.
 * btnAbortSearch clears that flag to stop the message export, and the start and close handlers
 * ignore clicks while it or searchProcessIsActive is set. The classification combo holds one
 * content search configuration per item. On each switch of item, the edited fields are first
 * written back into the item at lastClassificationSelectedIndex, and then the fields are filled
 * from the newly selected item.
 */
#region Using directives

using DalnoZo;
using WelneVex;

using System;
using System.Text;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using MelteVan;
using CydeTro;

#endregion

namespace Trackhound
{
    #region Public Classes

    public partial class frmMain : Form
    {
        #region Export methods

        /// <summary>
        /// Asks for a target folder, then walks every row of lvwResult in its current display order
        /// and exports the element behind each row into that folder. nr only counts rows for the
        /// running status line. The final message box reports
        /// searchResultInfo.NumberOfExtractedFiles, which is reset to zero here before the loop
        /// starts.
        /// </summary>
        private void ExportMessagesIntoFiles()
        {
            int nr = 0;
            string info = string.Empty;
            string entryId = string.Empty;
            string lastExportedEntryId = string.Empty;
            string targetFolderPath = string.Empty;
            string titleInfo = string.Empty;
            dynamic item = null;

            if (lvwResult.Items != null)
            {
                titleInfo = ResourceManager.GetString(Resources.Key.MessageSelectAFolderAsExporttarget, "Select a folder as a target of the export into message files, please.");
                targetFolderPath = WelneVex.CommonDialogs.ShowFolderBrowserDialog(titleInfo, CommonFunctions.GetDocumentFolderPath());
                // With an empty path nothing is exported and no control or flag is touched.
                if (!string.IsNullOrEmpty(targetFolderPath))
                {
                    // The flag is set before the loop so that btnAbortSearch_Click, which clears
                    // it, can end the loop, and so that the start and close menu handlers refuse
                    // to act meanwhile. The abort button takes the place of the hidden Start
                    // button.
                    exportProcessIsActive = true;
                    btnStart.Enabled = false;
                    btnStart.Visible = false;
                    btnAbortSearch.Enabled = true;
                    btnAbortSearch.Visible = true;
                    btnAbortSearch.Cursor = Cursors.Arrow;

                    this.UseWaitCursor = true;
                    ActivateControls(false);
                    lvwResult.Enabled = false;

                    searchResultInfo.NumberOfExtractedFiles = 0;

                    foreach (ListViewItem listviewitem in lvwResult.Items)
                    {
                        // The flag is tested once per row, so an abort takes effect only between
                        // rows; a row already being exported is finished first.
                        if (!exportProcessIsActive)
                        {
                            break;
                        }

                        item = GetElementFromResultlist(listviewitem);
                        if (item != null)
                        {
                            // Any exception from reading EntryID or exporting the row is
                            // swallowed, so one failing row does not end the loop. In that case
                            // lastExportedEntryId keeps its previous value.
                            try
                            {
                                entryId = item.EntryID;
                                // Each row is compared only with the last exported row, so
                                // adjacent duplicates export once. For example, EntryIDs A, A, B,
                                // A give three exports (A, B, A) and nr ends at 3. Rows with an
                                // empty EntryID are skipped and do not reset the comparison.
                                if (!string.IsNullOrEmpty(entryId) && entryId != lastExportedEntryId)
                                {
                                    nr++;
                                    ExportResultListItem(listviewitem, targetFolderPath, true);
                                    info = ResourceManager.GetString(Resources.Key.MessageExportResultlist, "Export of {PLACEHOLDER} entries...", nr.ToString());
                                    DisplayStatus(info, ImageListitem.File);

                                    lastExportedEntryId = entryId;
                                }
                            }
                            catch { }
                        }
                    }

                    DisplayStatus(string.Empty, ImageListitem.File);

                    info = string.Empty;
                    // The flag can only be false here if the abort button cleared it during the
                    // loop; in that case the cancel notice is put on its own line before the file
                    // count.
                    if (!exportProcessIsActive)
                    {
                        info = ResourceManager.GetString(Resources.Key.MessageExportAborted, "The export was canceled!") + newTextLine;
                    }
                    info = info + ResourceManager.GetString(Resources.Key.MessageExportedFiles, "Exported files: {PLACEHOLDER}", searchResultInfo.NumberOfExtractedFiles.ToString());

                    MessageBox.Show(info, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The setup steps are undone after the message box is dismissed, and the flag
                    // is cleared last, so start and close become usable again only once everything
                    // is restored.
                    btnAbortSearch.Enabled = false;
                    btnAbortSearch.Visible = false;
                    btnAbortSearch.Cursor = Cursors.Default;
                    btnStart.Enabled = true;
                    btnStart.Visible = true;

                    lvwResult.Enabled = true;
                    ActivateControls(true);
                    this.UseWaitCursor = false;
                    exportProcessIsActive = false;
                }
            }
        }

        /// <summary>
        /// Writes the whole result list into a single file. The save dialog's filter index picks
        /// the FileType, ExportResultList.CreateTableFromListView turns the list into a DataTable,
        /// and the table is wrapped in a DataSet and passed to the text writer or the spreadsheet
        /// writer.
        /// </summary>
        private void ExportListviewIntoFile()
        {
            int selectedindex = 0;
            string info = string.Empty;
            string targetfile = string.Empty;
            string saveAsFilter = string.Empty;
            string excelFilesTitle = string.Empty;
            string textFilesTitle = string.Empty;
            string csvFilesTitle = string.Empty;
            string saveDialogTitle = string.Empty;
            FileType fileformat = FileType.Undefined;
            DataSet resultSet = null;
            DataTable resultTable = null;

            // With an empty list no dialog is shown and nothing happens.
            if (lvwResult.Items.Count > 0)
            {
                excelFilesTitle = ResourceManager.GetString(Resources.Key.StrExcelFile, "Excel file");
                textFilesTitle = ResourceManager.GetString(Resources.Key.StrTextFile, "Text file");
                csvFilesTitle = ResourceManager.GetString(Resources.Key.StrCsvFile, "Csv file");
                // The four filter entries (xlsx, xls, txt, csv) must stay in the same order as the
                // case numbers 1 to 4 in the switch below. Adding or reordering an entry means
                // changing both places.
                saveAsFilter = excelFilesTitle + " (*.xlsx)|*.xlsx" + "|" + excelFilesTitle + " (*.xls)|*.xls";
                saveAsFilter = saveAsFilter + "|" + textFilesTitle + " (*.txt)|*.txt";
                saveAsFilter = saveAsFilter + "|" + csvFilesTitle + " (*.csv)|*.csv";
                saveDialogTitle = ResourceManager.GetString(Resources.Key.MessageBoxCaptionSaveAs, "Save as...");

                targetfile = CommonDialogs.ShowSaveFileDialog(saveDialogTitle, "", this.Text, saveAsFilter, ref selectedindex, false, true, true);
                if (!string.IsNullOrEmpty(targetfile))
                {
                    // Any index outside 1 to 4, such as 0, leaves fileformat at Undefined, and
                    // then nothing is written and no state changes.
                    switch (selectedindex)
                    {
                        case 1:
                            fileformat = FileType.SpreadsheetOpenXml;
                            break;
                        case 2:
                            fileformat = FileType.Spreadsheet;
                            break;
                        case 3:
                            fileformat = FileType.Textfile;
                            break;
                        case 4:
                            fileformat = FileType.Csvfile;
                            break;
                    }

                    if (fileformat != FileType.Undefined)
                    {
                        exportProcessIsActive = true;
                        this.UseWaitCursor = true;
                        ActivateControls(false);
                        lvwResult.Enabled = false;
                        // The handler is attached only for the length of this export and detached
                        // after the finally block, so repeated exports do not stack subscriptions
                        // on ExportResultList.
                        ExportResultList.ExportStatus += new EventHandler<ExportStatusArgs>(this.ExportStatus_Event);

                        try
                        {
                            // A read-only file would make File.Delete throw
                            // UnauthorizedAccessException, so the attributes are reset first. Any
                            // failure here goes to the catch below, and the old file may already
                            // be gone.
                            if (File.Exists(targetfile))
                            {
                                File.SetAttributes(targetfile, FileAttributes.Normal);
                                File.Delete(targetfile);
                            }
       
                            // The table name is the form caption, an underscore and eight date
                            // digits in year-month-day order.
                            resultTable = ExportResultList.CreateTableFromListView(lvwResult, this.Text + "_" + DateTime.Now.ToString("yyyyMMdd"));
                            if (resultTable != null)
                            {
                                // The status line shows the number of rows in the built table, not
                                // the number of list items.
                                info = ResourceManager.GetString(Resources.Key.MessageExportResultlist, "Export of {PLACEHOLDER} entries...", resultTable.Rows.Count.ToString());
                                DisplayStatus(info, ImageListitem.File);

                                resultSet = new DataSet();
                                resultSet.Tables.Add(resultTable);

                                // Datei erzeugen
                                switch (fileformat)
                                {
                                    // Text and CSV share one writer, and fileformat tells them
                                    // apart. Both spreadsheet formats, xlsx and xls, go to
                                    // ExportDataSet.
                                    case FileType.Textfile:
                                    case FileType.Csvfile:
                                        ExportResultList.ExportDataSetAsText(resultSet, targetfile, fileformat);
                                        break;
                                    default:
                                        ExportResultList.ExportDataSet(resultSet, targetfile, fileformat);
                                        break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error is reported together with the exception source and
                            // message. The exception is not rethrown, so the cleanup after the
                            // finally block still restores the form.
                            info = ResourceManager.GetString(Resources.Key.MessageErrorByCreatingFile, "Error by creating a file!");
                            MessageBox.Show(info + newTextLine + ex.Source + ": " + ex.Message);
                        }
                        finally
                        {
                            // The DataSet is disposed before the table it contains. Both
                            // references are cleared whether or not the export succeeded.
                            if (resultSet != null)
                            {
                                resultSet.Dispose();
                                resultSet = null;
                            }
                            if (resultTable != null)
                            {
                                resultTable.Dispose();
                                resultTable = null;
                            }
                        }

                        // Removing with a new delegate instance works because delegate equality
                        // compares the target object and the method, not the instance.
                        ExportResultList.ExportStatus -= new EventHandler<ExportStatusArgs>(this.ExportStatus_Event);
                        DisplayStatus(string.Empty, ImageListitem.File);

                        lvwResult.Enabled = true;
                        ActivateControls(true);
                        this.UseWaitCursor = false;
                        exportProcessIsActive = false;
                    }
                }
            }
        }

        /// <summary>
        /// Progress callback raised by ExportResultList during a list export. A non-null argument
        /// sizes and fills the status progress bar, and a null argument hides the bar. Each call
        /// repaints the status strip and processes pending window messages, so the form keeps
        /// drawing while the export proceeds.
        /// </summary>
        private void ExportStatus_Event(Object sender, ExportStatusArgs e)
        {
            Int32 maxSteps = 0;
            Int32 actStep = 0;

            if (e != null)
            {
                maxSteps = e.ItemCount;
                actStep = e.CurrentItem;

                // Maximum is set before Value, so a CurrentItem above the old Maximum (100 at
                // first) does not make ProgressBar throw ArgumentOutOfRangeException.
                StatusProgressBar.Maximum = maxSteps;
                // CurrentItem must lie between the bar's Minimum and ItemCount, or this setter
                // throws ArgumentOutOfRangeException.
                StatusProgressBar.Value = actStep;
                StatusProgressBar.Visible = true;
            }
            else
            {
                StatusProgressBar.Visible = false;
            }

            StatusStrip.Refresh();
            // DoEvents processes queued input as well as paint messages, so other handlers of this
            // form can run at this point.
            Application.DoEvents();
        }

        #endregion

        #region Controls

        /// <summary>
        /// The report and export menus are enabled only when the list has at least one item.
        /// </summary>
        private void mnuFile_Click(object sender, EventArgs e)
        {
            bool enableExport = true;

            if (lvwResult.Items.Count == 0)
            {
                enableExport = false;
            }

            mnuReport.Enabled = enableExport;
            mnuExport.Enabled = enableExport;
        }

        private void mnuSaveAs_Click(object sender, EventArgs e)
        {
            ExportListviewIntoFile();
        }

        private void mnuExport_Click(object sender, EventArgs e)
        {
            ExportMessagesIntoFiles();
        }

        private void mnuStartSearch_Click(object sender, EventArgs e)
        {
            // A start request is silently ignored while a search or an export is running.
            if (!searchProcessIsActive && !exportProcessIsActive)
            {
                StartSearch();
            }
        }

        private void mnuClose_Click(object sender, EventArgs e)
        {
            if (!searchProcessIsActive && !exportProcessIsActive)
            {
                // Both Close and Application.Exit run only when no search or export is active;
                // otherwise the click has no effect.
                this.Close();
                Application.Exit();
            }
        }

        private void mnuLanguageGerman_Click(object sender, EventArgs e)
        {
            bool newvalue = false;

            newvalue = this.mnuLanguageGerman.Checked;

            if (!newvalue)
            {
                // The German item becomes checked and the English one unchecked. Clicking the item
                // that is already checked changes nothing.
                mnuLanguageGerman.Checked = true;
                mnuLanguageEnglish.Checked = newvalue;
                // The language code comes from the menu item's Tag, which must be set, or ToString
                // throws.
                this.SetLanguage(mnuLanguageGerman.Tag.ToString());
            }
        }

        private void mnuLanguageEnglish_Click(object sender, EventArgs e)
        {
            bool newvalue = false;

            newvalue = this.mnuLanguageEnglish.Checked;

            if (!newvalue)
            {
                // Same toggle as for German: English is checked and German unchecked.
                this.mnuLanguageEnglish.Checked = true;
                this.mnuLanguageGerman.Checked = newvalue;
                this.SetLanguage(this.mnuLanguageEnglish.Tag.ToString());
            }
        }

        private void mnuTopMost_Click(object sender, EventArgs e)
        {
            // TopMost mirrors the item's Checked value as it stands when the click handler runs.
            this.TopMost = this.mnuTopMost.Checked;
        }

        private void mnuDocumentation_Click(object sender, EventArgs e)
        {
            string info = string.Empty;
            string language = string.Empty;
            string filename = string.Empty;

            this.UseWaitCursor = true;

            // The user guide file is chosen by the two-letter ISO language name of the current
            // resources.
            language = ResourceManager.GetTwoLetterISOLanguageName;
            filename = ResourceFunctions.GetUserGuideFilename(language);
            // When the file cannot be opened, a message is built from a default text. The default
            // text gets its placeholder from ResourceFunctions.GetPlaceHolder, so the file name
            // can be put into it.
            if (!CommonFunctions.ExecuteFileByExtension(filename))
            {
                info = ResourceManager.GetString(Resources.Key.MessageFileDoesNotExist, "The file '" + ResourceFunctions.GetPlaceHolder() + "' couldn't be found or does'nt exist!", filename);
                MessageBox.Show(info, ResourceManager.GetString(Resources.Key.MessageBoxCaptionInformation, "Information"), MessageBoxButtons.OK);
            }

            this.UseWaitCursor = false;
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            string content = string.Empty;
            string okButtonText = string.Empty;

            content = Environment.NewLine + Application.ProductName + " " + Application.ProductVersion +
                    Environment.NewLine + CommonFunctions.GetAppCopyright();
            okButtonText = ResourceManager.GetString(Resources.Key.MessageBoxOkButtonText, "OK");
            CommonDialogs.ShowDialog(this, mnuAbout.Text, content, okButtonText);
        }

        private void txtPattern_KeyPress(object sender, KeyPressEventArgs e)
        {
            // On Enter the pattern is trimmed and cleaned, and the key is marked as handled. A
            // simulated Tab then moves focus to the next control.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                this.txtPattern.Text = FileFunctions.CleanFilePattern(txtPattern.Text.Trim());

                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
            else
            {
                // Any other key is dropped when FilePatternContainsInvalidChar returns true, so
                // that character never reaches the text box.
                e.Handled = FileFunctions.FilePatternContainsInvalidChar(e.KeyChar);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            this.StartSearch();
        }

        private void btnAbortSearch_Click(object sender, EventArgs e)
        {
            // The export flag is cleared on every click. The three search abort flags are set only
            // while a search is running.
            exportProcessIsActive = false;
            if (searchProcessIsActive)
            {
                this.searchResultInfo.SearchAborted = true;
                MelteVan.Common.AbortSearch = true;
                this.MapiLibraryInstance.AbortSearch = true;
            }
        }

        /// <summary>
        /// Sorts the result list by the clicked column, but does nothing during a search. The
        /// sorter is created on the first click. Clicking the same column again reverses the order,
        /// and a new column starts ascending. For example, clicking column 2 twice gives ascending
        /// and then descending.
        /// </summary>
        private void lvwResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (!searchProcessIsActive)
            {
                if (lvwColumnSorter == null)
                {
                    lvwColumnSorter = new ListViewColumnSorter();
                }

                // Get the new sorting column. 
                ListView myListView = (ListView)sender;
                myListView.ListViewItemSorter = lvwColumnSorter;
                switch (e.Column)
                {
                    default:
                        if (e.Column == lvwColumnSorter.SortColumn)
                        {
                            // Reverse the current sort direction for this column.
                            if (lvwColumnSorter.Order == SortOrder.Ascending)
                            {
                                lvwColumnSorter.Order = SortOrder.Descending;
                            }
                            else
                            {
                                lvwColumnSorter.Order = SortOrder.Ascending;
                            }
                        }
                        else
                        {
                            // Set the column number that is to be sorted; default to ascending.
                            lvwColumnSorter.SortColumn = e.Column;
                            lvwColumnSorter.Order = SortOrder.Ascending;
                        }
                        break;
                }

                // BeginUpdate and EndUpdate keep the list from repainting until the sort is done.
                myListView.BeginUpdate();
                myListView.Sort();
                myListView.EndUpdate();
            }
        }

        private void lvwResult_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void lvwResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem classItem = null;

            if (!searchProcessIsActive)
            {
                // HitTest finds the row under the pointer. A double-click on empty space returns
                // no item, and nothing is opened.
                classItem = lvwResult.HitTest(e.Location).Item;
                if (classItem != null)
                {
                    DisplayResultListItem(classItem);
                }
            }
        }

        private void lvwResult_Resize(object sender, EventArgs e)
        {
            this.ShowHitlistImage();
        }

        private void lvwPathFavorites_Resize(object sender, EventArgs e)
        {
            if (lvwPathFavorites.Columns.Count > 0)
            {
                // The only column is stretched to the control's width minus 3 pixels; for example,
                // a 200-pixel-wide list gets a 197-pixel column.
                lvwPathFavorites.Columns[0].Width = lvwPathFavorites.Size.Width - 3;
            }
        }

        private void contextMenuFavorites_Opening(object sender, CancelEventArgs e)
        {
            // The menu is not shown at all during a search. Otherwise, Remove is enabled only when
            // at least one favorite is selected.
            if (!searchProcessIsActive)
            {
                if (lvwPathFavorites.SelectedItems.Count > 0)
                {
                    this.mnuRemoveFavorite.Enabled = true;
                }
                else
                {
                    this.mnuRemoveFavorite.Enabled = false;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void btnAddFavorite_Click(object sender, EventArgs e)
        {
            SelectSearchPathFavorite();
        }

        private void mnuAddFavorite_Click(object sender, EventArgs e)
        {
            SelectSearchPathFavorite();
        }

        private void mnuRemoveFavorite_Click(object sender, EventArgs e)
        {
            ListViewExtensions.RemoveSelectedItems(lvwPathFavorites);
        }

        private void mnuSelectAllFavorites_Click(object sender, EventArgs e)
        {
            ListViewExtensions.SelectAllItems(lvwPathFavorites, true);
        }

        private void mnuUnselectAllFavorites_Click(object sender, EventArgs e)
        {
            ListViewExtensions.SelectAllItems(lvwPathFavorites, false);
        }

        private void contextMenuLeaveOutPattern_Opening(object sender, CancelEventArgs e)
        {
            bool enableRemoveMenu = false;

            // This follows the same rule as the favorites menu: the menu is cancelled during a
            // search, and Remove needs a selection.
            if (!searchProcessIsActive)
            {
                if (lvwLeaveOutFilePattern.SelectedItems.Count > 0)
                {
                    enableRemoveMenu = true;
                }
                this.mnuRemovePattern.Enabled = enableRemoveMenu;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void contextMenuLeaveOutPattern_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtAddLeaveOutPattern_KeyPress(object sender, KeyPressEventArgs e)
        {
            string newPattern = string.Empty;

            // On Enter the text is trimmed and lower-cased, and the menu is closed even when the
            // text is empty; blank input adds nothing. This handler is also called from the KeyUp
            // handler with a made-up Enter key.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                newPattern = txtAddLeaveOutPattern.Text.Trim().ToLower();
                e.Handled = true;

                contextMenuLeaveOutPattern.Hide();

                if (!string.IsNullOrEmpty(newPattern))
                {
                    // The box is emptied before the pattern is added.
                    txtAddLeaveOutPattern.Text = "";
                    AddItemToLeaveOutFilePatternList(newPattern, true);
                }
            }
            else
            {
                e.Handled = FileFunctions.FilePatternContainsInvalidChar(e.KeyChar);
            }
        }

        private void txtAddLeaveOutPattern_KeyUp(object sender, KeyEventArgs e)
        {
            // Mono closes the menu on Enter before the text box gets the key press, so the pattern
            // is taken when the key comes up; after a handled key press the text box is empty.
            if (e.KeyCode == Keys.Return && !string.IsNullOrEmpty(txtAddLeaveOutPattern.Text))
            {
                txtAddLeaveOutPattern_KeyPress(sender, new KeyPressEventArgs(Convert.ToChar(Keys.Return)));
            }
        }

        private void mnuRemovePattern_Click(object sender, EventArgs e)
        {
            ListViewExtensions.RemoveSelectedItems(lvwLeaveOutFilePattern);
        }

        private void mnuSelectAllLeaveoutPattern_Click(object sender, EventArgs e)
        {
            ListViewExtensions.SelectAllItems(lvwLeaveOutFilePattern, true);
        }

        private void mnuUnselectAllLeaveoutPattern_Click(object sender, EventArgs e)
        {
            ListViewExtensions.SelectAllItems(lvwLeaveOutFilePattern, false);
        }

        /// <summary>
        /// Stores the column under the pointer for later use by other handlers. It then enables the
        /// five item actions only when exactly one row is selected, so with two or more selected
        /// rows they are all disabled. The menu does not open during a search.
        /// </summary>
        private void contextMenuResultList_Opening(object sender, CancelEventArgs e)
        {
            bool enableMenuItems = false;
            int selectedItems = 0;

            if (!searchProcessIsActive)
            {
                selectedHitlistColumn = GetSelectedHitlistColumn();

                selectedItems = lvwResult.SelectedItems.Count;

                if (selectedItems == 1)
                {
                    enableMenuItems = true;
                }

                this.mnuOpenFile.Enabled = enableMenuItems;
                this.mnuSaveAsFile.Enabled = enableMenuItems;
                this.mnuDeleteFile.Enabled = enableMenuItems;
                this.mnuRemoveListEntry.Enabled = enableMenuItems;
                this.mnuShowFileProperties.Enabled = enableMenuItems;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void mnuOpenFile_Click(object sender, EventArgs e)
        {
            string selectedText = string.Empty;
            ListViewItem selItem = null;

            // This item is enabled only when exactly one row is selected, which is what makes
            // index 0 valid here.
            selItem = this.lvwResult.SelectedItems[0];
            if (selItem != null)
            {
                this.DisplayResultListItem(selItem);
            }
        }

        private void mnuCopyFile_Click(object sender, EventArgs e)
        {
            ListViewItem selItem = null;

            selItem = this.lvwResult.SelectedItems[0];
            if (selItem != null)
            {
                ExportResultListItem(selItem, "", false);
            }
        }

        private void mnuDeleteFile_Click(object sender, EventArgs e)
        {
            string selectedText = string.Empty;
            string info = string.Empty;
            ListViewItem selItem = null;

            selItem = this.lvwResult.SelectedItems[0];
            // The row leaves the list only when DeleteFileObject reports success; otherwise the
            // list is unchanged.
            if (DeleteFileObject(GetFilenameFromResultlist(selItem), false))
            {
                selItem.Remove();
            }
        }

        private void mnuRemoveListEntry_Click(object sender, EventArgs e)
        {
            if (lvwResult.SelectedItems.Count > 0)
            {
                foreach (ListViewItem selItem in lvwResult.SelectedItems)
                {
                    selItem.Remove();
                }
                // The list is redrawn once, after all selected rows have been removed.
                lvwResult.Refresh();
            }
        }

        private void mnuShowFileProperties_Click(object sender, EventArgs e)
        {
            string selectedText = string.Empty;

            // Mono has no shell32: the call throws there, and the sheet fails to show as silently as
            // a failed ShellExecuteEx does.
            try
            {
                CommonDialogs.ShowFileProperties(GetFilenameFromResultlist(this.lvwResult.SelectedItems[0]));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts only when the index really differs from lastClassificationSelectedIndex. The order
        /// of steps matters: the editor fields are saved into the previous item while the stored
        /// index still points at it, and only then is the index updated and the new item shown.
        /// Updating the index first would write the old edits into the newly selected item.
        /// </summary>
        private void cmbClassification_SelectedIndexChanged(object sender, EventArgs e)
        {
            IContentSearchConfiguration ContentSearchConfiguration = null;
            CCBoxItem ClassItem = null;

            if (lastClassificationSelectedIndex != cmbClassification.SelectedIndex)
            {
                if (cmbClassification.SelectedItems != null && cmbClassification.SelectedItems.Count > 0)
                {
                    ClassItem = cmbClassification.SelectedItems[0] as CCBoxItem;
                    if (ClassItem != null)
                    {
                        this.SaveLastContentSearchConfiguration();

                        lastClassificationSelectedIndex = cmbClassification.SelectedIndex;

                        try
                        {
                            // If Value is not a ContentSearchConfiguration, the cast gives null.
                            // DisplayContentSearchConfiguration then does nothing, and the fields
                            // keep their previous contents.
                            ContentSearchConfiguration = ClassItem.Value as ContentSearchConfiguration;
                            this.DisplayContentSearchConfiguration(ContentSearchConfiguration);
                        }
                        catch { }
                    }
                }
            }
        }

        private void cmbClassification_DropDown(object sender, EventArgs e)
        {
        }

        private void cmbClassification_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void cmbClassification_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }

        /// <summary>
        /// Copies a configuration into the editor controls, and does nothing for null. Each
        /// expression list becomes one line per non-empty entry, and each line is followed by
        /// newTextLine. For example, a, empty, b becomes a, line break, b, line break. A null list
        /// leaves its box empty.
        /// </summary>
        private void DisplayContentSearchConfiguration(IContentSearchConfiguration contentSearchConfiguration)
        {
            StringBuilder SB = null;
            List<string> SearchExpressionList = null;
            List<string> ExclusionExpressionList = null;

            if (contentSearchConfiguration != null)
            {
                cmbClassification.Text = contentSearchConfiguration.Classification;
                chkUseExclusionExpressions.Checked = contentSearchConfiguration.UseExclusionExpression;
                chkSearchAllExpressions.Checked = contentSearchConfiguration.SearchAllExpressions;
                chkCaseSensitive.Checked = contentSearchConfiguration.UseCaseSensitivity;

                txtSearchExpressions.Text = string.Empty;
                SearchExpressionList = contentSearchConfiguration.SearchExpressionList;
                if (SearchExpressionList != null)
                {
                    SB = new StringBuilder();
                    foreach (string SearchExp in SearchExpressionList)
                    {
                        if (!string.IsNullOrEmpty(SearchExp))
                        {
                            // Inserting at the current length appends the text to the end.
                            SB.Insert(SB.Length, SearchExp + newTextLine);
                        }
                    }

                    txtSearchExpressions.Text = SB.ToString();
                    SB = null;
                }

                txtExclusionExpressions.Text = string.Empty;
                ExclusionExpressionList = contentSearchConfiguration.ExclusionExpressionList;
                if (ExclusionExpressionList != null)
                {
                    SB = new StringBuilder();
                    foreach (string ExclExp in ExclusionExpressionList)
                    {
                        if (!string.IsNullOrEmpty(ExclExp))
                        {
                            SB.Insert(SB.Length, ExclExp + newTextLine);
                        }
                    }

                    txtExclusionExpressions.Text = SB.ToString();
                    SB = null;
                }
            }
        }

        /// <summary>
        /// The reverse of DisplayContentSearchConfiguration: writes the editor controls into the
        /// configuration of the item at lastClassificationSelectedIndex. An index of -1 means there
        /// is nothing to save. Empty lines are dropped, so a display and save round trip removes
        /// blank lines. Any exception is swallowed, and fields written before it stay written.
        /// </summary>
        private void SaveLastContentSearchConfiguration()
        {
            CCBoxItem ClassItem = null;
            IContentSearchConfiguration ContentSearchConfiguration = null;

            if (lastClassificationSelectedIndex >= 0)
            {
                try
                {
                    ClassItem = this.cmbClassification.Items[lastClassificationSelectedIndex] as CCBoxItem;
                    if (ClassItem != null)
                    {
                        ContentSearchConfiguration = (IContentSearchConfiguration)(ClassItem.Value);

                        // The name is taken from the combo's current Text, so whatever is in the
                        // edit area at this moment becomes the stored classification.
                        ContentSearchConfiguration.Classification = cmbClassification.Text;
                        // The IsActive value comes from the check box at the saved index, not from
                        // the selected item.
                        ContentSearchConfiguration.IsActive = cmbClassification.GetItemChecked(lastClassificationSelectedIndex);
                        ContentSearchConfiguration.UseExclusionExpression = this.chkUseExclusionExpressions.Checked;
                        ContentSearchConfiguration.SearchAllExpressions = this.chkSearchAllExpressions.Checked;
                        ContentSearchConfiguration.UseCaseSensitivity = this.chkCaseSensitive.Checked;

                        // The lists are cleared and refilled in place, so both lists must already
                        // exist on the configuration.
                        ContentSearchConfiguration.SearchExpressionList.Clear();
                        foreach (string SearchExp in this.txtSearchExpressions.Lines)
                        {
                            if (!string.IsNullOrEmpty(SearchExp))
                            {
                                ContentSearchConfiguration.SearchExpressionList.Add(SearchExp);
                            }
                        }

                        ContentSearchConfiguration.ExclusionExpressionList.Clear();
                        foreach (string ExclExp in this.txtExclusionExpressions.Lines)
                        {
                            if (!string.IsNullOrEmpty(ExclExp))
                            {
                                ContentSearchConfiguration.ExclusionExpressionList.Add(ExclExp);
                            }
                        }

                        ClassItem.Value = ContentSearchConfiguration;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Appends a new checked classification with an empty configuration and makes it current.
        /// The index is set to -1 after saving so that the SelectedIndexChanged raised by the
        /// selection below skips the save. Without this, the placeholder text set into the combo
        /// would be saved as the previous item's classification name.
        /// </summary>
        private void AddClassificationItem()
        {
            int index = 0;
            string classText = string.Empty;
            CCBoxItem ClassItem = null;
            IContentSearchConfiguration ContentSearchConfiguration = null;

            // The default name is the localized word in braces, such as {Classification}.
            classText = "{" + ResourceManager.GetString(Resources.Key.StrClassification, "Classification") + "}";

            if (cmbClassification.Items != null)
            {
                this.SaveLastContentSearchConfiguration();
                lastClassificationSelectedIndex = -1;

                ContentSearchConfiguration = new ContentSearchConfiguration();
                ContentSearchConfiguration.Classification = classText;
                ContentSearchConfiguration.IsActive = true;

                ClassItem = new CCBoxItem(classText, ContentSearchConfiguration);
                index = cmbClassification.Items.Add(ClassItem);
                ClassItem = null;

                cmbClassification.SetItemChecked(index, true);
                cmbClassification.Text = classText;
                cmbClassification.SelectAll();
                cmbClassification.Refresh();
                cmbClassification.Focus();
                // Setting the index raises SelectedIndexChanged, and with the stored index at -1
                // that handler shows the new item. The assignment and display that follow repeat
                // this for the case where the event does not fire.
                cmbClassification.SelectedIndex = index;

                lastClassificationSelectedIndex = index;

                DisplayContentSearchConfiguration(ContentSearchConfiguration);
            }
        }

        private void RemoveClassificationItem()
        {
            int index = -1;
            string info = string.Empty;
            DialogResult result;

            // Removal is only offered while more than one item exists, so the list never becomes
            // empty.
            if (cmbClassification.Items.Count > 1)
            {
                info = ResourceManager.GetString(Resources.Key.QuestionBeforeRemoveClassificationItem, "Do you really want to delete the entry from the list of classifications?");
                result = MessageBox.Show(info, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    index = cmbClassification.SelectedIndex;
                    if (index >= 0)
                    {
                        try
                        {
                            // The stored index is set to -1 before removal because RemoveAt shifts
                            // the items that follow. The SelectedIndexChanged raised next then
                            // skips saving, so the removed item's edits are discarded instead of
                            // being written into another item.
                            lastClassificationSelectedIndex = -1;

                            cmbClassification.Items.RemoveAt(index);
                            cmbClassification.Refresh();
                            // Selecting the first item raises SelectedIndexChanged, which fills
                            // the editor with item 0.
                            cmbClassification.SelectedIndex = 0;
                        }
                        catch { }
                    }
                }
            }
        }

        private void contextMenuClassification_Opening(object sender, CancelEventArgs e)
        {
            // This follows the rule in RemoveClassificationItem: the last remaining classification
            // cannot be removed.
            if (this.cmbClassification.Items.Count > 1)
            {
                this.mnuRemoveClassification.Enabled = true;
            }
            else
            {
                this.mnuRemoveClassification.Enabled = false;
            }
        }

        private void mnuAddClassification_Click(object sender, EventArgs e)
        {
            this.contextMenuClassification.Hide();
            AddClassificationItem();
        }

        private void mnuRemoveClassification_Click(object sender, EventArgs e)
        {
            this.contextMenuClassification.Hide();
            RemoveClassificationItem();
        }

        private void mnuSelectAllClassifcations_Click(object sender, EventArgs e)
        {
            if (this.cmbClassification.Items != null)
            {
                // Checks or unchecks every classification at once, which affects the IsActive
                // values saved later.
                this.cmbClassification.SetAllItemsChecked(true);
            }
        }

        private void mnuUnselectAllClassifcations_Click(object sender, EventArgs e)
        {
            if (this.cmbClassification.Items != null)
            {
                this.cmbClassification.SetAllItemsChecked(false);
            }
        }

        /// <summary>
        /// Shows the path of each folder as its scan starts, with the folder icon. A null argument
        /// changes nothing.
        /// </summary>
        private void FolderScanStarted_Event(Object sender, FolderScanArgs e)
        {
            string folderName = string.Empty;
            string folderPath = string.Empty;
            string itemEntryId = string.Empty;
            string itemStoreId = string.Empty;
            string itemType = string.Empty;
            MAPIFolder folder = null;

            if (e != null)
            {
                folderName = e.FolderName;
                folderPath = e.FolderPath;
                folder = e.FolderItem;
                if (folder != null)
                {
                    itemEntryId = folder.EntryID;
                    itemStoreId = folder.StoreID;
                    itemType = folder.DefaultItemType.ToString();
                }

                DisplayStatus(folderPath, ImageListitem.Folder);
            }
        }


        #endregion

    }

    #endregion

}
