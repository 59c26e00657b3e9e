/*
 * Holds one attachment's data and metadata, either on its own or backed by a ComObject wrapper
 * that receives this instance through TransferPropertyValues whenever ComInstance is assigned.
 * Attachments.Add creates instances, fills Data or PathName and FileName, and sets Index and
 * Parent. Application and Session walk up through Parent, so both stay null until a parent
 * collection is set. FileName, Size and SaveAsFile derive their values from DisplayName and Data.
 * Dispose releases the COM wrapper first, then drops the data and the parent link.
 */
using System;

namespace CydeTro
{
    public class Attachment: IAttachment, IDisposable
    {
        /// <summary>
        /// Guards Dispose(bool) so that the managed fields are released only once.
        /// </summary>
        private bool disposed;

        private int position;

        private int sizeValue;

        /// <summary>
        /// Zero-based slot in the parent list, assigned by Attachments.Add from the list count at
        /// the time of adding.
        /// </summary>
        private int listIndex;

        private string pathName = string.Empty;

        private string fileName = string.Empty;

        private string displayName = string.Empty;

        private OlAttachmentType typeValue = OlAttachmentType.olByValue;

        private OlAttachmentBlockLevel blockLevelValue;

        /// <summary>
        /// Raw attachment bytes. Size and SaveAsFile read this buffer, and it stays null for
        /// attachments added from a file path.
        /// </summary>
        private byte[] data;

        /// <summary>
        /// Only ever holds an Attachments instance, because the Parent setter rejects every other
        /// type.
        /// </summary>
        private IAttachments parentList;

        private ComObject comInstance;

        internal ComObject ComInstance
        {
            get
            {
                return comInstance;
            }
            set
            {
                // The wrapper is disposed only when the property is cleared to null, which is how
                // Dispose releases it.
                if (value == null)
                {
                    if (comInstance != null) { comInstance.Dispose(); }
                }
                comInstance = value;
                if (comInstance != null)
                {
                     // Runs after the field is assigned, so the wrapper already sees itself as
                     // this attachment's ComInstance when it receives the instance.
                     comInstance.TransferPropertyValues(this);
                }
            }
        }

        public IApplication Application
        {
            get
            {
                IApplication retVal = null;
                if (Parent != null)
                {
                    // Parent can only be an Attachments, so the dynamic call resolves at runtime
                    // to Attachments.Application.
                    retVal = ((dynamic)Parent).Application;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Filled only from an attached ComObject; a standalone attachment keeps the enum's default
        /// value.
        /// </summary>
        public OlAttachmentBlockLevel BlockLevel
        {
            get
            {
                return blockLevelValue;
            }
            internal set
            {
                blockLevelValue = value;
            }
        }

        /// <summary>
        /// Superfluous, but useful to identify that the object is of an Outlook type.
        /// </summary>
        public OlObjectClass Class
        {
            get
            {
                return OlObjectClass.olAttachment;
            }
        }

        public byte[] Data
        {
            get
            {
                return data;
            }
            internal set
            {
                data = value;
            }
        }

        public void Delete()
        {
            // A standalone attachment has no COM wrapper, so Delete does nothing and the
            // attachment stays in its parent list.
            if(ComInstance != null)
            {
                this.ComInstance.InvokeComObjectMethod("Delete");
            }
        }

        public string DisplayName
        {
            get
            {
                return this.displayName;
            }
            set
            {
                this.displayName = value;
            }
        }

        public string FileName
        {
            get
            {
                // Falls back to DisplayName and stores it. For example, DisplayName "report.pdf"
                // with no file name makes FileName "report.pdf" from then on, even if DisplayName
                // changes later.
                if (string.IsNullOrEmpty(this.fileName))
                {
                    this.fileName = this.DisplayName;
                }
                return fileName;
            }
            internal set
            {
                fileName = value;
            }
        }

        public string GetTemporaryFilePath()
        {
            string retVal = string.Empty;
            // Builds the path only and creates nothing. For example, FileName "a.txt" gives
            // "a.txt" under the user's temp directory.
            retVal = System.IO.Path.Combine(System.IO.Path.GetTempPath(), this.FileName);
            return retVal;
        }

        public int Index
        {
            get
            {
                return this.listIndex;
            }
            internal set
            {
                // Negative values are ignored and the previous index is kept.
                if (value >= 0)
                {
                    this.listIndex = value;
                }
            }
        }

        public object MAPIOBJECT
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public object Parent
        {
            get
            {
                return parentList;
            }
            internal set
            {
                // Requires the exact Attachments type, so a subclass, another object or null
                // leaves the current parent unchanged and the link can't be cleared through this
                // setter.
                if(value != null && value.GetType() == typeof(Attachments))
                {
                    parentList = (IAttachments)value;
                }
            }
        }

        public string PathName
        {
            get
            {
                return this.pathName;
            }
            internal set
            {
                this.pathName = value;
            }
        }

        public int Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }

        public IPropertyAccessor PropertyAccessor
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public void SaveAsFile(string path)
        {
            string filePath = string.Empty;
            filePath = this.FileName;
            // A path without a file-name part, such as "C:\out\", is treated as a folder and gets
            // FileName appended ("C:\out\a.txt"). Otherwise the path is used as the full target.
            if (string.IsNullOrEmpty(System.IO.Path.GetFileName(path)))
            {
                filePath = System.IO.Path.Combine(path, filePath);
            }
            else
            {
                filePath = path;
            }
            // An existing file is never overwritten. Nothing is written when there is no data, as
            // with attachments added from a path string.
            if(!System.IO.File.Exists(filePath))
            {
                if(data != null)
                {
                    System.IO.File.WriteAllBytes(filePath, data);
                }
            }
        }

        public INameSpace Session
        {
            get
            {
                INameSpace retVal = null;
                if (this.Application != null)
                {
                    retVal = this.Application.Session;
                }
                return retVal;
            }
        }

        public int Size
        {
            get
            {
                // A buffer's length wins and is cached, so 1024 bytes of data gives 1024. Without
                // data, the last stored or cached value is returned.
                if(data != null)
                {
                    this.sizeValue = data.Length;
                }
                return this.sizeValue;
            }
            internal set
            {
                this.sizeValue = value;
            }
        }

        public OlAttachmentType Type
        {
            get
            {
                return typeValue;
            }
            internal set
            {
                typeValue = value;
            }
        }

        public void Dispose()
        {
            // Clearing through the property setter disposes the COM wrapper. Later calls find it
            // null and skip that step.
            ComInstance = null;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Only managed references are released here, and only when called from Dispose
                // rather than from a finalizer path.
                if (disposing)
                {
                    data = null;
                    parentList = null;
                }
                disposed = true;
            }
        }
    }
}
