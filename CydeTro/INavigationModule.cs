/*
 * Declares one navigation module, with its name, module type, visibility flag and settable
 * position.
 */
namespace CydeTro
{
    public interface INavigationModule

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        string Name { get; }
        OlNavigationModuleType NavigationModuleType { get; }
        object Parent { get; }
      int Position { get; set; }
        INameSpace Session { get; }
        bool Visible { get; set; }
    }
}
