/*
 * Declares a note item: a body and read-only Subject, a colour, and an on-screen rectangle given
 * by Left, Top, Width and Height. It also declares the usual item lifecycle of save, copy, move,
 * display, print and delete, plus conflict and download state.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface INoteItem

    {
        IApplication Application { get; }
        bool AutoResolvedWinner { get; }
        string Body { get; set; }
          string Categories { get; set; }
        OlObjectClass Class { get; }
        void Close(OlInspectorClose SaveMode);
        OlNoteColor Color { get; set; }
        IConflicts Conflicts { get; }
        object Copy();
        DateTime CreationTime { get; }
        void Delete();
      void Display([Optional] object Modal);
        OlDownloadState DownloadState { get; }
        string EntryID { get; }
        IInspector GetInspector { get; }
          /// <summary>
          /// Height, Left, Top and Width are plain settable ints; the interface does not constrain
          /// their range.
          /// </summary>
          int Height { get; set; }
        bool IsConflict { get; }
        IItemProperties ItemProperties { get; }
        DateTime LastModificationTime { get; }
          int Left { get; set; }
      ILinks Links { get; }
      OlRemoteStatus MarkForDownload { get; set; }
        string MessageClass { get; set; }
        object Move(IMAPIFolder DestFldr);
        object Parent { get; }
        void PrintOut();
        IPropertyAccessor PropertyAccessor { get; }
        void Save();
      void SaveAs(string Path, [Optional] object Type);
        bool Saved { get; }
        INameSpace Session { get; }
        int Size { get; }
        /// <summary>
        /// Subject is get-only here, while Body is settable.
        /// </summary>
        string Subject { get; }
          int Top { get; set; }
          int Width { get; set; }
    }
}
