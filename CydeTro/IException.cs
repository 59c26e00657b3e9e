/*
 * Declares three contracts. IException is one changed or deleted occurrence of a recurring
 * appointment. IExceptions is the indexable, enumerable collection of these.
 * IExchangeDistributionList is an address-book list with membership, owner and free/busy queries.
 * IException here is an interface of this namespace, not a System.Exception type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IException
    {
        IApplication Application { get; }
        /// <summary>
        /// AppointmentItem gives the changed occurrence, and Deleted reports whether the occurrence
        /// was removed.
        /// </summary>
        IAppointmentItem AppointmentItem { get; }
        OlObjectClass Class { get; }
        bool Deleted { get; }
        IItemProperties ItemProperties { get; }
        /// <summary>
        /// OriginalDate is the date the occurrence had before it was changed, and it identifies
        /// which occurrence this is.
        /// </summary>
        DateTime OriginalDate { get; }
        object Parent { get; }
        INameSpace Session { get; }
    }

    public interface IExceptions
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        System.Collections.IEnumerator GetEnumerator();
        object Parent { get; }
        INameSpace Session { get; }
        IException this [object Index] { get; }
    }

    public interface IExchangeDistributionList
    {
        string Address { get; set; }
        OlAddressEntryUserType AddressEntryUserType { get; }
        string Alias { get; }
        IApplication Application { get; }
        OlObjectClass Class { get; }
        string Comments { get; set; }
        void Delete();
        /// <summary>
        /// HWnd is optional and typed object, so the parent window does not have to be given.
        /// </summary>
        void Details([Optional] object HWnd);
        OlDisplayType DisplayType { get; }
        IContactItem GetContact();
        /// <summary>
        /// The Get... conversions each return a more specific view: the contact, the list itself,
        /// or the Exchange user.
        /// </summary>
        IExchangeDistributionList GetExchangeDistributionList();
        IAddressEntries GetExchangeDistributionListMembers();
        IExchangeUser GetExchangeUser();
        /// <summary>
        /// The free/busy query takes a start time and a minutes-per-character value, returns a
        /// string, and has an optional CompleteFormat.
        /// </summary>
        string GetFreeBusy(DateTime Start, int MinPerChar, [Optional] object CompleteFormat);
        IAddressEntries GetMemberOfList();
        IAddressEntries GetOwners();
        string ID { get; }
        object MAPIOBJECT { get; set; }
        IAddressEntry Manager { get; }
        IAddressEntries Members { get; }
        string Name { get; set; }
        object Parent { get; }
        string PrimarySmtpAddress { get; }
        IPropertyAccessor PropertyAccessor { get; }
        INameSpace Session { get; }
        string Type { get; set; }
        /// <summary>
        /// Both Update arguments are optional. UpdateFreeBusy is a separate call that takes no
        /// arguments.
        /// </summary>
        void Update([Optional] object MakePermanent, [Optional] object Refresh);
        void UpdateFreeBusy();
    }

}
