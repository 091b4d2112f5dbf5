/*
 * Hosts a COM browser control in a Windows Forms AxHost so that a form can call it and receive its
 * callbacks as .NET events. AxCIEBrowserCtl passes its class id to the AxHost base constructor,
 * which creates the control. AttachInterfaces then casts the hosted object to IIEBrowserCtl and
 * stores it in ocx. Every public property and method forwards to ocx and throws
 * InvalidActiveXStateException while ocx is null. CreateSink connects an
 * AxCIEBrowserCtlEventMulticaster to the control's _IIEBrowserCtlEvents connection point. Each
 * callback the multicaster receives is wrapped in one of the small event classes and raised
 * through the wrapper's matching internal Raise method, and DetachSink breaks that connection
 * again.
 */
namespace AxIEBrowser
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl"]/*' />
    [DefaultEvent("KeyDownEvent")]
    [ClsidAttribute("{d23abbad-ec3f-4df5-9e82-6a17a0d4f0ce}")]
    [DesignTimeVisible(true)]
    public class AxCIEBrowserCtl : AxHost
    {
        /// <summary>
        /// Typed interface on the hosted control, assigned only in AttachInterfaces. Every public
        /// member of this class checks it for null before forwarding, so it is the single gate
        /// between the wrapper and the control.
        /// </summary>
        private IEBrowser.IIEBrowserCtl ocx;
        /// <summary>
        /// Sink object handed to the control's connection point. Keeping a reference here ties its
        /// lifetime to this wrapper for as long as the connection exists.
        /// </summary>
        private AxCIEBrowserCtlEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection handle created in CreateSink and used by DetachSink to disconnect. It stays
        /// null if CreateSink failed before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.AxCIEBrowserCtl"]/*' />
        public AxCIEBrowserCtl() : 
                base("d23abbad-ec3f-4df5-9e82-6a17a0d4f0ce")
        {
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.DLControl"]/*' />
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DLControl
        {
            // The value is read from the control on every access and never cached here. The Hidden
            // serialization attribute stops the form designer from writing the property into
            // generated initialization code, which would otherwise call this getter.
            get
            {
                // ocx is null until AttachInterfaces has stored it, or when the cast there failed,
                // so any access before that point ends in an exception rather than a default
                // value.
                if ((this.ocx == null))
                {
                    // The exception carries the member name and the access kind, so its message
                    // shows which member was touched too early and whether it was a get, set or
                    // call.
                    throw new AxHost.InvalidActiveXStateException("DLControl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DLControl;
            }
            // The value goes straight to the control with no range check in the wrapper. Any
            // validation or rejection happens inside the control.
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DLControl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DLControl = value;
            }
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.HistoryLength"]/*' />
        [DispId(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int HistoryLength
        {
            // Read-only here: no setter is declared, so this wrapper gives no way to change the
            // count directly.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HistoryLength", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HistoryLength;
            }
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.CurrentURL"]/*' />
        [DispId(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CurrentURL
        {
            // The string is returned exactly as the control reports it. The wrapper neither parses
            // nor normalises it.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentURL", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentURL;
            }
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.CurrentTitle"]/*' />
        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CurrentTitle
        {
            // Fetched on demand. The TitleChange event delivers the same kind of text when it
            // changes, so callers can use either approach.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentTitle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentTitle;
            }
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.OpenLinksInNewWindow"]/*' />
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool OpenLinksInNewWindow
        {
            // One of three read-write properties on the wrapper, together with DLControl and
            // ThreeDBorder. The other five properties are read-only.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OpenLinksInNewWindow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OpenLinksInNewWindow;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OpenLinksInNewWindow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OpenLinksInNewWindow = value;
            }
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.SelectedHTML"]/*' />
        [DispId(18)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SelectedHTML
        {
            // Returns markup for the current selection as a string. It is fetched separately from
            // SelectedText, so the two can be read at slightly different moments.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SelectedHTML", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SelectedHTML;
            }
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.ThreeDBorder"]/*' />
        [DispId(19)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ThreeDBorder
        {
            // Same guard-then-forward pattern as DLControl. The setter passes the bool straight
            // through to the control.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ThreeDBorder", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ThreeDBorder;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ThreeDBorder", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ThreeDBorder = value;
            }
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.SelectedText"]/*' />
        [DispId(23)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SelectedText
        {
            // Plain-text counterpart of SelectedHTML, read from the control on each call.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SelectedText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SelectedText;
            }
        }

        /// <summary>
        /// Backing delegate for SpaceToNextDocument. It is null while no handler is attached, and
        /// RaiseOnSpaceToNextDocument checks for that before invoking.
        /// </summary>
        private EventHandler onSpaceToNextDocument;
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.SpaceToNextDocument"]/*' />
        public event System.EventHandler SpaceToNextDocument
        {
            // Synchronized makes add and remove lock on this instance, so two threads subscribing
            // at once cannot overwrite each other's combined delegate.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                onSpaceToNextDocument += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                onSpaceToNextDocument -= value;
            }
        }
        
        /// <summary>
        /// Handlers receive a _IIEBrowserCtlEvents_ContextMenuDisplayEvent carrying x and y. These
        /// event classes do not derive from EventArgs, so standard EventHandler delegates cannot be
        /// attached here.
        /// </summary>
        private _IIEBrowserCtlEvents_ContextMenuDisplayEventHandler onContextMenuDisplay;
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.ContextMenuDisplay"]/*' />
        public event _IIEBrowserCtlEvents_ContextMenuDisplayEventHandler ContextMenuDisplay
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                onContextMenuDisplay += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                onContextMenuDisplay -= value;
            }
        }
        
        /// <summary>
        /// The command arrives as a raw int from the control. Nothing in this wrapper maps it to
        /// named values.
        /// </summary>
        private _IIEBrowserCtlEvents_AppCommandEventHandler onAppCommand;
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.AppCommand"]/*' />
        public event _IIEBrowserCtlEvents_AppCommandEventHandler AppCommand
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                onAppCommand += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                onAppCommand -= value;
            }
        }
        
        /// <summary>
        /// Text sent by the control through its DebugMessage callback, wrapped in a
        /// _IIEBrowserCtlEvents_DebugMessageEvent.
        /// </summary>
        private _IIEBrowserCtlEvents_DebugMessageEventHandler onDebugMessage;
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.DebugMessage"]/*' />
        public event _IIEBrowserCtlEvents_DebugMessageEventHandler DebugMessage
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                onDebugMessage += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                onDebugMessage -= value;
            }
        }

        /// <summary>
        /// Raised when the control reports a new title. The text is delivered in the event object,
        /// so handlers do not need to read CurrentTitle back.
        /// </summary>
        private _IIEBrowserCtlEvents_TitleChangeEventHandler onTitleChange;
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.TitleChange"]/*' />
        public event _IIEBrowserCtlEvents_TitleChangeEventHandler TitleChange
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                onTitleChange += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                onTitleChange -= value;
            }
        }
        
        /// <summary>
        /// Uses plain EventArgs with no data. Nothing here links a raised event to any particular
        /// ShowHTML call.
        /// </summary>
        private EventHandler onAfterShowHTML;
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.AfterShowHTML"]/*' />
        public event System.EventHandler AfterShowHTML
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                onAfterShowHTML += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                onAfterShowHTML -= value;
            }
        }
        
        /// <summary>
        /// The url is exposed in a public field, but the sink never reads the event object back
        /// after raising. Changing e.url in a handler therefore has no effect on what the control
        /// does.
        /// </summary>
        private _IIEBrowserCtlEvents_BeforeNavigateEventHandler onBeforeNavigate;
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.BeforeNavigate"]/*' />
        public event _IIEBrowserCtlEvents_BeforeNavigateEventHandler BeforeNavigate
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                onBeforeNavigate += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                onBeforeNavigate -= value;
            }
        }
        
        /// <summary>
        /// Carries the new status text. As with the other events, it is raised on whichever thread
        /// the control calls the sink on.
        /// </summary>
        private _IIEBrowserCtlEvents_StatusTextChangeEventHandler onStatusTextChange;
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.StatusTextChange"]/*' />
        public event _IIEBrowserCtlEvents_StatusTextChangeEventHandler StatusTextChange
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                onStatusTextChange += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                onStatusTextChange -= value;
            }
        }
        
        /// <summary>
        /// Delivers both the url and an untyped document object. Handlers must cast the document to
        /// whatever interface they expect.
        /// </summary>
        private _IIEBrowserCtlEvents_NavigateCompleteEventHandler onNavigateComplete;
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.NavigateComplete"]/*' />
        public event _IIEBrowserCtlEvents_NavigateCompleteEventHandler NavigateComplete
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                onNavigateComplete += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                onNavigateComplete -= value;
            }
        }
        
        /// <summary>
        /// This is the class's DefaultEvent, so the designer wires this event when the control is
        /// double-clicked. It is separate from the KeyDown event inherited from Control, and
        /// handlers on that one do not receive these callbacks.
        /// </summary>
        private _IIEBrowserCtlEvents_KeyDownEventHandler onKeyDownEvent;
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.KeyDownEvent"]/*' />
        public event _IIEBrowserCtlEvents_KeyDownEventHandler KeyDownEvent
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                onKeyDownEvent += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                onKeyDownEvent -= value;
            }
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.getAmbientDLControl"]/*' />
        public virtual int get_AmbientDLControl()
        {
            // Exposed as a method rather than a property, reading the control's AmbientDLControl.
            // Unlike DLControl, there is no matching setter.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_AmbientDLControl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AmbientDLControl;
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.NavigateInPlace"]/*' />
        public virtual void NavigateInPlace(string url)
        {
            // The url goes to the control without any checking here. A null string is passed on
            // unchanged.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("NavigateInPlace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NavigateInPlace(url);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.ViewSource"]/*' />
        public virtual void ViewSource()
        {
            // Forwards with no arguments. Any window or output this produces is handled by the
            // control.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ViewSource", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ViewSource();
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.CanPageDown"]/*' />
        public virtual bool CanPageDown()
        {
            // Query paired with PageDown. PageDown does not call it, so callers that need the
            // check must make it first themselves.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CanPageDown", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CanPageDown();
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.PageDown"]/*' />
        public virtual void PageDown()
        {
            // Called unconditionally on the control. Use CanPageDown beforehand if paging past the
            // end matters.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("PageDown", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PageDown();
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.ExecuteCommand"]/*' />
        public virtual void ExecuteCommand(string command)
        {
            // The command string is forwarded verbatim. Pair it with CanExecuteCommand, because
            // this method does no check of its own.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExecuteCommand(command);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.CanExecuteCommand"]/*' />
        public virtual bool CanExecuteCommand(string command)
        {
            // Returns the control's answer for the given command string. Neither this method nor
            // ExecuteCommand interprets the string.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CanExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CanExecuteCommand(command);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.FindInPage"]/*' />
        public virtual void FindInPage()
        {
            // Takes no arguments, unlike FindTextW, which passes search text to the control.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("FindInPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FindInPage();
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.CloseEventSink"]/*' />
        public virtual void CloseEventSink()
        {
            // Forwards to the control's own method. It does not touch cookie or eventMulticaster,
            // which only DetachSink disconnects.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CloseEventSink", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseEventSink();
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.CanForward"]/*' />
        public virtual bool CanForward()
        {
            // Query paired with GoForward. GoForward does not consult it.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CanForward", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CanForward();
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.GoForward"]/*' />
        public virtual void GoForward()
        {
            // Called without first checking CanForward.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GoForward", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoForward();
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.CanBack"]/*' />
        public virtual bool CanBack()
        {
            // Query paired with GoBack. As with the forward pair, callers decide whether to check
            // first.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CanBack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CanBack();
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.GoBack"]/*' />
        public virtual void GoBack()
        {
            // Called without first checking CanBack.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GoBack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoBack();
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.Navigate"]/*' />
        public virtual void Navigate(string url)
        {
            // The url is forwarded unchanged. Handlers on BeforeNavigate see it as the control
            // reports it, not as a value returned from here.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Navigate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Navigate(url);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.HighlightTextFragments"]/*' />
        public virtual void HighlightTextFragments(object fragmentArray)
        {
            // The argument is typed object and is passed through as-is, so interop marshals
            // whatever the caller supplies. Its expected shape is defined by the control, not
            // checked here.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("HighlightTextFragments", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.HighlightTextFragments(fragmentArray);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.FindTextW"]/*' />
        public virtual void FindTextW(string text)
        {
            // The search text is forwarded unchanged. A null or empty string reaches the control
            // as given.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("FindTextW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FindTextW(text);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.ShowHTML"]/*' />
        public virtual void ShowHTML(string html)
        {
            // The markup string is passed to the control unchanged. The wrapper does not wait for
            // or check any AfterShowHTML callback.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ShowHTML", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowHTML(html);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.CreateSink"]/*' />
        protected override void CreateSink()
        {
            // Reads this.ocx, so it depends on AttachInterfaces having set it. Any exception while
            // creating or connecting the sink is caught and dropped. In that case the control
            // still works, but none of its events reach handlers and no error is reported.
            try
            {
                // Create the sink object to handle events from the OCX
                this.eventMulticaster = new AxCIEBrowserCtlEventMulticaster(this);
                // ConnectionPointCookie finds the control's connection point for
                // _IIEBrowserCtlEvents and advises the multicaster to it. The cookie it holds is
                // what DetachSink uses later.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, eventMulticaster, typeof(IEBrowser._IIEBrowserCtlEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.DetachSink"]/*' />
        protected override void DetachSink()
        {
            // If CreateSink failed before assigning cookie, it is null here and the resulting
            // exception is swallowed, like any other failure while disconnecting.
            try
            {
                // Disconnect the sink.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtl.AttachInterfaces"]/*' />
        protected override void AttachInterfaces()
        {
            // GetOcx returns the underlying COM object, and the cast queries it for IIEBrowserCtl.
            // If the cast throws, the assignment never happens, so ocx keeps its previous value
            // (null if never set) and every wrapper member then throws
            // InvalidActiveXStateException.
            try
            {
                // Retrieve the local interface(s)
                this.ocx = ((IEBrowser.IIEBrowserCtl)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Called by the multicaster when the control fires the event; internal keeps it out of the
        /// public surface. The null check skips invocation when nobody is subscribed.
        /// </summary>
        internal void RaiseOnSpaceToNextDocument(object sender, EventArgs e)
        {
            if ((onSpaceToNextDocument != null))
            {
                onSpaceToNextDocument(sender, e);
            }
        }
        
        /// <summary>
        /// Handlers run synchronously inside the sink callback. An exception they throw propagates
        /// back through the multicaster into the COM call.
        /// </summary>
        internal void RaiseOnContextMenuDisplay(object sender, _IIEBrowserCtlEvents_ContextMenuDisplayEvent e)
        {
            if ((onContextMenuDisplay != null))
            {
                onContextMenuDisplay(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes every attached handler in subscription order with the same event object, so a
        /// field changed by one handler is visible to later handlers.
        /// </summary>
        internal void RaiseOnAppCommand(object sender, _IIEBrowserCtlEvents_AppCommandEvent e)
        {
            if ((onAppCommand != null))
            {
                onAppCommand(sender, e);
            }
        }
        
        /// <summary>
        /// No marshalling to the UI thread happens here. Handlers run on the thread the control
        /// used for the callback.
        /// </summary>
        internal void RaiseOnDebugMessage(object sender, _IIEBrowserCtlEvents_DebugMessageEvent e)
        {
            if ((onDebugMessage != null))
            {
                onDebugMessage(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked invoke as the other Raise methods. sender is whatever the multicaster
        /// passes, which is the wrapper itself.
        /// </summary>
        internal void RaiseOnTitleChange(object sender, _IIEBrowserCtlEvents_TitleChangeEvent e)
        {
            if ((onTitleChange != null))
            {
                onTitleChange(sender, e);
            }
        }
        
        /// <summary>
        /// Receives the fresh EventArgs created by the multicaster for each callback.
        /// </summary>
        internal void RaiseOnAfterShowHTML(object sender, EventArgs e)
        {
            if ((onAfterShowHTML != null))
            {
                onAfterShowHTML(sender, e);
            }
        }
        
        /// <summary>
        /// The event object is not inspected after handlers return, so nothing a handler writes to
        /// it reaches the control.
        /// </summary>
        internal void RaiseOnBeforeNavigate(object sender, _IIEBrowserCtlEvents_BeforeNavigateEvent e)
        {
            if ((onBeforeNavigate != null))
            {
                onBeforeNavigate(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch as the other Raise methods.
        /// </summary>
        internal void RaiseOnStatusTextChange(object sender, _IIEBrowserCtlEvents_StatusTextChangeEvent e)
        {
            if ((onStatusTextChange != null))
            {
                onStatusTextChange(sender, e);
            }
        }
        
        /// <summary>
        /// Handlers get the document object exactly as the control supplied it. No cast or wrapping
        /// is done here.
        /// </summary>
        internal void RaiseOnNavigateComplete(object sender, _IIEBrowserCtlEvents_NavigateCompleteEvent e)
        {
            if ((onNavigateComplete != null))
            {
                onNavigateComplete(sender, e);
            }
        }
        
        /// <summary>
        /// Dispatches to KeyDownEvent subscribers only. The inherited KeyDown event is not raised
        /// by this path.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, _IIEBrowserCtlEvents_KeyDownEvent e)
        {
            if ((onKeyDownEvent != null))
            {
                onKeyDownEvent(sender, e);
            }
        }
    }
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_ContextMenuDisplayEvent"]/*' />
    public class _IIEBrowserCtlEvents_ContextMenuDisplayEvent
    {

        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_ContextMenuDisplayEvent.x"]/*' />
        public int x;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_ContextMenuDisplayEvent.y"]/*' />
        public int y;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_ContextMenuDisplayEvent._IIEBrowserCtlEvents_ContextMenuDisplayEvent"]/*' />
        public _IIEBrowserCtlEvents_ContextMenuDisplayEvent(int x, int y)
        {
            // The coordinates are stored exactly as the control passed them. No conversion between
            // coordinate spaces happens here.
            this.x = x;
            this.y = y;
        }
    }
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_AppCommandEvent"]/*' />
    public class _IIEBrowserCtlEvents_AppCommandEvent
    {
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_AppCommandEvent.cmd"]/*' />
        public int cmd;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_AppCommandEvent._IIEBrowserCtlEvents_AppCommandEvent"]/*' />
        public _IIEBrowserCtlEvents_AppCommandEvent(int cmd)
        {
            // Raw command value from the control, kept as an int.
            this.cmd = cmd;
        }
    }
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_DebugMessageEvent"]/*' />
    public class _IIEBrowserCtlEvents_DebugMessageEvent
    {

        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_DebugMessageEvent.text"]/*' />
        public string text;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_DebugMessageEvent._IIEBrowserCtlEvents_DebugMessageEvent"]/*' />
        public _IIEBrowserCtlEvents_DebugMessageEvent(string text)
        {
            // Holds the message text as received. It may be null if the control sent none.
            this.text = text;
        }
    }
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_TitleChangeEvent"]/*' />
    public class _IIEBrowserCtlEvents_TitleChangeEvent
    {

        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_TitleChangeEvent.text"]/*' />
        public string text;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_TitleChangeEvent._IIEBrowserCtlEvents_TitleChangeEvent"]/*' />
        public _IIEBrowserCtlEvents_TitleChangeEvent(string text)
        {
            // New title text as sent by the control.
            this.text = text;
        }
    }
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_BeforeNavigateEvent"]/*' />
    public class _IIEBrowserCtlEvents_BeforeNavigateEvent
    {

        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_BeforeNavigateEvent.url"]/*' />
        public string url;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_BeforeNavigateEvent._IIEBrowserCtlEvents_BeforeNavigateEvent"]/*' />
        public _IIEBrowserCtlEvents_BeforeNavigateEvent(string url)
        {
            // Public, writable field. The sink never reads it back after raising, so a handler's
            // change to it goes nowhere.
            this.url = url;
        }
    }
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_StatusTextChangeEvent"]/*' />
    public class _IIEBrowserCtlEvents_StatusTextChangeEvent
    {

        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_StatusTextChangeEvent.text"]/*' />
        public string text;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_StatusTextChangeEvent._IIEBrowserCtlEvents_StatusTextChangeEvent"]/*' />
        public _IIEBrowserCtlEvents_StatusTextChangeEvent(string text)
        {
            // Status text as received from the control.
            this.text = text;
        }
    }
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_NavigateCompleteEvent"]/*' />
    public class _IIEBrowserCtlEvents_NavigateCompleteEvent
    {

        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_NavigateCompleteEvent.document"]/*' />
        public object document;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_NavigateCompleteEvent.url"]/*' />
        public string url;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_NavigateCompleteEvent._IIEBrowserCtlEvents_NavigateCompleteEvent"]/*' />
        public _IIEBrowserCtlEvents_NavigateCompleteEvent(object document, string url)
        {
            // Both values are stored unchanged. document stays an untyped object that callers must
            // cast themselves.
            this.document = document;
            this.url = url;
        }
    }
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_KeyDownEvent"]/*' />
    public class _IIEBrowserCtlEvents_KeyDownEvent
    {

        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_KeyDownEvent.keyCode"]/*' />
        public int keyCode;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_KeyDownEvent._IIEBrowserCtlEvents_KeyDownEvent"]/*' />
        public _IIEBrowserCtlEvents_KeyDownEvent(int keyCode)
        {
            // Key code as an int from the control. Nothing here converts it to the Keys
            // enumeration.
            this.keyCode = keyCode;
        }
    }
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster"]/*' />
    public class AxCIEBrowserCtlEventMulticaster : IEBrowser._IIEBrowserCtlEvents
    {
        
        /// <summary>
        /// The wrapper that every callback forwards to. It is set once in the constructor and never
        /// reassigned.
        /// </summary>
        private AxCIEBrowserCtl parent;
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.AxCIEBrowserCtlEventMulticaster"]/*' />
        public AxCIEBrowserCtlEventMulticaster(AxCIEBrowserCtl parent)
        {
            // Whatever wrapper is passed here becomes the sender of every raised event.
            this.parent = parent;
        }

        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.SpaceToNextDocument"]/*' />
        public virtual void SpaceToNextDocument()
        {
            // Creates a new, data-free EventArgs for each callback.
            EventArgs e = new EventArgs();
            // Passes the parent as sender, so handlers see the AxCIEBrowserCtl rather than this
            // sink object.
            this.parent.RaiseOnSpaceToNextDocument(this.parent, e);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.ContextMenuDisplay"]/*' />
        public virtual void ContextMenuDisplay(int x, int y)
        {
            // The x and y values are copied into a new event object for each callback, so handlers
            // never share an instance between two menu displays.
            _IIEBrowserCtlEvents_ContextMenuDisplayEvent e = new _IIEBrowserCtlEvents_ContextMenuDisplayEvent(x, y);
            this.parent.RaiseOnContextMenuDisplay(this.parent, e);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.AppCommand"]/*' />
        public virtual void AppCommand(int cmd)
        {
            // Wraps cmd and hands it to the parent. The sink returns nothing to the control.
            _IIEBrowserCtlEvents_AppCommandEvent e = new _IIEBrowserCtlEvents_AppCommandEvent(cmd);
            this.parent.RaiseOnAppCommand(this.parent, e);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.DebugMessage"]/*' />
        public virtual void DebugMessage(string text)
        {
            // One event object per message, passed with the parent as sender.
            _IIEBrowserCtlEvents_DebugMessageEvent e = new _IIEBrowserCtlEvents_DebugMessageEvent(text);
            this.parent.RaiseOnDebugMessage(this.parent, e);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.TitleChange"]/*' />
        public virtual void TitleChange(string text)
        {
            // The text is forwarded as the control supplied it.
            _IIEBrowserCtlEvents_TitleChangeEvent e = new _IIEBrowserCtlEvents_TitleChangeEvent(text);
            this.parent.RaiseOnTitleChange(this.parent, e);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.AfterShowHTML"]/*' />
        public virtual void AfterShowHTML()
        {
            // Same empty-args pattern as SpaceToNextDocument.
            EventArgs e = new EventArgs();
            this.parent.RaiseOnAfterShowHTML(this.parent, e);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.BeforeNavigate"]/*' />
        public virtual void BeforeNavigate(string url)
        {
            // The callback returns void after raising, so handlers cannot veto the navigation
            // through this path.
            _IIEBrowserCtlEvents_BeforeNavigateEvent e = new _IIEBrowserCtlEvents_BeforeNavigateEvent(url);
            this.parent.RaiseOnBeforeNavigate(this.parent, e);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.StatusTextChange"]/*' />
        public virtual void StatusTextChange(string text)
        {
            // Each status update produces a separate event object.
            _IIEBrowserCtlEvents_StatusTextChangeEvent e = new _IIEBrowserCtlEvents_StatusTextChangeEvent(text);
            this.parent.RaiseOnStatusTextChange(this.parent, e);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.NavigateComplete"]/*' />
        public virtual void NavigateComplete(object document, string url)
        {
            // The document object and url are kept together in one event object for the handlers.
            _IIEBrowserCtlEvents_NavigateCompleteEvent e = new _IIEBrowserCtlEvents_NavigateCompleteEvent(document, url);
            this.parent.RaiseOnNavigateComplete(this.parent, e);
        }
        
        /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="AxCIEBrowserCtlEventMulticaster.KeyDown"]/*' />
        public virtual void KeyDown(int keyCode)
        {
            // The control's KeyDown callback is surfaced as the wrapper's KeyDownEvent, not as
            // Control.KeyDown.
            _IIEBrowserCtlEvents_KeyDownEvent e = new _IIEBrowserCtlEvents_KeyDownEvent(keyCode);
            this.parent.RaiseOnKeyDownEvent(this.parent, e);
        }
    }
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_ContextMenuDisplayEventHandler"]/*' />
    public delegate void _IIEBrowserCtlEvents_ContextMenuDisplayEventHandler(object sender, _IIEBrowserCtlEvents_ContextMenuDisplayEvent e);
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_AppCommandEventHandler"]/*' />
    public delegate void _IIEBrowserCtlEvents_AppCommandEventHandler(object sender, _IIEBrowserCtlEvents_AppCommandEvent e);
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_DebugMessageEventHandler"]/*' />
    public delegate void _IIEBrowserCtlEvents_DebugMessageEventHandler(object sender, _IIEBrowserCtlEvents_DebugMessageEvent e);
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_TitleChangeEventHandler"]/*' />
    public delegate void _IIEBrowserCtlEvents_TitleChangeEventHandler(object sender, _IIEBrowserCtlEvents_TitleChangeEvent e);
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_BeforeNavigateEventHandler"]/*' />
    public delegate void _IIEBrowserCtlEvents_BeforeNavigateEventHandler(object sender, _IIEBrowserCtlEvents_BeforeNavigateEvent e);
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_StatusTextChangeEventHandler"]/*' />
    public delegate void _IIEBrowserCtlEvents_StatusTextChangeEventHandler(object sender, _IIEBrowserCtlEvents_StatusTextChangeEvent e);
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_NavigateCompleteEventHandler"]/*' />
    public delegate void _IIEBrowserCtlEvents_NavigateCompleteEventHandler(object sender, _IIEBrowserCtlEvents_NavigateCompleteEvent e);
    
    /// <include file='doc\AxIEBrowserLib.uex' path='docs/doc[@for="_IIEBrowserCtlEvents_KeyDownEventHandler"]/*' />
    public delegate void _IIEBrowserCtlEvents_KeyDownEventHandler(object sender, _IIEBrowserCtlEvents_KeyDownEvent e);
}
