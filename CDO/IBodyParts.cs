namespace CDO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A type-embedded view of the CDO body part collection; its indexes start at 1.
    /// </summary>
    [Guid("CD000023-8B95-11D1-82DB-00C04FB1625D"), TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBodyParts
    {
        int Count
        {
            [DispId(1)]
            get;
        }
        IBodyPart this[int Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
