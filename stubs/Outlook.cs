using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Outlook
{
    /// <summary>
    /// Stand-in for the mail client Outlook (ProgID "Outlook.Application"), a host program that
    /// CydeTro reaches late-bound through ComObject. Where COM activation is not available,
    /// ComObject creates this class for the ProgID. It serves a mail store from a folder tree on
    /// disk, named by the environment variable TRACKHOUND_MAILSTORE: each top folder is a default
    /// folder (Inbox, Sent Items, ...), subfolders are subfolders, each .eml file is a mail item
    /// (read with MimeKit, see OutlookMailItem.cs). It has only the members that CydeTro and the
    /// program call by name.
    /// </summary>
    [ProgId("Outlook.Application")]
    public class Application
    {
        /// <summary>
        /// Called by CydeTro as a property get with the namespace type ("MAPI").
        /// </summary>
        [IndexerName("GetNamespace")]
        public NameSpace this[string type]
        {
            get { return new NameSpace(); }
        }
    }

    /// <summary>
    /// The session: opens the store named by the setting at Logon.
    /// </summary>
    public class NameSpace
    {
        /// <summary>
        /// Environment variable that names the folder of the mail store.
        /// </summary>
        public const string StoreSetting = "TRACKHOUND_MAILSTORE";

        /// <summary>
        /// Names of the top folders that are default folders, by the client's folder id.
        /// </summary>
        private static readonly Dictionary<int, string> defaultFolderNames = new Dictionary<int, string>()
        {
            { 3, "Deleted Items" },
            { 4, "Outbox" },
            { 5, "Sent Items" },
            { 6, "Inbox" },
            { 16, "Drafts" },
            { 23, "Junk E-Mail" }
        };

        private string storePath;

        public void Logon(object profile = null, object password = null, object showDialog = null, object newSession = null)
        {
            this.storePath = Environment.GetEnvironmentVariable(StoreSetting);
        }

        public void Logoff()
        {
            this.storePath = null;
        }

        /// <summary>
        /// The store's folder name is the mailbox's name, so it is also the user's name.
        /// </summary>
        public Recipient CurrentUser
        {
            get { return this.storePath == null ? null : new Recipient(Store.GetName(this.storePath)); }
        }

        /// <summary>
        /// The top folder of the store whose name belongs to the folder id; null when the store has
        /// none.
        /// </summary>
        public Folder GetDefaultFolder(object folderType)
        {
            Folder folder = null;
            string name = null;

            if (this.storePath != null && defaultFolderNames.TryGetValue(Convert.ToInt32(folderType), out name))
            {
                foreach (string directory in Directory.GetDirectories(this.storePath))
                {
                    if (string.Equals(Path.GetFileName(directory), name, StringComparison.OrdinalIgnoreCase))
                    {
                        folder = new Folder(this.storePath, Path.GetFileName(directory));
                    }
                }
            }
            return folder;
        }

        public Folder GetFolderFromID(string entryID, string storeID = null)
        {
            string root = storeID == null ? this.storePath : Store.FromId(storeID);
            string relativePath = Store.FromId(entryID);

            return Directory.Exists(Path.Combine(root, relativePath)) ? new Folder(root, relativePath) : null;
        }

        public MailItem GetItemFromID(string entryID, string storeID = null)
        {
            string root = storeID == null ? this.storePath : Store.FromId(storeID);
            string relativePath = Store.FromId(entryID);
            string folderPath = Path.GetDirectoryName(relativePath);

            return File.Exists(Path.Combine(root, relativePath)) ? new MailItem(new Folder(root, folderPath), Path.Combine(root, relativePath)) : null;
        }

        /// <summary>
        /// Lets the user pick one of the store's folders; null when the user cancels.
        /// </summary>
        public Folder PickFolder()
        {
            Folder folder = null;
            string pickedPath = null;

            using (Form dialog = new Form())
            {
                TreeView tree = new TreeView();
                Button ok = new Button();
                Button cancel = new Button();

                dialog.Text = "Select Folder";
                dialog.ClientSize = new System.Drawing.Size(320, 360);
                dialog.StartPosition = FormStartPosition.CenterParent;
                tree.SetBounds(8, 8, 304, 308);
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(156, 326, 75, 26);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(237, 326, 75, 26);
                dialog.Controls.AddRange(new Control[] { tree, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                // The selection is kept as it is made: once the dialog is closed the tree has none.
                tree.AfterSelect += (sender, e) => pickedPath = (string)e.Node.Tag;

                if (this.storePath != null)
                {
                    AddFolderNodes(tree.Nodes, string.Empty);
                    tree.ExpandAll();
                }
                if (dialog.ShowDialog() == DialogResult.OK && pickedPath != null)
                {
                    folder = new Folder(this.storePath, pickedPath);
                }
            }
            return folder;
        }

        private void AddFolderNodes(TreeNodeCollection nodes, string relativePath)
        {
            foreach (string directory in Store.GetSortedDirectories(Path.Combine(this.storePath, relativePath)))
            {
                TreeNode node = nodes.Add(Path.GetFileName(directory));
                node.Tag = Path.Combine(relativePath, Path.GetFileName(directory));
                AddFolderNodes(node.Nodes, (string)node.Tag);
            }
        }
    }

    /// <summary>
    /// Ids and names of the store on disk. An EntryID is the path relative to the store's folder,
    /// a StoreID is the store's folder, both written as hexadecimal UTF-8 bytes like the client's
    /// ids.
    /// </summary>
    internal static class Store
    {
        internal static string ToId(string value)
        {
            return BitConverter.ToString(Encoding.UTF8.GetBytes(value)).Replace("-", string.Empty);
        }

        internal static string FromId(string id)
        {
            byte[] bytes = new byte[id.Length / 2];

            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(id.Substring(i * 2, 2), 16);
            }
            return Encoding.UTF8.GetString(bytes);
        }

        internal static string GetName(string storePath)
        {
            return Path.GetFileName(Path.GetFullPath(storePath).TrimEnd(Path.DirectorySeparatorChar));
        }

        internal static string[] GetSortedDirectories(string path)
        {
            string[] directories = Directory.GetDirectories(path);
            Array.Sort(directories, StringComparer.Ordinal);
            return directories;
        }
    }

    public class Recipient
    {
        public Recipient(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// A folder of the store: a directory below the store's folder.
    /// </summary>
    public class Folder
    {
        private string storePath;
        private string relativePath;

        internal Folder(string storePath, string relativePath)
        {
            this.storePath = storePath;
            this.relativePath = relativePath;
        }

        internal string RelativePath
        {
            get { return this.relativePath; }
        }

        internal string DirectoryPath
        {
            get { return Path.Combine(this.storePath, this.relativePath); }
        }

        public string Name
        {
            get { return Path.GetFileName(this.relativePath); }
        }

        public string EntryID
        {
            get { return Store.ToId(this.relativePath); }
        }

        /// <summary>
        /// The folder above; null for a top folder of the store.
        /// </summary>
        public Folder Parent
        {
            get
            {
                string parentPath = Path.GetDirectoryName(this.relativePath);
                return string.IsNullOrEmpty(parentPath) ? null : new Folder(this.storePath, parentPath);
            }
        }

        public string StoreID
        {
            get { return Store.ToId(this.storePath); }
        }

        /// <summary>
        /// Path as the client writes it: \\mailbox\folder\subfolder.
        /// </summary>
        public string FolderPath
        {
            get { return "\\\\" + Store.GetName(this.storePath) + "\\" + this.relativePath.Replace(Path.DirectorySeparatorChar, '\\'); }
        }

        public string FullFolderPath
        {
            get { return this.FolderPath; }
        }

        public Collection<Folder> Folders
        {
            get
            {
                List<Folder> folders = new List<Folder>();

                foreach (string directory in Store.GetSortedDirectories(this.DirectoryPath))
                {
                    folders.Add(new Folder(this.storePath, Path.Combine(this.relativePath, Path.GetFileName(directory))));
                }
                return new Collection<Folder>(folders);
            }
        }

        public Items Items
        {
            get
            {
                List<string> files = new List<string>(Directory.GetFiles(this.DirectoryPath, "*.eml"));

                files.Sort(StringComparer.Ordinal);
                return new Items(this, files);
            }
        }
    }

    /// <summary>
    /// A collection of the client, such as the subfolders of a folder or the attachments of an
    /// item; Item is 1-based.
    /// </summary>
    [DefaultMember("Item")]
    public class Collection<T>
    {
        private List<T> entries;

        internal Collection(List<T> entries)
        {
            this.entries = entries;
        }

        public int Count
        {
            get { return this.entries.Count; }
        }

        public T Item(int index)
        {
            return this.entries[index - 1];
        }
    }

    /// <summary>
    /// Mail items of a folder, one .eml file each; Item is 1-based.
    /// </summary>
    [DefaultMember("Item")]
    public class Items
    {
        private Folder parent;
        private List<string> files;

        internal Items(Folder parent, List<string> files)
        {
            this.parent = parent;
            this.files = files;
        }

        public int Count
        {
            get { return this.files.Count; }
        }

        public MailItem Item(int index)
        {
            return new MailItem(this.parent, this.files[index - 1]);
        }

        /// <summary>
        /// Keeps the items that fit all conditions of the filter, written as CydeTro writes it:
        /// [ReceivedTime]&gt;="date" AND [ReceivedTime]&lt;="date", dates in the current culture.
        /// Like the client, times are compared to the minute.
        /// </summary>
        public Items Restrict(string filter)
        {
            List<string> keptFiles = new List<string>();
            MatchCollection conditions = Regex.Matches(filter, "\\[ReceivedTime\\]\\s*(<=|>=|<>|<|>|=)\\s*\"([^\"]*)\"");

            foreach (string file in this.files)
            {
                bool fits = true;
                DateTime receivedTime = new MailItem(this.parent, file).ReceivedTime;

                receivedTime = receivedTime.AddTicks(-(receivedTime.Ticks % TimeSpan.TicksPerMinute));
                foreach (Match condition in conditions)
                {
                    int comparison = receivedTime.CompareTo(DateTime.Parse(condition.Groups[2].Value));

                    switch (condition.Groups[1].Value)
                    {
                        case "<=": fits &= comparison <= 0; break;
                        case ">=": fits &= comparison >= 0; break;
                        case "<": fits &= comparison < 0; break;
                        case ">": fits &= comparison > 0; break;
                        case "=": fits &= comparison == 0; break;
                        default: fits &= comparison != 0; break;
                    }
                }
                if (fits)
                {
                    keptFiles.Add(file);
                }
            }
            return new Items(this.parent, keptFiles);
        }
    }
}
