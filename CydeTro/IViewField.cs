/*
 * One column of a view, named by ViewXMLSchemaName, with its display settings reached through
 * ColumnFormat.
 */
namespace CydeTro
{
    public interface IViewField 
    {
        IApplication Application { get; }

        OlObjectClass Class { get; }

        IColumnFormat ColumnFormat { get; }

        object Parent { get; }

        INameSpace Session { get; }

        string ViewXMLSchemaName { get; }
    }

}
