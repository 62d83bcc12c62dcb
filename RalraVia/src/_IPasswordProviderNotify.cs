/*
 * The password provider's property-change notifications: the events interface that its connection
 * point calls, the .NET event that _IPasswordProviderNotify_EventProvider serves, and the sink
 * helper that passes each call on to one handler.
 */
namespace RalraVia {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("8D0A943C-ADC4-486B-B29E-67413CD642AC"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPasswordProviderNotify {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void OnPropertyChanged([In] int dispID);
    }

    [ComVisible(false)]
    public delegate void _IPasswordProviderNotify_OnPropertyChangedEventHandler(int dispID);

    [ComEventInterface(typeof(_IPasswordProviderNotify), typeof(_IPasswordProviderNotify_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPasswordProviderNotify_Event {
        event _IPasswordProviderNotify_OnPropertyChangedEventHandler OnPropertyChanged;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IPasswordProviderNotify_SinkHelper : _IPasswordProviderNotify {
        internal _IPasswordProviderNotify_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnPropertyChangedDelegate = null;
        }

        public void OnPropertyChanged(int dispID) {
            if (this.m_OnPropertyChangedDelegate != null) {
                this.m_OnPropertyChangedDelegate(dispID);
            }
        }

        public _IPasswordProviderNotify_OnPropertyChangedEventHandler m_OnPropertyChangedDelegate;
        public int m_dwCookie;
    }

    internal sealed partial class _IPasswordProviderNotify_EventProvider {
        /// <summary>
        /// Called by Dispose: unadvises every sink still in the list and releases the connection
        /// point. Under COM's teardown a failing call is of no use to the caller, so it is dropped.
        /// </summary>
#pragma warning disable 0465 // Dispose calls this method by name; it is no destructor.
        public void Finalize() {
            lock (this) {
                try {
                    if (this.m_ConnectionPoint != null) {
                        foreach (_IPasswordProviderNotify_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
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
