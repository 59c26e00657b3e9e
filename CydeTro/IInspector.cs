namespace CydeTro
{
    /// <summary>
    /// The window in which the client shows a single item. Nothing here creates one or calls a
    /// member of it; the items and the application only name the type, so it declares no members.
    /// </summary>
    public interface IInspector
    {
    }
}
