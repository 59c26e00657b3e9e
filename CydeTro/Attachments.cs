/*
 * Keeps an ordered, zero-based list of Attachment objects and builds each one in Add from either a
 * byte buffer or a file path. Add sets each new attachment's Index to the current count and its
 * Parent to this collection, which is how Attachment.Application and Session reach the Application
 * stored here. Lookup through the indexer and Remove both take zero-based positions, returning
 * null or doing nothing when the position is out of range. The finalizer disposes every remaining
 * attachment and clears the COM wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public class Attachments : IAttachments
    {
        private object parentObject;

        private IApplication applicationInstance;

        private List<IAttachment> attachmentList;

        private ComObject comInstance;

        public Attachments()
        {
            attachmentList = new List<IAttachment>();
        }

        internal ComObject ComInstance
        {
            get
            {
                return comInstance;
            }
            set
            {
                if (value == null)
                {
                    if (comInstance != null) { comInstance.Dispose(); }
                }
                comInstance = value;
                if (comInstance != null)
                {
                    comInstance.TransferPropertyValues(this);
                }
            }
        }

        public IAttachment Add(
                    Object Source,
                    [Optional] Object Type,
                    [Optional] Object Position,
                    [Optional] Object DisplayName)
        {
            int iPosition = 0;
            string sourcePath = string.Empty;
            Attachment attachmentInstance = new Attachment();

            // Only byte[] and string sources are recognised. Any other type yields an attachment
            // with neither data nor a path.
            if (Source != null)
            {
                //Check if the passed data is the raw data buffer.
                if (Source.GetType() == typeof(Byte[]))
                {
                    attachmentInstance.Data = (byte[])Source;
                    attachmentInstance.Type = OlAttachmentType.olByValue;
                }
                else if (Source.GetType() == typeof(System.String))
                {
                    sourcePath = Source.ToString();
                    if (!string.IsNullOrEmpty(sourcePath))
                    {
                        // Splits the path. For example, "C:\docs\a.txt" gives PathName "C:\docs"
                        // and FileName "a.txt".
                        attachmentInstance.PathName = System.IO.Path.GetDirectoryName(sourcePath);
                        attachmentInstance.FileName = System.IO.Path.GetFileName(sourcePath);
                    }
                }
            }
            // Type must be a boxed OlAttachmentType. When it is, it also overrides the olByValue
            // set for byte buffers.
            if (null != Type && Type.GetType() != typeof(System.Reflection.Missing)
                && Type.GetType() == typeof(OlAttachmentType))
            {
                attachmentInstance.Type = (OlAttachmentType)Type;
            }
            // Parsing via ToString accepts both 3 and "3". Anything unparsable leaves Position at
            // 0.
            if (null != Position && Int32.TryParse(Position.ToString(), out iPosition))
            {
                attachmentInstance.Position = iPosition;
            }
            // Read before the Add below, so the first attachment gets 0 and the third gets 2,
            // matching the indexer's zero-based lookup.
            attachmentInstance.Index = this.attachmentList.Count;
            // DisplayName is applied only when passed; null or Missing keeps the attachment's default.
            if (null != DisplayName && DisplayName.GetType() != typeof(System.Reflection.Missing))
            {
                attachmentInstance.DisplayName = DisplayName.ToString();
            }
            // Passes the exact Attachments type check in Attachment.Parent, which links the
            // attachment back to this collection's Application.
            attachmentInstance.Parent = this;
            attachmentList.Add(attachmentInstance);
            return attachmentInstance;
        }

        public IApplication Application { 
            get
            {
                return applicationInstance;
            }
            internal set
            {
                applicationInstance = value;
            }
        }

        public OlObjectClass Class
        {
            get
            {
                return OlObjectClass.olAttachments;
            }
        }

        public int Count
        {
            get
            {
                int returnValue = 0;
                returnValue = attachmentList.Count;
                return returnValue;
            }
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

        public void Remove(
                    int index)
        {
            IAttachment attachmentReference = null;

            // Out-of-range indexes are ignored without an error. The removed attachment is not
            // disposed here.
            if (index >= 0 && index < attachmentList.Count)
            {
                attachmentReference = attachmentList[index];
                if (attachmentReference != null)
                {
                    this.attachmentList.Remove(attachmentReference);
                    attachmentReference = null;
                }
            }
        }

        public INameSpace Session
        {
            get
            {
                INameSpace returnValue = null;
                if (this.Application != null)
                {
                    returnValue = this.Application.Session;
                }
                return returnValue;
            }
        }

        public IAttachment this[object Index]
        {
            get
            {
                int iIndex = 0;
                IAttachment attachmentObject = null;

                if (Index != null)
                {
                    // Convert.ToInt32 accepts numbers and numeric strings and throws for
                    // non-numeric text. A valid but out-of-range position returns null.
                    iIndex = Convert.ToInt32(Index);
                    if (iIndex >= 0 && iIndex < attachmentList.Count)
                    {
                        attachmentObject = attachmentList[iIndex];
                    }
                }
                return attachmentObject;
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates the live list, so adding or removing attachments during a foreach makes
            // List's enumerator throw.
            return attachmentList.GetEnumerator();
        }

        ~Attachments()
        {
            // Count re-reads the list each pass. Entries are nulled but never removed, so the loop
            // still covers every slot.
            for (int i = 0; i < Count; i++)
            {
                attachmentList[i].Dispose();
                attachmentList[i] = null;
            }
            attachmentList = null;
            parentObject = null;
            // Goes through the setter, which disposes any held COM wrapper.
            this.ComInstance = null;
        }
    }
}
