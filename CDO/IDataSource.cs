namespace CDO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A type-embedded view of the CDO data source, through which a message is bound to the object
    /// it is read from.
    /// </summary>
    [Guid("CD000029-8B95-11D1-82DB-00C04FB1625D"), TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDataSource
    {
        /// <summary>
        /// InterfaceName names the interface of Source, e.g. "_Stream" for an ADODB stream.
        /// </summary>
        [DispId(0x28b)]
        void OpenObject([In, MarshalAs(UnmanagedType.IUnknown)] object Source, [In, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
        [DispId(0x28e)]
        void Save();
    }
}
