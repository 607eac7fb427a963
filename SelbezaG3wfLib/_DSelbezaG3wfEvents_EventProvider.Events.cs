/*
 * Implements the four _DSelbezaG3wfEvents_Event events explicitly, forwarding each add and remove
 * to the provider's matching add_ or remove_ method. Because the events are explicit, handlers
 * reach them only through that interface. Finalize walks m_aEventSinkHelpers, each entry holding
 * the cookie that Unadvise needs, and then releases the connection point.
 */
namespace SelbezaG3wfLib {
internal sealed partial class _DSelbezaG3wfEvents_EventProvider
{
  event SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadProgressEventHandler SelbezaG3wfLib._DSelbezaG3wfEvents_Event.DownloadProgress
  {
    add { this.add_DownloadProgress(value); }
    remove { this.remove_DownloadProgress(value); }
  }
  
  event SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadCompleteEventHandler SelbezaG3wfLib._DSelbezaG3wfEvents_Event.DownloadComplete
  {
    add { this.add_DownloadComplete(value); }
    remove { this.remove_DownloadComplete(value); }
  }
  
  event SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadErrorEventHandler SelbezaG3wfLib._DSelbezaG3wfEvents_Event.DownloadError
  {
    add { this.add_DownloadError(value); }
    remove { this.remove_DownloadError(value); }
  }
  
  event SelbezaG3wfLib._DSelbezaG3wfEvents_TestEventHandler SelbezaG3wfLib._DSelbezaG3wfEvents_Event.Test
  {
    add { this.add_Test(value); }
    remove { this.remove_Test(value); }
  }
  
  /// <summary>
  /// Disconnects every sink still attached and releases the connection point; errors from the
  /// component are swallowed, as a finalizer must not throw.
  /// </summary>
  public void Finalize()
  {
    lock(this)
    {
      try
      {
        if (m_ConnectionPoint != null)
        {
          foreach (SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
          {
            // If one Unadvise throws, the remaining sinks are skipped, ReleaseComObject is not
            // reached, and the catch hides the error.
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          }
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
        }
      }
      catch (System.Exception)
      {
      }
      // These are cleared outside the try whatever happened, so a second call finds no connection
      // point and does nothing.
      m_ConnectionPoint = null;
      m_aEventSinkHelpers = null;
    }
  }
}
}
