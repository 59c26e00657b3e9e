/*
 * Declares the full contract of a calendar appointment: scheduling times, attendees, reminders,
 * meeting and recurrence settings, content, categories and storage state. It also has the actions
 * that save, send, copy, move, respond to or delete the appointment. Most properties can be both
 * read and set, while identity and bookkeeping values such as EntryID, CreationTime, Size and
 * Saved are read-only. Related objects are reached through other interfaces here, for example
 * attachments, recipients, actions, the organizer as an IAddressEntry and the account used for
 * sending.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IAppointmentItem
    {
        IActions Actions
        {
            get;
        }
        bool AllDayEvent
        {
            get;
            set;
        }
        IApplication Application
        {
            get;
        }
        IAttachments Attachments
        {
            get;
        }
        bool AutoResolvedWinner
        {
            get;
        }
        string BillingInformation
        {
            get;
            set;
        }
        string Body
        {
            get;
            set;
        }
        OlBusyStatus BusyStatus
        {
            get;
            set;
        }
        string Categories
        {
            get;
            set;
        }
        OlObjectClass Class
        {
            get;
        }
        /// <summary>
        /// Works with GetRecurrencePattern and the read-only IsRecurring and RecurrenceState. The
        /// interface has no recurrence setter, so recurrence changes go through these methods and
        /// the returned pattern object.
        /// </summary>
        void ClearRecurrencePattern();
        void Close(OlInspectorClose SaveMode);
        string Companies
        {
            get;
            set;
        }
        bool ConferenceServerAllowExternal
        {
            get;
            set;
        }
        string ConferenceServerPassword
        {
            get;
            set;
        }
        IConflicts Conflicts
        {
            get;
        }
        string ConversationID
        {
            get;
        }
        string ConversationIndex
        {
            get;
        }
        string ConversationTopic
        {
            get;
        }
        /// <summary>
        /// Copy returns object, while CopyTo returns IAppointmentItem, so only Copy needs a cast.
        /// CopyTo also needs a destination folder and copy options.
        /// </summary>
        object Copy();
        IAppointmentItem CopyTo(IMAPIFolder DestinationFolder, OlAppointmentCopyOptions CopyOptions);
        DateTime CreationTime
        {
            get;
        }
        void Delete();
        void Display([Optional] object Modal);
        OlDownloadState DownloadState
        {
            get;
        }
        /// <summary>
        /// Start, End and Duration can all be set, and the contract does not tie them together; any
        /// link between them lives in the implementing class.
        /// </summary>
        int Duration
        {
            get;
            set;
        }
        DateTime End
        {
            get;
            set;
        }
        /// <summary>
        /// The end time exists in three settable forms, End, EndInEndTimeZone and EndUTC, next to a
        /// settable EndTimeZone, and the start side mirrors this. The interface leaves it to the
        /// implementing class how setting one of them affects the others.
        /// </summary>
        DateTime EndInEndTimeZone
        {
            get;
            set;
        }
        TimeZone EndTimeZone
        {
            get;
            set;
        }
        DateTime EndUTC
        {
            get;
            set;
        }
        string EntryID
        {
            get;
        }
        bool ForceUpdateToAllAttendees
        {
            get;
            set;
        }
        IFormDescription FormDescription
        {
            get;
        }
        IMailItem ForwardAsVcal();
        IConversation GetConversation();
        /// <summary>
        /// GetInspector is a read-only property despite its method-like name, so it is read without
        /// parentheses.
        /// </summary>
        IInspector GetInspector
        {
            get;
        }
        IAddressEntry GetOrganizer();
        IRecurrencePattern GetRecurrencePattern();
        string GlobalAppointmentID
        {
            get;
        }
        OlImportance Importance
        {
            get;
            set;
        }
        int InternetCodepage
        {
            get;
            set;
        }
        bool IsConflict
        {
            get;
        }
        bool IsOnlineMeeting
        {
            get;
            set;
        }
        bool IsRecurring
        {
            get;
        }
        IItemProperties ItemProperties
        {
            get;
        }
        DateTime LastModificationTime
        {
            get;
        }
        ILinks Links
        {
            get;
        }
        string Location
        {
            get;
            set;
        }
        /// <summary>
        /// MAPIOBJECT has only a getter here, whereas IAddressEntry also lets it be set.
        /// </summary>
        object MAPIOBJECT
        {
            get;
        }
        OlRemoteStatus MarkForDownload
        {
            get;
            set;
        }
        OlMeetingStatus MeetingStatus
        {
            get;
            set;
        }
        string MeetingWorkspaceURL
        {
            get;
        }
        string MessageClass
        {
            get;
            set;
        }
        string Mileage
        {
            get;
            set;
        }
        /// <summary>
        /// Move returns object, not IAppointmentItem, so the moved item must be cast before use.
        /// </summary>
        object Move(IMAPIFolder DestFldr);
        bool NetMeetingAutoStart
        {
            get;
            set;
        }
        string NetMeetingDocPathName
        {
            get;
            set;
        }
        string NetMeetingOrganizerAlias
        {
            get;
            set;
        }
        string NetMeetingServer
        {
            get;
            set;
        }
        OlNetMeetingType NetMeetingType
        {
            get;
            set;
        }
        string NetShowURL
        {
            get;
            set;
        }
        bool NoAging
        {
            get;
            set;
        }
        string OptionalAttendees
        {
            get;
            set;
        }
        string Organizer
        {
            get;
        }
        int OutlookInternalVersion
        {
            get;
        }
        string OutlookVersion
        {
            get;
        }
        object Parent
        {
            get;
        }
        void PrintOut();
        IPropertyAccessor PropertyAccessor
        {
            get;
        }
        /// <summary>
        /// RTFBody is typed object while Body is a string, so the two bodies cannot be swapped
        /// without a conversion.
        /// </summary>
        object RTFBody
        {
            get;
            set;
        }
        IRecipients Recipients
        {
            get;
        }
        OlRecurrenceState RecurrenceState
        {
            get;
        }
        int ReminderMinutesBeforeStart
        {
            get;
            set;
        }
        bool ReminderOverrideDefault
        {
            get;
            set;
        }
        bool ReminderPlaySound
        {
            get;
            set;
        }
        bool ReminderSet
        {
            get;
            set;
        }
        string ReminderSoundFile
        {
            get;
            set;
        }
        DateTime ReplyTime
        {
            get;
            set;
        }
        string RequiredAttendees
        {
            get;
            set;
        }
        string Resources
        {
            get;
            set;
        }
        /// <summary>
        /// Respond returns an IMeetingItem, which is a different type from this appointment. Its
        /// two trailing arguments are optional and typed object.
        /// </summary>
        IMeetingItem Respond(OlMeetingResponse Response, [Optional] object fNoUI, [Optional] object fAdditionalTextDialog);
        bool ResponseRequested
        {
            get;
            set;
        }
        OlResponseStatus ResponseStatus
        {
            get;
        }
        /// <summary>
        /// Save and SaveAs go with the read-only Saved flag. SaveAs takes a path plus an optional
        /// type passed as object.
        /// </summary>
        void Save();
        void SaveAs(string Path, [Optional] object Type);
        bool Saved
        {
            get;
        }
        void Send();
        /// <summary>
        /// Can be set, so the sending account is chosen per item and should be in place before Send
        /// is called.
        /// </summary>
        IAccount SendUsingAccount
        {
            get;
            set;
        }
        OlSensitivity Sensitivity
        {
            get;
            set;
        }
        INameSpace Session
        {
            get;
        }
        void ShowCategoriesDialog();
        int Size
        {
            get;
        }
        DateTime Start
        {
            get;
            set;
        }
        DateTime StartInStartTimeZone
        {
            get;
            set;
        }
        TimeZone StartTimeZone
        {
            get;
            set;
        }
        DateTime StartUTC
        {
            get;
            set;
        }
        string Subject
        {
            get;
            set;
        }
        bool UnRead
        {
            get;
            set;
        }
        IUserProperties UserProperties
        {
            get;
        }
    }
}
