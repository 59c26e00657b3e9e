/*
 * Declares the contracts for categories, category rule conditions and table columns and their
 * formats. These are interfaces only, so every behaviour lives in the implementing types. Each
 * contract carries the same back-references (Application, Class, Parent, Session), so any of these
 * objects can reach its owning application and session.
 */
using System;
using System.Collections.Generic;

namespace CydeTro
{
    public interface ICategory
    {
        IApplication Application { get; }
        /// <summary>
        /// The three colour values are plain uint numbers, unlike the settable Color property,
        /// which uses the OlCategoryColor enum.
        /// </summary>
        uint CategoryBorderColor { get; }
        uint CategoryGradientBottomColor { get; }
        uint CategoryGradientTopColor { get; }
        string CategoryID { get; }
        OlObjectClass Class { get; }
        /// <summary>
        /// Color, Name and ShortcutKey are the only settable members of ICategory; the ID and the
        /// colour numbers can only be read.
        /// </summary>
        OlCategoryColor Color
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        object Parent { get; }
        INameSpace Session { get; }
        OlCategoryShortcutKey ShortcutKey
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Describes a rule condition that matches on categories.
    /// </summary>
    public interface ICategoryRuleCondition
    {
        IApplication Application { get; }
        /// <summary>
        /// Categories is typed object, so the interface does not fix what shape the category list
        /// takes.
        /// </summary>
        object Categories { get; set; }
        OlObjectClass Class { get; }
        OlRuleConditionType ConditionType { get; }

        bool Enabled
        {
            get;
            set;
        }

        object Parent { get; }
        INameSpace Session { get; }
        
    }

    public interface IColumn
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        string Name { get; }
        object Parent { get; }
        INameSpace Session { get; }
    }
    public interface IColumnFormat
    {
        OlAlign Align { get; set; }
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int FieldFormat { get; set; }
        OlUserPropertyType FieldType { get; }
        String Label { get; set; }
        Object Parent { get; }
        INameSpace Session { get; }
        int Width { get; set; }
    }
    /// <summary>
    /// A column collection that supports adding by name and removing by index or all at once.
    /// </summary>
    public interface IColumns
    {
        /// <summary>
        /// Add takes only a name and returns the new IColumn.
        /// </summary>
        IColumn Add(string Name);
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        System.Collections.IEnumerator GetEnumerator();
        object Parent { get; }
        void Remove(object Index);
        void RemoveAll();
        INameSpace Session { get; }
        /// <summary>
        /// The index is typed object, so the interface leaves open what kind of key the
        /// implementation accepts.
        /// </summary>
        IColumn this[object Index] { get; }

    }

}
