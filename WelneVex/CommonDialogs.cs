/*
 * Wraps Windows shell calls and Windows Forms dialogs in static methods that return plain strings,
 * so callers get an empty string on cancel rather than a DialogResult. The properties sheet and
 * the shell About box are reached through P/Invoke into shell32 and user32, using the marshalled
 * structure and constants declared at the top. The file and folder pickers create, configure, show
 * and dispose a framework dialog on each call. Each short Open and Save overload forwards to its
 * longer overload with fixed defaults. ShowDialog builds a small message form in code and sizes it
 * from its label and button. No state is kept between calls.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelneVex

{
    public class CommonDialogs
    {
        #region ShellExecuteEx - Constant and Structures
        /// <summary>
        /// Makes ShellExecuteEx resolve the verb through the item's shortcut-menu handlers, which
        /// is how the "properties" verb opens the property sheet.
        /// </summary>
        private const uint SEE_MASK_INVOKEIDLIST = 0x0000000C;

        /// <summary>
        /// Fields must stay in this order because the shell reads the structure field by field;
        /// CharSet.Auto pairs the string fields with the wide or ANSI ShellExecuteEx export chosen
        /// by the DllImport.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHELLEXECUTEINFO
        {
            public int cbSize;
            public uint fMask;
            public IntPtr hwnd;
            
			[MarshalAs(UnmanagedType.LPTStr)]
            public string lpVerb;
            
			[MarshalAs(UnmanagedType.LPTStr)]
            public string lpFile;
            
			[MarshalAs(UnmanagedType.LPTStr)]
            public string lpParameters;
            
			[MarshalAs(UnmanagedType.LPTStr)]
            public string lpDirectory;
            public int nShow;
            public IntPtr hInstApp;
            public IntPtr lpIDList;
            
			[MarshalAs(UnmanagedType.LPTStr)]
            public string lpClass;
            public IntPtr hkeyClass;
            public uint dwHotKey;

            public IntPtr hIcon;
            public IntPtr hProcess;
        }

        private enum ShowCommands : int
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);
        #endregion
        #region ShellAbout

        [DllImport("Shell32.dll", CharSet = CharSet.Auto)]
        private static extern int ShellAbout(IntPtr hWnd, [MarshalAs(UnmanagedType.LPTStr)] string szApp, [MarshalAs(UnmanagedType.LPTStr)] string szOtherStuff, IntPtr hIcon);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        #endregion

        public static void ShowFileProperties(string fileName)
        {
            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            // The shell uses cbSize to check which layout of the structure it was given, so it is
            // filled in before the call.
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "properties";
            info.lpFile = fileName;
            info.nShow = (int)ShowCommands.SW_SHOW;
            info.fMask = SEE_MASK_INVOKEIDLIST;

            // The returned bool is discarded, so the caller gets no signal whether the property
            // sheet appeared.
            ShellExecuteEx(ref info);
        }

        public static string ShowFolderBrowserDialog(string description, string selectedPathname)
        {
            string result = string.Empty;

            using (FolderBrowserDialog selectFolderDlg = new FolderBrowserDialog())
            {
                // Each setting is applied only when supplied, so null or empty arguments keep the
                // dialog's own defaults.
                if (!string.IsNullOrEmpty(selectedPathname))
                    selectFolderDlg.SelectedPath = selectedPathname;
                if (!string.IsNullOrEmpty(description))
                    selectFolderDlg.Description = description;

                DialogResult resultDialog = selectFolderDlg.ShowDialog();
                if (resultDialog == DialogResult.OK)
                {
                    // An OK with a blank path still yields the empty string, the same value a
                    // cancel produces.
                    if (!string.IsNullOrWhiteSpace(selectFolderDlg.SelectedPath))
                        result = selectFolderDlg.SelectedPath;
                }

                selectFolderDlg.Dispose();
            }

            return result;
        }

        public static string ShowOpenFileDialog(string title, string initialDirectory, string filterList, int filterIndex)
        {
            string result = string.Empty;

            // Defaults: the chosen file and its folder must exist, no read-only checkbox is shown,
            // and the working directory is restored afterwards.
            result = ShowOpenFileDialog(title, initialDirectory, filterList, filterIndex, true, true, false, true);

            return result;
        }

        public static string ShowOpenFileDialog(string title, string initialDirectory, string filterList, int filterIndex,
            bool checkFileExists, bool checkPathExists, bool showReadOnly, bool restoreDirectory)
        {
            string result = string.Empty;

            using (OpenFileDialog selectFileDlg = new OpenFileDialog())
            {
                selectFileDlg.Title = title;
                selectFileDlg.InitialDirectory = initialDirectory;
                selectFileDlg.Filter = filterList;
                selectFileDlg.FilterIndex = filterIndex;
                selectFileDlg.CheckFileExists = checkFileExists;
                selectFileDlg.CheckPathExists = checkPathExists;
                selectFileDlg.ShowReadOnly = showReadOnly;
                selectFileDlg.RestoreDirectory = restoreDirectory;

                // Only OK returns the chosen name; cancel or closing the dialog leaves the empty
                // string.
                if (selectFileDlg.ShowDialog() == DialogResult.OK)
                {
                    result = selectFileDlg.FileName;
                }

                selectFileDlg.Dispose();
            }

            return result;
        }

        public static string ShowSaveFileDialog(string title, string initialDirectory, string initialFilename, string filterList, ref int filterIndex)
        {
            string result = string.Empty;

            // Defaults: the file need not exist yet, its folder must, and the working directory is
            // restored afterwards.
            result = ShowSaveFileDialog(title, initialDirectory, initialFilename, filterList, ref filterIndex, false, true, true);

            return result;
        }

        public static string ShowSaveFileDialog(string title, string initialDirectory, string initialFilename, string filterList, ref int filterIndex,
            bool checkFileExists, bool checkPathExists, bool restoreDirectory)
        {
            string result = string.Empty;

            // With a null or empty filter list no dialog is shown, the empty string is returned
            // and filterIndex is left untouched.
            if (!string.IsNullOrEmpty(filterList))
            {
                // Negative indexes are raised to 0 before being handed to the dialog.
                if (filterIndex < 0) filterIndex = 0;

                using (SaveFileDialog saveFileDlg = new SaveFileDialog())
                {
                    saveFileDlg.Title = title;
                    saveFileDlg.InitialDirectory = initialDirectory;
                    saveFileDlg.FileName = initialFilename;
                    saveFileDlg.Filter = filterList;
                    saveFileDlg.FilterIndex = filterIndex;
                    saveFileDlg.CheckFileExists = checkFileExists;
                    saveFileDlg.CheckPathExists = checkPathExists;
                    saveFileDlg.RestoreDirectory = restoreDirectory;

                    if (saveFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        result = saveFileDlg.FileName;
                        // filterIndex is written back only on OK, letting the caller remember the
                        // filter the user picked, for example for the next save.
                        filterIndex = saveFileDlg.FilterIndex;
                    }

                    saveFileDlg.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// Shows the shell about dialog for the foreground window
        /// </summary>
        /// <param name="parentForm">Form providing the caption and icon</param>
        /// <param name="info">Some information to display</param>
        public static void ShellAboutDialog(Form parentForm, string info)
        {
            string myCaption = string.Empty;
            IntPtr hIcon = IntPtr.Zero;

            // With no form, an empty caption and a zero icon handle are passed to the shell.
            if (parentForm != null)
            {
                myCaption = parentForm.Text;
                hIcon = parentForm.Icon.Handle;
            }

            // The owner passed to the shell is whatever window has focus at that moment, not
            // parentForm's own handle.
            ShellAbout(GetForegroundWindow(), myCaption, info, hIcon);
        }

        public static void ShowDialog(Form parentForm, string captionText, string text, string buttonText)
        {
            FormStartPosition startPosition = FormStartPosition.CenterScreen;

            Form dialog = new Form();

            // A parent supplies the icon, which is also drawn unscaled at the top-left as the
            // background, the back colour, a fallback caption and centring on the parent; without
            // one the form is centred on the screen.
            if (parentForm != null)
            {
                dialog.Icon = parentForm.Icon;
                if (string.IsNullOrEmpty(captionText)) captionText = parentForm.Text;
                dialog.BackgroundImage = dialog.Icon.ToBitmap();
                dialog.BackgroundImageLayout = ImageLayout.None;
                dialog.BackColor = parentForm.BackColor;
                startPosition = FormStartPosition.CenterParent;
            }

            dialog.Width = 500;
            dialog.Text = captionText;
            dialog.WindowState = FormWindowState.Normal;
            dialog.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            dialog.StartPosition = startPosition;

            Label textLabel = new Label() { Left = 30, Top = 30, AutoSize = true };
            textLabel.BackColor = Color.Transparent;
            textLabel.Text = text;

            dialog.Controls.Add(textLabel);

            // A missing button text falls back to the name of DialogResult.OK, i.e. "OK".
            if (string.IsNullOrEmpty(buttonText)) buttonText = DialogResult.OK.ToString();
            // The button sits 30 pixels below the label; with the default 75-pixel button width it
            // lands at Left 500 - 75 - 30 = 395, 30 pixels from the right edge.
            Button confirmation = new Button() { Text = buttonText, Top = textLabel.Top + textLabel.Height + 30 };
            confirmation.Left = dialog.Width - confirmation.Width - 30;

            confirmation.Click += (sender, e) => { dialog.Close(); };

            dialog.Controls.Add(confirmation);
            // The height leaves room for the button plus one more button height and a 30-pixel
            // margin; a 20-pixel label and a 23-pixel button give Top 80 and Height 80 + 46 + 30 =
            // 156.
            dialog.Height = confirmation.Top + confirmation.Height * 2 + 30;
            dialog.ShowDialog();
        }
    }
}
