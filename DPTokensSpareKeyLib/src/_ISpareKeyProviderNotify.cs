/*
 * The spare-key provider's property-change notifications: the events interface that its connection
 * point calls, the .NET event that _ISpareKeyProviderNotify_EventProvider serves, and the sink
 * helper that passes each call on to one handler.
 */
namespace DPTokensSpareKeyLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("7F3C9B74-F543-451B-8A9A-95D36C95B43A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ISpareKeyProviderNotify {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void OnPropertyChanged([In] int dispID);
    }

    [ComVisible(false)]
    public delegate void _ISpareKeyProviderNotify_OnPropertyChangedEventHandler(int dispID);

    [ComEventInterface(typeof(_ISpareKeyProviderNotify), typeof(_ISpareKeyProviderNotify_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ISpareKeyProviderNotify_Event {
        event _ISpareKeyProviderNotify_OnPropertyChangedEventHandler OnPropertyChanged;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISpareKeyProviderNotify_SinkHelper : _ISpareKeyProviderNotify {
        internal _ISpareKeyProviderNotify_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnPropertyChangedDelegate = null;
        }

        public void OnPropertyChanged(int dispID) {
            if (this.m_OnPropertyChangedDelegate != null) {
                this.m_OnPropertyChangedDelegate(dispID);
            }
        }

        public _ISpareKeyProviderNotify_OnPropertyChangedEventHandler m_OnPropertyChangedDelegate;
        public int m_dwCookie;
    }

    internal sealed partial class _ISpareKeyProviderNotify_EventProvider {
        event _ISpareKeyProviderNotify_OnPropertyChangedEventHandler _ISpareKeyProviderNotify_Event.OnPropertyChanged {
            add { add_OnPropertyChanged(value); }
            remove { remove_OnPropertyChanged(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink still in the list and releases the connection
        /// point. Under COM's teardown a failing call is of no use to the caller, so it is dropped.
        /// </summary>
#pragma warning disable 0465 // Dispose calls this method by name; it is no destructor.
        public void Finalize() {
            lock (this) {
                try {
                    if (this.m_ConnectionPoint != null) {
                        foreach (_ISpareKeyProviderNotify_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                        System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = this.m_ConnectionPoint;
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        Marshal.ReleaseComObject(connectionPoint);
                    }
                }
                catch (System.Exception) {
                }
            }
        }
#pragma warning restore 0465
    }
}
