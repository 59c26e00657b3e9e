using System;
using System.Collections.Generic;
using System.IO;

namespace CydeTro
{
    /// <summary>
    /// Reads a mail container in mbox form (.mbx). Every message starts with a separator line that
    /// begins with "From "; a line of a message that begins with "From " is stored quoted as
    /// ">From " (or with more '>' in front). Parse records where each message lies in the file,
    /// Extract writes one message out as an .eml file. The container file is only open inside
    /// Parse and Extract, so nothing stays open between the calls.
    /// </summary>
    internal class MailContainer : IDisposable
    {
        #region Constants

        private const int bufferSize = 65536;

        #endregion

        #region Private Variables

        private static readonly byte[] separatorStart = System.Text.Encoding.ASCII.GetBytes("From ");
        private string fileName = string.Empty;
        /// <summary>
        /// One entry for each message, in the order of the file.
        /// </summary>
        private List<ContainerItem> containerItems = new List<ContainerItem>();

        #endregion

        #region Public Properties

        /// <summary>
        /// Name of the container file, as it was passed to Parse.
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Splits the container into its messages. A message runs from the line after its separator
        /// line up to the next separator line or the end of the file; text before the first
        /// separator line belongs to no message. Each message is kept as segments (offset, length)
        /// of the file, which leave out the separator line and the first '>' of every quoted
        /// "From " line. Returns the number of messages, 0 when the file cannot be read.
        /// </summary>
        public int Parse(string fileName)
        {
            int bytesRead = 0;
            int position = 0;
            int lineStart = 0;
            int segmentStart = 0;
            int matchedLength = 0;
            int quoteCount = 0;
            bool lineStartChecked = false;
            bool isSeparatorLine = false;
            byte currentByte = 0;
            byte[] buffer = null;
            ContainerItem currentItem = null;

            this.fileName = fileName;
            this.containerItems.Clear();

            try
            {
                buffer = new byte[bufferSize];
                using (FileStream containerStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    while ((bytesRead = containerStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // position is the file offset of buffer[i].
                        for (int i = 0; i < bytesRead; i++, position++)
                        {
                            currentByte = buffer[i];

                            // The start of each line is compared with "From ", after any number
                            // of '>'; the first byte that does not fit decides the line.
                            if (!lineStartChecked)
                            {
                                if (matchedLength == 0 && currentByte == (byte)'>')
                                {
                                    quoteCount++;
                                }
                                else if (currentByte == separatorStart[matchedLength])
                                {
                                    matchedLength++;
                                    if (matchedLength == separatorStart.Length)
                                    {
                                        lineStartChecked = true;
                                        if (quoteCount == 0)
                                        {
                                            // A separator line ends the message before it. The
                                            // next message starts after the end of this line.
                                            if (currentItem != null)
                                            {
                                                AddSegment(currentItem, segmentStart, lineStart);
                                                this.containerItems.Add(currentItem);
                                                currentItem = null;
                                            }
                                            isSeparatorLine = true;
                                        }
                                        else if (currentItem != null)
                                        {
                                            // The first '>' of a quoted line is left out.
                                            AddSegment(currentItem, segmentStart, lineStart);
                                            segmentStart = lineStart + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    lineStartChecked = true;
                                }
                            }

                            if (currentByte == (byte)'\n')
                            {
                                if (isSeparatorLine)
                                {
                                    currentItem = new ContainerItem();
                                    segmentStart = position + 1;
                                    isSeparatorLine = false;
                                }
                                lineStart = position + 1;
                                matchedLength = 0;
                                quoteCount = 0;
                                lineStartChecked = false;
                            }
                        }
                    }
                }

                // The last message ends with the file.
                if (currentItem != null)
                {
                    AddSegment(currentItem, segmentStart, position);
                    this.containerItems.Add(currentItem);
                    currentItem = null;
                }
            }
            catch
            {
                this.containerItems.Clear();
            }

            return this.containerItems.Count;
        }

        /// <summary>
        /// Number of messages found by the last Parse.
        /// </summary>
        public int CountItems()
        {
            return this.containerItems.Count;
        }

        /// <summary>
        /// Writes the message at the zero-based index to fileName, replacing a file of that name.
        /// Returns false when the index is out of range or the file cannot be read or written.
        /// </summary>
        public bool Extract(int index, string fileName)
        {
            bool isExtracted = false;
            int bytesRead = 0;
            int remainingLength = 0;
            byte[] buffer = null;

            if (index >= 0 && index < this.containerItems.Count)
            {
                try
                {
                    buffer = new byte[bufferSize];
                    using (FileStream containerStream = new FileStream(this.fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (FileStream messageStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        foreach (KeyValuePair<int, int> segment in this.containerItems[index].Segments)
                        {
                            containerStream.Seek(segment.Key, SeekOrigin.Begin);
                            remainingLength = segment.Value;
                            while (remainingLength > 0 &&
                                (bytesRead = containerStream.Read(buffer, 0, Math.Min(remainingLength, buffer.Length))) > 0)
                            {
                                messageStream.Write(buffer, 0, bytesRead);
                                remainingLength -= bytesRead;
                            }
                        }
                    }
                    isExtracted = true;
                }
                catch
                {
                    isExtracted = false;
                }
            }

            return isExtracted;
        }

        /// <summary>
        /// Drops the parsed messages; no file is held open that would need closing.
        /// </summary>
        public void Dispose()
        {
            this.containerItems.Clear();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds the part of the file from start up to (not including) end; an empty part is not
        /// added.
        /// </summary>
        private void AddSegment(ContainerItem containerItem, int start, int end)
        {
            if (end > start)
            {
                containerItem.Segments.Add(new KeyValuePair<int, int>(start, end - start));
            }
        }

        #endregion
    }
}
