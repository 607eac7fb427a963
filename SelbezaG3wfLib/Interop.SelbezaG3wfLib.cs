/*
 * Declares the managed view of a COM download component: the methods a caller invokes, the events
 * the component raises, and the glue that turns those COM callbacks into .NET events. A caller
 * creates the component through SelbezaG3wf or SelbezaG3wfClass, subscribes to events, then starts
 * a transfer with DownLoadFile and steers it with Pause, Continue and Stop. The component reports
 * back through _DSelbezaG3wfEvents. _DSelbezaG3wfEvents_SinkHelper implements that interface and
 * forwards each call to whichever delegate is stored for it, doing nothing when none is.
 */
namespace SelbezaG3wfLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsIDispatch makes this a dispatch-only interface, so calls are made through IDispatch
    /// by DispId. Changing a DispId breaks the match with the component's methods.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("047E0E97-633E-4456-9238-C0D85E62366F")]
    public interface _DSelbezaG3wf
    {
        /// <summary>
        /// The method has no managed body; the runtime turns each call into an IDispatch invoke
        /// with DispId 1 on the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Stop();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Pause();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Continue();
        /// <summary>
        /// Threads is marshaled as a 16-bit integer, so it must stay within short range. Both
        /// strings are passed as BSTRs.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DownLoadFile(short Threads, [MarshalAs(UnmanagedType.BStr)] string FileURL, [MarshalAs(UnmanagedType.BStr)] string FileSavePath);
    }

    /// <summary>
    /// The outgoing interface: the component calls these methods on a sink the client supplies, not
    /// the other way round.
    /// </summary>
    [ComImport, Guid("6DCF040E-A47C-4B49-9BD7-E5D76A5F3338"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DSelbezaG3wfEvents
    {
        /// <summary>
        /// All three values are 32-bit ints, so sizes or byte counts above int.MaxValue cannot be
        /// carried by this signature.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DownloadProgress(int BytesWritten, int bps, int FileSize);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void DownloadComplete();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DownloadError(short Number, [MarshalAs(UnmanagedType.BStr)] string Description, [MarshalAs(UnmanagedType.BStr)] string Source);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Test([MarshalAs(UnmanagedType.BStr)] string val);
    }

    /// <summary>
    /// These delegates are .NET-only (ComVisible false) and mirror the event signatures one to one,
    /// so a handler's parameters match the COM call exactly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSelbezaG3wfEvents_DownloadCompleteEventHandler();
    [ComVisible(false)]
    public delegate void _DSelbezaG3wfEvents_DownloadErrorEventHandler(short Number, [MarshalAs(UnmanagedType.BStr)] string Description, [MarshalAs(UnmanagedType.BStr)] string Source);
    [ComVisible(false)]
    public delegate void _DSelbezaG3wfEvents_DownloadProgressEventHandler(int BytesWritten, int bps, int FileSize);
    [ComVisible(false)]
    public delegate void _DSelbezaG3wfEvents_TestEventHandler([MarshalAs(UnmanagedType.BStr)] string val);

    /// <summary>
    /// The events of _DSelbezaG3wfEvents as .NET events; _DSelbezaG3wfEvents_EventProvider connects
    /// their handlers to the component's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DSelbezaG3wfEvents), typeof(_DSelbezaG3wfEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DSelbezaG3wfEvents_Event
    {
        /// <summary>
        /// Adding or removing a handler here goes through the event provider named in
        /// ComEventInterface, not through a field on the object.
        /// </summary>
        event _DSelbezaG3wfEvents_DownloadProgressEventHandler DownloadProgress;
        event _DSelbezaG3wfEvents_DownloadCompleteEventHandler DownloadComplete;
        event _DSelbezaG3wfEvents_DownloadErrorEventHandler DownloadError;
        event _DSelbezaG3wfEvents_TestEventHandler Test;
    }

    /// <summary>
    /// Shares the coclass GUID, so creating this interface with new creates an instance of
    /// SelbezaG3wfClass.
    /// </summary>
    [ComImport, Guid("2A0F63C4-EFF7-4798-B931-24B52BD755D2"), TypeLibType(TypeLibTypeFlags.FCanCreate), CoClass(typeof(SelbezaG3wfClass))]
    public interface SelbezaG3wf : _DSelbezaG3wf, _DSelbezaG3wfEvents_Event
    {
    }

    /// <summary>
    /// ComSourceInterfaces names the event interface by its full type name in a NUL-terminated
    /// list. ClassInterface None means no extra class interface is generated, so callers reach the
    /// object only through the interfaces listed.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("2A0F63C4-EFF7-4798-B931-24B52BD755D2"), ComSourceInterfaces("SelbezaG3wfLib._DSelbezaG3wfEvents\0\0"), TypeLibType((short) 38)]
    public class SelbezaG3wfClass : _DSelbezaG3wf, SelbezaG3wf, _DSelbezaG3wfEvents_Event
    {
        /// <summary>
        /// Each extern member is dispatched by the runtime to the COM object using the DispId
        /// shown, matching the same DispIds on _DSelbezaG3wf.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Stop();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pause();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Continue();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void DownLoadFile(short Threads, [MarshalAs(UnmanagedType.BStr)] string FileURL, [MarshalAs(UnmanagedType.BStr)] string FileSavePath);
        /// <summary>
        /// Extern events have no managed storage here; subscriptions are routed to the sink-based
        /// provider declared on _DSelbezaG3wfEvents_Event.
        /// </summary>
        public virtual extern event _DSelbezaG3wfEvents_DownloadProgressEventHandler DownloadProgress;
        public virtual extern event _DSelbezaG3wfEvents_DownloadCompleteEventHandler DownloadComplete;
        public virtual extern event _DSelbezaG3wfEvents_DownloadErrorEventHandler DownloadError;
        public virtual extern event _DSelbezaG3wfEvents_TestEventHandler Test;
    }

    /// <summary>
    /// A sink object that the component calls back into. It holds one delegate per event, and the
    /// dispatch methods below read them.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSelbezaG3wfEvents_SinkHelper : _DSelbezaG3wfEvents
    {
        /// <summary>
        /// These public fields are read on every callback, so assigning null stops delivery of that
        /// event.
        /// </summary>
        public _DSelbezaG3wfEvents_DownloadProgressEventHandler m_DownloadProgressDelegate;
        public _DSelbezaG3wfEvents_DownloadCompleteEventHandler m_DownloadCompleteDelegate;
        public _DSelbezaG3wfEvents_DownloadErrorEventHandler m_DownloadErrorDelegate;
        public _DSelbezaG3wfEvents_TestEventHandler m_TestDelegate;
        /// <summary>
        /// Starts at 0 in the constructor.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create a sink; it starts with no handlers
        /// and a zero cookie.
        /// </summary>
        internal _DSelbezaG3wfEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DownloadProgressDelegate = null;
            this.m_DownloadCompleteDelegate = null;
            this.m_DownloadErrorDelegate = null;
            this.m_TestDelegate = null;
        }

        /// <summary>
        /// Binding is by DispId, not by name. These calls arrive on the component's callback thread,
        /// and handlers run there.
        /// </summary>
        public void DownloadProgress(int BytesWritten, int bps, int FileSize)
        {
            // With no handler stored, the callback is ignored rather than failing inside the COM
            // call.
            if (this.m_DownloadProgressDelegate != null)
            {
                this.m_DownloadProgressDelegate(BytesWritten, bps, FileSize);
            }
        }

        public void DownloadComplete()
        {
            if (this.m_DownloadCompleteDelegate != null)
            {
                this.m_DownloadCompleteDelegate();
            }
        }

        /// <summary>
        /// Number, Description and Source are passed through unchanged; the strings arrive as BSTRs
        /// converted to managed strings.
        /// </summary>
        public void DownloadError(short Number, string Description, string Source)
        {
            if (this.m_DownloadErrorDelegate != null)
            {
                this.m_DownloadErrorDelegate(Number, Description, Source);
            }
        }

        /// <summary>
        /// Same pattern as the other callbacks: forward val to the stored delegate, or do nothing
        /// when none is set.
        /// </summary>
        public void Test(string val)
        {
            if (this.m_TestDelegate != null)
            {
                this.m_TestDelegate(val);
            }
        }
    }
}
