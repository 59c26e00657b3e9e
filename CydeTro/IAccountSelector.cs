/*
 * Declares a read-only view of the account currently chosen in a selector, with the usual
 * Application, Class, Parent and Session back-links.
 */
namespace CydeTro
{
    public interface IAccountSelector
    {
        IApplication Application
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        object Parent
        {
            get;
        }
        IAccount SelectedAccount
        {
            get;
        }
        INameSpace Session
        {
            get;
        }
    }
}
