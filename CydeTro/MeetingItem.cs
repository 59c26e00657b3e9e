using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    /// <summary>
    /// Represents a Outlook.MeetingItem object.
    /// </summary>
    public class MeetingItem : IMeetingItem
    {
        bool autoForwarded = false;
        bool autoResolvedWinner = false;
        string billingInformation = string.Empty;
        string body = string.Empty;
        string categories = string.Empty;
        string companies = string.Empty;
        string conversationID = string.Empty;
        string conversationIndex = string.Empty;
        string conversationTopic = string.Empty;
        DateTime creationTime = DateTime.MinValue;
        DateTime deferredDeliveryTime = DateTime.MinValue;
        bool deleteAfterSubmit = false;
        string entryID = string.Empty;
        DateTime expiryTime = DateTime.MinValue;
        DateTime flagDueBy = DateTime.MinValue;
        OlFlagIcon flagIcon;
        string flagRequest = string.Empty;
        OlFlagStatus flagStatus;
        bool isConflict = false;
        bool isLatestVersion = false;
        DateTime lastModificationTime = DateTime.MinValue;
        OlRemoteStatus markForDownload = OlRemoteStatus.olUnMarked;
        string messageClass = string.Empty;
        string mileage = string.Empty;
        string meetingWorkspaceURL = string.Empty;
        bool noAging = false;
        OlObjectClass objectClass = OlObjectClass.olMeetingRequest;
        bool originatorDeliveryReportRequested = false;
        int outlookInternalVersion = 0;
        string outlookVersion = string.Empty;
        object parentObject = null;
        string retentionPolicyName = string.Empty;
        bool reminderSet = false;
        DateTime reminderTime = DateTime.MinValue;
        DateTime retentionExpirationDate = DateTime.MinValue;
        bool saved = false;
        DateTime sentOn = DateTime.MinValue;
        bool sent = false;
        string senderEmailAddress = string.Empty;
        string senderEmailType = string.Empty;
        string senderName = string.Empty;
        int sizeValue = 0;
        string subject = string.Empty;
        bool submitted = false;
        bool unRead = false;
        DateTime receivedTime = DateTime.MinValue;
        OlDownloadState downloadState;
        byte[] rtfBodyValue;
        OlSensitivity sensitivity;
        OlImportance importance = OlImportance.olImportanceNormal;
        IApplication applicationInstance = null;
        IAttachments attachments = null;
        ComObject comInstance = null;


        /// <summary>
        /// Each item starts with its own empty attachments collection, so Attachments is never null
        /// until finalization clears it.
        /// </summary>
        public MeetingItem()
        {
            attachments = new Attachments();
        }

        /// <summary>
        /// Gets or sets object's underlying com instance.
        /// </summary>
        internal ComObject ComInstance
        {
            get
            {
                return comInstance;
            }
            set
            {
                // Only clearing the instance disposes the old wrapper. Assigning a new non-null
                // instance over an existing one replaces the reference without disposing the
                // previous one.
                if (value == null && comInstance != null)
                {
                    comInstance.Dispose();
                }

                // The field must be assigned before TransferPropertyValues runs, because the
                // transfer receives this object and may read ComInstance back from it.
                comInstance = value;

                // After every non-null assignment, the item's fields are overwritten from the COM
                // object. Values set locally before that assignment are lost.
                if (comInstance != null)
                {
                    // This is the only place the plain fields are filled from the COM side. Later
                    // changes on the COM object are not reflected until ComInstance is assigned
                    // again.
                    comInstance.TransferPropertyValues(this);
                }
            }
        }

        #region IMeetingItem Members

        /// <summary>
        /// Gets Actions.
        /// Actions is not supported.
        /// </summary>
        public IActions Actions
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets Application.
        /// </summary>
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

        /// <summary>
        /// Gets Attachments.
        /// </summary>
        public IAttachments Attachments
        {
            get
            {
                return attachments;
            }
        }

        /// <summary>
        /// Gets or sets AutoForwarded.
        /// NA
        /// </summary>
        public bool AutoForwarded
        {
            get
            {
                return autoForwarded;
            }
            set
            {
                autoForwarded = false;
            }
        }

        /// <summary>
        /// Gets AutoResolvedWinner.
        /// NA
        /// </summary>
        public bool AutoResolvedWinner
        {
            get
            {
                return autoResolvedWinner;
            }
            internal set
            {
                autoResolvedWinner = false;
            }
        }

        /// <summary>
        /// Gets or sets BillingInformation.
        /// </summary>
        public string BillingInformation
        {
            get
            {
                return billingInformation;
            }
            set
            {
                billingInformation = value;
            }
        }

        /// <summary>
        /// Gets or sets Body.
        /// </summary>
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

        /// <summary>
        /// Gets or sets Categories.
        /// </summary>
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
        /// Gets Class.
        /// </summary>
        public OlObjectClass Class
        {
            get
            {
                return objectClass;
            }
            internal set
            {
                objectClass = value;
            }
        }

        /// <summary>
        /// Invokes Close method on underlying ComObject instance.
        /// </summary>
        /// <param name="SaveMode">Defines how close is performed.</param>
        public void Close(OlInspectorClose SaveMode)
        {
            // All pass-through actions do nothing when no COM instance is attached. A detached
            // item closes, saves, sends or prints silently rather than throwing.
            if (ComInstance != null)
            {
                // The enum is boxed to object explicitly so that it is passed as a single argument
                // to InvokeComObjectMethod.
                ComInstance.InvokeComObjectMethod("Close", (object)SaveMode);
            }
        }

        /// <summary>
        /// Gets or sets Companies.
        /// </summary>
        public string Companies
        {
            get
            {
                return companies;
            }
            set
            {
                companies = value;
            }
        }

        /// <summary>
        /// Gets Conflicts.
        /// Conflicts is not supported.
        /// </summary>
        public IConflicts Conflicts
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets ConversationID.
        /// </summary>
        public string ConversationID
        {
            get
            {
                return conversationID;
            }
            internal set
            {
                conversationID = value;
            }
        }

        /// <summary>
        /// Gets ConversationIndex.
        /// </summary>
        public string ConversationIndex
        {
            get
            {
                return conversationIndex;
            }
            internal set
            {
                conversationIndex = value;
            }
        }

        /// <summary>
        /// Gets ConversationTopic.
        /// </summary>
        public string ConversationTopic
        {
            get
            {
                return conversationTopic;
            }
            internal set
            {
                conversationTopic = value;
            }
        }

        /// <summary>
        /// Invokes Copy method on underlying ComObject instance.
        /// Copy is not supported.
        /// </summary>
        public object Copy()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets CreationTime.
        /// </summary>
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

        /// <summary>
        /// Gets or sets DeferredDeliveryTime.
        /// </summary>
        public DateTime DeferredDeliveryTime
        {
            get
            {
                return deferredDeliveryTime;
            }
            set
            {
                deferredDeliveryTime = value;
            }
        }

        /// <summary>
        /// Invokes Delete method on underlying ComObject instance.
        /// </summary>
        public void Delete()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("Delete");
            }
        }

        /// <summary>
        /// Gets or sets DeleteAfterSubmit.
        /// </summary>
        public bool DeleteAfterSubmit
        {
            get
            {
                return deleteAfterSubmit;
            }
            set
            {
                deleteAfterSubmit = value;
            }
        }

        /// <summary>
        /// Invokes Display method on underlying ComObject instance.
        /// </summary>
        /// <param name="Modal">Defines if display is modal.</param>
        public void Display([Optional] object Modal)
        {
            if (ComInstance != null)
            {
                // Modal is marked Optional, so callers may omit it. Whatever value arrives,
                // including the missing-value default supplied for an omitted argument, is
                // forwarded unchanged.
                ComInstance.InvokeComObjectMethod("Display", Modal);
            }
        }

        /// <summary>
        /// Gets DownloadState.
        /// </summary>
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
        /// Gets EntryID.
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

        /// <summary>
        /// Gets or sets ExpiryTime.
        /// </summary>
        public DateTime ExpiryTime
        {
            get
            {
                return expiryTime;
            }
            set
            {
                expiryTime = value;
            }
        }

        /// <summary>
        /// Gets or sets FlagDueBy.
        /// </summary>
        public DateTime FlagDueBy
        {
            get
            {
                return flagDueBy;
            }
            set
            {
                flagDueBy = value;
            }
        }

        /// <summary>
        /// Gets or sets FlagIcon.
        /// </summary>
        public OlFlagIcon FlagIcon
        {
            get
            {
                return flagIcon;
            }
            set
            {
                flagIcon = value;
            }
        }

        /// <summary>
        /// Gets or sets FlagRequest.
        /// </summary>
        public string FlagRequest
        {
            get
            {
                return flagRequest;
            }
            set
            {
                flagRequest = value;
            }
        }

        /// <summary>
        /// Gets or sets FlagStatus.
        /// </summary>
        public OlFlagStatus FlagStatus
        {
            get
            {
                return flagStatus;
            }
            set
            {
                flagStatus = value;
            }
        }

        /// <summary>
        /// Gets FormDescription.
        /// FormDescription is not supported.
        /// </summary>
        public IFormDescription FormDescription
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Invokes GetAssociatedAppointment method on underlying ComObject instance.
        /// </summary>
        /// <param name="AddToCalendar">If true, a new appointment is added.</param>
        public IAppointmentItem GetAssociatedAppointment(bool AddToCalendar)
        {
            // This returns null both when no COM instance is attached and when the COM call yields
            // nothing.
            AppointmentItem outInstance = null;
            ComObject outComInstance = null;

            if (ComInstance != null)
            {
                // AddToCalendar is forwarded as is. The wrapper does not decide whether an
                // appointment is created.
                outComInstance = ComInstance.InvokeComObjectMethod("GetAssociatedAppointment", AddToCalendar);
                if (outComInstance != null)
                {
                    outInstance = new AppointmentItem();
                    // Assigning ComInstance makes the new AppointmentItem copy its property values
                    // from the returned COM object. That object is now owned by the wrapper, which
                    // disposes it when ComInstance is cleared.
                    outInstance.ComInstance = outComInstance;
                }
                // The local reference is dropped so that the AppointmentItem is the only holder of
                // the returned COM object.
                outComInstance = null;
            }

            return outInstance;
        }

        /// <summary>
        /// Invokes GetConversation method on underlying ComObject instance.
        /// GetConversation is not supported.
        /// </summary>
        public IConversation GetConversation()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets GetInspector.
        /// GetInspector is not supported.
        /// </summary>
        public IInspector GetInspector
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets or sets Importance.
        /// </summary>
        public OlImportance Importance
        {
            get
            {
                return importance;
            }
            set
            {
                importance = value;
            }
        }

        /// <summary>
        /// Gets or sets IsConflict.
        /// </summary>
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

        /// <summary>
        /// Gets or sets IsLatestVersion.
        /// NA
        /// </summary>
        public bool IsLatestVersion
        {
            get
            {
                return isLatestVersion;
            }
            internal set
            {
                isLatestVersion = false;
            }
        }

        /// <summary>
        /// Gets ItemProperties.
        /// ItemProperties is not supported.
        /// </summary>
        public IItemProperties ItemProperties
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets LastModificationTime.
        /// </summary>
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

        /// <summary>
        /// Gets Links.
        /// Links is not supported.
        /// </summary>
        public ILinks Links
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets MAPIOBJECT.
        /// MAPIOBJECT is not supported.
        /// </summary>
        public object MAPIOBJECT
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets or sets MarkForDownload.
        /// </summary>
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

        /// <summary>
        /// Gets MeetingWorkspaceURL.
        /// </summary>
        public string MeetingWorkspaceURL
        {
            get
            {
                return meetingWorkspaceURL;
            }
            internal set
            {
                meetingWorkspaceURL = value;
            }
        }

        /// <summary>
        /// Gets or sets MessageClass.
        /// </summary>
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

        /// <summary>
        /// Gets or sets Mileage.
        /// </summary>
        public string Mileage
        {
            get
            {
                return mileage;
            }
            set
            {
                mileage = value;
            }
        }

        /// <summary>
        /// Invokes Move method on underlying ComObject instance.
        /// Move is not supported.
        /// </summary>
        /// <param name="DestFldr">Destination folder.</param>
        public object Move(IMAPIFolder DestFldr)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets or sets NoAging.
        /// </summary>
        public bool NoAging
        {
            get
            {
                return noAging;
            }
            set
            {
                noAging = value;
            }
        }

        /// <summary>
        /// Gets or sets OriginatorDeliveryReportRequested.
        /// </summary>
        public bool OriginatorDeliveryReportRequested
        {
            get
            {
                return originatorDeliveryReportRequested;
            }
            set
            {
                originatorDeliveryReportRequested = value;
            }
        }

        /// <summary>
        /// Gets OutlookInternalVersion.
        /// </summary>
        public int OutlookInternalVersion
        {
            get
            {
                return outlookInternalVersion;
            }
            internal set
            {
                outlookInternalVersion = value;
            }
        }

        /// <summary>
        /// Gets OutlookVersion.
        /// </summary>
        public string OutlookVersion
        {
            get
            {
                return outlookVersion;
            }
            internal set
            {
                outlookVersion = value;
            }
        }

        /// <summary>
        /// Gets Parent.
        /// </summary>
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

        /// <summary>
        /// Invokes PrintOut method on underlying ComObject instance.
        /// </summary>
        public void PrintOut()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("PrintOut");
            }
        }

        /// <summary>
        /// Gets PropertyAccessor.
        /// PropertyAccessor is not supported.
        /// </summary>
        public IPropertyAccessor PropertyAccessor
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets or sets RTFBody.
        /// </summary>
        public object RTFBody
        {
            get
            {
                return rtfBodyValue;
            }
            set
            {
                // A null clears the stored RTF body.
                if (value == null)
                {
                    rtfBodyValue = null;
                }
                else if (value.GetType() == typeof(byte[]))
                {
                    rtfBodyValue = (byte[])value;
                }
            }
        }

        /// <summary>
        /// Gets or sets ReceivedTime.
        /// </summary>
        public DateTime ReceivedTime
        {
            get
            {
                return receivedTime;
            }
            set
            {
                receivedTime = value;
            }
        }

        /// <summary>
        /// Gets Recipients.
        /// Recipients is not supported.
        /// </summary>
        public IRecipients Recipients
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets or sets ReminderSet.
        /// </summary>
        public bool ReminderSet
        {
            get
            {
                return reminderSet;
            }
            set
            {
                reminderSet = value;
            }
        }

        /// <summary>
        /// Gets or sets ReminderTime.
        /// </summary>
        public DateTime ReminderTime
        {
            get
            {
                return reminderTime;
            }
            set
            {
                reminderTime = value;
            }
        }

        /// <summary>
        /// Gets ReplyRecipients.
        /// ReplyRecipients is not supported.
        /// </summary>
        public IRecipients ReplyRecipients
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets REtentionExpirationDate.
        /// NA
        /// </summary>
        public DateTime RetentionExpirationDate
        {
            get
            {
                return retentionExpirationDate;
            }
            internal set
            {
                retentionExpirationDate = value;
            }
        }

        /// <summary>
        /// Gets RetentionPolicyName.
        /// NA
        /// </summary>
        public string RetentionPolicyName
        {
            get
            {
                return retentionPolicyName;
            }
            internal set
            {
                retentionPolicyName = value;
            }
        }

        /// <summary>
        /// Invokes Save method on underlying ComObject instance.
        /// </summary>
        public void Save()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("Save");
            }
        }

        /// <summary>
        /// Saves object to file.
        /// </summary>
        /// <param name="Path">Full path to the save location.</param>
        /// <param name="Type">Defines how object will be saved.</param>
        public void SaveAs(string Path, [Optional] object Type)
        {
            if (ComInstance != null)
            {
                // Type is optional and is forwarded unchanged, like Modal in Display. Path is
                // passed as given, with no check here for null or empty.
                ComInstance.InvokeComObjectMethod("SaveAs", Path, Type);
            }
        }

        /// <summary>
        /// Gets or sets SaveSentMessageFolder.
        /// </summary>
        public IMAPIFolder SaveSentMessageFolder
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets Saved.
        /// </summary>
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
        /// Invokes Send method on underlying ComObject instance.
        /// </summary>
        public void Send()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("Send");
            }
        }

        /// <summary>
        /// Gets SendUsingAccount.
        /// SendUsingAccount is not supported.
        /// </summary>
        public IAccount SendUsingAccount
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets SenderEmailAddress.
        /// </summary>
        public string SenderEmailAddress
        {
            get
            {
                return senderEmailAddress;
            }
            internal set
            {
                senderEmailAddress = value;
            }
        }

        /// <summary>
        /// Gets SenderEmailType.
        /// </summary>
        public string SenderEmailType
        {
            get
            {
                return senderEmailType;
            }
            internal set
            {
                senderEmailType = value;
            }
        }

        /// <summary>
        /// Gets SenderName.
        /// </summary>
        public string SenderName
        {
            get
            {
                return senderName;
            }
            internal set
            {
                senderName = value;
            }
        }

        /// <summary>
        /// Gets or sets Sensitivity.
        /// </summary>
        public OlSensitivity Sensitivity
        {
            get
            {
                return sensitivity;
            }
            set
            {
                sensitivity = value;
            }
        }

        /// <summary>
        /// Gets Sent.
        /// </summary>
        public bool Sent
        {
            get
            {
                return sent;
            }
            internal set
            {
                sent = value;
            }
        }

        /// <summary>
        /// Gets SentOn.
        /// </summary>
        public DateTime SentOn
        {
            get
            {
                return sentOn;
            }
            internal set
            {
                sentOn = value;
            }
        }

        /// <summary>
        /// Gets Session.
        /// </summary>
        public INameSpace Session
        {
            get
            {
                INameSpace outInstance = null;

                // Session is not stored on the item. It is read through Application each time, and
                // is null when no application has been assigned.
                if (this.Application != null)
                {
                    outInstance = this.Application.Session;
                }

                return outInstance;
            }
        }

        /// <summary>
        /// Invokes ShowCategoriesDialog method on underlying ComObject instance.
        /// </summary>
        public void ShowCategoriesDialog()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("ShowCategoriesDialog");
            }
        }

        /// <summary>
        /// Gets Size.
        /// </summary>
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
        /// Gets or sets Subject.
        /// </summary>
        public string Subject
        {
            get
            {
                return subject;
            }
            set
            {
                subject = value;
            }
        }

        /// <summary>
        /// Gets Submitted.
        /// </summary>
        public bool Submitted
        {
            get
            {
                return submitted;
            }
            internal set
            {
                submitted = value;
            }
        }

        /// <summary>
        /// Gets or sets UnRead.
        /// </summary>
        public bool UnRead
        {
            get
            {
                return unRead;
            }
            set
            {
                unRead = value;
            }
        }

        /// <summary>
        /// Gets UserProperties.
        /// UserProperties is not supported.
        /// </summary>
        public IUserProperties UserProperties
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        #endregion

        // Destructor.
        ~MeetingItem()
        {
            // Finalizers run on the finalizer thread in no set order relative to other objects.
            // The references are cleared so that the item no longer holds them.
            attachments = null;
            parentObject = null;
            // Assigning null goes through the ComInstance setter, which disposes any attached COM
            // wrapper.
            ComInstance = null;
        }

    }
}
