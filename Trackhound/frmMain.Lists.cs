/*
 * Part of the main window that builds and fills the list views and input helpers the search screen
 * uses. The result list gets its columns from the ResultListColumns enum in InitializeHitList, and
 * then drops the content-search columns the current SearchConfiguration does not need. Rows for
 * files that could not be read come in through FileCouldNotRead_Event, which calls RefreshHitlist
 * to scroll to each new row. The path-favorites and double-click handlers share
 * MapiLibraryInstance: each one calls Logon() before using it, logs off afterwards and then sets
 * the field to null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CydeTro;
using MelteVan;

namespace Trackhound
{
    /// <summary>
    /// Class that presents the window of the application.
    /// </summary>
    public partial class frmMain : Form
    {
        #region private functions

        /// <summary>
        /// Some old mail files store sender name directly with all needed information.
        /// If the sender name holds no email address but a valid one is given, it is appended in angle brackets.
        /// Other newer mail files does not store sender displayname. Return the email address only.
        /// </summary>
        /// <param name="senderName"></param>
        /// <param name="senderEmailAddress"></param>
        /// <returns>Display sender name or the given email address</returns>
        private string CreateSenderName(string senderName, string senderEmailAddress)
        {
            // A null or empty display name falls back to the address itself, which may also be
            // null or empty.
            if (string.IsNullOrEmpty(senderName))
            {
                senderName = senderEmailAddress;
            }
            else if (!senderName.Contains("@") &&
                !string.IsNullOrEmpty(senderEmailAddress) &&
                senderEmailAddress.Contains("@"))
            {
                // A name with no "@" is given the address only when that address holds an "@"; for
                // example "Sales" and an address with "@" become "Sales <address>".
                senderName = senderName + " <" + senderEmailAddress + ">";
            }
            return senderName;
        }

        /// <summary>
        /// Creates content information using startValue and endValue,
        /// like '[Jan 2007 - Mai 2008]'
        /// </summary>
        /// <param name="startValue"></param>
        /// <param name="endValue"></param>
        /// <returns></returns>
        private string CreateDateTimeInfo(DateTime startValue, DateTime endValue)
        {
            string result;

            result = string.Empty;
            // The result starts with a space so it can be appended straight after other text,
            // giving " [start - end]". Each date is formatted by Common.ConvertDateTime.
            result = " [" + Common.ConvertDateTime(startValue) + " - " + Common.ConvertDateTime(endValue) + "]";
            return result;
        }

        /// <summary>
        /// Event handler for event FileCouldNotRead
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileCouldNotRead_Event(object sender, FileCouldNotReadArgs e)
        {
            // All display fields start empty, so when FoundItem or its Info is null, a row is
            // still added with only the error text filled in.
            int itemSize = 0;
            string errorMessage = string.Empty;
            string pathname = string.Empty;
            string username = string.Empty;
            string subject = string.Empty;
            string filename = string.Empty;
            string dateTime = string.Empty;
            string size = string.Empty;
            ListViewItem newItem = null;
            FileItem topParentItem = null;
            List<string> parents;

            // Filename and size are worked out first, from the item itself. Path, user, subject
            // and date come afterwards from its topmost parent.
            if (e.FoundItem != null && e.FoundItem.Info != null)
            {
                if (e.FoundItem.Info.ParentItem != null)
                {
                    // we've got an compound item
                    switch (e.FoundItem.Info.ParentItem.Type)
                    {
                        // For items found inside container formats, the name is built from the
                        // chain of parent file names. For example, parents "a.zip" and "b.docx"
                        // with name "c.xml" give "[a.zip] [b.docx] c.xml".
                        case FileType.OfficeOpenXmlFlatXml:
                        case FileType.OfficeOpenXml:
                        case FileType.OfficeXml:
                        case FileType.ZipArchiveFile:
                        case FileType.JavaArchiveFile:
                        case FileType.KmzArchive:
                        case FileType.RarArchive:
                        case FileType.OpenDocumentFile:
                            parents = e.FoundItem.Info.GetParentFilenames();
                            foreach (string aParent in parents)
                            {
                                filename = filename + "[" + aParent + "] ";
                            }
                            filename += e.FoundItem.Info.Name;
                            if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
                            {
                                filename = filename + " [" + e.FoundItem.SubObjectName + "]";
                            }
                            // Inside a container there is no file on disk to read, so the size
                            // comes from Info.Size.
                            size = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
                            break;
                        default:
                            // For a parent of any other type, a real file on disk is preferred for
                            // name and length; otherwise the item's own Name and Size are used.
                            if (e.FoundItem.Info.File != null)
                            {
                                filename = e.FoundItem.Info.File.Name;
                                size = ConvertFileSizeToString(e.FoundItem.Info.File.Length, mnuShowFileSizeInKBytes.Checked);
                            }
                            else
                            {
                                filename = e.FoundItem.Info.Name;
                                size = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
                            }
                            if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
                            {
                                filename = filename + " [" + e.FoundItem.SubObjectName + "]";
                            }
                            break;
                    }
                }
                else
                {
                    // The same file-or-info choice as the default case above, for items that have
                    // no parent at all.
                    if (e.FoundItem.Info.File != null)
                    {
                        filename = e.FoundItem.Info.File.Name;
                        size = ConvertFileSizeToString(e.FoundItem.Info.File.Length, mnuShowFileSizeInKBytes.Checked);
                    }
                    else
                    {
                        filename = e.FoundItem.Info.Name;
                        size = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
                    }
                    if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
                    {
                        filename = filename + " [" + e.FoundItem.SubObjectName + "]";
                    }
                }

                // GetTopParentItem may return null for a top-level item, in which case the item
                // itself supplies the path, user, subject and date columns. The out itemSize value
                // is not used in this handler.
                topParentItem = e.FoundItem.Info.GetTopParentItem();
                if (topParentItem == null)
                {
                    topParentItem = e.FoundItem.Info;
                }
                GetParentObjectProperties(
                    topParentItem,
                    out pathname,
                    out username,
                    out subject,
                    out dateTime,
                    out itemSize);
            }

            // generate list items
            switch (e.ErrorInfo)
            {
                // Signed or encrypted files get their own message; every other error value shares
                // the generic "could not read" text. Both are read from resources with an English
                // fallback.
                case FileCouldNotReadError.FileSignedOrEncrypted:
                    errorMessage = ResourceManager.GetString(Resources.Key.MessageFileSignedOrEncrypted, "Signed or encrypted data");
                    break;
                default:
                    errorMessage = ResourceManager.GetString(Resources.Key.MessageFileCouldNotRead, "File could not read");
                    break;
            }
            newItem = new ListViewItem(pathname);
            // Tag keeps the found item so later code can get back from the row to the object.
            newItem.Tag = e.FoundItem;
            newItem.SubItems.Add(username);
            newItem.SubItems.Add(subject);
            newItem.SubItems.Add(filename);
            newItem.SubItems.Add(dateTime);
            newItem.SubItems.Add(size);
            // The error text is placed in brackets, in dark red, in the column that follows Size.
            // It uses the list's own back colour and font so only the text colour stands out.
            newItem.SubItems.Add("[" + errorMessage + "]", Color.DarkRed, lvwResult.BackColor, lvwResult.Font);
            newItem.ImageIndex = Convert.ToInt32(ImageListitem.Folder);
            // Items.Add returns the item as added to the list, and RefreshHitlist uses it to
            // scroll the new row into view.
            newItem = lvwResult.Items.Add(newItem);
            RefreshHitlist(newItem);
            newItem = null;
        }

        private void InitializeHitList()
        {
            bool searchAllExpressions = false;
            int countColumns = 0;
            ResultListColumns columnName;
            ColumnHeader[] columns = null;

            // BeginUpdate and EndUpdate wrap the rebuild so the list is not redrawn for every
            // column that is added or removed.
            lvwResult.BeginUpdate();

            // first time:
            if (lvwResult.BackgroundImage != null)
            {
                // The placeholder picture set by ShowHitlistImage is disposed here, and its Resize
                // handler is unhooked, so the picture no longer shows once real results are
                // listed.
                lvwResult.BackgroundImage.Dispose();
                lvwResult.BackgroundImage = null;
                lvwResult.Resize -= lvwResult_Resize;
            }

            // Clear removes both the columns and the items, so each call starts from an empty
            // list.
            lvwResult.Clear();
            lvwResult.View = View.Details;
            lvwResult.GridLines = true;
            // One column is made for each enum name, and position i holds (ResultListColumns)i.
            // This only lines up if the enum values run from 0 with no gaps.
            countColumns = Enum.GetNames(typeof(ResultListColumns)).Length;
            columns = new ColumnHeader[countColumns];

            for (int index = 0; index < countColumns; index++)
            {
                columns[index] = new ColumnHeader();
                columnName = (ResultListColumns)index;
                columns[index].Name = columnName.ToString();
                // The header text comes from resources by the same index, with the enum name as
                // fallback.
                columns[index].Text = ResourceManager.GetString((Resources.ColumnHeader)index, columnName.ToString());
                columns[index].DisplayIndex = index;
                switch (columnName)
                {
                    case ResultListColumns.Pathname:
                        columns[index].Width = 300;
                        columns[index].ImageIndex = Convert.ToInt32(ImageListitem.Folder);
                        break;
                    case ResultListColumns.Username:
                        columns[index].Width = 100;
                        break;
                    case ResultListColumns.Subject:
                        columns[index].Width = 300;
                        break;
                    case ResultListColumns.Filename:
                        columns[index].Width = 200;
                        columns[index].ImageIndex = Convert.ToInt32(ImageListitem.File);
                        break;
                    case ResultListColumns.Date:
                        columns[index].Width = 100;
                        break;
                    case ResultListColumns.Size:
                        columns[index].Width = 70;
                        columns[index].TextAlign = HorizontalAlignment.Right;
                        break;
                    case ResultListColumns.Classification:
                        columns[index].Width = 100;
                        break;
                    case ResultListColumns.Expression:
                        columns[index].Width = 100;
                        break;
                    case ResultListColumns.Content:
                        columns[index].Width = 150;
                        break;
                    case ResultListColumns.Comment:
                        columns[index].Width = 150;
                        break;
                    default:
                        break;
                }
            }

            lvwResult.Columns.AddRange(columns);
            columns = null;

            // RemoveAt works by position, so each removal shifts later columns left. These
            // removals stay correct only while each column removed lies after the ones removed
            // after it.
            if (!SearchConfiguration.SearchContent)
            {
                lvwResult.Columns.RemoveAt(Convert.ToInt32(ResultListColumns.Content));
                lvwResult.Columns.RemoveAt(Convert.ToInt32(ResultListColumns.Expression));
                lvwResult.Columns.RemoveAt(Convert.ToInt32(ResultListColumns.Classification));
            }
            else
            {
                // Configurations are read at keys 1 through Count. The loop stops at the first
                // active entry that does not search all expressions.
                for (int counter = 0; counter < SearchConfiguration.ContentSearchConfigurations.Count; counter++)
                {
                    if (SearchConfiguration.ContentSearchConfigurations[counter + 1].IsActive)
                    {
                        searchAllExpressions = SearchConfiguration.ContentSearchConfigurations[counter + 1].SearchAllExpressions;
                        if (!searchAllExpressions)
                        {
                            break;
                        }
                    }
                }

                // As a result, the Content column is dropped only when at least one configuration
                // is active and every active one visited searches all expressions. With no active
                // configuration the column stays.
                if (searchAllExpressions)
                {
                    lvwResult.Columns.RemoveAt(Convert.ToInt32(ResultListColumns.Content));
                }

                // With exactly one content-search configuration there is nothing to tell apart, so
                // the Classification column is hidden and the flag is cleared.
                // displayClassificationColumn is only set here when content search is on.
                displayClassificationColumn = true;
                if (SearchConfiguration.ContentSearchConfigurations.Count == 1)
                {
                    displayClassificationColumn = false;
                    lvwResult.Columns.RemoveAt(Convert.ToInt32(ResultListColumns.Classification));
                }
            }

            // Every search builds the list again; the handler is subscribed once, so a click
            // toggles the sort direction once.
            lvwResult.ColumnClick -= lvwResult_ColumnClick;
            lvwResult.ColumnClick += lvwResult_ColumnClick;

            lvwResult.EndUpdate();
        }

        private void RefreshHitlist(ListViewItem lastItem)
        {
            if (lastItem != null)
            {
                // Selecting the row, scrolling it into view, then deselecting it moves the view to
                // the newest row without leaving it highlighted.
                lastItem.Selected = true;
                lastItem.EnsureVisible();
                lastItem.Selected = false;
            }
            lvwResult.HideSelection = true;
            lvwResult.Refresh();
        }

        private void ShowHitlistImage()
        {
            // Draws a picture the size of the list, filled with the list's back colour, with the
            // picture box image placed at the bottom-left corner, and sets it as the list
            // background.
            lvwResult.BeginUpdate();
            try
            {
                Bitmap image = new Bitmap(lvwResult.Width, lvwResult.Height);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    SolidBrush solidBrush = new SolidBrush(lvwResult.BackColor);
                    graphics.FillRectangle(solidBrush, 0, 0, lvwResult.Width, lvwResult.Height);
                    solidBrush.Dispose();
                    // The image is drawn at its own height above the bottom edge, so its lower
                    // edge lines up with the bottom of the list.
                    graphics.DrawImage(picListviewBackground.Image, 0, lvwResult.Height - picListviewBackground.Image.Height);
                }
                lvwResult.BackgroundImage = image;
                image = null;
            }
            catch
            {
            }
            // EndUpdate sits outside the try, so it runs even when drawing fails and the empty
            // catch swallows the error.
            lvwResult.EndUpdate();
        }

        /// <summary>
        /// Returns the number of the selected list column index.
        /// </summary>
        /// <returns></returns>
        private int GetSelectedHitlistColumn()
        {
            int selectedColumn;

            // Simply forwards the column index reported by the list view.
            selectedColumn = lvwResult.GetSelectedListColumn();
            return selectedColumn;
        }

        private void InitializePathFavoritesList()
        {
            ColumnHeader columnHeader;

            columnHeader = new ColumnHeader();
            columnHeader.Name = "Pathname";
            // The single column is made 5 pixels narrower than the control.
            columnHeader.Width = lvwPathFavorites.Size.Width - 5;
            columnHeader.ImageIndex = Convert.ToInt32(ImageListitem.Folder);

            lvwPathFavorites.Columns.AddRange(new ColumnHeader[] { columnHeader });
        }

        private void AddItemToPathFavoritesList(string pathName, string entryId, string storeId, bool checkedValue)
        {
            int index = 0;

            if (!string.IsNullOrEmpty(storeId))
            {
                // When a store id is given, the entry id and store id are joined with
                // itemIdSeparator, so the stored key carries both.
                entryId = entryId + itemIdSeparator + storeId;
            }
            index = Convert.ToInt32(ImageListitem.Folder);
            lvwPathFavorites.AddItem2(pathName, entryId, index, checkedValue);
        }

        private void SelectSearchPathFavorite()
        {
            string selectedEntryId = string.Empty;
            string selectedStoreId = string.Empty;
            string selectedFolderpath = string.Empty;
            MAPIFolder folder = null;

            // The folder picker is used only after a successful Logon().
            if (Logon())
            {
                {
                    folder = MapiLibraryInstance.PickFolder();
                    if (folder != null)
                    {
                        selectedEntryId = folder.EntryID;
                        selectedStoreId = folder.StoreID;
                        selectedFolderpath = folder.FullFolderPath;
                        // A folder with an empty full path is not added. A picked folder is added
                        // as checked.
                        if (!string.IsNullOrEmpty(selectedFolderpath))
                        {
                            AddItemToPathFavoritesList(selectedFolderpath, selectedEntryId, selectedStoreId, true);
                        }
                    }
                }
                MapiLibraryInstance.Logoff();
            }
            // The MAPI instance is set to null whether or not Logon succeeded, so the next Logon()
            // call has to set it up again.
            MapiLibraryInstance = null;
        }

        private void RemoveItemFromPathFavoritesList(string pathName)
        {
            lvwPathFavorites.RemoveItemByKey(pathName);
        }

        private void InitializeSearchPatternTextBox(string searchPattern)
        {
            txtPattern.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtPattern.AutoCompleteSource = AutoCompleteSource.CustomSource;

            // The suggestion list is filled only while it is empty, so later calls keep the
            // existing suggestions and ignore searchPattern.
            if (txtPattern.AutoCompleteCustomSource.Count == 0)
            {
                // The text box is disabled while the suggestions are loaded.
                txtPattern.Enabled = false;
                foreach (string aType in FileTypeAnalyzer.FileTypes.Keys)
                {
                    // Each key in the FileTypes table becomes a wildcard suggestion: key "x" gives
                    // "*x".
                    AddSearchPatternToAutoCompleteCustomSource("*" + aType);
                }
                AddSearchPatternToAutoCompleteCustomSource(searchPattern);
                txtPattern.Enabled = true;
            }
        }

        private void AddSearchPatternToAutoCompleteCustomSource(string searchPattern)
        {
            AutoCompleteStringCollection autoCompleteCustomSource;
            autoCompleteCustomSource = txtPattern.AutoCompleteCustomSource;

            // A null custom source is replaced by a new collection, so the assignment at the end
            // always sets a collection.
            if (autoCompleteCustomSource == null)
            {
                autoCompleteCustomSource = new AutoCompleteStringCollection();
            }

            try
            {
                // Empty or null patterns are skipped, and any exception from Add is swallowed
                // without a message.
                if (!string.IsNullOrEmpty(searchPattern))
                {
                    autoCompleteCustomSource.Add(searchPattern);
                }
            }
            catch
            {
            }
            txtPattern.AutoCompleteCustomSource = autoCompleteCustomSource;
        }

        private void InitializeLeaveOutFilePatternList()
        {
            ColumnHeader columnHeader;

            columnHeader = new ColumnHeader();
            // The column is named after the configuration key for leave-out patterns.
            columnHeader.Name = configKeyLeaveOutPattern;
            columnHeader.Width = lvwLeaveOutFilePattern.Size.Width - 5;
            columnHeader.ImageIndex = Convert.ToInt32(ImageListitem.File);

            lvwLeaveOutFilePattern.Columns.AddRange(new ColumnHeader[] { columnHeader });
        }

        private void AddItemToLeaveOutFilePatternList(string pattern, bool checkedValue)
        {
            ListViewItem listItem;

            if (!string.IsNullOrEmpty(pattern))
            {
                // The pattern is cleaned before it is checked, so two inputs that clean to the
                // same text count as duplicates.
                pattern = WelneVex.FileFunctions.CleanFilePattern(pattern);
                // The default search pattern is never stored. Duplicates are found by item Name,
                // which is set to the cleaned pattern below.
                if (pattern != defaultSearchPattern && !lvwLeaveOutFilePattern.Items.ContainsKey(pattern))
                {
                    listItem = new ListViewItem(new string[] { pattern });
                    listItem.Name = pattern;
                    listItem.ImageIndex = Convert.ToInt32(ImageListitem.File);
                    listItem.Checked = checkedValue;
                    listItem = lvwLeaveOutFilePattern.Items.Add(listItem);
                    lvwLeaveOutFilePattern.Refresh();
                    listItem = null;
                }
            }
        }

        private void GetFileSizeLimitation(FileSizeLimitation selectedType, out long fileSizeMinValue, out long fileSizeMaxValue)
        {
            // Both bounds start at 0, so IsEmpty and any enum value not handled below give the
            // same 0..0 range.
            fileSizeMinValue = 0;
            fileSizeMaxValue = 0;
            switch (selectedType)
            {
                case FileSizeLimitation.IsEmpty:
                    fileSizeMinValue = 0;
                    fileSizeMaxValue = 0;
                    break;
                case FileSizeLimitation.MaxSize100KB:
                    fileSizeMinValue = 0;
                    // 100 * 1024 = 102400 bytes is the upper bound; the lower bound stays 0.
                    fileSizeMaxValue = 100 * 1024; // 100kb
                    break;
                case FileSizeLimitation.MaxSize1MB:
                    fileSizeMinValue = 0;
                    fileSizeMaxValue = 1024 * 1024; // 1MB
                    break;
                case FileSizeLimitation.MaxSize16MB:
                    fileSizeMinValue = 0;
                    fileSizeMaxValue = 1024 * 1024 * 16; // 16MB
                    break;
                case FileSizeLimitation.GreaterThan16MB:
                    // 16777216 is 16 * 1024 * 1024, so this range starts at 16777217, one byte
                    // above the MaxSize16MB upper bound. long.MaxValue stands for "no upper
                    // limit".
                    fileSizeMinValue = 16777216 + 1; // 16MB + 1
                    fileSizeMaxValue = long.MaxValue;
                    break;
                case FileSizeLimitation.GreaterThan128MB:
                    // 134217728 is 128 * 1024 * 1024, so the lower bound is 134217729.
                    fileSizeMinValue = 134217728 + 1; // 128MB + 1
                    fileSizeMaxValue = long.MaxValue; // set to infinity
                    break;
                case FileSizeLimitation.GreaterThan1GB:
                    // The lower bound is 1073741824 (1024 ^ 3), with no upper limit.
                    fileSizeMinValue = 1073741824;
                    fileSizeMaxValue = long.MaxValue; // set to infinity
                    break;
                default:
                    break;
            }
        }

        private void DisplayResultListItem(System.Windows.Forms.ListViewItem item)
        {
            bool toBeCreated = false;
            string entryId = string.Empty;
            // The element is typed dynamic, so EntryID is looked up at run time. If the element
            // has no such member, the exception ends up in the empty catch and nothing is shown.
            dynamic tag = null;

            tag = GetElementFromResultlist(item);
            if (tag != null)
            {
                try
                {
                    entryId = tag.EntryID;
                    // Items without an entry id are not opened, and no MAPI session is started for
                    // them.
                    if (!string.IsNullOrEmpty(entryId))
                    {
                        if (Logon())
                        {
                            // The item is opened by its entry id, with Type.Missing passed for the
                            // store argument and toBeCreated passed as false.
                            MapiLibraryInstance.DisplayItemFromID(entryId, Type.Missing, toBeCreated);
                            MapiLibraryInstance.Logoff();
                        }
                        // As in SelectSearchPathFavorite, the instance is released after each use,
                        // whether or not Logon succeeded.
                        MapiLibraryInstance = null;
                    }
                }
                catch
                {
                }
            }
        }
        #endregion private functions
    }
}
