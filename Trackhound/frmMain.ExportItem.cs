/*
 * Exports the message item behind one result-list entry to a file. In silent mode it builds a file
 * name from the subject, or from the entry ID when that is empty, and cuts the name to fit the
 * file name and full path limits. It may also nest the file in a folder named after the item's
 * directory, checks free disk space and adds a numeric suffix when the name is taken. It then
 * saves the item and writes the file name or an error into the entry's Comment column. In
 * interactive mode it asks for a path through a save dialog and saves between a MAPI logon and
 * logoff, clearing the shared MapiLibraryInstance afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelneVex;
using CydeTro;

namespace Trackhound
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// destinationFolder is only read when silent is true; otherwise the path comes from the
        /// save dialog. Each failure in silent mode stops the export of this item only and records
        /// the reason on the list entry instead of throwing.
        /// </summary>
        private void ExportResultListItem(ListViewItem item, string destinationFolder, bool silent)
        {
            bool createFile = true;
            // This flag is never set to true in this method, so every RefreshHitlist call guarded
            // by it runs.
            bool setCommentTextFlag = false;
            int itemSize = 0;
            int pathLength = 0;
            int filterIndex = 0;
            string errorMessageDetails = string.Empty;
            string createdFileName = string.Empty;
            string entryID = string.Empty;
            string pathName = string.Empty;
            string senderName = string.Empty;
            string lastWriteTime = string.Empty;
            string fileExtension = string.Empty;
            string itemSubject = string.Empty;
            string messageItemDefaultExtension = string.Empty; ;
            string filter = string.Empty;
            string caption = string.Empty;
            string resultDestinationFilePath = string.Empty;
            // The element is dynamic, so EntryID, Parent and SaveAs are resolved at run time, and
            // a missing member fails inside the try block.
            dynamic hitElement = null;
            MessageBoxIcon messageBoxIcon = MessageBoxIcon.Asterisk;
            OlObjectClass itemObjectClass = OlObjectClass.olMail;
            OlSaveAsType saveAsType = OlSaveAsType.olMSGUnicode;
            int fileNameLength = 0;

            hitElement = this.GetElementFromResultlist(item);

            if (hitElement == null)
            {
                return;
            }

            try
            {
                entryID = hitElement.EntryID;

                // An element with an empty entry ID is skipped without any comment on the list
                // entry.
                if (!string.IsNullOrEmpty(entryID))
                {
                    this.GetMessageItemProperties(
                        hitElement,
                        out pathName,
                        out senderName,
                        out itemSubject,
                        out lastWriteTime,
                        out itemSize,
                        out itemObjectClass,
                        out saveAsType,
                        out messageItemDefaultExtension);

                    // Only a name taken from the subject is trimmed. A subject that cleans to an
                    // empty string falls back to the cleaned entry ID.
                    createdFileName = FileFunctions.ReplaceInvalidChars(itemSubject);

                    if (!string.IsNullOrEmpty(createdFileName))
                    {
                        createdFileName = createdFileName.Trim();
                    }
                    else
                    {
                        createdFileName = FileFunctions.ReplaceInvalidChars(entryID);
                    }

                    // The extension is kept without a dot. "msg" is the fallback when the item
                    // reports none.
                    fileExtension = messageItemDefaultExtension;

                    if (string.IsNullOrEmpty(fileExtension))
                    {
                        fileExtension = @"msg";
                    }

                    // The extra 1 counts the dot. With a limit L and extension "msg", a longer
                    // name is cut to L − 4 characters, so that name, dot and extension total
                    // exactly L.
                    fileNameLength = createdFileName.Length + fileExtension.Length + 1;

                    if (fileNameLength > maxWindowsFilenameLength)
                    {
                        createdFileName = createdFileName.Substring(0, maxWindowsFilenameLength - (fileExtension.Length + 1));
                    }

                    createdFileName = createdFileName + "." + fileExtension;

                    if (silent)
                    {
                        // Without a parent the item is written straight into destinationFolder.
                        // That path skips the subfolder, the directory creation and the free-space
                        // check.
                        if (hitElement.Parent != null)
                        {
                            string directoryName = this.GetDirectoryNameOfItem(hitElement);

                            if (!string.IsNullOrEmpty(directoryName))
                            {
                                // The extra 1 counts the separator. If the combined length is over
                                // the limit by 10, a 70-character directory name is cut to 60. If
                                // the overflow is as long as the name or longer, the name is kept
                                // whole.
                                pathLength = destinationFolder.Length + directoryName.Length + 1;

                                if (pathLength > maxWindowsPathLength)
                                {
                                    pathLength = directoryName.Length - (pathLength - maxWindowsPathLength);

                                    if (pathLength > 0)
                                    {
                                        directoryName = directoryName.Substring(0, pathLength);
                                    }
                                }

                                destinationFolder = Path.Combine(destinationFolder, directoryName);
                            }

                            FileFunctions.CreateDirectoryIfMissing(destinationFolder);

                            // itemSize comes from GetMessageItemProperties. When the check fails,
                            // the reason and size go into the Comment column and createFile turns
                            // false, so no file is written.
                            var enoughFreeDiskSpaceForCreateAFile = FileFunctions.CheckEnoughFreeDiskSpace(itemSize, destinationFolder);

                            if (!enoughFreeDiskSpaceForCreateAFile)
                            {
                                errorMessageDetails = ">[" + ResourceManager.GetString(Resources.Key.MessageNotEnoughFreeSpaceForCreateAFile, "Not enough free space to create a file!") + " (" + itemSize + ")]";

                                // A subitem is added only when the entry has no Comment column
                                // yet; otherwise the existing Comment text is overwritten. The
                                // same pattern repeats for every message below.
                                if (item.SubItems.Count <= Convert.ToInt32(ResultListColumns.Comment))
                                {
                                    item.SubItems.Add(errorMessageDetails, Color.DarkRed, lvwResult.BackColor, lvwResult.Font);
                                }
                                else
                                {
                                    item.SubItems[Convert.ToInt32(ResultListColumns.Comment)].Text = errorMessageDetails;
                                }

                                if (!setCommentTextFlag)
                                {
                                    this.RefreshHitlist(item);
                                }

                                createFile = false;
                            }
                        }

                        if (createFile)
                        {
                            // Only the base name is shortened here, so the extension survives. If
                            // folder plus name is 5 over the limit, a 40-character base name keeps
                            // 35. A result of zero or less is reported as a too-long name.
                            pathLength = destinationFolder.Length + createdFileName.Length + 1;

                            if (pathLength > maxWindowsFullFilenameLength)
                            {
                                pathLength = Path.GetFileNameWithoutExtension(createdFileName).Length - (pathLength - maxWindowsFullFilenameLength);

                                if (pathLength > 0)
                                {
                                    createdFileName = Path.GetFileNameWithoutExtension(createdFileName).Substring(0, pathLength) + "." + fileExtension;
                                }
                                else
                                {
                                    errorMessageDetails = ">["
                                                          + ResourceManager.GetString(Resources.Key.MessageErrorByCreatingFile, "Error by creating a file") + ": " +
                                                          ResourceManager.GetString(Resources.Key.InformationDestinationFileNameTooLong, "Name of destinationfile is too long!") +
                                                          " " + createdFileName + " (" + createdFileName.Length + ")]";

                                    if (item.SubItems.Count <= Convert.ToInt32(ResultListColumns.Comment))
                                    {
                                        item.SubItems.Add(errorMessageDetails, Color.DarkRed, lvwResult.BackColor, lvwResult.Font);
                                    }
                                    else
                                    {
                                        item.SubItems[Convert.ToInt32(ResultListColumns.Comment)].Text = errorMessageDetails;
                                    }

                                    if (!setCommentTextFlag)
                                    {
                                        this.RefreshHitlist(item);
                                    }

                                    createFile = false;
                                }
                            }

                            if (createFile)
                            {
                                resultDestinationFilePath = Path.Combine(destinationFolder, createdFileName);

                                // The loop always takes the base name from the unchanged first
                                // path, so suffixes do not pile up. If "Report.msg" exists, it
                                // tries "Report_2.msg", then "Report_3.msg", and so on. If every
                                // number up to 9998 is taken, the path still names an existing
                                // file and nothing is saved or commented.
                                if (File.Exists(resultDestinationFilePath))
                                {
                                    for (int number = 2; number < 9999; number++)
                                    {
                                        createdFileName = Path.GetFileNameWithoutExtension(resultDestinationFilePath);
                                        // The 3 counts the separator, the underscore and the dot
                                        // around the suffix number.
                                        pathLength = destinationFolder.Length + createdFileName.Length + number.ToString().Length + fileExtension.Length + 3;

                                        if (pathLength > maxWindowsFullFilenameLength)
                                        {
                                            pathLength = createdFileName.Length - (pathLength - maxWindowsFullFilenameLength);

                                            // After the cut the base name must be longer than the
                                            // suffix digits. Otherwise the destination folder
                                            // itself is reported as too long and the loop ends.
                                            if (pathLength > number.ToString().Length)
                                            {
                                                createdFileName = createdFileName.Substring(0, pathLength);
                                            }
                                            else
                                            {
                                                errorMessageDetails = ">["
                                                                      + ResourceManager.GetString(Resources.Key.MessageErrorByCreatingFile, "Error by creating a file") + ": " +
                                                                      ResourceManager.GetString(
                                                                          Resources.Key
                                                                              .InformationDestinationFolderNameTooLong, "Name of destinationfolder is too long!") +
                                                                      " " + destinationFolder + " (" + destinationFolder.Length + ")]";

                                                if (item.SubItems.Count <= Convert.ToInt32(ResultListColumns.Comment))
                                                {
                                                    item.SubItems.Add(errorMessageDetails, Color.DarkRed, lvwResult.BackColor, lvwResult.Font);
                                                }
                                                else
                                                {
                                                    item.SubItems[Convert.ToInt32(ResultListColumns.Comment)].Text = errorMessageDetails;
                                                }

                                                if (!setCommentTextFlag)
                                                {
                                                    this.RefreshHitlist(item);
                                                }

                                                createFile = false;
                                            }
                                        }

                                        if (!createFile)
                                        {
                                            break;
                                        }

                                        createdFileName = createdFileName + "_" + number + "." + fileExtension;

                                        if (!File.Exists(Path.Combine(destinationFolder, createdFileName)))
                                        {
                                            resultDestinationFilePath = Path.Combine(destinationFolder, createdFileName);
                                            break;
                                        }
                                    }
                                }

                                // The existence check also catches the case where the suffix loop
                                // found no free name. A successful save raises the extracted-file
                                // count and puts the created file name in the Comment column.
                                if (createFile && !File.Exists(resultDestinationFilePath))
                                {
                                    hitElement.SaveAs(resultDestinationFilePath, saveAsType);
                                    this.searchResultInfo.NumberOfExtractedFiles++;

                                    if (item.SubItems.Count <= Convert.ToInt32(ResultListColumns.Comment))
                                    {
                                        item.SubItems.Add(createdFileName, Color.DarkRed, lvwResult.BackColor, lvwResult.Font);
                                    }
                                    else
                                    {
                                        item.SubItems[Convert.ToInt32(ResultListColumns.Comment)].Text = createdFileName;
                                    }

                                    if (!setCommentTextFlag)
                                    {
                                        this.RefreshHitlist(item);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The filter has the form "description | pattern", using the proposed file
                        // name as the description and "*" plus its extension as the pattern.
                        // createdFileName has no folder part at this point.
                        filter = Path.GetFileName(createdFileName) + " | *" + Path.GetExtension(createdFileName);
                        caption = ResourceManager.GetString(Resources.Key.MessageBoxCaptionSaveAs, "Save as...");
                        resultDestinationFilePath = CommonDialogs.ShowSaveFileDialog(caption, Path.GetDirectoryName(createdFileName), Path.GetFileName(createdFileName), filter, ref filterIndex, false, true, true);

                        // An empty dialog result skips the save altogether.
                        if (!string.IsNullOrEmpty(resultDestinationFilePath))
                        {
                            // Invalid characters are replaced in the file name only, so the folder
                            // the dialog returned keeps its drive colon and separators.
                            resultDestinationFilePath = Path.Combine(Path.GetDirectoryName(resultDestinationFilePath), FileFunctions.ReplaceInvalidChars(Path.GetFileName(resultDestinationFilePath)));

                            this.UseWaitCursor = true;

                            // The save runs only after a successful logon. MapiLibraryInstance is
                            // cleared whether or not the logon worked.
                            if (this.Logon())
                            {
                                hitElement.SaveAs(resultDestinationFilePath, saveAsType);

                                MapiLibraryInstance.Logoff();
                            }

                            MapiLibraryInstance = null;

                            this.UseWaitCursor = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // An exception thrown during the interactive save skips the logoff and cursor
                // reset in the try block, so they are repeated here.
                if (!silent)
                {
                    if (MapiLibraryInstance != null)
                    {
                        MapiLibraryInstance.Logoff();
                        MapiLibraryInstance = null;
                    }

                    this.UseWaitCursor = false;
                }

                // The text is built with line breaks for the message box. It includes the target
                // path and its length, which helps show path-limit failures.
                errorMessageDetails = createdFileName + Environment.NewLine +
                                      ResourceManager.GetString(Resources.Key.MessageErrorByCreatingFile, "Error by creating a file!") +
                                      Environment.NewLine + exception.Message + Environment.NewLine + resultDestinationFilePath + " " +
                                      resultDestinationFilePath.Length;

                if (item != null)
                {
                    // In the list, line breaks become spaces and the text is wrapped in ">[...]".
                    // Unlike the silent-mode messages, it is always appended as a new subitem
                    // rather than written into the Comment column.
                    item.SubItems.Add(">[" + errorMessageDetails.Replace(Environment.NewLine, " ") + "]", Color.DarkRed, lvwResult.BackColor, lvwResult.Font);

                    if (!setCommentTextFlag)
                    {
                        this.RefreshHitlist(item);
                    }
                }

                // Only interactive exports show a dialog. Silent exports leave the list entry as
                // the only record of the error.
                if (!silent)
                {
                    messageBoxIcon = MessageBoxIcon.Error;

                    MessageBox.Show(
                        errorMessageDetails,
                        this.Text,
                        MessageBoxButtons.OK,
                        messageBoxIcon);
                }
            }
        }
    }
}
