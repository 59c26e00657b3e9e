/*
 * Declares the navigation pane, with its module collection, the current module, the number of
 * displayed modules and a collapsed flag.
 */
namespace CydeTro
{
    public interface INavigationPane

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        INavigationModule CurrentModule { get; set; }
        int DisplayedModuleCount { get; set; }
        bool IsCollapsed { get; set; }
        INavigationModules Modules { get; }
      object Parent { get; }
        INameSpace Session { get; }
    }
}
