/*
 * Models an Outlook calendar appointment as a plain object whose property values live in private
 * fields, so it can be read and changed with or without a live COM object behind it. The internal
 * ComInstance property links it to a ComObject: assigning a non-null instance calls
 * TransferPropertyValues with this item, and clearing it to null disposes the held object. Methods
 * such as Save, Send, Delete, Close, Display and PrintOut pass a method name and arguments to
 * InvokeComObjectMethod, and do nothing when no instance is attached. Public setters change just
 * the stored field, and nothing is sent to the COM object when they run. Properties with internal
 * setters are filled from inside the assembly, and the finalizer releases the COM object by
 * clearing ComInstance.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    /// <summary>
    /// Outlook Calendar AppointmentItem
    /// </summary>
    public class AppointmentItem : IAppointmentItem
    {
        /// <summary>
        /// Strings start empty rather than null, so a detached item reads "" for text it was never
        /// given. Public setters still accept null.
        /// </summary>
        string billingInformation = string.Empty;
        /// <summary>
        /// Every string field below follows the same rule as billingInformation, so a new item
        /// reports "" for each text property until something assigns it.
        /// </summary>
        string body = string.Empty;
        string categories = string.Empty;
        string companies = string.Empty;
        string conferenceServerPassword = string.Empty;
        string contactNames = string.Empty;
        string conversationID = string.Empty;
        string conversationIndex = string.Empty;
        string conversationTopic = string.Empty;
        /// <summary>
        /// entryID, globalAppointmentID and the conversation fields have internal setters, so code
        /// outside the assembly sees whatever was stored from inside it, or "" if nothing was.
        /// </summary>
        string entryID = string.Empty;
        string globalAppointmentID = string.Empty;
        string location = string.Empty;
        string meetingWorkspaceURL = string.Empty;
        string messageClass = string.Empty;
        string mileage = string.Empty;
        string netMeetingDocPathName = string.Empty;
        string netMeetingOrganizerAlias = string.Empty;
        string netMeetingServer = string.Empty;
        string netShowURL = string.Empty;
        string optionalAttendees = string.Empty;
        string organizer = string.Empty;
        string outlookVersion = string.Empty;
        string reminderSoundFile = string.Empty;
        string requiredAttendees = string.Empty;
        string resources = string.Empty;
        string subject = string.Empty;
        string typeValue = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks a time that has not been filled in. Check for it before doing
        /// date arithmetic on a detached item.
        /// </summary>
        DateTime creationTime = DateTime.MinValue;
        DateTime endTime = DateTime.MinValue;
        DateTime endInEndTimeZone = DateTime.MinValue;
        DateTime endUTC = DateTime.MinValue;
        DateTime lastModificationTime = DateTime.MinValue;
        DateTime startTime = DateTime.MinValue;
        DateTime replyTime = DateTime.MinValue;
        DateTime startInStartTimeZone = DateTime.MinValue;
        DateTime startUTCTime = DateTime.MinValue;
        /// <summary>
        /// The bool fields take the language default of false, so a new item reports ReminderSet,
        /// UnRead, IsRecurring and the rest as false until they are assigned.
        /// </summary>
        bool autoResolvedWinner;
        bool conferenceServerAllowExternal;
        bool forceUpdateToAllAttendees;
        bool isConflict;
        bool isOnlineMeeting;
        bool isRecurring;
        bool netMeetingAutoStart;
        bool noAging;
        bool saved;
        bool reminderOverrideDefault;
        bool reminderPlaySound;
        bool reminderSet;
        bool responseRequested;
        bool unRead;
        /// <summary>
        /// The int fields start at 0. A new item therefore has Duration 0,
        /// ReminderMinutesBeforeStart 0 and Size 0 until something sets them.
        /// </summary>
        int duration;
        int internetCodepage;
        int outlookInternalVersion;
        int sizeValue;
        int reminderMinutesBeforeStart;
        /// <summary>
        /// Starts as null, so RTFBody returns null on a new item until a byte array is assigned
        /// through its setter.
        /// </summary>
        byte[] rtfBodyValue;
        OlBusyStatus busyStatus;
        OlDownloadState downloadState;
        /// <summary>
        /// Importance defaults to normal and download marking to unmarked. Other enums start at
        /// their zero member.
        /// </summary>
        OlImportance importance = OlImportance.olImportanceNormal;
        OlMeetingStatus meetingStatus;
        OlNetMeetingType netMeetingType;
        OlRecurrenceState recurrenceState;
        OlRemoteStatus markForDownload = OlRemoteStatus.olUnMarked;
        OlResponseStatus responseStatus;
        OlSensitivity sensitivity;
        /// <summary>
        /// parentObject and applicationInstance stay null until set from inside the assembly.
        /// Session depends on applicationInstance, so it also yields null until Application is
        /// filled.
        /// </summary>
        object parentObject;
        IApplication applicationInstance;
        IAttachments attachments;
        /// <summary>
        /// Backing field for ComInstance. The other members read and write it through the property,
        /// because writing the field directly would skip both the disposal on null and the property
        /// transfer on a new instance.
        /// </summary>
        ComObject comInstance;

        /// <summary>
        /// Apart from the attachments collection, a new item keeps its field initializers and has
        /// no COM object attached, so the forwarding methods do nothing until ComInstance is set.
        /// </summary>
        public AppointmentItem()
        {
            // Attachments is created once here and has no setter, so callers always get the same
            // non-null collection.
            attachments = new Attachments();
        }

        /// <summary>
        /// Link between this wrapper and the COM side. Reading it has no side effects, but
        /// assigning it can dispose an object or push this item's data across, so assign it
        /// deliberately.
        /// </summary>
        internal ComObject ComInstance
        {
            get
            {
                // Returns the current reference with no checks, so callers get null on a detached
                // item and must test before use, as the forwarding methods do.
                return comInstance;
            }
            set
            {
                // Only clearing to null disposes the held object. Assigning a different non-null
                // object replaces the reference without disposing the previous one, so whoever
                // swaps instances owns the old one's disposal.
                if (value == null && comInstance != null)
                {
                    // Dispose runs before the field is overwritten, while the reference is still
                    // held. Once the next line stores null the old object can no longer be reached
                    // from here.
                    comInstance.Dispose();
                }

                // The field is assigned before the transfer runs, so anything reached from
                // TransferPropertyValues that reads ComInstance already sees the new object.
                comInstance = value;

                // After clearing to null this test fails, so no transfer happens on release. A
                // transfer only follows the assignment of an actual object.
                if (comInstance != null)
                {
                    // This item is handed to the new COM object each time a non-null instance is
                    // set. Setting the same object twice repeats the transfer.
                    comInstance.TransferPropertyValues(this);
                }
            }
        }

        #region IAppointmentItem Members

        public IActions Actions
        {
            get { throw new NotImplementedException(); }
        }

        public bool AllDayEvent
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
        /// Session reads the application's Session through this property, so attaching an
        /// Application is what makes Session return something other than null.
        /// </summary>
        public IApplication Application
        {
            get
            {
                return applicationInstance;
            }
            // Internal setters leave these values read-only to callers outside the assembly. They
            // are filled from within it, such as when a COM instance is attached.
            internal set
            {
                applicationInstance = value;
            }
        }

        /// <summary>
        /// There is no setter, so the collection built in the constructor is the one callers work
        /// with for the item's whole life.
        /// </summary>
        public IAttachments Attachments
        {
            get
            {
                return attachments;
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

        /// <summary>
        /// The getter returns exactly what was stored. After BillingInformation = null it returns
        /// null, not "", since no null check converts it back.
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
        /// The setter does not check the value, so an integer cast to OlBusyStatus that matches no
        /// member is stored and returned as given.
        /// </summary>
        public OlBusyStatus BusyStatus
        {
            get
            {
                return busyStatus;
            }
            set
            {
                busyStatus = value;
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
        /// Always reports olAppointment, whatever the COM instance holds.
        /// </summary>
        public OlObjectClass Class
        {
            get
            {
                // The result is a constant, so neither comInstance nor MessageClass affects it.
                return OlObjectClass.olAppointment;
            }
        }

        /// <summary>
        /// The local isRecurring and recurrenceState fields are not touched here. After the call
        /// they keep whatever values were stored before, whatever the COM object now holds.
        /// </summary>
        public void ClearRecurrencePattern()
        {
            // Without a live COM instance, this and the other forwarding methods do nothing and
            // report nothing, so a call on a detached item returns silently.
            if (ComInstance != null)
            {
                // The method is chosen by this string, so the text has to match the COM method's
                // name. The same pattern is used by each forwarding method below.
                ComInstance.InvokeComObjectMethod("ClearRecurrencePattern");
            }
        }

        /// <summary>
        /// Like the other forwarding methods, ComInstance is read once for the null test and again
        /// for the call.
        /// </summary>
        public void Close(OlInspectorClose SaveMode)
        {
            if (ComInstance != null)
            {
                // SaveMode is passed through unchanged, so what is kept or discarded on close is
                // decided by the COM object.
                ComInstance.InvokeComObjectMethod("Close", SaveMode);
            }
        }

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

        public bool ConferenceServerAllowExternal
        {
            get
            {
                return conferenceServerAllowExternal;
            }
            set
            {
                conferenceServerAllowExternal = value;
            }
        }

        public string ConferenceServerPassword
        {
            get
            {
                return conferenceServerPassword;
            }
            set
            {
                conferenceServerPassword = value;
            }
        }

        public IConflicts Conflicts
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// The conversation values are set only inside the assembly, like the other internal
        /// setters.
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

        public object Copy()
        {
            throw new NotImplementedException();
        }

        public IAppointmentItem CopyTo(IMAPIFolder DestinationFolder, OlAppointmentCopyOptions CopyOptions)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// CreationTime keeps DateTime.MinValue until it is filled from inside the assembly, so a
        /// detached item reports that sentinel.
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
        /// The call goes to the COM object only. This wrapper keeps its field values and its
        /// ComInstance reference afterwards, so its properties still return the old data.
        /// </summary>
        public void Delete()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("Delete");
            }
        }

        public void Display([Optional]object Modal)
        {
            if (ComInstance != null)
            {
                // Modal is passed through as given, including when the caller omits it.
                ComInstance.InvokeComObjectMethod("Display", Modal);
            }
        }

        /// <summary>
        /// DownloadState has an internal setter while MarkForDownload has a public one, so outside
        /// code can ask for a download mark but cannot change the reported state.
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
        /// Duration is stored on its own and is not derived from Start and End. Setting Start to
        /// 9:00 and Duration to 30 leaves End at whatever was stored before.
        /// </summary>
        public int Duration
        {
            get
            {
                return duration;
            }
            set
            {
                duration = value;
            }
        }

        /// <summary>
        /// End, EndUTC and EndInEndTimeZone are three independent fields. Setting one does not
        /// convert or update the others, so a caller that changes one must set the rest to keep
        /// them consistent.
        /// </summary>
        public DateTime End
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
            }
        }

        public DateTime EndInEndTimeZone
        {
            get
            {
                return endInEndTimeZone;
            }
            set
            {
                endInEndTimeZone = value;
            }
        }

        public TimeZone EndTimeZone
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

        public DateTime EndUTC
        {
            get
            {
                return endUTC;
            }
            set
            {
                endUTC = value;
            }
        }

        /// <summary>
        /// EntryID has an internal setter, so it can be filled from inside the assembly but outside
        /// code cannot assign it.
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

        public bool ForceUpdateToAllAttendees
        {
            get
            {
                return forceUpdateToAllAttendees;
            }
            set
            {
                forceUpdateToAllAttendees = value;
            }
        }

        public IFormDescription FormDescription
        {
            get { throw new NotImplementedException(); }
        }

        public IMailItem ForwardAsVcal()
        {
            throw new NotImplementedException();
        }

        public IConversation GetConversation()
        {
            throw new NotImplementedException();
        }

        public IInspector GetInspector
        {
            get { throw new NotImplementedException(); }
        }

        public IAddressEntry GetOrganizer()
        {
            throw new NotImplementedException();
        }

        public IRecurrencePattern GetRecurrencePattern()
        {
            throw new NotImplementedException();
        }

        public string GlobalAppointmentID
        {
            get
            {
                return globalAppointmentID;
            }
            internal set
            {
                globalAppointmentID = value;
            }
        }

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

        public int InternetCodepage
        {
            get
            {
                return internetCodepage;
            }
            set
            {
                internetCodepage = value;
            }
        }

        /// <summary>
        /// IsConflict, like the other internally set flags, reads false on a detached item because
        /// nothing in this class sets it.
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

        public bool IsOnlineMeeting
        {
            get
            {
                return isOnlineMeeting;
            }
            set
            {
                isOnlineMeeting = value;
            }
        }

        public bool IsRecurring
        {
            get
            {
                return isRecurring;
            }
            internal set
            {
                isRecurring = value;
            }
        }

        public IItemProperties ItemProperties
        {
            get { throw new NotImplementedException(); }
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

        public ILinks Links
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Location accepts any string, including null, with no trimming or validation.
        /// </summary>
        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        public object MAPIOBJECT
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Starts at olUnMarked from its initializer rather than at the enum's zero member.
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
        /// MeetingStatus starts at its enum's zero member and changes only when assigned.
        /// </summary>
        public OlMeetingStatus MeetingStatus
        {
            get
            {
                return meetingStatus;
            }
            set
            {
                meetingStatus = value;
            }
        }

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
        /// MessageClass has a public setter, but Class ignores it and keeps returning
        /// olAppointment.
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

        public object Move(IMAPIFolder DestFldr)
        {
            throw new NotImplementedException();
        }

        public bool NetMeetingAutoStart
        {
            get
            {
                return netMeetingAutoStart;
            }
            set
            {
                netMeetingAutoStart = value;
            }
        }

        public string NetMeetingDocPathName
        {
            get
            {
                return netMeetingDocPathName;
            }
            set
            {
                netMeetingDocPathName = value;
            }
        }

        public string NetMeetingOrganizerAlias
        {
            get
            {
                return netMeetingOrganizerAlias;
            }
            set
            {
                netMeetingOrganizerAlias = value;
            }
        }

        public string NetMeetingServer
        {
            get
            {
                return netMeetingServer;
            }
            set
            {
                netMeetingServer = value;
            }
        }

        public OlNetMeetingType NetMeetingType
        {
            get
            {
                return netMeetingType;
            }
            set
            {
                netMeetingType = value;
            }
        }

        public string NetShowURL
        {
            get
            {
                return netShowURL;
            }
            set
            {
                netShowURL = value;
            }
        }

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

        public string OptionalAttendees
        {
            get
            {
                return optionalAttendees;
            }
            set
            {
                optionalAttendees = value;
            }
        }

        /// <summary>
        /// Organizer has an internal setter, so outside code reads "" or the value filled in from
        /// inside the assembly.
        /// </summary>
        public string Organizer
        {
            get
            {
                return organizer;
            }
            internal set
            {
                organizer = value;
            }
        }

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
        /// Parent holds whatever object was assigned from inside the assembly. The finalizer sets
        /// it back to null.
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
        /// Nothing is printed and no error is raised when ComInstance is null.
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
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the stored byte array itself, typed as object, or null when none is set.
        /// </summary>
        public object RTFBody
        {
            // The same array reference goes out as came in, so a caller that edits the returned or
            // assigned array changes what later reads see.
            get
            {
                return rtfBodyValue;
            }
            set
            {
                // A non-null value that is not exactly a byte array is ignored and leaves the
                // previous RTF body in place. Only null clears it.
                if (value != null)
                {
                    // The exact type is compared, so only a plain byte[] is accepted and no
                    // conversion is tried.
                    if (value.GetType() == typeof(byte[]))
                    {
                        // The cast keeps the caller's array reference without copying it. By
                        // contrast, a string or a List<byte> fails the exact type test above and
                        // is dropped.
                        rtfBodyValue = (byte[])value;
                    }
                }
                else
                {
                    // Null is the one input that clears the stored body. Afterwards RTFBody reads
                    // null again, as on a new item.
                    rtfBodyValue = null;
                }
            }
        }

        public IRecipients Recipients
        {
            get { throw new NotImplementedException(); }
        }

        public OlRecurrenceState RecurrenceState
        {
            get
            {
                return recurrenceState;
            }
            internal set
            {
                recurrenceState = value;
            }
        }

        /// <summary>
        /// Any int is stored, including negative values, and the value is independent of
        /// ReminderSet, so setting minutes does not turn the reminder on.
        /// </summary>
        public int ReminderMinutesBeforeStart
        {
            get
            {
                return reminderMinutesBeforeStart;
            }
            set
            {
                reminderMinutesBeforeStart = value;
            }
        }

        public bool ReminderOverrideDefault
        {
            get
            {
                return reminderOverrideDefault;
            }
            set
            {
                reminderOverrideDefault = value;
            }
        }

        public bool ReminderPlaySound
        {
            get
            {
                return reminderPlaySound;
            }
            set
            {
                reminderPlaySound = value;
            }
        }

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

        public string ReminderSoundFile
        {
            get
            {
                return reminderSoundFile;
            }
            set
            {
                reminderSoundFile = value;
            }
        }

        /// <summary>
        /// ReplyTime has a public setter, unlike the other recorded times, and starts at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ReplyTime
        {
            get
            {
                return replyTime;
            }
            set
            {
                replyTime = value;
            }
        }

        public string RequiredAttendees
        {
            get
            {
                return requiredAttendees;
            }
            set
            {
                requiredAttendees = value;
            }
        }

        public string Resources
        {
            get
            {
                return resources;
            }
            set
            {
                resources = value;
            }
        }

        public IMeetingItem Respond(OlMeetingResponse Response, [Optional]object fNoUI, [Optional]object fAdditionalTextDialog)
        {
            throw new NotImplementedException();
        }

        public bool ResponseRequested
        {
            get
            {
                return responseRequested;
            }
            set
            {
                responseRequested = value;
            }
        }

        /// <summary>
        /// ResponseStatus is read-only outside the assembly and starts at its enum's zero member.
        /// </summary>
        public OlResponseStatus ResponseStatus
        {
            get
            {
                return responseStatus;
            }
            internal set
            {
                responseStatus = value;
            }
        }

        /// <summary>
        /// Save leaves the local saved field unchanged, so the Saved property reads what was last
        /// stored from inside the assembly, not the outcome of this call.
        /// </summary>
        public void Save()
        {
            if (ComInstance != null)
            {
                // Only the COM object is saved. Values set on this wrapper's properties are not
                // written to it here.
                ComInstance.InvokeComObjectMethod("Save");
            }
        }

        /// <summary>
        /// Path is forwarded without checks, so a null or empty path reaches the COM method as
        /// given.
        /// </summary>
        public void SaveAs(string Path, [Optional]object Type)
        {
            if (ComInstance != null)
            {
                // When Type is null the item is saved with olVCal. Any other value is passed to
                // the COM method unchanged.
                if (Type != null)
                {
                    ComInstance.InvokeComObjectMethod("SaveAs", Path, Type);
                }
                else
                {
                    // A call such as SaveAs(path, null) takes this branch and sends
                    // OlSaveAsType.olVCal as the second argument.
                    ComInstance.InvokeComObjectMethod("SaveAs", Path, OlSaveAsType.olVCal);
                }
            }
        }

        /// <summary>
        /// Saved starts false and changes only through its internal setter. No method in this class
        /// assigns it.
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
        /// Send forwards the call and does not change any local field, so properties such as Saved
        /// or ResponseStatus keep their stored values afterwards.
        /// </summary>
        public void Send()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("Send");
            }
        }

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
        /// Sensitivity starts at its enum's zero member and stores any value assigned.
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
        /// The getter reads Application twice, once for the test and once for the call, and returns
        /// whatever Session that application reports.
        /// </summary>
        public INameSpace Session
        {
            get
            {
                // Returns null when no Application has been attached, rather than throwing.
                INameSpace session = null;

                if (this.Application != null)
                {
                    session = this.Application.Session;
                }

                return session;
            }
        }

        /// <summary>
        /// The local categories field is not refreshed after the dialog, so Categories keeps its
        /// old value whatever the user picks.
        /// </summary>
        public void ShowCategoriesDialog()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("ShowCategoriesDialog");
            }
        }

        /// <summary>
        /// Size is set only from inside the assembly and reads 0 on a detached item.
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
        /// Start, StartUTC and StartInStartTimeZone are separate fields. Setting Start changes
        /// neither of the others, nor End or Duration.
        /// </summary>
        public DateTime Start
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }

        public DateTime StartInStartTimeZone
        {
            get
            {
                return startInStartTimeZone;
            }
            set
            {
                startInStartTimeZone = value;
            }
        }

        public TimeZone StartTimeZone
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

        public DateTime StartUTC
        {
            get
            {
                return startUTCTime;
            }
            set
            {
                startUTCTime = value;
            }
        }

        /// <summary>
        /// Subject is a plain stored string. Changing it is not sent to the COM object until code
        /// inside the assembly moves it there.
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
        /// UnRead starts false and is stored as given, with no link to the COM object.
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

        public IUserProperties UserProperties
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// The finalizer drops the attachment and parent references, then releases the COM object
        /// through the property setter.
        /// </summary>
        ~AppointmentItem()
        {
            // Finalizers run on the finalizer thread, so the Dispose reached through ComInstance
            // below also runs on that thread.
            attachments = null;

            parentObject = null;
            // This assigns through the property rather than the field, so the setter's null branch
            // runs and disposes any held COM object when the finalizer runs.
            ComInstance = null;
        }

        #endregion
    }
}
