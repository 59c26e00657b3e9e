/*
 * Read-only view of one property definition: its name, type, display format and formula. Delete is
 * the only member that acts on it.
 */
using System;

namespace CydeTro
{
    public interface IUserDefinedProperty 
    {
        IApplication Application { get; }

        OlObjectClass Class { get; }

        void Delete();

        int DisplayFormat { get; }

        string Formula { get; }

        string Name { get; }

        object Parent { get; }

        INameSpace Session { get; }

        OlUserPropertyType Type { get; }
    }

}
