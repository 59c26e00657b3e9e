/*
 * Keeps an in-memory copy of a mail item's properties, each held in a private field whose default
 * makes string getters start empty and date getters start at DateTime.MinValue. Attaching a
 * ComObject through the internal ComInstance setter hands this item to the wrapper's
 * TransferPropertyValues. While a wrapper is attached, Display, PrintOut, Save and SaveAs forward
 * to it by method name. Properties with internal setters can be read by any caller but written
 * only inside the assembly. GetTextContent flattens the body and the sender, recipient, subject,
 * company and category fields into newline-separated text, and the finalizer detaches and disposes
 * the wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    /// <summary>
    /// A property bag implementing IMailItem. Nearly every property just reads or writes its
    /// backing field with no validation, so any value, including null for strings, is stored as
    /// given and returned unchanged.
    /// </summary>
    public class MailItem : IMailItem
    {
        /// <summary>
        /// The three recipient fields hold whatever string is assigned to To, CC and BCC. They
        /// start empty rather than null, and GetTextContent leaves them out while they are empty.
        /// </summary>
        private string recipientTo = String.Empty;
        private string recipientCC = String.Empty;
        private string recipientBCC = String.Empty;
        private bool alternateRecipientAllowedValue;
        private string billingInformationValue = String.Empty;
        private string bodyValue = String.Empty;
        /// <summary>
        /// Enum fields without an initializer start at the enum's zero value, whatever member that
        /// is. Only importanceValue and markForDownloadValue are given an explicit starting member.
        /// </summary>
        private OlBodyFormat bodyFormatValue;
        private bool autoForwardedValue;
        private bool autoResolvedWinnerValue;
        private string categoriesValue = String.Empty;
        private string companiesValue = String.Empty;
        private string conversationIDValue = String.Empty;
        private string conversationIndexValue = String.Empty;
        private string conversationTopicValue = String.Empty;
        /// <summary>
        /// Date fields start at DateTime.MinValue, so a caller can compare against it to tell a
        /// date that was never set from a real one.
        /// </summary>
        private System.DateTime creationTimeValue = DateTime.MinValue;
        private System.DateTime deferredDeliveryTimeValue = DateTime.MinValue;
        private bool deleteAfterSubmitValue;
        private OlDownloadState downloadStateValue;
        private bool enableSharedAttachmentsValue;
        private string entryIDValue = String.Empty;
        private System.DateTime expiryTimeValue = DateTime.MinValue;
        private string fileName = String.Empty;
        private System.DateTime flagDueByValue = DateTime.MinValue;
        private OlFlagIcon flagIconValue;
        private string flagRequestValue = String.Empty;
        private OlFlagStatus flagStatusValue;
        private string hashValue = String.Empty;
        private string htmlBodyValue = String.Empty;
        private bool hasCoverSheetValue;
        /// <summary>
        /// Starts at normal importance explicitly instead of relying on the enum's zero value.
        /// </summary>
        private OlImportance importanceValue = OlImportance.olImportanceNormal;
        private int internetCodepageValue;
        private bool isConflictValue;
        private bool isIPFaxValue;
        private bool isMarkedAsTaskValue;
        private System.DateTime lastModificationTimeValue = DateTime.MinValue;
        /// <summary>
        /// Starts as olUnMarked explicitly, while remoteStatusValue, of the same enum type, starts
        /// at the enum's zero value.
        /// </summary>
        private OlRemoteStatus markForDownloadValue = OlRemoteStatus.olUnMarked;
        private string messageClassValue = String.Empty;
        private string mileageValue = String.Empty;
        private bool noAgingValue;
        private bool originatorDeliveryReportRequestedValue;
        private int outlookInternalVersion;
        private string outlookVersionValue = String.Empty;
        private OlPermission permissionValue;
        private OlPermissionService permissionServiceValue;
        private string permissionTemplateGuidValue = String.Empty;
        /// <summary>
        /// Backing field for Parent. Only the internal setter writes it, and the finalizer clears
        /// it.
        /// </summary>
        private object parentObject;
        /// <summary>
        /// Raw RTF bytes, null until set. RTFBodyText returns an empty string both for null and for
        /// a zero-length array.
        /// </summary>
        private byte[] rtfBodyValue;
        private bool readReceiptRequestedValue;
        private string receivedByEntryIDValue = String.Empty;
        private string receivedByNameValue = String.Empty;
        private string receivedOnBehalfOfEntryIDValue = String.Empty;
        private string receivedOnBehalfOfNameValue = String.Empty;
        private System.DateTime receivedTimeValue = DateTime.MinValue;
        private bool recipientReassignmentProhibitedValue;
        private bool reminderOverrideDefaultValue;
        private bool reminderPlaySoundValue;
        private bool reminderSetValue;
        private string reminderSoundFileValue = String.Empty;
        private System.DateTime reminderTimeValue = DateTime.MinValue;
        private OlRemoteStatus remoteStatusValue;
        private string replyRecipientNamesValue = String.Empty;
        private bool savedValue;
        private System.DateTime retentionExpirationDateValue = DateTime.MinValue;
        private string retentionPolicyNameValue = String.Empty;
        private string senderEmailAddressValue = String.Empty;
        private string senderEmailTypeValue = String.Empty;
        private string senderNameValue = String.Empty;
        private OlSensitivity sensitivityValue;
        private bool sentValue;
        private System.DateTime sentOnValue = DateTime.MinValue;
        private string sentOnBehalfOfNameValue = String.Empty;
        private int sizeValue;
        private string subjectValue = String.Empty;
        private bool submittedValue;
        private System.DateTime taskCompletedDateValue = DateTime.MinValue;
        private System.DateTime taskDueDateValue = DateTime.MinValue;
        private System.DateTime taskStartDateValue = DateTime.MinValue;
        private string taskSubjectValue = String.Empty;
        private System.DateTime toDoTaskOrdinalValue = DateTime.MinValue;
        private bool unReadValue;
        private string votingOptionsValue = String.Empty;
        private string votingResponseValue = String.Empty;

        /// <summary>
        /// Creates the attachments collection up front, so Attachments, which has no setter, does
        /// not return null on a new item. No COM wrapper is attached here.
        /// </summary>
        public MailItem()
        {
            attachments = new Attachments();
        }

        #region Properties
        /// <summary>
        /// Wrapper around the underlying COM object. It is null while the item is detached, and
        /// then the forwarding methods do nothing.
        /// </summary>
        private ComObject comInstance;
        internal ComObject ComInstance
        {
            get
            {
                return this.comInstance;
            }
            set
            {
                // Disposal happens only when null is assigned over an existing wrapper. Assigning
                // a new non-null wrapper replaces the reference without disposing the previous
                // one, and assigning null when the field is already null does nothing.
                if (value == null && comInstance != null)
                {
                    comInstance.Dispose();
                }
                // The field is updated before the transfer, so while TransferPropertyValues runs,
                // ComInstance on this item already returns the new wrapper.
                comInstance = value;
                // Only a non-null wrapper is asked to transfer values; detaching leaves all
                // current field values as they were.
                if (comInstance != null)
                {
                    comInstance.TransferPropertyValues(this);
                }
            }
        }

        public IActions Actions
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public void AddBusinessCard(IContactItem contact)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Gets or sets a value that indicates whether a message recipient represents an Exchange distribution list that
        /// can have an alternate recipient (delegate) assigned to receive copies delivered to the main recipient.
        /// </summary>
        public bool AlternateRecipientAllowed
        {
            get
            {
                return this.alternateRecipientAllowedValue;
            }
            set
            {
                alternateRecipientAllowedValue = value;
            }
        }

        /// <summary>
        /// Set only inside the assembly. Session reads through it and returns null while it is
        /// unset.
        /// </summary>
        private IApplication application;
        public IApplication Application
        {
            get
            {
                return this.application;
            }
            internal set
            {
                application = value;
            }
        }

        /// <summary>
        /// There is no setter, so the instance created in the constructor is the one callers get
        /// until the finalizer clears the field.
        /// </summary>
        private IAttachments attachments;
        public IAttachments Attachments
        {
            get
            {
                return attachments;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the message was automatically forwarded.
        /// </summary>
        public bool AutoForwarded
        {
            get
            {
                return this.autoForwardedValue;
            }
            set
            {
                this.autoForwardedValue = value;
            }
        }

        /// <summary>
        /// Readable by anyone but writable only from within the assembly; every property below with
        /// an internal setter follows the same pattern.
        /// </summary>
        public bool AutoResolvedWinner
        {
            get
            {
                return this.autoResolvedWinnerValue;
            }
            internal set
            {
                this.autoResolvedWinnerValue = value;
            }
        }

        /// <summary>
        /// Gets or sets a string list of display names for blind carbon copy (BCC) recipients for the Microsoft Outlook item.
        /// </summary>
        public string BCC
        {
            get
            {
                return this.recipientBCC;
            }
            set
            {
                this.recipientBCC = value;
            }
        }

        public string BillingInformation
        {
            get
            {
                return this.billingInformationValue;
            }
            set
            {
                this.billingInformationValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the body text of the Microsoft Outlook item.
        /// </summary>
        public string Body
        {
            get
            {
                return this.bodyValue;
            }
            // Body has no link to HTMLBody or RTFBody here: setting one leaves the others as they
            // were. GetTextContent prefers Body whenever it is non-empty.
            set
            {
                this.bodyValue = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates the body format for the Microsoft Outlook item.
        /// </summary>
        public OlBodyFormat BodyFormat
        {
            get
            {
                return this.bodyFormatValue;
            }
            // Stored only; changing it does not convert Body, HTMLBody or RTFBody into another
            // form.
            set
            {
                this.bodyFormatValue = value;
            }
        }

        /// <summary>
        /// Gets or sets a string list of display names for carbon copy (CC) recipients for the Microsoft Outlook item.
        /// </summary>
        public string CC
        {
            get
            {
                return this.recipientCC;
            }
            set
            {
                this.recipientCC = value;
            }
        }

        /// <summary>
        /// Gets or sets a string representing the category name of the Microsoft Outlook item.
        /// </summary>
        public string Categories
        {
            get
            {
                return this.categoriesValue;
            }
            set
            {
                this.categoriesValue = value;
            }
        }

        /// <summary>
        /// Gets the object class of the Microsoft Outlook item. Read-only.
        /// </summary>
        public OlObjectClass Class
        {
            // Constant: reports olMail whether or not a COM wrapper is attached, and regardless of
            // MessageClass.
            get
            {
                return OlObjectClass.olMail;
            }
        }

        public void ClearConversationIndex()
        {
            throw new System.NotImplementedException();
        }

        public void ClearTaskFlag()
        {
            throw new System.NotImplementedException();
        }

        public void Close(OlInspectorClose SaveMode)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Gets or sets the companies associated with the Microsoft Outlook item.
        /// </summary>
        public string Companies
        {
            get
            {
                return this.companiesValue;
            }
            set
            {
                this.companiesValue = value;
            }
        }

        public IConflicts Conflicts
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// ConversationID, ConversationIndex and ConversationTopic are stored strings filled only
        /// from inside the assembly; none is derived from another here.
        /// </summary>
        public string ConversationID
        {
            get
            {
                return this.conversationIDValue;
            }
            internal set
            {
                this.conversationIDValue = value;
            }
        }

        public string ConversationIndex
        {
            get
            {
                return this.conversationIndexValue;
            }
            internal set
            {
                this.conversationIndexValue = value;
            }
        }

        public string ConversationTopic
        {
            get
            {
                return this.conversationTopicValue;
            }
            internal set
            {
                this.conversationTopicValue = value;
            }
        }

        public object Copy()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the creation time for the Microsoft Outlook item. Read-only.
        /// </summary>
        public System.DateTime CreationTime
        {
            get
            {
                return this.creationTimeValue;
            }
            internal set
            {
                this.creationTimeValue = value;
            }
        }

        public System.DateTime DeferredDeliveryTime
        {
            get
            {
                return this.deferredDeliveryTimeValue;
            }
            set
            {
                this.deferredDeliveryTimeValue = value;
            }
        }

        public void Delete()
        {
            throw new System.NotImplementedException();
        }

        public bool DeleteAfterSubmit
        {
            get
            {
                return this.deleteAfterSubmitValue;
            }
            set
            {
                this.deleteAfterSubmitValue = value;
            }
        }

        /// <summary>
        /// Forwards to the COM object's Display method by name, passing Modal through unchanged.
        /// With no wrapper attached, the call does nothing and raises no error.
        /// </summary>
        public void Display([Optional] object Modal)
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("Display", Modal);
            }
        }

        public OlDownloadState DownloadState
        {
            get
            {
                return this.downloadStateValue;
            }
            internal set
            {
                this.downloadStateValue = value;
            }
        }

        public bool EnableSharedAttachments
        {
            get
            {
                return this.enableSharedAttachmentsValue;
            }
            set
            {
                this.enableSharedAttachmentsValue = value;
            }
        }

        public string EntryID
        {
            get
            {
                return this.entryIDValue;
            }
            internal set
            {
                this.entryIDValue = value;
            }
        }

        public System.DateTime ExpiryTime
        {
            get
            {
                return this.expiryTimeValue;
            }
            set
            {
                this.expiryTimeValue = value;
            }
        }

        /// <summary>
        /// Stored like any other string; SaveAs takes its own path argument and does not read this
        /// value.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                this.fileName = value;
            }
        }

        /// <summary>
        /// The flag fields are independent of each other; for example, setting FlagStatus does not
        /// alter FlagDueBy or FlagIcon.
        /// </summary>
        public System.DateTime FlagDueBy
        {
            get
            {
                return this.flagDueByValue;
            }
            set
            {
                this.flagDueByValue = value;
            }
        }

        public OlFlagIcon FlagIcon
        {
            get
            {
                return this.flagIconValue;
            }
            set
            {
                this.flagIconValue = value;
            }
        }

        public string FlagRequest
        {
            get
            {
                return this.flagRequestValue;
            }
            set
            {
                this.flagRequestValue = value;
            }
        }

        public OlFlagStatus FlagStatus
        {
            get
            {
                return this.flagStatusValue;
            }
            set
            {
                this.flagStatusValue = value;
            }
        }

        public IFormDescription FormDescription
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public IMailItem Forward()
        {
            throw new System.NotImplementedException();
        }

        public IConversation GetConversation()
        {
            throw new System.NotImplementedException();
        }

        public IInspector GetInspector
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public string HashValue
        {
            get
            {
                return this.hashValue;
            }
            set
            {
                this.hashValue = value;
            }
        }

        /// <summary>
        /// HTMLBody is the last body fallback in GetTextContent, used only when both Body and the
        /// decoded RTF text are empty, and its markup is included as is.
        /// </summary>
        public string HTMLBody
        {
            get
            {
                return this.htmlBodyValue;
            }
            set
            {
                this.htmlBodyValue = value;
            }
        }

        public bool HasCoverSheet
        {
            get
            {
                return this.hasCoverSheetValue;
            }
            set
            {
                this.hasCoverSheetValue = value;
            }
        }

        public OlImportance Importance
        {
            get
            {
                return this.importanceValue;
            }
            set
            {
                this.importanceValue = value;
            }
        }

        public int InternetCodepage
        {
            get
            {
                return this.internetCodepageValue;
            }
            set
            {
                this.internetCodepageValue = value;
            }
        }

        public bool IsConflict
        {
            get
            {
                return this.isConflictValue;
            }
            internal set
            {
                this.isConflictValue = value;
            }
        }

        public bool IsIPFax
        {
            get
            {
                return this.isIPFaxValue;
            }
            set
            {
                this.isIPFaxValue = value;
            }
        }

        public bool IsMarkedAsTask
        {
            get
            {
                return this.isMarkedAsTaskValue;
            }
            internal set
            {
                this.isMarkedAsTaskValue = value;
            }
        }

        public IItemProperties ItemProperties
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public System.DateTime LastModificationTime
        {
            get
            {
                return this.lastModificationTimeValue;
            }
            internal set
            {
                this.lastModificationTimeValue = value;
            }
        }

        public ILinks Links
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public object MAPIOBJECT
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public void MarkAsTask(OlMarkInterval MarkInterval)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// MarkForDownload and RemoteStatus share the OlRemoteStatus type but have separate fields
        /// with different starting values, so setting one does not change the other.
        /// </summary>
        public OlRemoteStatus MarkForDownload
        {
            get
            {
                return this.markForDownloadValue;
            }
            set
            {
                this.markForDownloadValue = value;
            }
        }

        public string MessageClass
        {
            get
            {
                return this.messageClassValue;
            }
            set
            {
                this.messageClassValue = value;
            }
        }

        public string Mileage
        {
            get
            {
                return this.mileageValue;
            }
            set
            {
                this.mileageValue = value;
            }
        }

        public object Move(IMAPIFolder DestFldr)
        {
            throw new System.NotImplementedException();
        }

        public bool NoAging
        {
            get
            {
                return this.noAgingValue;
            }
            set
            {
                this.noAgingValue = value;
            }
        }

        public bool OriginatorDeliveryReportRequested
        {
            get
            {
                return this.originatorDeliveryReportRequestedValue;
            }
            set
            {
                this.originatorDeliveryReportRequestedValue = value;
            }
        }

        public int OutlookInternalVersion
        {
            get
            {
                return this.outlookInternalVersion;
            }
            internal set
            {
                this.outlookInternalVersion = value;
            }
        }

        public string OutlookVersion
        {
            get
            {
                return this.outlookVersionValue;
            }
            internal set
            {
                this.outlookVersionValue = value;
            }
        }

        /// <summary>
        /// An untyped object set only within the assembly; the finalizer drops the reference.
        /// </summary>
        public object Parent
        {
            get
            {
                return this.parentObject;
            }
            internal set
            {
                this.parentObject = value;
            }
        }

        public OlPermission Permission
        {
            get
            {
                return this.permissionValue;
            }
            set
            {
                this.permissionValue = value;
            }
        }

        public OlPermissionService PermissionService
        {
            get
            {
                return this.permissionServiceValue;
            }
            set
            {
                this.permissionServiceValue = value;
            }
        }

        public string PermissionTemplateGuid
        {
            get
            {
                return this.permissionTemplateGuidValue;
            }
            set
            {
                this.permissionTemplateGuidValue = value;
            }
        }

        /// <summary>
        /// Has no arguments to forward; like Display, it does nothing without a wrapper.
        /// </summary>
        public void PrintOut()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("PrintOut");
            }
        }

        public IPropertyAccessor PropertyAccessor
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Declared dynamic but backed by a byte array. The getter returns the stored byte[] or
        /// null, and the setter accepts only null or an object whose runtime type is exactly
        /// byte[].
        /// </summary>
        public dynamic RTFBody
        {
            get
            {
                return rtfBodyValue;
            }
            set
            {
                // A null assignment clears the RTF content.
                if (value == null)
                {
                    rtfBodyValue = value;
                }
                else if (value.GetType() == typeof(byte[]))
                {
                    // Any other type is ignored without an error: assigning a string, for example,
                    // leaves the previous bytes in place. The cast stores the caller's own array
                    // instance, not a copy.
                    rtfBodyValue = (byte[])value;
                }
            }
        }

        /// <summary>
        /// Decodes the stored RTF bytes as ASCII into a string for text extraction. The result is
        /// the stored bytes read as characters, so any RTF markup in them stays in the string.
        /// </summary>
        internal string RTFBodyText
        {
            get
            {
                byte[] byteArray = null;
                string output = string.Empty;
                System.Text.Encoding encoding = System.Text.Encoding.Default;

                // Reading RTFBody goes through the dynamic property, so the type check runs at run
                // time. Given the setter's rules, the value here is either null or a byte[].
                if (RTFBody != null)
                {
                    if (RTFBody.GetType() == typeof(byte[]))
                    {
                        byteArray = (RTFBody as byte[]);
                        // An empty array yields an empty string, the same result as null.
                        if (byteArray.Length > 0)
                        {
                            // ASCIIEncoding maps each byte above 127 to a question mark, so
                            // non-ASCII text comes out as '?'. For example, bytes 72, 105, 233
                            // decode to "Hi?".
                            encoding = new System.Text.ASCIIEncoding();
                            output = encoding.GetString(byteArray);
                        }
                    }
                }

                return output;
            }
        }

        public bool ReadReceiptRequested
        {
            get
            {
                return this.readReceiptRequestedValue;
            }
            set
            {
                this.readReceiptRequestedValue = value;
            }
        }

        public string ReceivedByEntryID
        {
            get
            {
                return this.receivedByEntryIDValue;
            }
            internal set
            {
                this.receivedByEntryIDValue = value;
            }
        }

        public string ReceivedByName
        {
            get
            {
                return this.receivedByNameValue;
            }
            internal set
            {
                this.receivedByNameValue = value;
            }
        }

        public string ReceivedOnBehalfOfEntryID
        {
            get
            {
                return this.receivedOnBehalfOfEntryIDValue;
            }
            internal set
            {
                this.receivedOnBehalfOfEntryIDValue = value;
            }
        }

        public string ReceivedOnBehalfOfName
        {
            get
            {
                return this.receivedOnBehalfOfNameValue;
            }
            internal set
            {
                this.receivedOnBehalfOfNameValue = value;
            }
        }

        public System.DateTime ReceivedTime
        {
            get
            {
                return this.receivedTimeValue;
            }
            internal set
            {
                this.receivedTimeValue = value;
            }
        }

        public bool RecipientReassignmentProhibited
        {
            get
            {
                return this.recipientReassignmentProhibitedValue;
            }
            set
            {
                this.recipientReassignmentProhibitedValue = value;
            }
        }

        public IRecipients Recipients
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public bool ReminderOverrideDefault
        {
            get
            {
                return this.reminderOverrideDefaultValue;
            }
            set
            {
                this.reminderOverrideDefaultValue = value;
            }
        }

        public bool ReminderPlaySound
        {
            get
            {
                return this.reminderPlaySoundValue;
            }
            set
            {
                this.reminderPlaySoundValue = value;
            }
        }

        public bool ReminderSet
        {
            get
            {
                return this.reminderSetValue;
            }
            set
            {
                this.reminderSetValue = value;
            }
        }

        public string ReminderSoundFile
        {
            get
            {
                return this.reminderSoundFileValue;
            }
            set
            {
                this.reminderSoundFileValue = value;
            }
        }

        /// <summary>
        /// Stored separately from ReminderSet: setting a time does not turn the reminder on, and
        /// clearing ReminderSet keeps the time.
        /// </summary>
        public System.DateTime ReminderTime
        {
            get
            {
                return this.reminderTimeValue;
            }
            set
            {
                this.reminderTimeValue = value;
            }
        }

        public OlRemoteStatus RemoteStatus
        {
            get
            {
                return this.remoteStatusValue;
            }
            set
            {
                this.remoteStatusValue = value;
            }
        }

        public IMailItem Reply()
        {
            throw new System.NotImplementedException();
        }

        public IMailItem ReplyAll()
        {
            throw new System.NotImplementedException();
        }

        public string ReplyRecipientNames
        {
            get
            {
                return this.replyRecipientNamesValue;
            }
            internal set
            {
                this.replyRecipientNamesValue = value;
            }
        }

        public IRecipients ReplyRecipients
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public System.DateTime RetentionExpirationDate
        {
            get
            {
                return this.retentionExpirationDateValue;
            }
            internal set
            {
                this.retentionExpirationDateValue = value;
            }
        }

        public string RetentionPolicyName
        {
            get
            {
                return this.retentionPolicyNameValue;
            }
            internal set
            {
                this.retentionPolicyNameValue = value;
            }
        }

        /// <summary>
        /// Forwards Save by name when a wrapper is attached. It passes no arguments, so what gets
        /// saved is decided by the wrapper, not by this method.
        /// </summary>
        public void Save()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("Save");
            }
        }

        /// <summary>
        /// Passes Path and Type straight through to the COM SaveAs without checking the path here;
        /// nothing happens at all without a wrapper.
        /// </summary>
        public void SaveAs(string Path, [Optional] object Type)
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("SaveAs", Path, Type);
            }
        }

        public IMAPIFolder SaveSentMessageFolder
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
                throw new System.NotImplementedException();
            }
        }

        public bool Saved
        {
            get
            {
                return this.savedValue;
            }
            internal set
            {
                this.savedValue = value;
            }
        }

        public void Send()
        {
            throw new System.NotImplementedException();
        }

        public IAccount SendUsingAccount
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
                throw new System.NotImplementedException();
            }
        }

        public IAddressEntry Sender
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
                throw new System.NotImplementedException();
            }
        }

        public string SenderEmailAddress
        {
            get
            {
                return this.senderEmailAddressValue;
            }
            internal set
            {
                this.senderEmailAddressValue = value;
            }
        }

        public string SenderEmailType
        {
            get
            {
                return this.senderEmailTypeValue;
            }
            internal set
            {
                this.senderEmailTypeValue = value;
            }
        }

        public string SenderName
        {
            get
            {
                return this.senderNameValue;
            }
            internal set
            {
                this.senderNameValue = value;
            }
        }

        public OlSensitivity Sensitivity
        {
            get
            {
                return this.sensitivityValue;
            }
            set
            {
                this.sensitivityValue = value;
            }
        }

        public bool Sent
        {
            get
            {
                return this.sentValue;
            }
            internal set
            {
                this.sentValue = value;
            }
        }

        public System.DateTime SentOn
        {
            get
            {
                return this.sentOnValue;
            }
            internal set
            {
                this.sentOnValue = value;
            }
        }

        /// <summary>
        /// Unlike SenderName, SenderEmailAddress and SenderEmailType, this sender field has a
        /// public setter.
        /// </summary>
        public string SentOnBehalfOfName
        {
            get
            {
                return this.sentOnBehalfOfNameValue;
            }
            set
            {
                this.sentOnBehalfOfNameValue = value;
            }
        }

        /// <summary>
        /// Derived on each read from Application rather than stored. It is null when no application
        /// has been set, and otherwise whatever the application's Session returns.
        /// </summary>
        public INameSpace Session
        {
            get
            {
                INameSpace nameSpace = null;
                if (this.Application != null)
                {
                    nameSpace = this.Application.Session;
                }
                return nameSpace;
            }
        }

        public void ShowCategoriesDialog()
        {
            throw new System.NotImplementedException();
        }

        public int Size
        {
            get
            {
                return this.sizeValue;
            }
            internal set
            {
                this.sizeValue = value;
            }
        }

        public string Subject
        {
            get
            {
                return this.subjectValue;
            }
            set
            {
                this.subjectValue = value;
            }
        }

        public bool Submitted
        {
            get
            {
                return this.submittedValue;
            }
            internal set
            {
                this.submittedValue = value;
            }
        }

        /// <summary>
        /// The three task dates are independent fields. Nothing orders or checks them against each
        /// other, so a completed date earlier than the start date is stored as given.
        /// </summary>
        public System.DateTime TaskCompletedDate
        {
            get
            {
                return this.taskCompletedDateValue;
            }
            set
            {
                this.taskCompletedDateValue = value;
            }
        }

        public System.DateTime TaskDueDate
        {
            get
            {
                return this.taskDueDateValue;
            }
            set
            {
                this.taskDueDateValue = value;
            }
        }

        public System.DateTime TaskStartDate
        {
            get
            {
                return this.taskStartDateValue;
            }
            set
            {
                this.taskStartDateValue = value;
            }
        }

        public string TaskSubject
        {
            get
            {
                return this.taskSubjectValue;
            }
            set
            {
                this.taskSubjectValue = value;
            }
        }

        /// <summary>
        /// Holds only the string assigned to it, which GetTextContent reads back unchanged.
        /// </summary>
        public string To
        {
            get
            {
                return this.recipientTo;
            }
            set
            {
                this.recipientTo = value;
            }
        }

        public System.DateTime ToDoTaskOrdinal
        {
            get
            {
                return this.toDoTaskOrdinalValue;
            }
            set
            {
                this.toDoTaskOrdinalValue = value;
            }
        }

        public bool UnRead
        {
            get
            {
                return this.unReadValue;
            }
            set
            {
                this.unReadValue = value;
            }
        }

        public IUserProperties UserProperties
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public string VotingOptions
        {
            get
            {
                return this.votingOptionsValue;
            }
            set
            {
                this.votingOptionsValue = value;
            }
        }

        public string VotingResponse
        {
            get
            {
                return this.votingResponseValue;
            }
            set
            {
                this.votingResponseValue = value;
            }
        }
        #endregion

        /// <summary>
        /// Builds one block of text from the item: the first non-empty body form, then nine header
        /// fields in a fixed order, each followed by Environment.NewLine, with empty or null fields
        /// left out entirely. For example, Body "Hi", Subject "Lunch" and CC "Team" with all else
        /// empty give "Hi", NewLine, "Lunch", NewLine, "Team", NewLine.
        /// </summary>
        public string GetTextContent()
        {
            string textContents = String.Empty;

            // Body wins when non-empty. The RTF and then the HTML form are consulted in turn only
            // while every earlier form produced nothing, so at most one body form ends up in the
            // result.
            if (!String.IsNullOrEmpty(Body))
            {
                textContents = GetPropertyValue(Body, Environment.NewLine);
            }
            if (String.IsNullOrEmpty(textContents))
            {
                // RTFBodyText only decodes the raw bytes, so this fallback can put RTF markup into
                // the text.
                textContents = GetPropertyValue(RTFBodyText, Environment.NewLine);
            }
            if (String.IsNullOrEmpty(textContents))
            {
                textContents = GetPropertyValue(HTMLBody, Environment.NewLine);
            }
            // Appending starts from whatever body text was found, or from an empty string. An item
            // with every field empty returns an empty string, never null.
            textContents += GetPropertyValue(Subject, Environment.NewLine);
            textContents += GetPropertyValue(SenderName, Environment.NewLine);
            textContents += GetPropertyValue(SenderEmailAddress, Environment.NewLine);
            textContents += GetPropertyValue(To, Environment.NewLine);
            textContents += GetPropertyValue(CC, Environment.NewLine);
            textContents += GetPropertyValue(BCC, Environment.NewLine);
            textContents += GetPropertyValue(ReplyRecipientNames, Environment.NewLine);
            textContents += GetPropertyValue(Companies, Environment.NewLine);
            textContents += GetPropertyValue(Categories, Environment.NewLine);

            return textContents;
        }

        /// <summary>
        /// Returns the value followed by the separator when the value is a non-empty string. It
        /// returns an empty string for null, for empty strings and for any non-string value. An
        /// empty or null separator falls back to Environment.NewLine.
        /// </summary>
        private string GetPropertyValue(object propertyValue, string separator)
        {
            string outString = string.Empty;

            if (propertyValue != null)
            {
                if (String.IsNullOrEmpty(separator))
                {
                    separator = Environment.NewLine;
                }

                // The exact type test lets only string values through, so an int or any other
                // object yields empty text rather than its ToString form.
                if (propertyValue.GetType() == typeof(string))
                {
                    outString = propertyValue.ToString();
                    if (!String.IsNullOrEmpty(outString))
                    {
                        outString += separator;
                    }
                    else
                    {
                        outString = string.Empty;
                    }
                }
            }

            return outString;
        }

        /// <summary>
        /// Clears the references and detaches the COM wrapper through the ComInstance setter, which
        /// disposes it when a wrapper is still attached. This runs on the finalizer thread at a
        /// time the garbage collector chooses, so disposal of the wrapper is not tied to when the
        /// caller stops using the item.
        /// </summary>
        ~MailItem()
        {
            attachments = null;
            parentObject = null;
            // Going through the property rather than the field is what triggers Dispose; writing
            // comInstance directly would drop the wrapper without disposing it.
            ComInstance = null;
        }
    }
}
