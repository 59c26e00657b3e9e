/*
 * Declares the dispatch interface for a CDO message body part. Through it a caller reads or sets
 * the media type, reads the file name and gets the decoded content as an ADODB.Stream, which is
 * declared alongside the ADODB enums.
 */
namespace CDO
{
    using System.Runtime.InteropServices;

    [Guid("CD000021-8B95-11D1-82DB-00C04FB1625D"), TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBodyPart
    {
        string ContentMediaType
        {
            [DispId(0xca)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0xca)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        string FileName
        {
            [DispId(0xcd)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(0xfd)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ADODB.Stream GetDecodedContentStream();
    }
}
