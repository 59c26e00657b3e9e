using System;
using System.Collections.Generic;
using System.IO;

namespace MelteVan {
	/// <summary>
	/// Represents a file or an archived sub item.
	/// </summary>
	public class FileItem : IFileItem {
		private string fileName = string.Empty;
		private string hashValue = string.Empty;
		private string displayName = string.Empty;
		private string fullFileName = string.Empty;
		private string fullExtractPath = string.Empty;

		private bool isArchived;
		private bool isSignedOrEncrypted;

		private FileInfo fileInfo;
		private FileItem parentItem;
		private FileType fileType;
		private object parentobject;
		private DateTime lastWriteTime;
		private Int64 fileSize;

		private int indexValue;
		private int subItemsCount;

		#region public FileItem constructor declarations
		/// <summary>
		/// Public constructor.
		/// 
		/// </summary>
		public FileItem() {
		}
		#endregion // public FileItem constructor declarations

		#region Properties
		/// <summary>
		/// Gets or sets the file name
		/// 
		/// </summary>
		public string Name {
			get { return fileName; }
			set { fileName = value; }
		}

		/// <summary>
		/// Name of the item that is treated as a displayname...
		/// 
		/// </summary>
		public string DisplayName {
			get { return displayName; }
			set { displayName = value; }
		}

		/// <summary>
		/// Gets or sets the fullname
		/// 
		/// </summary>
		public string FullName {
			get { return fullFileName; }
			set { fullFileName = value; }
		}

		/// <summary>
		/// Gets or sets last file write time
		/// </summary>
		public DateTime LastWriteTime {
			get { return lastWriteTime; }
			set { lastWriteTime = value; }
		}

		/// <summary>
		/// Gets or sets the file size
		/// </summary>
		public Int64 Size {
			get { return fileSize; }
			set { fileSize = value; }
		}

		/// <summary>
		/// Gets or sets the extract path value
		/// 
		/// </summary>
		public string ExtractPath {
			get { return fullExtractPath; }
			set { fullExtractPath = value; }
		}

		/// <summary>
		/// Gets whether the file represented in this object is archived...
		/// </summary>
		/// <value>True (file is archived) or false</value>
		public bool IsArchived {
			get { return isArchived; }
			set { isArchived = value; }
		}

		/// <summary>
		/// Gets whether the file represented in this object is signed or encrypted...
		/// </summary>
		/// <value>True (file is signed or encrypted) or false</value>
		public bool IsSignedOrEncrypted {
			get { return isSignedOrEncrypted; }
			set { isSignedOrEncrypted = value; }
		}

		/// <summary>
		/// Gets or sets the file object's fileinfo object...
		/// </summary>
		public FileInfo File {
			get { return fileInfo; }
			set { fileInfo = value; }
		}

		/// <summary>
		/// File type
		/// </summary>
		public FileType Type {
			get { return fileType; }
			set { fileType = value; }
		}

		/// <summary>
		/// File item's hash value property
		/// </summary>
		public string HashValue {
			get { return hashValue; }
			set { hashValue = value; }
		}

		/// <summary>
		/// Gets or sets the number of sub items
		/// </summary>
		public int SubItemsCount {
			get { return subItemsCount; }
			set { subItemsCount = value; }
		}

		/// <summary>
		/// Gets or sets the index value
		/// </summary>
		public int Index {
			get { return indexValue; }
			set { indexValue = value; }
		}

		/// <summary>
		/// Gets or sets the parent item
		/// </summary>
		public FileItem ParentItem {
			get { return parentItem; }
			set { parentItem = value; }
		}

		/// <summary>
		/// Gets or sets the parent object
		/// </summary>
		public object ParentObject {
			get { return parentobject; }
			set { parentobject = value; }
		}
		#endregion // Properties

		/// <summary>
		/// Gets the physical filename.
		/// </summary>
		/// <returns>Physical filename and path...</returns>
		public string GetPhysicalFilename() {
			string physicalFilename = string.Empty;

			// Archived items point into the extraction folder; FileInfo wins over FullName for
			// ordinary files.
			if (IsArchived) {
				physicalFilename = Path.Combine(ExtractPath, Name);
			} else {
				if (File != null) {
					physicalFilename = File.FullName;
				} else {
					physicalFilename = FullName;
				}
			}
			return physicalFilename;
		}

		/// <summary>
		/// Tries to get the last original write time...
		/// </summary>
		/// <returns>last original write time</returns>
		public DateTime GetOriginalLastWriteTime() {
			DateTime returnValue = DateTime.MinValue;

			if (IsArchived) {
				returnValue = LastWriteTime;
				// An archived item without its own time falls back to its parent container's time.
				if (returnValue == DateTime.MinValue) {
					if (ParentItem != null) {
						if (ParentItem.File != null) {
							returnValue = ParentItem.File.LastWriteTime;
						} else {
							returnValue = ParentItem.LastWriteTime;
						}
					}
				} else {
					if (File != null) {
						returnValue = File.LastWriteTime;
					} else {
						returnValue = LastWriteTime;
					}
				}
			} else {
				if (File != null) {
					returnValue = File.LastWriteTime;
				} else {
					returnValue = LastWriteTime;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Gets the top parent file item 
		/// </summary>
		/// <returns>Top parent file item</returns>
		public FileItem GetTopParentItem() {
			// Returns null for a root item, not the item itself.
			FileItem returnItem = null;

			if (ParentItem != null) {
				returnItem = ParentItem.GetTopParentItem();
				if (returnItem == null) {
					returnItem = ParentItem;
				}
			}

			return returnItem;
		}

		public string GetParentDirectory() {
			string parentDirectory = string.Empty;

			if (ParentItem != null) {
				// The outermost ancestor's directory wins, so items nested in archives report the
				// folder of the top-level file.
				parentDirectory = ParentItem.GetParentDirectory();
				if (string.IsNullOrEmpty(parentDirectory)) {
					if (ParentItem.File != null) {
						parentDirectory = ParentItem.File.Directory.FullName;
					}
					if (string.IsNullOrEmpty(parentDirectory)) {
						parentDirectory = Path.GetDirectoryName(ParentItem.FullName);
					}
				}
			} else {
				if (File != null) {
					parentDirectory = File.Directory.FullName;
				}
				if (string.IsNullOrEmpty(parentDirectory)) {
					parentDirectory = Path.GetDirectoryName(FullName);
				}
			}

			return parentDirectory;
		}

		public string GetParentFilename() {
			string parentName = string.Empty;

			if (ParentItem != null) {
				parentName = ParentItem.GetParentFilename();
				if (string.IsNullOrEmpty(parentName)) {
					if (ParentItem.File != null) {
						parentName = ParentItem.File.Name;
					}
					if (string.IsNullOrEmpty(parentName)) {
						parentName = Path.GetFileName(ParentItem.FullName);
					}
				}
			}

			return parentName;
		}

		public List<string> GetParentFilenames() {
			string parentName = string.Empty;
			List<string> parentList = new List<string>();

			if (ParentItem != null) {
				// Ancestors are added first, so the list runs from the outermost container down to
				// the direct parent.
				parentList = ParentItem.GetParentFilenames();

				if (ParentItem.File != null) {
					parentName = ParentItem.File.Name;
				}
				
				if (string.IsNullOrEmpty(parentName)) {
					// DisplayName is preferred over FullName when the parent has no FileInfo.
					if (!string.IsNullOrEmpty(ParentItem.DisplayName)) {
						parentName = ParentItem.DisplayName;
					} else {
						parentName = Path.GetFileName(ParentItem.FullName);
					}
				}
				
				if (!string.IsNullOrEmpty(parentName)) {
					parentList.Add(parentName);
				}
			}

			return parentList;
		}
	}
}
