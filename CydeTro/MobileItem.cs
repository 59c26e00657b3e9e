using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    /// <summary>
    /// Represents a Outlook.MobileItem object.
    /// </summary>
    public class MobileItem : IMobileItem
    {
        string billingInformation = string.Empty;
        string body = string.Empty;
        string categories = string.Empty;
        string companies = string.Empty;
        DateTime creationTime = DateTime.MinValue;
        int countValue = 0;
        string entryID = string.Empty;
        string conversationIndex = string.Empty;
        string conversationTopic = string.Empty;
        string hTMLBody = string.Empty;
        OlImportance importance = OlImportance.olImportanceNormal;
        DateTime lastModificationTime = DateTime.MinValue;
        string messageClass = string.Empty;
        string mileage = string.Empty;
        OlMobileFormat mobileFormat;
        bool noAging = false;
        int outlookInternalVersion = 0;
        string outlookVersion = string.Empty;
        object parentObject = null;
        string receivedByEntryID = string.Empty;
        string receivedByName = string.Empty;
        DateTime receivedTime = DateTime.MinValue;
        string replyRecipientNames = string.Empty;
        bool saved = false;
        string sMILBody = string.Empty;
        DateTime sentOn = DateTime.MinValue;
        bool sent = false;
        string senderEmailAddress = string.Empty;
        string senderEmailType = string.Empty;
        string senderName = string.Empty;
        OlSensitivity sensitivity;
        int sizeValue = 0;
        string subject = string.Empty;
        bool submitted = false;
        string toName = string.Empty;
        bool unRead = false;
        IApplication applicationInstance = null;
        IAttachments attachments = null;
        ComObject comInstance = null;


        public MobileItem()
        {
            // Each item starts with its own empty attachments collection, so Attachments is never
            // null until finalization clears it.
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
                    comInstance.TransferPropertyValues(this);
                }
            }
        }

        #region IMobileItem Members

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
                // Class is constant for this type and has no backing field, so property transfer
                // cannot change it.
                return OlObjectClass.olMobile;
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
        /// Gets Count.
        /// </summary>
        public int Count
        {
            get
            {
                return countValue;
            }
            internal set
            {
                countValue = value;
            }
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
        /// Invokes Display method on underlying ComObject instance.
        /// </summary>
        /// <param name="Modal">Defines if display is modal.</param>
        public void Display([Optional] object Modal)
        {
            if (ComInstance != null)
            {
                // Modal is marked Optional and is forwarded unchanged, including the missing-value
                // default supplied when it is omitted.
                ComInstance.InvokeComObjectMethod("Display", Modal);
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
        /// Invokes Forward method on underlying ComObject instance.
        /// Forward is not supported.
        /// </summary>
        public IMobileItem Forward()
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
        /// Gets or sets HTMLBody.
        /// </summary>
        public string HTMLBody
        {
            get
            {
                return hTMLBody;
            }
            set
            {
                hTMLBody = value;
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
        /// Gets MobileFormat.
        /// </summary>
        public OlMobileFormat MobileFormat
        {
            get
            {
                return mobileFormat;
            }
            internal set
            {
                mobileFormat = value;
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
        /// Gets ReceivedByEntryID.
        /// </summary>
        public string ReceivedByEntryID
        {
            get
            {
                return receivedByEntryID;
            }
            internal set
            {
                receivedByEntryID = value;
            }
        }

        /// <summary>
        /// Gets ReceivedByName.
        /// </summary>
        public string ReceivedByName
        {
            get
            {
                return receivedByName;
            }
            internal set
            {
                receivedByName = value;
            }
        }

        /// <summary>
        /// Gets ReceivedTime.
        /// </summary>
        public DateTime ReceivedTime
        {
            get
            {
                return receivedTime;
            }
            internal set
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
        /// Gets ReplyRecipientNames.
        /// </summary>
        public string ReplyRecipientNames
        {
            get
            {
                return replyRecipientNames;
            }
            internal set
            {
                replyRecipientNames = value;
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
        /// Gets or sets SMILBody.
        /// </summary>
        public string SMILBody
        {
            get
            {
                return sMILBody;
            }
            set
            {
                sMILBody = value;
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
                // Type is optional and is forwarded unchanged. Path is passed as given, with no
                // check here for null or empty.
                ComInstance.InvokeComObjectMethod("SaveAs", Path, Type);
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
        /// <param name="ForceSend">If true, message will be sent even if no target device is found.</param>
        public void Send(bool ForceSend)
        {
            // Without a COM instance, Send does nothing, so no send happens and no error is
            // raised.
            if (ComInstance != null)
            {
                // ForceSend is boxed and forwarded as a single argument to the COM Send method.
                ComInstance.InvokeComObjectMethod("Send", ForceSend);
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
        /// Gets or sets To.
        /// </summary>
        public string To
        {
            get
            {
                return toName;
            }
            set
            {
                toName = value;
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
        ~MobileItem()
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
