/*
 * Declares a folder entry shown in a navigation group, with its display name, underlying folder,
 * selection and side-by-side state, and a settable position.
 */
namespace CydeTro
{
    public interface INavigationFolder

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        string DisplayName { get; }
        IMAPIFolder Folder { get; }
        bool IsRemovable { get; }
        bool IsSelected { get; set; }
        bool IsSideBySide { get; set; }
        object Parent { get; }
        int Position { get; set; }
        INameSpace Session { get; }
    }
}
