/*
 * Declares a calendar navigation module. Its name, module type and navigation groups are
 * read-only, while Position and Visible can be set.
 */
namespace CydeTro
{
    public interface ICalendarModule
    {
        IApplication Application
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        string Name
        {
            get;
        }
        INavigationGroups NavigationGroups
        {
            get;
        }
        OlNavigationModuleType NavigationModuleType
        {
            get;
        }
        object Parent
        {
            get;
        }
        int Position
        {
            get;
            set;
        }
        INameSpace Session
        {
            get;
        }
        bool Visible
        {
            get;
            set;
        }
    }
}
