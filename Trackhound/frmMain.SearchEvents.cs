/*
 * Turns each search hit into a row of the result list, and provides reflection helpers for reading
 * object properties. ContentWasFound_Event runs once per hit. It increments the hit count and
 * builds the name and size columns, with one rule for items inside mail containers and another for
 * everything else. It takes the folder, sender, subject and date from the item's top parent, then
 * adds an eight- or nine-column row to lvwResult depending on displayClassificationColumn.
 * GetPropertyStringValues uses GetProperty to join an object's public char, DateTime and string
 * property values, one per line. GetCurrentUserName reads the MAPI session user's name.
 */
using WelneVex;
using MelteVan;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Trackhound
{
    public partial class frmMain
    {
        /// <summary>
        /// Returns an empty string for a null object or one with no matching properties. For an
        /// object with a string property holding "A", an int property and a null string property,
        /// the result is "A" followed by a newline: the int is skipped by type and the null value
        /// is left out. Each property sits in its own try block, so a failing getter drops only
        /// that value and the loop goes on.
        /// </summary>
        private string GetPropertyStringValues(dynamic parentClass)
        {
            string propertyType = string.Empty;
            string propertyString = string.Empty;
            object propertyValue = null;

            if (parentClass != null)
            {
                foreach (dynamic prop in (parentClass.GetType().GetProperties()))
                {
                    try
                    {
                        // Matching is on the full type name, so a nullable DateTime
                        // ("System.Nullable`1[System.DateTime]") falls to the default case and is
                        // skipped.
                        propertyType = prop.PropertyType.ToString() as string;
                        if (!string.IsNullOrEmpty(propertyType))
                        {
                            // The three cases do the same thing. Values appear in the order
                            // GetProperties returns them.
                            switch (propertyType)
                            {
                                case "System.Char":
                                    propertyValue = GetProperty(parentClass, prop.Name as string);
                                    if (propertyValue != null)
                                    {
                                        propertyString += (Convert.ToString(propertyValue)
                                            + Environment.NewLine);
                                    }
                                    break;
                                case "System.DateTime":
                                    propertyValue = GetProperty(parentClass, prop.Name as string);
                                    if (propertyValue != null)
                                    {
                                        propertyString += (Convert.ToString(propertyValue)
                                            + Environment.NewLine);
                                    }
                                    break;
                                case "System.String":
                                    propertyValue = GetProperty(parentClass, prop.Name as string);
                                    if (propertyValue != null)
                                    {
                                        propertyString += (Convert.ToString(propertyValue)
                                            + Environment.NewLine);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    catch { }
                }
            }
            return propertyString;
        }

        /// <summary>
        /// Reads a property by name through InvokeMember with the GetProperty binding and no
        /// arguments. Any exception, such as an unknown name or a throwing getter, is swallowed and
        /// null is returned, so callers can't tell a failure from a property whose value is null.
        /// </summary>
        private object GetProperty(object obj, string propertyName)
        {
            object propertyValue = null;
            object[] missing = null;

            if (obj != null)
            {
                try
                {
                    propertyValue = obj.GetType().InvokeMember(propertyName,
                        System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.OptionalParamBinding,
                        null, obj, missing);
                }
                catch { }
            }
            return propertyValue;
        }

        /// <summary>
        /// The strings start empty, so any column the branches below don't fill is shown blank
        /// rather than null.
        /// </summary>
        private void ContentWasFound_Event(object sender, ContentWasFoundArgs e)
        {
            int itemSize = 0;
            string senderName = string.Empty;
            string subject = string.Empty;
            string folderName = string.Empty;
            string name = string.Empty;
            string lastModified = string.Empty;
            string fileSize = string.Empty;
            string classification = string.Empty;
            string expression = string.Empty;
            string contentExcerpt = string.Empty;
            ListViewItem listItem = null;
            FileItem topParent = null;

            // The hit is counted before the null check, so an event without a FoundItem still adds
            // to NumberOfHits but adds no row.
            searchResultInfo.NumberOfHits++;
            if (e.FoundItem != null)
            {
                expression = e.FoundItem.Expression;
                // When every search term matched, the expression column shows a localized label in
                // brackets instead of a single term. The second argument is the text used when no
                // resource is found.
                if (e.FoundItem.AllExpressionsHaveBeenFound)
                {
                    expression = "[" + ResourceManager.GetString(Trackhound.Resources.Key.MessageContainingAllOfTheSearchTerms,
                        "Containing all search terms") + "]";
                }
                classification = e.FoundItem.Classification;
                contentExcerpt = e.FoundItem.ContentExcerpt;

                if (e.FoundItem.Info != null)
                {
                    if (e.FoundItem.Info.ParentItem != null)
                    {
                        switch (e.FoundItem.Info.ParentItem.Type)
                        {
                            // For items inside mailbox files, each parent file name is prefixed in
                            // brackets. For example, parents "a.pst" and "b.pst" with display name
                            // "Inbox" give "[a.pst] [b.pst] Inbox". A sub-object such as an
                            // attachment is then appended as " [name]". The size comes from
                            // Info.Size, not from a file on disk.
                            case FileType.Ost:
                            case FileType.OstLocked:
                            case FileType.PSTFile:
                            case FileType.PstLocked:
                            case FileType.Dbx:
                            case FileType.DbxLocked:
                            case FileType.EMailContainer:
                            case FileType.MbxLocked:
                                List<string> mailboxes = e.FoundItem.Info.GetParentFilenames();
                                foreach (var mailbox in mailboxes)
                                {
                                    name += "[" + mailbox + "] ";
                                }
                                if (!string.IsNullOrEmpty(e.FoundItem.Info.DisplayName))
                                {
                                    name += e.FoundItem.Info.DisplayName;
                                }
                                else
                                {
                                    name += e.FoundItem.Info.Name;
                                }
                                if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
                                {
                                    name += " [" + e.FoundItem.SubObjectName + "]";
                                }
                                fileSize = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
                                break;
                            default:
                                // Other parent types prefer the file system name and length when a
                                // FileInfo is present, and otherwise fall back to the item's own
                                // Name and Size.
                                if (e.FoundItem.Info.File != null)
                                {
                                    name = e.FoundItem.Info.File.Name;
                                    fileSize = ConvertFileSizeToString(e.FoundItem.Info.File.Length, mnuShowFileSizeInKBytes.Checked);
                                }
                                else
                                {
                                    name = e.FoundItem.Info.Name;
                                    fileSize = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
                                }
                                if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
                                {
                                    name += " [" + e.FoundItem.SubObjectName + "]";
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Items with no parent follow the same rule as the default case above.
                        if (e.FoundItem.Info.File != null)
                        {
                            name = e.FoundItem.Info.File.Name;
                            fileSize = ConvertFileSizeToString(e.FoundItem.Info.File.Length, mnuShowFileSizeInKBytes.Checked);
                        }
                        else
                        {
                            name = e.FoundItem.Info.Name;
                            fileSize = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
                        }
                        if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
                        {
                            name += " [" + e.FoundItem.SubObjectName + "]";
                        }
                    }

                    // With no top parent, the item itself supplies the folder, sender, subject and
                    // date columns.
                    topParent = e.FoundItem.Info.GetTopParentItem();
                    if (topParent == null) topParent = e.FoundItem.Info;
                    // The folder column always shows the top parent's value.
                    GetParentObjectProperties(topParent, out folderName, out senderName,
                        out subject, out lastModified, out itemSize);
                    // Only when no name was built is the size replaced by the parent's item size.
                    // The mail-container branch never reaches this when it had at least one parent
                    // file name, because the bracketed prefix already makes the name non-empty.
                    if (string.IsNullOrEmpty(name))
                    {
                        fileSize = ConvertFileSizeToString(itemSize, mnuShowFileSizeInKBytes.Checked);
                    }
                }

                // The number and order of the strings must match the list view's columns: nine
                // with the classification column, eight without.
                if (displayClassificationColumn)
                {
                    listItem = new ListViewItem(new string[] { folderName, senderName, subject,
                    name, lastModified, fileSize, classification, expression, contentExcerpt });
                }
                else
                {
                    listItem = new ListViewItem(new string[] { folderName, senderName, subject,
                    name, lastModified, fileSize, expression, contentExcerpt });
                }
                // The row keeps the FoundItem in its Tag so later handlers can reach the hit
                // behind a selected row.
                listItem.Tag = e.FoundItem;
                listItem.ImageIndex = Convert.ToInt32(ImageListitem.Folder);
                // The reference returned by Items.Add is the one passed to RefreshHitlist.
                listItem = lvwResult.Items.Add(listItem);
                RefreshHitlist(listItem);
                listItem = null;
            }
            // Processes pending window messages so new rows and the hit count can repaint while
            // the search keeps raising events. This also runs when FoundItem is null.
            Application.DoEvents();
        }

        /// <summary>
        /// Returns an empty string unless the MAPI application, its session and the current user
        /// are all non-null, and checks them in that order so each member access is made only on a
        /// non-null object.
        /// </summary>
        public string GetCurrentUserName()
        {
            string username = string.Empty;
            if (MapiLibraryInstance.Application != null &&
                MapiLibraryInstance.Application.Session != null &&
                MapiLibraryInstance.Application.Session.CurrentUser != null)
            {
                username = MapiLibraryInstance.Application.Session.CurrentUser.Name;
            }
            return username;
        }
    }
}
