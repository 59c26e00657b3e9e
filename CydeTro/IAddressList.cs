/*
 * Declares a read-only address list. It exposes the list's entries, type, ID, position and
 * resolution order, whether it is read-only or the initial list, and a method that returns its
 * contacts folder.
 */
namespace CydeTro
{
    public interface IAddressList
    {
        /// <summary>
        /// Links the list to the entry collection in IAddressEntries, which supports cursor-style
        /// walking.
        /// </summary>
        IAddressEntries AddressEntries
        {
            get;
        }
        OlAddressListType AddressListType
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
        IMAPIFolder GetContactsFolder();
        string ID
        {
            get;
        }
        int Index
        {
            get;
        }
        bool IsInitialAddressList
        {
            get;
        }
        bool IsReadOnly
        {
            get;
        }
        string Name
        {
            get;
        }
        object Parent
        {
            get;
        }
        IPropertyAccessor PropertyAccessor
        {
            get;
        }
        int ResolutionOrder
        {
            get;
        }
        INameSpace Session
        {
            get;
        }
    }
}
