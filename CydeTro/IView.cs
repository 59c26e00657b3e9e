/*
 * A folder view. Filter, Name, Language, XML and LockUserChanges can be set, while Apply, Save,
 * Reset, Copy and Delete act on the view.
 */
using System;

namespace CydeTro
{
    public interface IView 
    {
        IApplication Application { get; }

        void Apply();

        OlObjectClass Class { get; }

        /// <summary>
        /// Leaving out SaveOption gives olViewSaveOptionThisFolderEveryone, the value 0 of
        /// OlViewSaveOption.
        /// </summary>
        IView Copy(string Name, OlViewSaveOption SaveOption = OlViewSaveOption.olViewSaveOptionThisFolderEveryone);

        void Delete();

        string Filter
        { get; set; } 
        void GoToDate(DateTime Date);

        string Language
        { get; set; } 
        bool LockUserChanges
        { get; set; } 
        string Name
        { get; set; } 
        object Parent { get; }

        void Reset();

        void Save();

        /// <summary>
        /// Get-only here; a save option is chosen through the argument of Copy or IViews.Add.
        /// </summary>
        OlViewSaveOption SaveOption { get; }

        INameSpace Session { get; }

        bool Standard { get; }

        OlViewType ViewType { get; }

        string XML
        { get; set; } 
    }

}
