/*
 * Declares the contract for a contact item. It covers name parts, three e-mail slots, business,
 * home, mailing and other addresses, many phone numbers, pictures and the business card, task
 * flags and reminders, and storage calls such as Save, SaveAs, Move, Copy and Delete. It shares
 * most of its item-level members (Body, Categories, Conflicts, Attachments, PropertyAccessor,
 * UserProperties) with the other item interfaces, so code that only needs those members can treat
 * items alike.
 */
using System;
using System.Runtime.InteropServices;
using stdole;

namespace CydeTro
{
    public interface IContactItem
    {
        /// <summary>
        /// Account and the other string properties with both get and set are plain editable fields
        /// of the contact.
        /// </summary>
        string Account { get; set; }
        IActions Actions { get; }
        /// <summary>
        /// The picture and business-card logo are supplied as file paths. HasPicture, RemovePicture
        /// and SaveBusinessCardImage make up the rest of this group.
        /// </summary>
        void AddBusinessCardLogoPicture(string Path);
        void AddPicture(string Path);
        DateTime Anniversary { get; set; }
        IApplication Application { get; }
        string AssistantName { get; set; }
        IAttachments Attachments { get; }
        string AssistantTelephoneNumber { get; set; }
        /// <summary>
        /// AutoResolvedWinner and IsConflict are read-only flags that work alongside the Conflicts
        /// collection.
        /// </summary>
        bool AutoResolvedWinner { get; }
        string BillingInformation { get; set; }
        DateTime Birthday { get; set; }
        string Body { get; set; }
        string Business2TelephoneNumber { get; set; }
        string BusinessAddress { get; set; }
        string BusinessAddressCity { get; set; }
        string BusinessAddressCountry { get; set; }
        string BusinessAddressPostOfficeBox { get; set; }
        string BusinessAddressPostalCode { get; set; }
        string BusinessAddressState { get; set; }
        string BusinessAddressStreet { get; set; }
        string BusinessCardLayoutXml { get; set; }
        OlBusinessCardType BusinessCardType { get; }
        string BusinessFaxNumber { get; set; }
        string BusinessHomePage { get; set; }
        string BusinessTelephoneNumber { get; set; }
        string CallbackTelephoneNumber { get; set; }
        string CarTelephoneNumber { get; set; }
        string Categories { get; set; }
        string Children { get; set; }
        OlObjectClass Class { get; }
        void ClearTaskFlag();
        /// <summary>
        /// Close must be given a SaveMode. No overload closes without saying how unsaved changes
        /// are handled.
        /// </summary>
        void Close(OlInspectorClose SaveMode);
        string Companies { get; set; }
        /// <summary>
        /// CompanyAndFullName and the other combined name forms here have only getters, so they
        /// cannot be written through this interface.
        /// </summary>
        string CompanyAndFullName { get; }
        string CompanyLastFirstNoSpace { get; }
        string CompanyLastFirstSpaceOnly { get; }
        string CompanyMainTelephoneNumber { get; set; }
        string CompanyName { get; set; }
        string ComputerNetworkName { get; set; }
        IConflicts Conflicts { get; }
        string ConversationID { get; }
        string ConversationIndex { get; }
        string ConversationTopic { get; }
        /// <summary>
        /// Copy returns object, not IContactItem, so callers must cast the result.
        /// </summary>
        object Copy();
        DateTime CreationTime { get; }
        string CustomerID { get; set; }
        void Delete();
        string Department { get; set; }
        /// <summary>
        /// Modal is optional. Its type is object, so the call can be made without a value.
        /// </summary>
        void Display([Optional] object Modal);
        OlDownloadState DownloadState { get; }
        string Email1Address { get; set; }
        string Email1AddressType { get; set; }
        string Email1DisplayName { get; set; }
        /// <summary>
        /// Each of the three e-mail slots has a settable address, type and display name, while its
        /// EntryID is read-only.
        /// </summary>
        string Email1EntryID { get; }
        string Email2Address { get; set; }
        string Email2AddressType { get; set; }
        string Email2DisplayName { get; set; }
        string Email2EntryID { get; }
        string Email3Address { get; set; }
        string Email3AddressType { get; set; }
        string Email3DisplayName { get; set; }
        string Email3EntryID { get; }
        string EntryID { get; }
        string FileAs { get; set; }
        string FirstName { get; set; }
        string FTPSite { get; set; }
        IFormDescription FormDescription { get; }
        /// <summary>
        /// Both forwarding calls return a new IMailItem for the caller to work on further.
        /// </summary>
        IMailItem ForwardAsBusinessCard();
        IMailItem ForwardAsVcard();
        string FullName { get; set; }
        string FullNameAndCompany { get; }
        OlGender Gender { get; set; }
        IConversation GetConversation();
        /// <summary>
        /// GetInspector is a property despite its Get prefix, while GetConversation is a method.
        /// </summary>
        IInspector GetInspector { get; }
        string GovernmentIDNumber { get; set; }
        bool HasPicture { get; }
        string Hobby { get; set; }
        string Home2TelephoneNumber { get; set; }
        string HomeAddress { get; set; }
        string HomeAddressCity { get; set; }
        string HomeAddressCountry { get; set; }
        string HomeAddressPostOfficeBox { get; set; }
        string HomeAddressPostalCode { get; set; }
        string HomeAddressState { get; set; }
        string HomeAddressStreet { get; set; }
        string HomeFaxNumber { get; set; }
        string HomeTelephoneNumber { get; set; }
        string IMAddress { get; set; }
        string ISDNNumber { get; set; }
        OlImportance Importance { get; set; }
        string Initials { get; set; }
        string InternetFreeBusyAddress { get; set; }
        bool IsConflict { get; }
        bool IsMarkedAsTask { get; }
        IItemProperties ItemProperties { get; }
        string JobTitle { get; set; }
        bool Journal { get; set; }
        string Language { get; set; }
        string LastFirstAndSuffix { get; }
        string LastFirstNoSpace { get; }
        string LastFirstNoSpaceAndSuffix { get; }
        string LastFirstNoSpaceCompany { get; }
        string LastFirstSpaceOnly { get; }
        string LastFirstSpaceOnlyCompany { get; }
        DateTime LastModificationTime { get; }
        string LastName { get; set; }
        string LastNameAndFirstName { get; }
        ILinks Links { get; }
        object MAPIOBJECT { get; }
        string MailingAddress { get; set; }
        string MailingAddressCity { get; set; }
        string MailingAddressCountry { get; set; }
        string MailingAddressPostOfficeBox { get; set; }
        string MailingAddressPostalCode { get; set; }
        string MailingAddressState { get; set; }
        string MailingAddressStreet { get; set; }
        string ManagerName { get; set; }
        /// <summary>
        /// MarkAsTask takes a mark interval. ClearTaskFlag undoes it, and IsMarkedAsTask reports
        /// the current state.
        /// </summary>
        void MarkAsTask(OlMarkInterval MarkInterval);
        OlRemoteStatus MarkForDownload { get; set; }
        string MessageClass { get; set; }
        string MiddleName { get; set; }
        string Mileage { get; set; }
        string MobileTelephoneNumber { get; set; }
        /// <summary>
        /// Move takes the destination folder and returns object, so callers must cast the moved
        /// item.
        /// </summary>
        object Move(IMAPIFolder DestFldr);
        string NetMeetingAlias { get; set; }
        string NetMeetingServer { get; set; }
        string NickName { get; set; }
        bool NoAging { get; set; }
        string OfficeLocation { get; set; }
        string OrganizationalIDNumber { get; set; }
        string OtherAddress { get; set; }
        string OtherAddressCity { get; set; }
        string OtherAddressCountry { get; set; }
        string OtherAddressPostOfficeBox { get; set; }
        string OtherAddressPostalCode { get; set; }
        string OtherAddressState { get; set; }
        string OtherAddressStreet { get; set; }
        string OtherFaxNumber { get; set; }
        string OtherTelephoneNumber { get; set; }
        int OutlookInternalVersion { get; }
        string OutlookVersion { get; }
        string PagerNumber { get; set; }
        object Parent { get; }
        string PersonalHomePage { get; set; }
        string PrimaryTelephoneNumber { get; set; }
        void PrintOut();
        string Profession { get; set; }
        IPropertyAccessor PropertyAccessor { get; }
        /// <summary>
        /// RTFBody is typed object, whereas Body is a plain string.
        /// </summary>
        object RTFBody { get; set; }
        string RadioTelephoneNumber { get; set; }
        string ReferredBy { get; set; }
        bool ReminderOverrideDefault { get; set; }
        bool ReminderPlaySound { get; set; }
        bool ReminderSet { get; set; }
        string ReminderSoundFile { get; set; }
        DateTime ReminderTime { get; set; }
        void RemovePicture();
        void ResetBusinessCard();
        void Save();
        /// <summary>
        /// The Type argument is optional, so SaveAs can be called with only a path.
        /// </summary>
        void SaveAs(string Path, [Optional] object Type);
        void SaveBusinessCardImage(string Path);
        bool Saved { get; }
        OlMailingAddress SelectedMailingAddress { get; set; }
        OlSensitivity Sensitivity { get; set; }

        INameSpace Session { get; }
        void ShowBusinessCardEditor();
        void ShowCategoriesDialog();
        /// <summary>
        /// The check dialogs take an enum that chooses which address or phone number to check.
        /// </summary>
        void ShowCheckAddressDialog(OlMailingAddress MailingAddress);
        void ShowCheckFullNameDialog();
        void ShowCheckPhoneDialog(OlContactPhoneNumber PhoneNumber);
        int Size { get; }
        string Spouse { get; set; }
        string Subject { get; set; }
        string Suffix { get; set; }
        string TTYTDDTelephoneNumber { get; set; }
        DateTime TaskCompletedDate { get; set; }
        DateTime TaskDueDate { get; set; }
        DateTime TaskStartDate { get; set; }
        string TaskSubject { get; set; }
        string TelexNumber { get; set; }
        string Title { get; set; }
        DateTime ToDoTaskOrdinal { get; set; }
        bool UnRead { get; set; }
        /// <summary>
        /// User1 through User4 are free string fields. UserProperties holds custom properties as a
        /// collection.
        /// </summary>
        string User1 { get; set; }
        string User2 { get; set; }
        string User3 { get; set; }
        string User4 { get; set; }
        string UserCertificate { get; set; }
        IUserProperties UserProperties { get; }
        string WebPage { get; set; }
        string YomiCompanyName { get; set; }
        string YomiFirstName { get; set; }
        string YomiLastName { get; set; }
    }

}
