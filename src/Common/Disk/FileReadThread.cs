/*
 * The reader half of Disk.CopyFileMultithreaded. Execute runs on its own thread, reads the source
 * in chunks of Disk.CopyChunkSize bytes and queues them for the WriteThread, which takes them with
 * TakeChunk. At most MaxQueuedChunks chunks wait in the queue, so the reader pauses while the
 * writer catches up. A writer that fails calls Cancel, so that the reader never waits for room
 * that will not come.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using TalriRix.Library.Logging;

namespace TalriRix.Library.Common.Disk
{
    public class FileReadThread
    {
        private const int MaxQueuedChunks = 4;

        private readonly string sourceFile;
        private readonly Queue<byte[]> chunks = new Queue<byte[]>();
        private long sourceFileLength;
        private bool finished;
        private bool cancelled;

        public FileReadThread(string sourceFile)
        {
            this.sourceFile = sourceFile;
        }

        /// <summary>
        /// The source's length in bytes, 0 until the source is open.
        /// </summary>
        public long SourceFileLength
        {
            get { return Interlocked.Read(ref sourceFileLength); }
        }

        /// <summary>
        /// True when the whole source was read and queued.
        /// </summary>
        public bool Result { get; private set; }

        /// <summary>
        /// The reader thread's body.
        /// </summary>
        public void Execute()
        {
            try
            {
                using (FileStream fsSource = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
                {
                    Interlocked.Exchange(ref sourceFileLength, fsSource.Length);
                    long totalRead = 0;
                    int iBytesRead;
                    do
                    {
                        byte[] byBuffer = new byte[Disk.CopyChunkSize];
                        iBytesRead = fsSource.Read(byBuffer, 0, byBuffer.Length);
                        if (iBytesRead > 0)
                        {
                            Array.Resize(ref byBuffer, iBytesRead);
                            lock (chunks)
                            {
                                while (chunks.Count >= MaxQueuedChunks && !cancelled)
                                {
                                    Monitor.Wait(chunks);
                                }
                                if (cancelled)
                                {
                                    return;
                                }
                                chunks.Enqueue(byBuffer);
                                Monitor.PulseAll(chunks);
                            }
                            totalRead += iBytesRead;
                        }
                    } while (iBytesRead > 0);

                    Result = (totalRead == fsSource.Length);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.WriteExceptionToLog(ex);
            }
            finally
            {
                lock (chunks)
                {
                    finished = true;
                    Monitor.PulseAll(chunks);
                }
            }
        }

        /// <summary>
        /// Returns the next chunk in the order read, waiting for it if needed, or null once the
        /// reader has ended and the queue is empty.
        /// </summary>
        internal byte[] TakeChunk()
        {
            lock (chunks)
            {
                while (chunks.Count == 0 && !finished)
                {
                    Monitor.Wait(chunks);
                }
                if (chunks.Count == 0)
                {
                    return null;
                }
                byte[] chunk = chunks.Dequeue();
                Monitor.PulseAll(chunks);
                return chunk;
            }
        }

        /// <summary>
        /// Stops the reader: called by the writer when it cannot go on.
        /// </summary>
        internal void Cancel()
        {
            lock (chunks)
            {
                cancelled = true;
                chunks.Clear();
                Monitor.PulseAll(chunks);
            }
        }
    }
}
