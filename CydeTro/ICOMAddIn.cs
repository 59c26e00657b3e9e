/*
 * Declares one COM add-in. Its Guid and ProgId are read-only, while Connect, Description and the
 * exposed Object can be set.
 */
namespace CydeTro
{
    public interface ICOMAddIn
    {
        object Application
        {
            get;
        }
        bool Connect
        {
            get;
            set;
        }
        int Creator
        {
            get;
        }
        string Description
        {
            get;
            set;
        }
        string Guid
        {
            get;
        }

        object Object
        {
            get;
            set;
        }

        object Parent
        {
            get;
        }
        string ProgId
        {
            get;
        }
    }

}
