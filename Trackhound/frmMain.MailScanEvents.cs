/*
 * These are event handlers for a scan run by the CydeTro library, plus the form's closing and
 * disposal code. Each scanned message bumps a found-element counter. In content-search mode the
 * message's property text goes to MelteVan.Common.SearchContentInText; otherwise the handler adds
 * a row to lvwResult built from the message's parent properties. Each found attachment is counted,
 * wrapped in a FileItem that points back to its owning message, and is either content-searched as
 * a file or listed as a row. Closing is refused while a search or export runs; otherwise it saves
 * settings if asked, deletes the temporary folder and ends the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using MelteVan;

using WelneVex;
using CydeTro;

namespace Trackhound
{
    public partial class frmMain : Form
    {
        #region Methods called by external library events (CydeTro.dll)

        /// <summary>
        /// Kiá»ƒm tra xem item cÃ³ cáº§n pháº£i Ä‘Æ°á»£c Ä‘Æ°a vÃ o danh sÃ¡ch hay khÃ´ng
        /// </summary>
        private void ItemScanStarted_Event(object sender, ItemScanArgs e)
        {
            Int32 nSize = 0;
            String strContent, strPathName, strFullName, strSubject, strDate, strSenderName, strPath, strFileSize;
            dynamic objMapiItem;
            ListViewItem objItem;
            FoundItem objFoundItem;

            strContent = string.Empty;
            strPathName = string.Empty;
            strFullName = string.Empty;
            strSubject = string.Empty;
            strDate = string.Empty;
            strSenderName = string.Empty;
            strPath = string.Empty;
            strFileSize = string.Empty;

            objMapiItem = null;
            objItem = null;
            objFoundItem = null;

            if (e != null)
            {
                if (e.IsStarted)
                {
                    // TÄƒng cÄƒc thÃ´ng tin Ä‘áº¿m cÃ¡c thÆ° tÃ¬m tháº¥y
                    searchResultInfo.NumberOfFoundElements++;

                    // Lá»c cÃ¡c loáº¡i item Ä‘Æ¡n giáº£n (email)
                    if (e.Item != null)
                    {
                        objMapiItem = e.Item;

                        if (objMapiItem != null)
                        {
                            // In content-search mode this handler adds no row itself; the item and
                            // its gathered text go to SearchContentInText, and an empty text skips
                            // even that.
                            if (SearchConfiguration.SearchContent)
                            {
                                strContent = this.GetPropertyStringValues(objMapiItem);

                                if (!string.IsNullOrEmpty(strContent))
                                    MelteVan.Common.SearchContentInText(objMapiItem, strContent);
                            }
                            else
                            {
                                objFoundItem = new MelteVan.FoundItem();
                                objFoundItem.Info = new MelteVan.FileItem();
                                objFoundItem.Info.ParentObject = objMapiItem;
                                // The message itself is the ParentObject, so the row shows the
                                // message's own path, sender, subject, date and size.
                                GetParentObjectProperties(objFoundItem.Info, out strPathName, out strSenderName, out strSubject, out strDate, out nSize);

                                // A size of zero or less leaves the size column as an empty string
                                // rather than a formatted zero.
                                if (nSize > 0)
                                    strFileSize = ConvertFileSizeToString(nSize, this.mnuShowFileSizeInKBytes.Checked);

                                objItem = new ListViewItem(new[] { strPathName, strSenderName, strSubject, strFullName, strDate, strFileSize });
                                objItem.Tag = objFoundItem;
                                objItem.ImageIndex = Convert.ToInt32(ImageListitem.Folder);
                                // Items.Add returns the item now in the list, and that instance is
                                // what RefreshHitlist receives.
                                objItem = lvwResult.Items.Add(objItem);

                                this.RefreshHitlist(objItem);
                                objItem = null;
                            }
                        }
                    }

                    // DoEvents processes pending window messages between scan callbacks so the
                    // list and menus keep updating during a long scan.
                    Application.DoEvents();
                }
            }
        }



        private void AttachmentScanStarted_Event(object sender, AttachmentWasFoundArgs e)
        {
            Int32 nSize = 0;
            String strParentPathName, strParentSenderName, strParentSubject, strParentDate;
            String strName, strSize;
            ListViewItem objItem;
            FoundItem objFoundItem;
            FileItem objFound;

            strParentPathName = string.Empty;
            strParentSenderName = string.Empty;
            strParentSubject = string.Empty;
            strParentDate = string.Empty;

            strName = string.Empty;
            strSize = string.Empty;

            objItem = null;
            objFound = null;
            objFoundItem = null;

            if (e != null)
            {
                if (e.Item != null)
                {
                    // The file counter rises before the mode branch, so attachments are counted in
                    // both modes.
                    searchResultInfo.NumberOfFoundFiles++;
                    objFound = new FileItem();
                    objFound.Name = e.Item.FileName;
                    objFound.ExtractPath = e.Item.PathName;
                    objFound.DisplayName = e.Item.DisplayName;
                    // For example, PathName "C:\tmp" and FileName "a.pdf" give FullName
                    // "C:\tmp\a.pdf".
                    objFound.FullName = Path.Combine(e.Item.PathName, e.Item.FileName);
                    objFound.Size = e.Item.Size;

                    if (e.Item.Parent != null)
                        objFound.ParentObject = ((Attachments)e.Item.Parent).Parent;

                    if (SearchConfiguration.SearchContent)
                    {
                        MelteVan.Common.SearchContentInFile(objFound);
                    }
                    else
                    {
                        objFoundItem = new FoundItem();
                        objFoundItem.Info = objFound;

                        GetParentObjectProperties(objFound, out strParentPathName, out strParentSenderName, out strParentSubject, out strParentDate, out nSize);
                        strName = objFound.Name;

                        // With a non-empty name the attachment's own Size is shown, even when it
                        // is zero; only a nameless attachment falls back to the parent's size, and
                        // only when that is above zero.
                        if (!string.IsNullOrEmpty(strName))
                            strSize = ConvertFileSizeToString(objFound.Size, this.mnuShowFileSizeInKBytes.Checked);
                        else if (nSize > 0)
                            strSize = ConvertFileSizeToString(nSize, this.mnuShowFileSizeInKBytes.Checked);

                        // The column order matches the message handler: parent path, sender,
                        // subject, attachment name, date, size. The attachment's name goes in the
                        // fourth column, which that handler leaves empty.
                        objItem = new ListViewItem(new[] { strParentPathName, strParentSenderName, strParentSubject, strName, strParentDate, strSize });
                        objItem.Tag = objFoundItem;
                        objItem.ImageIndex = Convert.ToInt32(ImageListitem.Folder);
                        objItem = lvwResult.Items.Add(objItem);

                        this.RefreshHitlist(objItem);
                        objItem = null;
                        objFoundItem = null;
                    }

                    objFound = null;
                }

                Application.DoEvents();
            }
        }
        #endregion

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // As with File > Exit, the window stays open while a search or an export runs; Abort
            // ends it first.
            if (searchProcessIsActive || exportProcessIsActive)
            {
                e.Cancel = true;
                return;
            }
            // The window is hidden before the slower saving and cleanup, so it does not linger on
            // screen.
            this.Visible = false;
            
			if (this.mnuSaveConfiguration.Checked)
            {				
                this.SaveLastContentSearchConfiguration();
				this.SaveConfiguration();
				// Unchecking after saving stops the second FormClosing pass, raised by
				// Application.Exit, from saving again.
				this.mnuSaveConfiguration.Checked = false;
            }

            MapiLibraryInstance = null;
            Common.DeleteAppTemporaryFolder();
            // Exit ends the message loop and raises this event again; that call must not exit
            // once more.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                // A close from the title bar or Alt+F4 therefore also ends the whole application,
                // not just this form.
                Application.Exit();
            }
        }

        #region Designer Stuff
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit Dispose; a finalizer
            // call, with disposing false, skips them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
