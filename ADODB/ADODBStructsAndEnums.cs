/*
 * Declares the COM interop types needed to work with an ADODB stream from managed code. It holds
 * the connect-mode, open-option and stream-type enums and the _Stream dispatch interface, which
 * Stream extends. The Guid and TypeIdentifier on each type let the runtime treat it as the same
 * type as any other embedded copy from that library scope. The enums are the argument types of
 * Open and of the Type property.
 */
namespace ADODB
{
    using System.Runtime.InteropServices;

    [Guid("00000521-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier("b691e011-1797-432e-907a-4d8c69339129", "ADODB.ConnectModeEnum")]
    public enum ConnectModeEnum
    {
        adModeUnknown = 0,
        adModeRead = 1,
        adModeWrite = 2,
        adModeReadWrite = 3,
        adModeShareDenyRead = 4,
        adModeShareDenyWrite = 8,
        adModeShareExclusive = 12,
        adModeShareDenyNone = 16,
        adModeRecursive = 4194304
    }

    [TypeIdentifier("b691e011-1797-432e-907a-4d8c69339129", "ADODB.StreamOpenOptionsEnum")]
    [Guid("0000057A-0000-0010-8000-00AA006D2EA4")]
    public enum StreamOpenOptionsEnum
    {
        adOpenStreamUnspecified = -1,
        adOpenStreamAsync = 1,
        adOpenStreamFromRecord = 4
    }

    [Guid("00000576-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier("b691e011-1797-432e-907a-4d8c69339129", "ADODB.StreamTypeEnum")]
    public enum StreamTypeEnum
    {
        adTypeBinary = 1,
        adTypeText = 2
    }

    [ComImport]
    [Guid("00000565-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Stream
    {
        int Size
        {
            [DispId(1)]
            get;
        }
        StreamTypeEnum Type
        {
            [DispId(4)]
            get;
            [DispId(4)]
            [param: In]
            set;
        }
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Read([In] int NumBytes = -1);
        [DispId(10)]
        void Open([In, Optional, MarshalAs(UnmanagedType.Struct)] object Source, [In] ConnectModeEnum Mode = ConnectModeEnum.adModeUnknown, [In] StreamOpenOptionsEnum Options = StreamOpenOptionsEnum.adOpenStreamUnspecified, [In, MarshalAs(UnmanagedType.BStr)] string UserName = "", [In, MarshalAs(UnmanagedType.BStr)] string Password = "");
        [DispId(11)]
        void Close();
        [DispId(16)]
        void Flush();
        [DispId(18)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// The type the ADODB stream object is used through. It adds nothing to _Stream and carries the
    /// same Guid.
    /// </summary>
    [ComImport]
    [Guid("00000565-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    public interface Stream : _Stream
    {
    }
}
