/*
 * Declares one sort field, with a read-only schema name and a settable IsDescending direction.
 */
namespace CydeTro
{
    public interface IOrderField

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        bool IsDescending { get; set; }
      object Parent { get; }
        INameSpace Session { get; }
        string ViewXMLSchemaName { get; }
    }
}
