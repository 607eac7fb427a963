/*
 * Console program that shows what AxSelbezaG3wf's .NET event handlers receive. Each handler prints
 * the fields of its event args, so the output echoes, one to one, the values passed to the
 * multicaster below. The last step shows how a method call fails when the wrapper has no control
 * behind it.
 */
using System;
using System.Windows.Forms;
using AxSelbezaG3wfLib;

namespace AxSelbezaG3wfExample
{
    /// <summary>
    /// Raises the wrapper's four events through AxSelbezaG3wfEventMulticaster, as the control's
    /// connection point would, then calls a method with no control attached.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            AxSelbezaG3wf download = new AxSelbezaG3wf();
            download.DownloadProgress += (sender, e) => Console.WriteLine("DownloadProgress: bytesWritten={0} bps={1} fileSize={2}", e.bytesWritten, e.bps, e.fileSize);
            download.DownloadComplete += (sender, e) => Console.WriteLine("DownloadComplete");
            download.DownloadError += (sender, e) => Console.WriteLine("DownloadError: number={0} description={1} source={2}", e.number, e.description, e.source);
            download.Test += (sender, e) => Console.WriteLine("Test: val={0}", e.val);

            // The multicaster is given the wrapper, and each of its calls raises the wrapper's
            // matching event with the wrapper as sender.
            AxSelbezaG3wfEventMulticaster control = new AxSelbezaG3wfEventMulticaster(download);
            control.DownloadProgress(4096, 1024, 8192);
            control.DownloadComplete();
            control.DownloadError(404, "Not Found", "http://localhost/file.zip");
            control.Test("hello");

            try
            {
                // The wrapper was never placed on a form, so no control exists and this call
                // throws InvalidActiveXStateException. The exception is printed instead of ending
                // the program.
                download.DownLoadFile(2, "http://localhost/file.zip", "file.zip");
            }
            catch (AxHost.InvalidActiveXStateException ex)
            {
                Console.WriteLine("{0}: {1}", ex.GetType().Name, ex.Message);
            }
        }
    }
}
