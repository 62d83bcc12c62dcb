/*
 * Manages subscriptions to a COM component's property-change notifications through the component's
 * connection point. The constructor keeps only a weak reference to the component's connection
 * point container. The first add_OnPropertyChanged looks up the connection point and creates the
 * sink list. Each handler added gets its own sink helper, advised separately with its own cookie,
 * so adding the same handler twice makes two registrations. Removing the last handler releases the
 * connection point and clears the list, so the next add starts over; both operations lock on this
 * instance.
 */
#pragma warning disable 1591

namespace DPTokensSpareKeyLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// _ISpareKeyProviderNotify_EventProvider
    /// </summary>
    internal sealed partial class _ISpareKeyProviderNotify_EventProvider : _ISpareKeyProviderNotify_Event, System.IDisposable {
        
        /// <summary>
        /// m_wkConnectionPointContainer
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// EventSinkList
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// ConnectionPoint
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Reads the container through the weak reference, asks it for the connection point
        /// identified by the events interface's GUID, and starts a fresh, empty sink list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            System.Guid g = typeof(_ISpareKeyProviderNotify).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnPropertyChanged(_ISpareKeyProviderNotify_OnPropertyChangedEventHandler handler) {
            lock (this) {
                _ISpareKeyProviderNotify_SinkHelper sinkHelper;
                // A null connection point means there has been no subscription yet, or the last
                // handler was removed; both cases re-run Init.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                sinkHelper = new _ISpareKeyProviderNotify_SinkHelper();
                int cookie = 0;
                // Advise registers the helper with the component and returns a cookie, which is
                // kept on the helper because Unadvise needs it later.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPropertyChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        public void remove_OnPropertyChanged(_ISpareKeyProviderNotify_OnPropertyChangedEventHandler handler) {
            lock (this) {
                // The list is null before the first add and after the last remove, so a removal
                // then does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _ISpareKeyProviderNotify_SinkHelper sinkHelper = ((_ISpareKeyProviderNotify_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only the first sink whose delegate equals the handler is removed;
                            // delegates compare equal when their target and method match.
                            if (((sinkHelper.m_OnPropertyChangedDelegate != null) 
                                        && sinkHelper.m_OnPropertyChangedDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count was read before RemoveAt, so a value of 1 means the list
                                // just became empty: with one sink, it is unadvised and the
                                // connection point is released.
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer; the short weak reference does not keep the component alive.
        /// </summary>
        public _ISpareKeyProviderNotify_EventProvider(object container) {
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
