/*
 * Declares one address entry. Its name, address and type can be edited. From it a caller can reach
 * the matching contact, user or distribution list, its manager and members, free/busy text and a
 * property accessor.
 */
using System;

namespace CydeTro
{
    using System.Runtime.InteropServices;
    public interface IAddressEntry
    {
        string Address
        {
            get;
            set;
        }
        OlAddressEntryUserType AddressEntryUserType
        {
            get;
        }
        IApplication Application
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        void Delete();
        void Details([Optional] object HWnd);
        OlDisplayType DisplayType
        {
            get;
        }
        IContactItem GetContact();
        IExchangeDistributionList GetExchangeDistributionList();
        IExchangeUser GetExchangeUser();
        string GetFreeBusy(DateTime Start, int MinPerChar, [Optional] object CompleteFormat);
        string ID
        {
            get;
        }
        /// <summary>
        /// MAPIOBJECT is read-write here, unlike the read-only version on IAppointmentItem and
        /// IAttachment.
        /// </summary>
        object MAPIOBJECT
        {
            get;
            set;
        }
        IAddressEntry Manager
        {
            get;
        }
        /// <summary>
        /// Members returns the same IAddressEntries type that holds this entry, so entries can nest
        /// inside one another.
        /// </summary>
        IAddressEntries Members
        {
            get;
        }
        string Name
        {
            get;
            set;
        }
        object Parent
        {
            get;
        }
        IPropertyAccessor PropertyAccessor
        {
            get;
        }
        INameSpace Session
        {
            get;
        }
        string Type
        {
            get;
            set;
        }
        void Update([Optional] object MakePermanent, [Optional] object Refresh);
        void UpdateFreeBusy();
    }

}
