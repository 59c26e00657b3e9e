/*
 * Pulls plain text out of a file through the Windows IFilter interface from query.dll. loadIFilter
 * asks the native loader for a filter that fits the path and returns null on any nonzero code.
 * IsParseable relies on that null test alone. Extract initializes the filter, walks its chunks and
 * joins every text piece with spaces, then releases the COM object in a finally block. EnumUtil
 * lists the values of an enum type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;
using System.Runtime.InteropServices;

namespace MelteVan
{
    #region The parser wrapper

    internal class DefaultParser
    {
        [DllImport("query.dll", CharSet = CharSet.Unicode)]
        static extern int LoadIFilter(string pwcsPath, [MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, ref IFilter ppIUnk);

        private static IFilter loadIFilter(string filename)
        {
            object outer = null;
            IFilter filter = null;
            // A nonzero code means no filter could be loaded for this path, so callers get null
            // instead of an exception.
            int code = LoadIFilter(filename, outer, ref filter);
            if (code != 0) return null;
            return filter;
        }

        // Initializes a new instance of the DefaultParser class.
        public DefaultParser()
        {
        }

        // Determines whether the specified filename is parseable.
        public static bool IsParseable(string filename)
        {
            bool parseable = loadIFilter(filename) != null;
            return parseable;
        }
        /// <summary>
        /// Extracts text from the file
        /// </summary>
        /// <param name="path">Path of the file</param>
        /// <returns>Content of the file</returns>
        public static string Extract(string path)
        {
            uint langID = 0;
            StringBuilder buffer = new StringBuilder();

            IFilter filter = null;
            try
            {
                filter = loadIFilter(path);
                // initialize the filter
                if (filter != null)
                {
                    STAT_CHUNK statChunk = new STAT_CHUNK();
                    IFILTER_INIT iFlags = IFILTER_INIT.CANON_PARAGRAPHS | IFILTER_INIT.HARD_LINE_BREAKS | IFILTER_INIT.CANON_HYPHENS | IFILTER_INIT.CANON_SPACES | IFILTER_INIT.APPLY_INDEX_ATTRIBUTES | IFILTER_INIT.APPLY_CRAWL_ATTRIBUTES | IFILTER_INIT.APPLY_OTHER_ATTRIBUTES | IFILTER_INIT.SEARCH_LINKS | IFILTER_INIT.FILTER_OWNED_VALUE_OK;
                    // A nonzero result from Init throws, but the finally block still releases the
                    // filter.
                    if (filter.Init(iFlags, 0, null, ref langID) != 0)
                        throw new Exception("Problem initializing an IFilter for:\n" + path + " \n\n");

                    // GetChunk returns 0 while chunks remain; any other code ends the loop.
                    while (filter.GetChunk(out statChunk) == 0)
                    {

                        // if it is a text chunk value (rather than a property)
                        // extract its text value out and put it in our string.
                        if (statChunk.flags == CHUNKSTATE.CHUNK_TEXT)
                        {
                            IFilterReturnCodes scode = IFilterReturnCodes.S_OK;
                            // One chunk's text can take several GetText calls; the loop stops on
                            // any code other than S_OK or FILTER_S_LAST_TEXT.
                            while (scode == IFilterReturnCodes.S_OK || scode == IFilterReturnCodes.FILTER_S_LAST_TEXT)
                            {
                                // GetText overwrites size, so it is reset to the full capacity
                                // before each call.
                                uint size = 65536;
                                StringBuilder sb = new StringBuilder((int)size);

                                scode = (IFilterReturnCodes)filter.GetText(ref size, sb);
                                if (size > 0)
                                {
                                    if (sb.Length > 0)
                                    {
                                        // Clamping size to the builder's length keeps ToString in
                                        // range: with size 120 and a length of 100, 100 characters
                                        // are copied.
                                        if (sb.Length < size)
                                        {
                                            size = (uint)sb.Length;
                                        }
                                        buffer.Append(sb.ToString(0, (Int32)size));
                                        // The space keeps the text of consecutive pieces and
                                        // chunks apart in the result.
                                        buffer.Append(" ");
                                    }
                                }
                            }
                        }
                    }

                }

            }
            finally
            {
                if (filter != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(filter);
                    // The collection and the wait for finalizers both finish before Extract
                    // returns.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }

            // The result is empty when no filter loaded or no text piece held characters.
            return buffer.ToString();
        }

        public static class EnumUtil
        {
            public static IEnumerable<T> GetValues<T>()
            {
                // Cast turns the untyped array from Enum.GetValues into a typed sequence.
                return Enum.GetValues(typeof(T)).Cast<T>();
            }
        }
    }
    #endregion
}
