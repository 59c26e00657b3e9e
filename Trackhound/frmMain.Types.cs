using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Trackhound.Properties;
using CydeTro;
using WelneVex;
using MelteVan;


namespace Trackhound
{
    public partial class frmMain : Form
    {

        // Klasse f³r die ausf³hrlichen Suchergebnissinformationen
        private struct SearchResultInfo
        {
            /// <summary>
            /// Set when the user stops the search, so the reported counts cover only the part
            /// already scanned.
            /// </summary>
            public bool SearchAborted;
            public long NumberOfFoundElements;
            public long NumberOfFoundFiles;
            public long NumberOfHits;
            public long NumberOfExtractedFiles;
        }

        // Gr, ssen-Limitation f³r Dateibasierte Auswirkungen der Angabe der max. Suchdateigr,  sse
        enum FileSizeLimitation
        {
            /// <summary>
            /// No size limit is given; the order of the following members runs from smallest to
            /// largest limit.
            /// </summary>
            IsEmpty,
            MaxSize100KB,
            MaxSize1MB,
            MaxSize16MB,
            GreaterThan16MB,
            GreaterThan128MB,
            GreaterThan1GB
        }

        // Indexwerte zu den Symbolen f³r die Darstehung im Ergebnisbaum
        enum ImageListitem
        {
            /// <summary>
            /// Members must stay in the order of the images in the result tree's image list, since
            /// each value is used as an index.
            /// </summary>
            Folder,
            File,
            ZipFile
        }
        // Index zu den Spalten in der Ergebnisanzeige
        enum ResultListColumns
        {
            /// <summary>
            /// Members must stay in the column order of the result list, since each value is used
            /// as a column index.
            /// </summary>
            Pathname,
            Username,
            Subject,
            Filename,
            Date,
            Size,
            Classification,
            Expression,
            Content,
            Comment,
        }
    }
}
