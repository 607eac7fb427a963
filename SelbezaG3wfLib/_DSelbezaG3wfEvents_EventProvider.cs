/*
 * Connects .NET event handlers to a COM connection point for four download events. Each add_
 * method creates a sink helper, advises it on the connection point, and keeps it in a list with
 * its cookie and delegate. Each remove_ method finds the first helper holding an equal delegate,
 * unadvises it by cookie and drops it from the list. The connection point is looked up on the
 * first add through Init and released when the last helper is removed, so a later add looks it up
 * again. Every add and remove locks the instance, so changes to the list and connection point are
 * serialized.
 */
namespace SelbezaG3wfLib {
internal sealed partial class _DSelbezaG3wfEvents_EventProvider
  : SelbezaG3wfLib._DSelbezaG3wfEvents_Event, System.IDisposable
{
  #region Ctor
  
  public _DSelbezaG3wfEvents_EventProvider(object container)
  {
    // Only the container is stored here; no COM call is made until the first subscription. The
    // cast throws if the object does not implement IConnectionPointContainer.
    m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
  }
  
  #endregion
  
  #region Helper methods
  
  /// <summary>
  /// Runs only while m_ConnectionPoint is null, either at first use or after the last remove, so
  /// starting a fresh helper list here never discards live subscriptions.
  /// </summary>
  private void Init()
  {
    System.Guid g = new System.Guid(new byte[] { 0xe, 0x4, 0xcf, 0x6d, 0x7c, 0xa4, 0x49, 0x4b, 0x9b, 0xd7, 0xe5, 0xd7, 0x6a, 0x5f, 0x33, 0x38});
    // A failing result from the container surfaces as an exception, which leaves m_ConnectionPoint
    // null so the next add tries the lookup again.
    m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);
    m_aEventSinkHelpers = new System.Collections.ArrayList();
  }
  #endregion
  
  #region _DSelbezaG3wfEvents_Event Members
  
  public void add_DownloadProgress(SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadProgressEventHandler EventSink)
  {
    lock(this)
    {
      if (m_ConnectionPoint == null)
      {
        this.Init();
      }
      // Each handler gets its own helper and its own Advise call, so two subscribed handlers hold
      // two separate connections, each with its own cookie.
      SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper sinkHelper = new SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper();
      int cookie = 0;
      // If Advise throws, the helper is never added to the list, so there is nothing to undo.
      m_ConnectionPoint.Advise(sinkHelper, out cookie);
      sinkHelper.m_dwCookie = cookie;
      sinkHelper.m_DownloadProgressDelegate = EventSink;
      m_aEventSinkHelpers.Add(sinkHelper);
    }
  }
  
  /// <summary>
  /// Scans in insertion order and removes only the first matching helper, so a handler added twice
  /// needs two removes; an unknown handler, or a call made before any add, does nothing.
  /// </summary>
  public void remove_DownloadProgress(SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadProgressEventHandler EventSink)
  {
    lock(this)
    {
      if (m_aEventSinkHelpers != null)
      {
        int j = m_aEventSinkHelpers.Count;
        for (int i = 0; i < j; i++)
        {
          SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper sinkHelper = ((SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper) (m_aEventSinkHelpers[i]));
          // A helper sets only the delegate field for the event it was added for, so the null
          // check skips helpers that belong to the other events.
          if ((sinkHelper.m_DownloadProgressDelegate != null) && (sinkHelper.m_DownloadProgressDelegate.Equals(EventSink) == true))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            // j is the count taken before RemoveAt, so j == 1 means the list is now empty. For
            // example, after one add and one remove, j is 1, so the connection point is released
            // and both fields are reset for the next Init.
            if (j == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            // Leaving the loop here is required, because RemoveAt shifted the later items and j no
            // longer matches the list's count.
            break;
          }
        }
      }
    }
  }
  
  /// <summary>
  /// Follows the same pattern as add_DownloadProgress but fills the DownloadComplete delegate slot
  /// of its helper.
  /// </summary>
  public void add_DownloadComplete(SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadCompleteEventHandler EventSink)
  {
    lock(this)
    {
      if (m_ConnectionPoint == null)
      {
        this.Init();
      }
      SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper sinkHelper = new SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(sinkHelper, out cookie);
      sinkHelper.m_dwCookie = cookie;
      sinkHelper.m_DownloadCompleteDelegate = EventSink;
      m_aEventSinkHelpers.Add(sinkHelper);
    }
  }
  
  public void remove_DownloadComplete(SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadCompleteEventHandler EventSink)
  {
    lock(this)
    {
      if (m_aEventSinkHelpers != null)
      {
        int j = m_aEventSinkHelpers.Count;
        for (int i = 0; i < j; i++)
        {
          SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper sinkHelper = ((SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper) (m_aEventSinkHelpers[i]));
          if ((sinkHelper.m_DownloadCompleteDelegate != null) && (sinkHelper.m_DownloadCompleteDelegate.Equals(EventSink) == true))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if (j == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }
  }
  
  /// <summary>
  /// Follows the same pattern as add_DownloadProgress but fills the DownloadError delegate slot of
  /// its helper.
  /// </summary>
  public void add_DownloadError(SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadErrorEventHandler EventSink)
  {
    lock(this)
    {
      if (m_ConnectionPoint == null)
      {
        this.Init();
      }
      SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper sinkHelper = new SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(sinkHelper, out cookie);
      sinkHelper.m_dwCookie = cookie;
      sinkHelper.m_DownloadErrorDelegate = EventSink;
      m_aEventSinkHelpers.Add(sinkHelper);
    }
  }
  
  public void remove_DownloadError(SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadErrorEventHandler EventSink)
  {
    lock(this)
    {
      if (m_aEventSinkHelpers != null)
      {
        int j = m_aEventSinkHelpers.Count;
        for (int i = 0; i < j; i++)
        {
          SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper sinkHelper = ((SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper) (m_aEventSinkHelpers[i]));
          if ((sinkHelper.m_DownloadErrorDelegate != null) && (sinkHelper.m_DownloadErrorDelegate.Equals(EventSink) == true))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if (j == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }
  }
  
  /// <summary>
  /// Follows the same pattern as add_DownloadProgress but fills the Test delegate slot of its
  /// helper.
  /// </summary>
  public void add_Test(SelbezaG3wfLib._DSelbezaG3wfEvents_TestEventHandler EventSink)
  {
    lock(this)
    {
      if (m_ConnectionPoint == null)
      {
        this.Init();
      }
      SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper sinkHelper = new SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(sinkHelper, out cookie);
      sinkHelper.m_dwCookie = cookie;
      sinkHelper.m_TestDelegate = EventSink;
      m_aEventSinkHelpers.Add(sinkHelper);
    }
  }
  
  public void remove_Test(SelbezaG3wfLib._DSelbezaG3wfEvents_TestEventHandler EventSink)
  {
    lock(this)
    {
      if (m_aEventSinkHelpers != null)
      {
        int j = m_aEventSinkHelpers.Count;
        for (int i = 0; i < j; i++)
        {
          SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper sinkHelper = ((SelbezaG3wfLib._DSelbezaG3wfEvents_SinkHelper) (m_aEventSinkHelpers[i]));
          if ((sinkHelper.m_TestDelegate != null) && (sinkHelper.m_TestDelegate.Equals(EventSink) == true))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if (j == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }
  }
  
  #endregion
  
  #region IDisposable Members
  
  /// <summary>
  /// Runs Finalize directly, then calls SuppressFinalize so the garbage collector does not run it a
  /// second time.
  /// </summary>
  public void Dispose()
  {
    this.Finalize();
    System.GC.SuppressFinalize(this);
  }
  
  #endregion
  private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
  /// <summary>
  /// Holds one helper per subscription across all four events; it is null before the first add and
  /// after the last remove.
  /// </summary>
  private System.Collections.ArrayList m_aEventSinkHelpers;
  /// <summary>
  /// Non-null exactly while at least one subscription is active.
  /// </summary>
  private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
}
}
