using System;
using System.IO;
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// Stand-in for the ADODB stream object (CLSID 00000566-0000-0010-8000-00AA006D2EA4), a Windows
    /// COM library that MessageReader creates by its CLSID. Where COM activation is not available,
    /// ComObject.GetTypeFromCLSID gives this class. The stream's data are held in memory. It has
    /// only the members that MessageReader and the CDO stand-in (CdoMessage.cs) call.
    /// </summary>
    [Guid("00000566-0000-0010-8000-00AA006D2EA4")]
    public class StreamClass : Stream
    {
        private byte[] data;
        private int position;

        public StreamClass()
        {
            this.Type = StreamTypeEnum.adTypeText;
        }

        internal StreamClass(byte[] data)
        {
            this.Type = StreamTypeEnum.adTypeBinary;
            this.data = data;
        }

        public int Size
        {
            get { return GetData().Length; }
        }

        public StreamTypeEnum Type { get; set; }

        /// <summary>
        /// Reads from the current position; NumBytes -1 reads to the end of the stream.
        /// </summary>
        public object Read(int NumBytes = -1)
        {
            byte[] bytes = GetData();
            int count = NumBytes < 0 ? bytes.Length - this.position : Math.Min(NumBytes, bytes.Length - this.position);
            byte[] result = new byte[count];

            Array.Copy(bytes, this.position, result, 0, count);
            this.position += count;
            return result;
        }

        /// <summary>
        /// Opens an empty stream; a Source to open from is not read.
        /// </summary>
        public void Open(object Source, ConnectModeEnum Mode = ConnectModeEnum.adModeUnknown, StreamOpenOptionsEnum Options = StreamOpenOptionsEnum.adOpenStreamUnspecified, string UserName = "", string Password = "")
        {
            this.data = new byte[0];
            this.position = 0;
        }

        public void Close()
        {
            GetData();
            this.data = null;
        }

        /// <summary>
        /// The data are held in memory, so there is nothing to write out.
        /// </summary>
        public void Flush()
        {
            GetData();
        }

        public void LoadFromFile(string FileName)
        {
            GetData();
            this.data = File.ReadAllBytes(FileName);
            this.position = 0;
        }

        private byte[] GetData()
        {
            if (this.data == null)
            {
                throw new InvalidOperationException("The stream is closed.");
            }
            return this.data;
        }
    }
}
