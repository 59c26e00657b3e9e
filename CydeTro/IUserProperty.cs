/*
 * One user property whose Value, Formula, ValidationFormula and ValidationText can be set. Name
 * and Type are get-only.
 */
using System;

namespace CydeTro
{
    public interface IUserProperty 
    {
        IApplication Application { get; }

        OlObjectClass Class { get; }

        void Delete();

        string Formula
        { get; set; } 
        bool IsUserProperty { get; }

        string Name { get; }

        object Parent { get; }

        INameSpace Session { get; }

        OlUserPropertyType Type { get; }

        string ValidationFormula
        { get; set; } 
        string ValidationText
        { get; set; } 
        /// <summary>
        /// Value is typed object, so its contents depend on Type and need a cast when read.
        /// </summary>
        object Value
        { get; set; } 
    }

}
