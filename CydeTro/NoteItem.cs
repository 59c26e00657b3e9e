/*
 * Holds a note item's state as plain fields behind the INoteItem properties and keeps an optional
 * COM wrapper in ComInstance for operations that act on the live object. The stored-value getters
 * and setters only read and write the local fields and never call the wrapper. Close, Delete,
 * Display, PrintOut, Save and SaveAs forward by method name through
 * ComInstance.InvokeComObjectMethod and do nothing when no wrapper is attached. Assigning a
 * wrapper hands this item to its TransferPropertyValues, and clearing it disposes the wrapper,
 * which the finalizer relies on.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public class NoteItem : INoteItem
    {
        private bool autoResolvedWinner;
        private bool isConflict;
        private bool saved;
        /// <summary>
        /// The position and size fields start at zero, and downloadState starts at the enum's zero
        /// value, until something assigns them.
        /// </summary>
        private int heightValue;
        private int leftValue;
        private int sizeValue;
        private int topValue;
        private int widthValue;
        private OlDownloadState downloadState;
        private object parentObject;
        private IApplication applicationInstance;
        private ComObject comInstance;
        /// <summary>
        /// Text fields start as String.Empty, so their getters return a non-null string until a
        /// caller assigns null; none of the setters checks for null.
        /// </summary>
        private string body = String.Empty;
        private string categories = String.Empty;
        private string entryID = String.Empty;
        private string messageClass = String.Empty;
        private string subject = String.Empty;
        /// <summary>
        /// Both timestamps start at DateTime.MinValue and change only through their internal
        /// setters.
        /// </summary>
        private DateTime creationTime = DateTime.MinValue;
        private DateTime lastModificationTime = DateTime.MinValue;
        /// <summary>
        /// The colour starts at olYellow and download marking at olUnMarked, the only non-zero enum
        /// defaults in this class.
        /// </summary>
        private OlNoteColor color = OlNoteColor.olYellow;
        private OlRemoteStatus markForDownload = OlRemoteStatus.olUnMarked;

        public NoteItem()
            : base()
        {
        }

        #region Internal properties
        /// <summary>
        /// Wrapper for the live COM object. While it is null, every forwarding method returns
        /// without doing anything.
        /// </summary>
        internal ComObject ComInstance
        {
            get
            {
                return comInstance;
            }

            set
            {
                // Only assigning null disposes the current wrapper. Assigning a different non-null
                // wrapper replaces the reference without disposing the old one, and assigning null
                // when nothing is attached does nothing.
                if (value == null && comInstance != null)
                    comInstance.Dispose();

                comInstance = value;

                // Runs after the field has been updated, on every non-null assignment, including a
                // repeated assignment of the same wrapper.
                if (comInstance != null)
                    comInstance.TransferPropertyValues(this);
            }
        }

        public IApplication Application
        {
            get
            {
                return applicationInstance;
            }

            internal set
            {
                applicationInstance = value;
            }
        }

        public bool AutoResolvedWinner
        {
            get
            {
                return autoResolvedWinner;
            }

            internal set
            {
                autoResolvedWinner = value;
            }
        }

        public string Body
        {
            get
            {
                return body;
            }

            set
            {
                body = value;
            }
        }

        public string Categories
        {
            get
            {
                return categories;
            }

            set
            {
                categories = value;
            }
        }

        /// <summary>
        /// Fixed at olNote, whatever the fields hold and whether or not a wrapper is attached.
        /// </summary>
        public OlObjectClass Class
        {
            get
            {
                return OlObjectClass.olNote;
            }
        }

        /// <summary>
        /// SaveMode is passed through unchanged. Without a wrapper the call is silently ignored,
        /// and no exception is raised.
        /// </summary>
        public void Close(OlInspectorClose SaveMode)
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Close", SaveMode);
        }

        public OlNoteColor Color
        {
            get
            {
                return color;
            }

            set
            {
                color = value;
            }
        }

        public IConflicts Conflicts
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public object Copy()
        {
            throw new NotImplementedException();
        }

        public DateTime CreationTime
        {
            get
            {
                return creationTime;
            }

            internal set
            {
                creationTime = value;
            }
        }

        public void Delete()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Delete");
        }

        /// <summary>
        /// A caller that omits Modal passes Type.Missing, and that value is forwarded to the
        /// wrapper's Display as is.
        /// </summary>
        public void Display([Optional] object Modal)
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Display", Modal);
        }

        public OlDownloadState DownloadState
        {
            get
            {
                return downloadState;
            }

            internal set
            {
                downloadState = value;
            }
        }

        /// <summary>
        /// Callers outside the assembly can only read this value; it stays empty until the internal
        /// setter assigns it.
        /// </summary>
        public string EntryID
        {
            get
            {
                return entryID;
            }

            internal set
            {
                entryID = value;
            }
        }

        public IInspector GetInspector
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public int Height
        {
            get
            {
                return heightValue;
            }

            set
            {
                heightValue = value;
            }
        }

        public bool IsConflict
        {
            get
            {
                return isConflict;
            }

            internal set
            {
                isConflict = value;
            }
        }

        public IItemProperties ItemProperties
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public DateTime LastModificationTime
        {
            get
            {
                return lastModificationTime;
            }

            internal set
            {
                lastModificationTime = value;
            }
        }

        public int Left
        {
            get
            {
                return leftValue;
            }

            set
            {
                leftValue = value;
            }
        }

        public ILinks Links
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public OlRemoteStatus MarkForDownload
        {
            get
            {
                return markForDownload;
            }

            set
            {
                markForDownload = value;
            }
        }

        public string MessageClass
        {
            get
            {
                return messageClass;
            }

            set
            {
                messageClass = value;
            }
        }

        public object Move(IMAPIFolder DestFldr)
        {
            throw new NotImplementedException();
        }

        public object Parent
        {
            get
            {
                return parentObject;
            }

            internal set
            {
                parentObject = value;
            }
        }

        public void PrintOut()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("PrintOut");
        }

        public IPropertyAccessor PropertyAccessor
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public void Save()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Save");
        }

        /// <summary>
        /// Path and Type are passed to the wrapper in that order, and an omitted Type arrives as
        /// Type.Missing.
        /// </summary>
        public void SaveAs(string Path, [Optional] object Type)
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("SaveAs", Path, Type);
        }

        public bool Saved
        {
            get
            {
                return saved;
            }

            internal set
            {
                saved = value;
            }
        }

        /// <summary>
        /// Resolved from Application on each read rather than cached. It is null whenever
        /// Application has not been set, and it follows any later change to Application.
        /// </summary>
        public INameSpace Session
        {
            get
            {
                INameSpace rV = null;

                if (this.Application != null)
                    rV = this.Application.Session;

                return rV;
            }
        }

        public int Size
        {
            get
            {
                return sizeValue;
            }

            internal set
            {
                sizeValue = value;
            }
        }

        /// <summary>
        /// Unlike Body, Categories and MessageClass, Subject can be set only from inside the
        /// assembly.
        /// </summary>
        public string Subject
        {
            get
            {
                return subject;
            }

            internal set
            {
                subject = value;
            }
        }

        public int Top
        {
            get
            {
                return topValue;
            }

            set
            {
                topValue = value;
            }
        }

        public int Width
        {
            get
            {
                return widthValue;
            }

            set
            {
                widthValue = value;
            }
        }
        #endregion
        /// <summary>
        /// Clears the parent reference, then assigns ComInstance through the property rather than
        /// the field, so the setter's null branch disposes any attached wrapper.
        /// </summary>
        ~NoteItem()
        {
            parentObject = null;
            ComInstance = null;
        }
    }
}
