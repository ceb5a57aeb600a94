/*
 * The writer half of Disk.CopyFileMultithreaded. Execute runs on its own thread and writes the
 * chunks that the FileReadThread queues, in order, to the target. Disk polls BytesWritten and
 * TotalBytesCopied from its own thread to report progress. On an error the writer logs it and
 * cancels the reader, so that neither thread waits for the other.
 */
using System;
using System.IO;
using System.Threading;

using TalriRix.Library.Logging;

namespace TalriRix.Library.Common.Disk
{
    public class WriteThread
    {
        private readonly string targetFile;
        private readonly FileReadThread reader;
        private long bytesWritten;
        private long totalBytesCopied;

        public WriteThread(string targetFile, long totalBytesCopied, FileReadThread reader)
        {
            this.targetFile = targetFile;
            this.totalBytesCopied = totalBytesCopied;
            this.reader = reader;
        }

        /// <summary>
        /// This file's bytes written so far.
        /// </summary>
        public long BytesWritten
        {
            get { return Interlocked.Read(ref bytesWritten); }
        }

        /// <summary>
        /// The running total given to the constructor plus this file's bytes written so far.
        /// </summary>
        public long TotalBytesCopied
        {
            get { return Interlocked.Read(ref totalBytesCopied); }
        }

        /// <summary>
        /// True when every byte of the source was written.
        /// </summary>
        public bool Result { get; private set; }

        /// <summary>
        /// The writer thread's body.
        /// </summary>
        public void Execute()
        {
            try
            {
                using (FileStream fsDestination = new FileStream(targetFile, FileMode.Create))
                {
                    byte[] chunk;
                    while ((chunk = reader.TakeChunk()) != null)
                    {
                        fsDestination.Write(chunk, 0, chunk.Length);
                        Interlocked.Add(ref bytesWritten, chunk.Length);
                        Interlocked.Add(ref totalBytesCopied, chunk.Length);
                    }
                }
                // TakeChunk returns null only after the reader has ended, so its Result is final.
                Result = reader.Result && (BytesWritten == reader.SourceFileLength);
            }
            catch (Exception ex)
            {
                ErrorLogger.WriteExceptionToLog(ex);
                reader.Cancel();
            }
        }
    }
}
