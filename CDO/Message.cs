namespace CDO
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A type-embedded view of the CDO message; only the members that are read are declared, and
    /// they are matched by DispId, not by their order.
    /// </summary>
    [Guid("CD000020-8B95-11D1-82DB-00C04FB1625D"), TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Message
    {
        string BCC
        {
            [DispId(0x64)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        string CC
        {
            [DispId(0x65)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        string From
        {
            [DispId(0x67)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        string Keywords
        {
            [DispId(0x68)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        string Organization
        {
            [DispId(0x6b)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        DateTime ReceivedTime
        {
            [DispId(0x6c)]
            get;
        }
        string ReplyTo
        {
            [DispId(0x6d)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        string Subject
        {
            [DispId(0x70)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        string To
        {
            [DispId(0x71)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        string TextBody
        {
            [DispId(0x72)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        string HTMLBody
        {
            [DispId(0x73)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// The attachments as a 1-based collection of body parts.
        /// </summary>
        IBodyParts Attachments
        {
            [DispId(0x74)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        string Sender
        {
            [DispId(0x75)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        IDataSource DataSource
        {
            [DispId(0x7c)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Returns the whole message, headers included, in its serialized form.
        /// </summary>
        [DispId(0x9f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ADODB.Stream GetStream();
    }
}
