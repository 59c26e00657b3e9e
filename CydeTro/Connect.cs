/*
 * Defines the connection kinds and a plain value struct that holds the credentials, label, kind
 * and connected flag for one connection.
 */
namespace CydeTro
{
    public enum ConnectType
    {
        Undefined = 0,
        MAPI = 1,
        Outlook = 2,
        CDO = 3,
        SMTP = 4,
    }

    public struct ConnectData
    {
        public string Username;
        public string Password;
        public string AliasName;
        public string Comment;
        public ConnectType Type;
        public bool Connected;
    }
}
