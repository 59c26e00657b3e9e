using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;
using ICSharpCode.SharpZipLib.Zip;

namespace MelteVan
{
    /// <summary>
    /// Search file in windows file system
    /// <para>
    /// Is using native WinAPI search and SearchAPI classes
    /// </para>
    /// </summary>
    public class WindowsSearch
    {
        #region Properties (2)

        /// <summary>
        /// Gets or sets the search configuration
        /// </summary>
        internal static ISearchConfiguration SearchConfiguration
        {
            // Read-only view of Common.SearchConfiguration; the configuration is replaced there.
            get { return Common.SearchConfiguration; }
        }

        /// <summary>
        /// Indicates if current search should be aborted
        /// </summary>
        internal static bool AbortSearch
        {
            // Forwards to Common.AbortSearch, the same flag the content search classes read, so
            // setting it here also stops a running container scan.
            get
            {
                return Common.AbortSearch;
            }
            set
            {
                Common.AbortSearch = value;
            }
        }

        #endregion Properties
    }
}
