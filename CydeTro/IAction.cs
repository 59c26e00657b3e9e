/*
 * Declares one custom action on an item. Its name, message class, prefix, reply and response
 * styles and display placement can all be set; Delete removes the action and Execute runs it.
 */
namespace CydeTro
{
    public interface IAction
    {
        IApplication Application
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        OlActionCopyLike CopyLike
        {
            get;
            set;
        }
        void Delete();
        bool Enabled
        {
            get;
            set;
        }
        /// <summary>
        /// Returns object, so callers must cast the result; its runtime type is not fixed by this
        /// contract.
        /// </summary>
        object Execute();
        string MessageClass
        {
            get;
            set;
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
        string Prefix
        {
            get;
            set;
        }
        OlActionReplyStyle ReplyStyle
        {
            get;
            set;
        }
        OlActionResponseStyle ResponseStyle
        {
            get;
            set;
        }
        INameSpace Session
        {
            get;
        }
        OlActionShowOn ShowOn
        {
            get;
            set;
        }
    }
}
