/*
 * Declares the top-level application contract, the root that the other interfaces here reach
 * through their Application property. From it a caller gets the namespace, explorers, inspectors,
 * reminders and time zones, creates items, starts searches and quits.
 */
using System;

namespace CydeTro
{
    using System.Runtime.InteropServices;
    public interface IApplication
    {
        IExplorer ActiveExplorer();
        IInspector ActiveInspector();
        object ActiveWindow();
        ISearch AdvancedSearch(string Scope, [Optional] object Filter, [Optional] object SearchSubFolders, [Optional] object Tag);
        IAnswerWizard AnswerWizard
        {
            get;
        }
        IApplication Application
        {
            get;
        }
        IAssistance Assistance
        {
            get;
        }
        IAssistant Assistant
        {
            get;
        }
        ICOMAddIns COMAddIns
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        object CopyFile(string FilePath, string DestFolderPath);
        /// <summary>
        /// CreateItem and CreateItemFromTemplate both return object, so callers must cast the
        /// result to a concrete item interface before use.
        /// </summary>
        object CreateItem(OlItemType ItemType);
        object CreateItemFromTemplate(string TemplatePath, [Optional] object InFolder);
        object CreateObject(string ObjectName);
        string DefaultProfileName
        {
            get;
        }
        IExplorers Explorers
        {
            get;
        }
        MsoFeatureInstall FeatureInstall
        {
            get;
            set;
        }
        /// <summary>
        /// GetNamespace takes the namespace kind as a string. Session also exposes an INameSpace,
        /// and nothing here says whether the two give the same instance.
        /// </summary>
        INameSpace GetNamespace(string Type);
        /// <summary>
        /// Returns its result through the ref argument, so the caller must pass a variable to
        /// receive it.
        /// </summary>
        void GetNewNickNames(ref object pvar);
        object GetObjectReference(object Item, OlReferenceType ReferenceType);
        IInspectors Inspectors
        {
            get;
        }
        bool IsSearchSynchronous(string LookInFolders);
        bool IsTrusted
        {
            get;
        }
        ILanguageSettings LanguageSettings
        {
            get;
        }
        string Name
        {
            get;
        }
        object Parent
        {
            get;
        }
        IPickerDialog PickerDialog
        {
            get;
        }
        string ProductCode
        {
            get;
        }
        void Quit();
        void RefreshFormRegionDefinition(string RegionName);
        IReminders Reminders
        {
            get;
        }
        INameSpace Session
        {
            get;
        }
        ITimeZones TimeZones
        {
            get;
        }
        string Version
        {
            get;
        }
    }
}
