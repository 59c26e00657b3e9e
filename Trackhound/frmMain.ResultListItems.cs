/*
 * Helpers behind the form's results list turn a selected ListViewItem into either the object that
 * contains a found item or an absolute file path, and can build a folder path from a chain of
 * parent names. The copy and delete helpers take such a path, ask the user through dialogs, and
 * then call FileFunctions to copy a file or folder or to move it to the Recycle Bin. Both of them
 * switch the form's UseWaitCursor around the file operation. They report the outcome in a message
 * box captioned with the form's title, joining any error detail on after newTextLine.
 */
using Microsoft.Win32;
using WelneVex;
using CydeTro;
using MelteVan;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Trackhound
{
    public partial class frmMain : Form
    {
        #region Private methods
        
        /// <summary>
        /// Builds a relative path from the names of the item's ancestors, outermost first; the
        /// item's own name is not part of it. For example, with a parent "Inbox" whose parent is
        /// "Mailbox" and which has no parent above that, the result is "Mailbox\Inbox".
        /// </summary>
        private string GetDirectoryNameOfItem(dynamic item)
        {
            string pathName = string.Empty;
            dynamic parent = null;

            if (item != null)
            {
                // Reading Parent on a dynamic object throws when the runtime type has no such
                // member, so such an item is treated as having no parent and the result stays
                // empty.
                try
                {
                    parent = item.Parent;
                }
                catch 
                {
                }

                while (parent != null)
                {
                    try
                    {
                        // Each name passes through ReplaceInvalidChars and is put in front of the
                        // path built so far, which is how the loop, walking upwards, ends with the
                        // outermost ancestor first. Path.Combine with an empty second argument
                        // returns just the name.
                        pathName = Path.Combine(
                            FileFunctions.ReplaceInvalidChars(parent.Name), pathName);

                        parent = parent.Parent;
                    }
                    catch
                    {
                        // Any failure while reading a Name or Parent ends the walk, and whatever
                        // has been gathered up to that point is kept.
                        parent = null;
                    }
                }
            }

            // The result is an empty string for a null item or an item without a readable parent.
            return pathName;
        }

        /// <summary>
        /// Returns the containing file object of the parameter selectedItem depending on the FileType.
        /// The containing file object is a Mapi2Stream-, PstDataObject- or FileItem-object.
        /// </summary>
        /// <param name="selectedItem">
        /// The currently selected item of the found item results in the results list.
        /// </param>
        /// <returns>
        /// Returns the containing file object of the parameter selectedItem depending on the FileType.
        /// The containing file object is a Mapi2Stream-, PstDataObject- or FileItem-object.
        /// </returns>
        private object GetElementFromResultlist(ListViewItem selectedItem)
        {
            // The method returns null whenever any step is missing: no item, no Tag, a Tag that is
            // not an IFoundItem, no Info, or an exception.
            object returnValue = null;
            FileItem selectedFileItem = null;
            IFoundItem foundItem = null;
            if (selectedItem != null)
            {
                if (selectedItem.Tag != null)
                {
                    try
                    {
                        // The as cast yields null for Tag objects of other types, such as a tag on
                        // a message row, so those rows give null.
                        foundItem = selectedItem.Tag as IFoundItem;

                        if (foundItem != null && foundItem.Info != null)
                        {
                            // The outermost parent file item is preferred. When GetTopParentItem
                            // returns null, the found item's own Info stands for the file.
                            selectedFileItem = foundItem.Info.GetTopParentItem();

                            if (selectedFileItem == null)
                            {
                                selectedFileItem = foundItem.Info;
                            }

                            if (selectedFileItem != null)
                            {
                                // The result is declared as object, so a caller has to test or
                                // cast it to the concrete container type before using it.
                                returnValue = selectedFileItem.ParentObject;
                            }
                        }
                    }
                    catch
                    { 
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Produces the full path of the file a result row refers to, or an empty string. Rows
        /// tagged with an IFoundItem take their path from the item's file data, and untagged rows
        /// take it from the visible list columns.
        /// </summary>
        private string GetFilenameFromResultlist(ListViewItem selectedItem)
        {
            string filename = string.Empty;
            string pathname = string.Empty;

            if (selectedItem != null)
            {
                if (selectedItem.Tag != null)
                {
                    try
                    {
                        // Selected item is a search result
                        IFoundItem foundItem = selectedItem.Tag as IFoundItem;

                        if (foundItem != null && foundItem.Info != null)
                        {
                            // Is the source file a file type beside a PST file? If it is true, the source file extension will be missing!
                            if (foundItem.Info.ParentItem != null)
                            {
                                // For the listed e-mail and PST types, the parent item is the file
                                // that was searched, so its directory and file name are taken
                                // instead of the found item's own data.
                                switch (foundItem.Info.ParentItem.Type)
                                {
                                    case FileType.EMailStandardFile:
                                    case FileType.EMailMessageFile:
                                    case FileType.PSTFile:
                                    case FileType.PSTFolder:
                                    case FileType.PSTMessage:
                                    case FileType.PSTProperty:
                                    case FileType.PSTAttachment:
                                        // In this case the parent item is the reference point
                                        // ...of the file on which has been searched.
                                        pathname = foundItem.Info.GetParentDirectory();
                                        filename = foundItem.Info.GetParentFilename();
                                        break;
                                    default:
                                        // Items of any other parent type are located through their
                                        // File object when it exists.
                                        if (foundItem.Info.File != null)
                                        {
                                            // Note! In all other cases the file on which has been searched
                                            // is represented by the object FileItem (field File).
                                            pathname = foundItem.Info.File.DirectoryName;
                                            filename = foundItem.Info.File.Name;
                                        }
                                        else
                                        {
                                            // Without a File object, FullName is used as the whole
                                            // result. Because pathname stays empty, no combining
                                            // is done later.
                                            filename = foundItem.Info.FullName;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // The containg file is the own item (is a FileItem-object)
                                if (foundItem.Info.File != null)
                                {
                                    // Items without a parent item use their own File object, or
                                    // FullName when it is absent, the same way the default case
                                    // above does.
                                    pathname = foundItem.Info.File.DirectoryName;
                                    filename = foundItem.Info.File.Name;
                                }
                                else
                                {
                                    filename = foundItem.Info.FullName;
                                }
                            }
                        }
                    }
                    catch
                    { 
                    }
                }
                else
                {
                    // Selected item is a found message

                    pathname = selectedItem.SubItems[Convert.ToInt32(ResultListColumns.Pathname)].Text;
                    // Column positions come from the ResultListColumns enum converted to int, and
                    // the values are whatever text the list currently shows in those columns.
                    filename = selectedItem.SubItems[Convert.ToInt32(ResultListColumns.Filename)].Text;
                }

                // The two parts are combined only when a directory is known. For example,
                // "C:\Mail" and "box.pst" give "C:\Mail\box.pst", while an empty pathname returns
                // the file name alone.
                if (!string.IsNullOrEmpty(pathname))
                {
                    filename = Path.Combine(pathname, filename);
                }
            }

            return filename;

        }

        /// <summary>
        /// Copies the specified file to the destination path (resp. folder).
        /// </summary>
        /// <param name="fileName">
        /// The absolute path of the source file.
        /// </param>
        /// <param name="copyDirectory">
        /// True, if the directory of fileName should be copied completely; otherwise false.
        /// </param>
        private void CopyFileObject(string fileName, bool copyDirectory)
        {
            // Asks the user for a destination, copies either the file or its whole folder, and
            // always ends with a message box unless the file is missing or the destination dialog
            // returns nothing.
            bool bReturnValue = false;
            bool bOverwriteWithoutConfirmation = false;
            int selectedFilterIndex = 0;
            string strMessage = string.Empty;
            string strFilter = string.Empty;
            string strSourceFilenamePath = string.Empty;
            string strCaption = string.Empty;
            string destinationFolderOrFilenamePath = string.Empty;
            string msg = string.Empty;
            DialogResult copyDecisionResult;
            MessageBoxIcon iconForMessage = MessageBoxIcon.Information;

            // When the file does not exist, the method returns without any dialog or message.
            if (File.Exists(fileName))
            {
                if (copyDirectory)
                {
                    // Copy the whole folder of the source file
                    strSourceFilenamePath = Path.GetDirectoryName(fileName);

                    strMessage =
                        ResourceManager.GetString(Resources.Key.MessageSelectADestinationToCopyAFolder,
                        "Select a destination folder to copy the folder '{PLACEHOLDER}', please.:",
                        strSourceFilenamePath);

                    // The folder browser starts at the user's documents folder. An empty return
                    // value is treated further down as a cancelled dialog.
                    destinationFolderOrFilenamePath = CommonDialogs.ShowFolderBrowserDialog(strMessage, CommonFunctions.GetDocumentFolderPath());
                }
                else
                {
                    // Copy only the source file
                    strSourceFilenamePath = fileName;

                    // The filter shows the file's own name and matches its extension. For example,
                    // "C:\Data\report.pdf" gives "report.pdf | *.pdf".
                    strFilter = Path.GetFileName(fileName) + " | *" + Path.GetExtension(fileName);

                    strCaption = ResourceManager.GetString(Resources.Key.MessageBoxCaptionSaveAs,
                        "Save as...");

                    // ShowSaveDialog
                    destinationFolderOrFilenamePath = CommonDialogs.ShowSaveFileDialog(strCaption,
                        Path.GetDirectoryName(fileName), Path.GetFileName(fileName),
                        strFilter, ref selectedFilterIndex, false, true, true);

                    // The comparison ignores case. Only a destination that differs from the source
                    // is cut down to its folder, so a name typed into the dialog is not passed on
                    // and the copy keeps the source's file name.
                    if (!string.IsNullOrEmpty(destinationFolderOrFilenamePath) && fileName.ToLower() != destinationFolderOrFilenamePath.ToLower())
                    {
                        // Crop filename from param fileName
                        destinationFolderOrFilenamePath = Path.GetDirectoryName(destinationFolderOrFilenamePath);
                    }
                }

                // Check if the returned argument destinationFolderOrFilenamePath is valid!
                if (!string.IsNullOrEmpty(destinationFolderOrFilenamePath))
                {
                    // Everything below, including the final message box, runs only when a
                    // destination was chosen.
                    try
                    {
                        if (copyDirectory)
                        {
                            // The whole source directory is checked against the free space at the
                            // destination before the user is asked anything more.
                            if (FileFunctions.CheckEnoughFreeDirectorySpace(
                                strSourceFilenamePath, destinationFolderOrFilenamePath, true))
                            {
                                msg = ResourceManager.GetString(Resources.Key.QuestionAllowOverwritingFiles,
                                    "Do you allow overwriting of existing files without confirmation?");

                                // Yes copies and overwrites existing files without asking. No
                                // still copies but leaves overwriting to confirmation. Cancel
                                // skips the copy.
                                copyDecisionResult = MessageBox.Show(msg, strCaption,
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                                if (copyDecisionResult != DialogResult.Cancel)
                                {
                                    if (copyDecisionResult == DialogResult.Yes)
                                    {
                                        bOverwriteWithoutConfirmation = true;
                                    }

                                    msg = string.Empty;

                                    // The copy runs on the calling thread, so the wait cursor is
                                    // the only sign to the user that work is going on.
                                    this.UseWaitCursor = true;

                                    FileFunctions.CopyDirectoryResult directoryCopyed = 
                                        FileFunctions.CopyDirectoryResult.Undefined;

                                    directoryCopyed = FileFunctions.CopyDirectory(strSourceFilenamePath,
                                        destinationFolderOrFilenamePath, true,
                                        bOverwriteWithoutConfirmation);
                                        
                                    this.UseWaitCursor = false;

                                    bReturnValue = false;

                                    // Each result gets its own message text. Only a missing
                                    // source, a destination that could not be created, and a
                                    // failed file copy switch the icon to Error; the other
                                    // outcomes keep the Information icon.
                                    switch (directoryCopyed)
                                    {
                                        case FileFunctions.CopyDirectoryResult.DirectoryCopyed:
                                            // Directory has been copyed successfully
                                            bReturnValue = true;
                                            break;

                                        case FileFunctions.CopyDirectoryResult.SourceEqualsDestination:
                                            // Source and destination directories are equal!
                                            msg = ResourceManager.GetString(Resources.Key.MessageDirectoriesAreEqual,
                                                "Source and destination directories are equal!");
                                            break;

                                        case FileFunctions.CopyDirectoryResult.SourceNotExists:
                                            iconForMessage = MessageBoxIcon.Error;
                                            // Source directory not exists!
                                            msg = ResourceManager.GetString(Resources.Key.MessageSourceDirectoryNotExists,
                                                "Source directory not exists!");
                                            break;

                                        case FileFunctions.CopyDirectoryResult.DestinationAreSpecialFolder:
                                            iconForMessage = MessageBoxIcon.Error;
                                            msg = ResourceManager.GetString(Resources.Key.MessageDestinationDirectoryCouldNotCreated,
                                                "Couldn'nt create destination directory!");
                                            break;

                                        case FileFunctions.CopyDirectoryResult.DestinationContainsSource:
                                            // Destination directory contains the source directory!
                                            msg = ResourceManager.GetString(Resources.Key.MessageDestinationDirectoryContainsSource,
                                                "Destination directory contains the source directory!");
                                            break;

                                        case FileFunctions.CopyDirectoryResult.ErrorCopyedFileObject:
                                            iconForMessage = MessageBoxIcon.Error;
                                            // Error by copying a file!
                                            msg = ResourceManager.GetString(Resources.Key.MessageErrorByCopyingFile,
                                                "Error by copying a file!");
                                            break;

                                        default:
                                            // A result not handled above is shown by its enum
                                            // name.
                                            msg = directoryCopyed.ToString();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // "There is not enough space on the disk."
                                msg = ResourceManager.GetString(Resources.Key.MessageNotEnoughFreeSpaceForCopyProcess,
                                    "Not enough free space to copy '{PLACEHOLDER}' to selected destination!",
                                    strSourceFilenamePath);
                            }
                        }
                        else 
                        {
                            // For a single file, free disk space is checked instead of the
                            // directory size.
                            if (FileFunctions.CheckEnoughFreeDiskSpace(strSourceFilenamePath, 
                                destinationFolderOrFilenamePath))
                            {
                                this.UseWaitCursor = true;

                                // The Boolean that CopyFile returns alone decides between the
                                // success and the failure message below.
                                bReturnValue = FileFunctions.CopyFile(strSourceFilenamePath,
                                    destinationFolderOrFilenamePath, false);

                                msg = string.Empty;

                                this.UseWaitCursor = false;
                            }
                            else
                            {
                                // "There is not enough space on the disk."
                                msg = ResourceManager.GetString(Resources.Key.MessageNotEnoughFreeSpaceForCopyProcess,
                                    "Not enough free space to copy '{PLACEHOLDER}' to selected destination!",
                                    strSourceFilenamePath);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // The exception text becomes the detail that is appended to the failure
                        // message.
                        iconForMessage = MessageBoxIcon.Error;
                        msg = ex.Message;
                    }

                    // On success, any detail text is replaced by the success message. On failure,
                    // the general error line naming source and destination comes first, then
                    // newTextLine and the detail, which may be empty.
                    if (bReturnValue)
                    {
                        msg = ResourceManager.GetString(Resources.Key.MessageCopyProcessSuccessful,
                            "'{PLACEHOLDER}' could be successfully copied!",
                            strSourceFilenamePath);
                    }
                    else
                    {
                        // "Error copying '{PLACEHOLDER}' to '{PLACEHOLDER}'!"
                        msg = ResourceManager.GetString(Resources.Key.MessageCopyProcessNotSuccessful,
                            "An error occurred while copying of '{PLACEHOLDER}' to '" + destinationFolderOrFilenamePath + "'!",
                            strSourceFilenamePath)
                            + newTextLine + msg;
                    }

                    // The message box is captioned with the form's title.
                    MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, iconForMessage);
                }
            }
        }

        /// <summary>
        /// Moves either the file or its containing folder to the Recycle Bin after a Yes from the
        /// user. It returns true only when the move succeeded.
        /// </summary>
        private bool DeleteFileObject(string fileName, bool deleteDirectory)
        {
            bool returnValue = false;
            string msg = string.Empty;
            string strQuestion = string.Empty;
            string filenameOrPath = string.Empty;
            string strCaption = string.Empty;
            MessageBoxIcon iconForMessage = MessageBoxIcon.Information;

            // The file itself must exist even in folder mode, so a folder can only be chosen
            // through a file that is still inside it.
            if (File.Exists(fileName))
            {
                if (deleteDirectory)
                {
                    // Delete the folder object of fileName
                    filenameOrPath = Path.GetDirectoryName(fileName);
                    strCaption = ResourceManager.GetString(Resources.Key.MessageBoxCaptionDeleteFolder,
                        "Delete folder");
                }
                else
                {
                    // Delete the file object of fileName
                    filenameOrPath = fileName;
                    strCaption = ResourceManager.GetString(Resources.Key.MessageBoxCaptionDeleteFile,
                        "Delete file");
                }
               
                strQuestion = ResourceManager.GetString(Resources.Key.QuestionMoveObjectIntoRecycleBin,
                    "Are you sure to move '{PLACEHOLDER}' to the Recycle Bin?",
                    filenameOrPath);

                // Only Yes goes on. No and Cancel both return false without showing any further
                // message.
                DialogResult result = MessageBox.Show(strQuestion, strCaption, 
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    this.UseWaitCursor = true;

                    try
                    {
                        // The return value of MoveFileToRecycleBin decides between the success and
                        // the error message.
                        returnValue = FileFunctions.MoveFileToRecycleBin(filenameOrPath);
                    }
                    catch (Exception exc)
                    {
                        // The exception text is kept so that it can be shown below the error line.
                        msg = exc.Message;
                    }

                    if (returnValue)
                    {
                        iconForMessage = MessageBoxIcon.Information;

                        //"File could be successfully moved into the Recycle Bin."
                        msg = ResourceManager.GetString(Resources.Key.MessageMoveFileToRecycleBinSuccessful,
                            "'{PLACEHOLDER}' could be successfully moved into the Recycle Bin.",
                            filenameOrPath);
                    }
                    else
                    {
                        // On failure, the error line comes first, followed by newTextLine and the
                        // exception text, which is empty when no exception was thrown.
                        iconForMessage = MessageBoxIcon.Error;

                        // "An error occurred while moving '{PLACEHOLDER}' into the Recycle Bin!"
                        msg = ResourceManager.GetString(Resources.Key.MessageMoveFileToRecycleBinNotSuccessful,
                            "An error occurred while moving '{PLACEHOLDER}' into the Recycle Bin!",
                            filenameOrPath)
                            + newTextLine + msg;
                    }
                    // The wait cursor is cleared before the result box is shown, so the box does
                    // not appear under a busy cursor.
                    this.UseWaitCursor = false;

                    MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, iconForMessage);
                }
            }

            // A missing file or a refused confirmation leaves the result false.
            return returnValue;
        }

        #endregion
    }
}
