/*
 * Declares the managed form of the Windows IFilter COM interface and the flag enums and structs
 * its methods exchange. Field order, widths and enum values must mirror the native definitions,
 * because the interop marshaller copies these structs field by field and passes enum values
 * straight to native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MelteVan
{
    /// <summary>
    /// Bit flags: each member is a distinct power of two, so chunk states can be combined with
    /// bitwise OR.
    /// </summary>
    [Flags]
    internal enum CHUNKSTATE
    {
        CHUNK_TEXT = 1,
        CHUNK_VALUE = 2,
        CHUNK_FILTER_OWNED_VALUE = 4
    }

    /// <summary>
    /// The codes that IFilter.GetText returns; each value must match the Windows definition.
    /// </summary>
    internal enum IFilterReturnCodes
    {
        S_OK = 0,
        FILTER_S_LAST_TEXT = 0x00041709
    }

    internal enum CHUNK_BREAKTYPE
    {
        CHUNK_NO_BREAK = 0,
        CHUNK_EOW = 1,
        CHUNK_EOS = 2,
        CHUNK_EOP = 3,
        CHUNK_EOC = 4
    }

    /// <summary>
    /// Flags passed to Init. The members are listed out of numeric order, but each one is a
    /// separate bit, so any set of them can be ORed together.
    /// </summary>
    [Flags]
    internal enum IFILTER_INIT : uint
    {
        NONE = 0,
        CANON_PARAGRAPHS = 1,
        HARD_LINE_BREAKS = 2,
        CANON_HYPHENS = 4,
        CANON_SPACES = 8,
        APPLY_INDEX_ATTRIBUTES = 16,
        APPLY_CRAWL_ATTRIBUTES = 256,
        APPLY_OTHER_ATTRIBUTES = 32,
        INDEXING_ONLY = 64,
        SEARCH_LINKS = 128,
        FILTER_OWNED_VALUE_OK = 512
    }

    internal struct FILTERREGION
    {
        public uint idChunk;
        public uint cwcStart;
        public uint cwcExtent;
    }

    internal struct PROPSPEC
    {
        public uint ulKind;
        private PROPSPECUNION data;

        /// <summary>
        /// propid and lpwstr share offset 0 in the private union, so writing one overwrites the
        /// other; ulKind says which of the two holds a meaningful value.
        /// </summary>
        public uint propid { get { return data.propid; } set { data.propid = value; } }

        public IntPtr lpwstr { get { return data.lpwstr; } set { data.lpwstr = value; } }

        [StructLayout(LayoutKind.Explicit)]
        private struct PROPSPECUNION
        {
            [FieldOffset(0)]
            public uint propid;
            [FieldOffset(0)]
            public IntPtr lpwstr;
        }
    }

    internal struct FULLPROPSPEC
    {
        public Guid guidPropSet;
        public PROPSPEC psProperty;
    }

    internal struct STAT_CHUNK
    {
        public uint idChunk;
        /// <summary>
        /// U4 keeps the enum field 4 bytes wide so the struct layout matches the native STAT_CHUNK.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public CHUNK_BREAKTYPE breakType;
        [MarshalAs(UnmanagedType.U4)]
        public CHUNKSTATE flags;
        public uint locale;
        [MarshalAs(UnmanagedType.Struct)]
        public FULLPROPSPEC attribute;
        public uint idChunkSource;
        public uint cwcStartSource;
        public uint cwcLenSource;
    }

    [ComImport]
    [Guid("89BCB740-6119-101A-BCB7-00DD010655AF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IFilter
    {
        /// <summary>
        /// PreserveSig returns the raw HRESULT as an int instead of throwing, so callers must test
        /// the code themselves. GetValue and BindRegion lack it, so their failures surface as
        /// exceptions.
        /// </summary>
        [PreserveSig]
        int Init([MarshalAs(UnmanagedType.U4)] IFILTER_INIT grfFlags, uint cAttributes, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] FULLPROPSPEC[] aAttributes, ref uint pdwFlags);

        [PreserveSig]
        int GetChunk(out STAT_CHUNK pStat);

        /// <summary>
        /// pcwcBuffer goes in as the buffer size in characters and comes back as the number of
        /// characters written.
        /// </summary>
        [PreserveSig]
        int GetText(ref uint pcwcBuffer, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder buffer);

        void GetValue(ref IntPtr ppPropValue);

        void BindRegion([MarshalAs(UnmanagedType.Struct)] FILTERREGION origPos, ref Guid riid, ref IntPtr ppunk);
    }
}
