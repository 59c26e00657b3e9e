/*
 * Plain value bundle that DocumentParser fills from one PDF; date fields hold DateTime.MinValue
 * when the file gives no date.
 */
using System;

namespace LanmeNia
{
    public struct DocumentInformation
    {
        public bool IsEncrypted;
        public int NumberOfPages;
        public decimal Version;
        public string Title;
        public string Subject;
        public string KeyWords;
        public string Author;
        public string Creator;
        public string Producer;
        public string TextContent;
        public DateTime CreationDate;
        public DateTime ModificationDate;
    }
}
