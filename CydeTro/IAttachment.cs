/*
 * Declares one attachment: its file and display names, path, position, size, type and block level.
 * It also has methods to save it to a path, get a temporary file path or delete it.
 */
namespace CydeTro
{
    using System;

    /// <summary>
    /// Extends IDisposable, so an attachment can be used in a using statement, and whoever holds
    /// one should call Dispose once done with it.
    /// </summary>
    public interface IAttachment : IDisposable
    {
        IApplication Application
        {
            get;
        }
        OlAttachmentBlockLevel BlockLevel
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        void Delete();
        string DisplayName
        {
            get;
            set;
        }
        string FileName
        {
            get;
        }
        string GetTemporaryFilePath();
        int Index
        {
            get;
        }
        object MAPIOBJECT
        {
            get;
        }
        object Parent
        {
            get;
        }
        string PathName
        {
            get;
        }
        int Position
        {
            get;
            set;
        }
        IPropertyAccessor PropertyAccessor
        {
            get;
        }
        void SaveAsFile(string Path);
        INameSpace Session
        {
            get;
        }
        int Size
        {
            get;
        }
        OlAttachmentType Type
        {
            get;
        }
    }
}
