/*
 * Declares the read-only contract for one account: its type, delivery store, server connection
 * details, and display and address names. It also has two lookups that turn an ID string into an
 * address entry or a recipient.
 */
namespace CydeTro
{
    public interface IAccount
    {
        OlAccountType AccountType
        {
            get;
        }
        IApplication Application
        {
            get;
        }
        IStore DeliveryStore
        {
            get;
        }
        OlExchangeConnectionMode ExchangeConnectionMode
        {
            get;
        }
        string ExchangeMailboxServerName
        {
            get;
        }
        string ExchangeMailboxServerVersion
        {
            get;
        }
        string DisplayName
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        OlAutoDiscoverConnectionMode AutoDiscoverConnectionMode
        {
            get;
        }
        string AutoDiscoverXml
        {
            get;
        }
        /// <summary>
        /// Takes an ID string. The signature does not say which kind of ID it accepts or what comes
        /// back for an unknown one; that is left to the implementing class.
        /// </summary>
        IAddressEntry GetAddressEntryFromID(string ID);
        IRecipient GetRecipientFromID(string EntryID);

        object Parent
        {
            get;
        }
        INameSpace Session
        {
            get;
        }
        object IOlkAccount
        {
            get;
        }

        string SmtpAddress
        {
            get;
        }

        string UserName
        {
            get;
        }

        IRecipient CurrentUser
        {
            get;
        }
    }
}
