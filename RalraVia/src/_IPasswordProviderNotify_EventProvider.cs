/*
 * Bridges a COM component's property-change notifications to a .NET event through its connection
 * point. The first subscription locates the connection point via Init. Each handler then gets its
 * own sink helper, which is advised separately and kept with its cookie. Removing a handler
 * unadvises that sink. Removing the last one releases the connection point and clears the list, so
 * the next subscription starts over.
 */
using System.Runtime.InteropServices;

namespace RalraVia {
    internal sealed partial class _IPasswordProviderNotify_EventProvider : _IPasswordProviderNotify_Event, System.IDisposable {
        /// <summary>
        /// Weak, so this provider does not keep the COM container alive; Init needs the target to
        /// still be reachable when it runs.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
            // The interface ID passed to FindConnectionPoint selects the notification point.
            System.Guid g = typeof(_IPasswordProviderNotify).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out tmp);
            this.m_ConnectionPoint = tmp;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public event RalraVia._IPasswordProviderNotify_OnPropertyChangedEventHandler OnPropertyChanged {
            add {
                RalraVia._IPasswordProviderNotify_SinkHelper helper;
                int cookie;
                lock (this) {
                    // The connection point is null both before the first subscription and after
                    // the last removal, so either case rebuilds the connection point and the list.
                    if (null == this.m_ConnectionPoint) { this.Init(); }
                    helper = new RalraVia._IPasswordProviderNotify_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    // The cookie from Advise is what remove later hands to Unadvise.
                    helper.m_dwCookie = cookie;
                    helper.m_OnPropertyChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove {
                lock (this) {
                    if (null != this.m_aEventSinkHelpers) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++) {
                            RalraVia._IPasswordProviderNotify_SinkHelper helper = (RalraVia._IPasswordProviderNotify_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Delegate equality picks the first sink whose handler matches; if
                            // none match, nothing changes.
                            if (null != helper.m_OnPropertyChangedDelegate && helper.m_OnPropertyChangedDelegate.Equals(value)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count was read before RemoveAt, so a count of 1 means the list
                                // is now empty and the connection can be released.
                                if (count > 1) break;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        public _IPasswordProviderNotify_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container));
        }
        /// <summary>
        /// SuppressFinalize keeps the GC from calling the finalizer again after this explicit call.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
