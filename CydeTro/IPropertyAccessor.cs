/*
 * Declares raw property access by schema name, including single and batch get, set and delete,
 * binary/string conversion, and local/UTC time conversion.
 */
using System;

namespace CydeTro
{
    public interface IPropertyAccessor

    {
        IApplication Application { get; }
      string BinaryToString(object Value);
        OlObjectClass Class { get; }
      /// <summary>
      /// SchemaNames is passed by ref, so callers must pass a variable, and the implementation may
      /// replace its value; the batch methods exchange untyped objects.
      /// </summary>
      object DeleteProperties(ref object SchemaNames);
      void DeleteProperty(string SchemaName);
      object GetProperties(object SchemaNames);
      object GetProperty(string SchemaName);
      DateTime LocalTimeToUTC(DateTime Value);
      object Parent { get; }
        INameSpace Session { get; }
      object SetProperties(object SchemaNames, object Values);
      void SetProperty(string SchemaName, object Value);
      object StringToBinary(string Value);
      DateTime UTCToLocalTime(DateTime Value);
    }
}
