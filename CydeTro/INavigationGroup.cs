/*
 * Declares a named, repositionable group in the navigation pane that owns an INavigationFolders
 * list and reports its group type.
 */
namespace CydeTro
{
    public interface INavigationGroup

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        OlGroupType GroupType { get; }
        string Name { get; set; }
        INavigationFolders NavigationFolders { get; }
        object Parent { get; }
        int Position { get; set; }
        INameSpace Session { get; }
    }
}
