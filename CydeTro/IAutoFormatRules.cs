/*
 * Declares an editable, ordered rule collection. Add appends a rule and Insert places one at an
 * object index; Remove and RemoveAll delete rules, and Save is a separate call from these edits.
 */
using System.Collections;

namespace CydeTro
{
    public interface IAutoFormatRules
    {
        IAutoFormatRule Add(string Name);
        IApplication Application
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        int Count
        {
            get;
        }
        IAutoFormatRule Insert(string Name, object Index);
        object Parent
        {
            get;
        }
        void Remove( object Index);
        void RemoveAll();
        void Save();
        INameSpace Session
        {
            get;
        }
        IAutoFormatRule this[object Index]
        {
            get;
        }
        IEnumerator GetEnumerator();
    }
}
