/*
 * An in-memory journal entry that implements IJournalItem. Most properties are plain getters and
 * setters over private fields seeded with empty strings, DateTime.MinValue or default enum values,
 * and members it does not model throw NotSupportedException. Assigning ComInstance links the item
 * to a ComObject and passes the item to that object's TransferPropertyValues; clearing it disposes
 * the linked object. The supported action methods forward by method name through
 * InvokeComObjectMethod only while a ComInstance is set, and silently do nothing otherwise.
 */
using CydeTro;
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public class JournalItem : IJournalItem
    {
        /// <summary>
        /// Created once in the constructor and exposed with no setter, so callers always share this
        /// one collection until the finalizer drops it.
        /// </summary>
        private IAttachments attachments;
        private IApplication applicationInstance;
        private bool autoResolvedWinner;
        /// <summary>
        /// String fields start as string.Empty, so their getters return an empty string rather than
        /// null until a caller assigns null.
        /// </summary>
        private string billingInformation = string.Empty;
        private string body = string.Empty;
        private string categories = string.Empty;
        private string companies = string.Empty;
        private string contactNames = string.Empty;
        private string conversationID = string.Empty;
        private string conversationIndex = string.Empty;
        private string conversationTopic = string.Empty;
        private ComObject comInstance;
        /// <summary>
        /// DateTime.MinValue stands for a time that has not been set; the start and end fields
        /// below use the same rule.
        /// </summary>
        private DateTime creationTime = DateTime.MinValue;
        private bool docPosted;
        private bool docPrinted;
        private bool docRouted;
        private bool docSaved;
        /// <summary>
        /// Kept apart from startTime and endTime, so setting Start to 09:00 and End to 10:00 leaves
        /// Duration at 0 until it is assigned itself.
        /// </summary>
        private int duration;
        private DateTime endTime = DateTime.MinValue;
        private string entryID = string.Empty;
        private OlDownloadState downloadState;
        /// <summary>
        /// Defaults to normal importance, and markForDownload below defaults to unmarked, rather
        /// than to the enum's zero value.
        /// </summary>
        private OlImportance importance = OlImportance.olImportanceNormal;
        private bool isConflict;
        private DateTime lastModificationTime = DateTime.MinValue;
        private OlRemoteStatus markForDownload = OlRemoteStatus.olUnMarked;
        private string messageClass = string.Empty;
        private string mileage = string.Empty;
        private bool noAging;
        private int outlookInternalVersion;
        private string outlookVersion = string.Empty;
        private object parentObject;
        private int size;
        private DateTime startTime = DateTime.MinValue;
        private string subject = string.Empty;
        private string type = string.Empty;
        private bool saved;
        private OlSensitivity sensitivity;
        private bool unRead;
        /// <summary>
        /// Members that return NotSupportedException from their getter fail on any read, so callers
        /// must not touch them on this type.
        /// </summary>
        public IActions Actions { get => throw new NotSupportedException(); }
        /// <summary>
        /// Properties with an internal setter are read-only to code outside this assembly and can
        /// be filled only from within it.
        /// </summary>
        public IApplication Application { get => applicationInstance; internal set => applicationInstance = value; }
        public IAttachments Attachments { get => attachments; }
        public bool AutoResolvedWinner { get => autoResolvedWinner; internal set => autoResolvedWinner = value; }
        public string BillingInformation { get => billingInformation; set => billingInformation = value; }
        public string Body { get => body; set => body = value; }
        public string Categories { get => categories; set => categories = value; }
        /// <summary>
        /// Fixed to the journal class whatever the item's state.
        /// </summary>
        public OlObjectClass Class { get => OlObjectClass.olJournal; }
        public string Companies { get => companies; set => companies = value; }
        public IConflicts Conflicts { get => throw new NotSupportedException(); }
        public string ContactNames { get => contactNames; set => contactNames = value; }
        public string ConversationID { get => conversationID; internal set => conversationID = value; }
        public string ConversationIndex { get => conversationIndex; internal set => conversationIndex = value; }
        public string ConversationTopic { get => conversationTopic; internal set => conversationTopic = value; }
        /// <summary>
        /// The link to the live COM-side object; the action methods below are no-ops while this is
        /// null.
        /// </summary>
        internal ComObject ComInstance
        {
            get => comInstance;
            set
            {
                // Disposal happens only when the link is cleared; assigning a new non-null object
                // just replaces the reference.
                if (value == null && this.comInstance != null)
                {
                    this.comInstance.Dispose();
                }

                // The field is stored before the transfer, so during TransferPropertyValues this
                // item's ComInstance already returns the new object.
                this.comInstance = value;

                if (this.comInstance != null)
                {
                    // Runs on every non-null assignment, including a reassignment of the same
                    // object.
                    this.comInstance.TransferPropertyValues(this);
                }
            }
        }

        public DateTime CreationTime { get => creationTime; internal set => creationTime = value; }
        public bool DocPosted { get => docPosted; set => docPosted = value; }
        public bool DocPrinted { get => docPrinted; set => docPrinted = value; }
        public bool DocRouted { get => docRouted; set => docRouted = value; }
        public bool DocSaved { get => docSaved; set => docSaved = value; }
        public OlDownloadState DownloadState { get => downloadState; internal set => downloadState = value; }
        public int Duration { get => duration; set => duration = value; }
        public DateTime End { get => endTime; set => endTime = value; }
        public string EntryID { get => entryID; internal set => entryID = value; }
        public IFormDescription FormDescription { get => throw new NotSupportedException(); }
        public IInspector GetInspector { get => throw new NotSupportedException(); }
        public OlImportance Importance { get => importance; set => importance = value; }
        public bool IsConflict { get => isConflict; internal set => isConflict = value; }
        public IItemProperties ItemProperties { get => throw new NotSupportedException(); }
        public DateTime LastModificationTime { get => lastModificationTime; internal set => lastModificationTime = value; }
        public ILinks Links { get => throw new NotSupportedException(); }
        public object MAPIOBJECT { get => throw new NotSupportedException(); }
        public OlRemoteStatus MarkForDownload { get => markForDownload; set => markForDownload = value; }
        public string MessageClass { get => messageClass; set => messageClass = value; }
        public string Mileage { get => mileage; set => mileage = value; }
        public bool NoAging { get => noAging; set => noAging = value; }
        public int OutlookInternalVersion { get => outlookInternalVersion; internal set => outlookInternalVersion = value; }
        public string OutlookVersion { get => outlookVersion; internal set => outlookVersion = value; }
        public object Parent { get => parentObject; internal set => parentObject = value; }
        public IPropertyAccessor PropertyAccessor { get => throw new NotSupportedException(); }
        public IRecipients Recipients { get => throw new NotSupportedException(); }

        public bool Saved { get => saved; internal set => saved = value; }
        public OlSensitivity Sensitivity { get => sensitivity; set => sensitivity = value; }

        /// <summary>
        /// Derived on each read from Application rather than stored; yields null while no
        /// Application has been set.
        /// </summary>
        public INameSpace Session
        {
            get
            {
                INameSpace result = null;

                if (this.Application != null)
                {
                    result = this.Application.Session;
                }

                return result;
            }
        }

        public int Size { get => size; internal set => size = value; }
        public DateTime Start { get => startTime; set => startTime = value; }
        public string Subject { get => subject; set => subject = value; }
        public string Type { get => type; set => type = value; }
        public bool UnRead { get => unRead; set => unRead = value; }
        public IUserProperties UserProperties { get => throw new NotSupportedException(); }
        /// <summary>
        /// Only the attachment collection is built here; every other field keeps its initializer
        /// value until assigned.
        /// </summary>
        public JournalItem()
        {
            this.attachments = new Attachments();
        }

        /// <summary>
        /// Clearing ComInstance through the property, not the field, is what disposes any
        /// still-linked ComObject when the item is collected.
        /// </summary>
        ~JournalItem()
        {
            this.attachments = null;
            this.parentObject = null;
            this.ComInstance = null;
        }
        /// <summary>
        /// Unlike Display and Save, this does not forward to the COM object and fails even when one
        /// is linked.
        /// </summary>
        public void Close(OlInspectorClose SaveMode)
        {
            throw new NotSupportedException();
        }

        public object Copy()
        {
            throw new NotSupportedException();
        }

        public void Delete()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Modal is passed through unchanged to the COM method named Display.
        /// </summary>
        public void Display([Optional] object Modal)
        {
            if (this.ComInstance != null)
            {
                this.ComInstance.InvokeComObjectMethod("Display", Modal);
            }
        }

        public IConversation GetConversation()
        {
            throw new NotSupportedException();
        }

        public object Move(IMAPIFolder DestFldr)
        {
            throw new NotSupportedException();
        }

        public void PrintOut()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Forwards to the COM object only; the local Saved flag is not changed here.
        /// </summary>
        public void Save()
        {
            if (this.ComInstance != null)
            {
                this.ComInstance.InvokeComObjectMethod("Save");
            }
        }

        /// <summary>
        /// Path and Type are handed on in that order; nothing is checked locally, so empty or null
        /// values reach the COM call as they are.
        /// </summary>
        public void SaveAs(string Path, [Optional] object Type)
        {
            if (this.ComInstance != null)
            {
                this.ComInstance.InvokeComObjectMethod("SaveAs", Path, Type);
            }
        }

        public void ShowCategoriesDialog()
        {
            if (this.ComInstance != null)
            {
                this.ComInstance.InvokeComObjectMethod("ShowCategoriesDialog");
            }
        }

        /// <summary>
        /// Starting and stopping the timer happen entirely on the COM side and do not touch the
        /// local Duration, Start or End fields.
        /// </summary>
        public void StartTimer()
        {
            if (this.ComInstance != null)
            {
                this.ComInstance.InvokeComObjectMethod("StartTimer");
            }
        }

        /// <summary>
        /// Like StartTimer, this does nothing when no ComInstance is linked.
        /// </summary>
        public void StopTimer()
        {
            if (this.ComInstance != null)
            {
                this.ComInstance.InvokeComObjectMethod("StopTimer");
            }
        }

    }
}
