/*
 * Wraps a COM ActiveX control in a Windows Forms AxHost so .NET code can call its download
 * commands and receive its events. AxHost calls AttachInterfaces to fetch the control's dispatch
 * interface into ocx. CreateSink then connects a multicaster to the control's event connection
 * point, and DetachSink disconnects it. Each command method forwards to ocx after checking that it
 * was obtained. COM events reach the multicaster, which packs their arguments into event objects
 * and raises the host's .NET events with the host as sender.
 */
namespace AxSelbezaG3wfLib {
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEvent(nameof(DownloadProgress))]
    [System.Windows.Forms.AxHost.ClsidAttribute("{2a0f63c4-eff7-4798-b931-24b52bd755d2}")]
    public class AxSelbezaG3wf : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Null until AttachInterfaces succeeds; every command method checks it and throws
        /// InvalidActiveXStateException while it is null.
        /// </summary>
        private SelbezaG3wfLib._DSelbezaG3wf ocx;
        
        private AxSelbezaG3wfEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Set in CreateSink and used by DetachSink; it stays null if CreateSink failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The string passed to base is the same CLSID as the ClsidAttribute, and AxHost uses it to
        /// create the COM control.
        /// </summary>
        public AxSelbezaG3wf() : 
                base("2a0f63c4-eff7-4798-b931-24b52bd755d2") {
        }
        
        public event _DSelbezaG3wfEvents_DownloadProgressEventHandler DownloadProgress;
        
        public event System.EventHandler DownloadComplete;
        
        public event _DSelbezaG3wfEvents_DownloadErrorEventHandler DownloadError;
        
        public event _DSelbezaG3wfEvents_TestEventHandler Test;
        
        public virtual void Stop() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Stop();
        }
        
        public virtual void Pause() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pause", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Pause();
        }
        
        public virtual void Continue() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Continue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Continue();
        }
        
        /// <summary>
        /// All three arguments go to the control unchanged; the method returns nothing, so
        /// progress, completion and failure reach the caller only through DownloadProgress,
        /// DownloadComplete and DownloadError.
        /// </summary>
        public virtual void DownLoadFile(short threads, string fileURL, string fileSavePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DownLoadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DownLoadFile(threads, fileURL, fileSavePath);
        }
        
        /// <summary>
        /// Needs ocx to be set already; if it is null or the control has no matching connection
        /// point, the exception is caught and none of the four events will ever fire.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxSelbezaG3wfEventMulticaster(this);
                // The cookie finds the _DSelbezaG3wfEvents connection point on ocx and advises the
                // multicaster on it, so the control's event calls land on the multicaster's
                // methods.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SelbezaG3wfLib._DSelbezaG3wfEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Disconnecting stops the control calling the multicaster; any exception, including a null
        /// cookie left by a failed CreateSink, is caught so teardown goes on.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void AttachInterfaces() {
            try {
                // If the object from GetOcx does not implement _DSelbezaG3wf, the cast throws, the
                // catch leaves ocx null, and later command calls throw
                // InvalidActiveXStateException.
                this.ocx = ((SelbezaG3wfLib._DSelbezaG3wf)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Internal so only code in this assembly, here the multicaster, can raise the event; the
        /// null check skips the call when no handler is attached.
        /// </summary>
        internal void RaiseOnDownloadProgress(object sender, _DSelbezaG3wfEvents_DownloadProgressEvent e) {
            if ((this.DownloadProgress != null)) {
                this.DownloadProgress(sender, e);
            }
        }
        
        internal void RaiseOnDownloadComplete(object sender, System.EventArgs e) {
            if ((this.DownloadComplete != null)) {
                this.DownloadComplete(sender, e);
            }
        }
        
        internal void RaiseOnDownloadError(object sender, _DSelbezaG3wfEvents_DownloadErrorEvent e) {
            if ((this.DownloadError != null)) {
                this.DownloadError(sender, e);
            }
        }
        
        internal void RaiseOnTest(object sender, _DSelbezaG3wfEvents_TestEvent e) {
            if ((this.Test != null)) {
                this.Test(sender, e);
            }
        }
    }
    
    public  delegate void _DSelbezaG3wfEvents_DownloadProgressEventHandler(
        object sender, _DSelbezaG3wfEvents_DownloadProgressEvent e);
    
     /// <summary>
     /// Carries the three integers from the control's DownloadProgress call unchanged, as public
     /// fields that handlers read directly.
     /// </summary>
     public  class _DSelbezaG3wfEvents_DownloadProgressEvent {
         
         public int bytesWritten;
         
         public int bps;
         
         public int fileSize;
         
         // constructor
         public _DSelbezaG3wfEvents_DownloadProgressEvent(int bytesWritten, int bps, int fileSize) {
             this.bytesWritten = bytesWritten;
             this.bps = bps;
             this.fileSize = fileSize;
         }
     }
    
    /// <summary>
    /// Carries the control's error number, description and source unchanged for DownloadError
    /// handlers.
    /// </summary>
    public  class _DSelbezaG3wfEvents_DownloadErrorEvent {
        
        public short number;
        
        public string description;
        
        public string source;
        
        // constructor
        public _DSelbezaG3wfEvents_DownloadErrorEvent(short number, string description, string source) {
            this.number = number;
            this.description = description;
            this.source = source;
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None keeps COM from seeing a generated class interface, so the connection
    /// point sees only _DSelbezaG3wfEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public  class AxSelbezaG3wfEventMulticaster : SelbezaG3wfLib._DSelbezaG3wfEvents {
        
        /// <summary>
        /// Set once by the constructor; every event is raised through it and passes it as the
        /// sender.
        /// </summary>
        private AxSelbezaG3wf parent;
        
        public AxSelbezaG3wfEventMulticaster(AxSelbezaG3wf parent) {
            this.parent = parent;
        }
        
        public virtual void DownloadProgress(int bytesWritten, int bps, int fileSize) {
            _DSelbezaG3wfEvents_DownloadProgressEvent e = new _DSelbezaG3wfEvents_DownloadProgressEvent(bytesWritten, bps, fileSize);
            // Handlers receive the AxSelbezaG3wf as sender, not this multicaster.
            parent.RaiseOnDownloadProgress(parent, e);
        }
        
        public virtual void DownloadComplete() {
            // The control's DownloadComplete call has no arguments, so handlers receive an empty
            // EventArgs.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnDownloadComplete(parent, e);
        }
        
        public virtual void DownloadError(short number, string description, string source) {
            _DSelbezaG3wfEvents_DownloadErrorEvent e = new _DSelbezaG3wfEvents_DownloadErrorEvent(number, description, source);
            parent.RaiseOnDownloadError(parent, e);
        }
        
        /// <summary>
        /// The control's string is wrapped unchanged and raised as the host's Test event.
        /// </summary>
        public virtual void Test(string val) {
            _DSelbezaG3wfEvents_TestEvent e = new _DSelbezaG3wfEvents_TestEvent(val);
            parent.RaiseOnTest(parent, e);
        }
    }
    
    /// <summary>
    /// Same sender-plus-event-object shape as the progress handler, so all four events follow the
    /// .NET event pattern.
    /// </summary>
    public  delegate void _DSelbezaG3wfEvents_DownloadErrorEventHandler(
        object sender, _DSelbezaG3wfEvents_DownloadErrorEvent e);
    
    public  delegate void _DSelbezaG3wfEvents_TestEventHandler(
        object sender, _DSelbezaG3wfEvents_TestEvent e);
    
    /// <summary>
    /// Holds the single string from the control's Test call.
    /// </summary>
    public  class _DSelbezaG3wfEvents_TestEvent {
        
        public string val;
        
        // constructor
        public _DSelbezaG3wfEvents_TestEvent(string val) {
            this.val = val;
        }
    }
}
