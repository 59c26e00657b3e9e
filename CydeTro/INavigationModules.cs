/*
 * Declares the module collection of the navigation pane, supporting lookup by module type as well
 * as by an untyped index.
 */
using System.Collections;

namespace CydeTro
{
    public interface INavigationModules

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        INavigationModule GetNavigationModule(OlNavigationModuleType ModuleType);
        object Parent { get; }
        INameSpace Session { get; }
        INavigationModule this[object Index] { get; }

      IEnumerator GetEnumerator();
    }
}
