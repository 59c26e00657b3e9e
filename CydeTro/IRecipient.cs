/*
 * Declares one message recipient, with its address, resolved address entry, display type,
 * free/busy lookup and tracking status.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IRecipient

    {
      /// <summary>
      /// Instance exposes an untyped object alongside the typed members.
      /// </summary>
      object Instance { get; }
        string Address { get; }
        IAddressEntry AddressEntry { get; set; }
        IApplication Application { get; }
        string AutoResponse { get; set; }
        OlObjectClass Class { get; }
        void Delete();
        OlDisplayType DisplayType { get; }
        string EntryID { get; }
        /// <summary>
        /// FreeBusy returns a string; Start and MinPerChar are required, and CompleteFormat can be
        /// omitted.
        /// </summary>
        string FreeBusy(DateTime Start, int MinPerChar, [Optional] object CompleteFormat);
        int Index { get; }
        OlResponseStatus MeetingResponseStatus { get; }
        string Name { get; }
        object Parent { get; }
        IPropertyAccessor PropertyAccessor { get; }
        /// <summary>
        /// Resolve returns a bool outcome, and Resolved can be read afterwards.
        /// </summary>
        bool Resolve();
        bool Resolved { get; }
      bool Sendable { get; set; }
        INameSpace Session { get; }
      OlTrackingStatus TrackingStatus { get; set; }
      DateTime TrackingStatusTime { get; set; }
      int Type { get; set; }
    }
}
