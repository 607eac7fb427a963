/*
 * Declares the state, events and event-argument types of a download client: fields for the target
 * file stream, total length, bytes done, buffer size, thread count and completion and stop flags,
 * plus four events for progress, start, completion and error. DownloadState exposes the state
 * field read-only. Stop only sets the isStopped flag and does nothing else itself. DownloadPart
 * describes one ranged piece of a download.
 */
using System;
using System.IO;

namespace Selbeza
{
    internal partial class DownloadClient
    {
        private FileStream fileStream;
        private long fileLength;
        private long bytesDownloaded;
        private int bufferSize;
        private int threadCount;
        private bool isCompleted;
        private bool isStopped;
        private object syncRoot;
        private int downloadState;

        public event DownLoadProcessEventHandler DownLoadProcess;
        public event DownLoadBeginEventHandler DownLoadBegin;
        public event DownLoadCompleteEventHandler DownLoadComplete;
        public event DownLoadErrorEventHandler DownLoadError;

        public int DownloadState
        {
            get { return downloadState; }
        }

        public void Stop()
        {
            // Only a flag is set here; nothing in this method closes fileStream or waits for any
            // transfer to end.
            isStopped = true;
        }

        /// <summary>
        /// Offset and length are int, so one part can span at most int.MaxValue bytes, while
        /// fileLength and bytesDownloaded are long.
        /// </summary>
        private struct DownloadPart
        {
            public string Address;
            public string FileName;
            public int FromPosition;
            public int Length;
        }
    }

    public delegate void DownLoadProcessEventHandler(object sender, DownLoadEventArgs e);
    public delegate void DownLoadBeginEventHandler(object sender, DownLoadEventArgs e);
    public delegate void DownLoadCompleteEventHandler(object sender, DownLoadEventArgs e);
    public delegate void DownLoadErrorEventHandler(object sender, ExceptionEventArgs e);

    /// <summary>
    /// Size, bytes written and bps are int and read-only from outside, so they cannot carry values
    /// above int.MaxValue.
    /// </summary>
    public class DownLoadEventArgs : EventArgs
    {
        private int fileSize;
        private int bytesWritten;
        private int bps;

        public int FileSize
        {
            get { return fileSize; }
        }

        public int BytesWritten
        {
            get { return bytesWritten; }
        }

        public int Bps
        {
            get { return bps; }
        }
    }

    public class ExceptionEventArgs : EventArgs
    {
        private string message;

        public string Message
        {
            get { return message; }
        }

        internal ExceptionEventArgs(string Message)
        {
            message = Message;
        }
    }
}
