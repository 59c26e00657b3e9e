/*
 * Declares one formatting rule. Its name, filter text, font and enabled state can be set, but
 * Standard is read-only, so that flag cannot be changed through this contract.
 */
namespace CydeTro
{
    public interface IAutoFormatRule
    {
        IApplication Application
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        bool Enabled
        {
            get;
            set;
        }
        string Filter
        {
            get;
            set;
        }
        IViewFont Font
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
        INameSpace Session
        {
            get;
        }
        bool Standard
        {
            get;
        }
    }
}
