/*
 * Wraps a COM fingerprint-authentication object and gives managed code a way to receive its
 * notifications. IFingerprintAuth exposes Activate and Deactivate, and FingerprintAuth joins it
 * with the event interface so new FingerprintAuth() creates FingerprintAuthClass, which forwards
 * calls to the COM object. _IFingerprintAuthEvents_SinkHelper implements the event interface. Each
 * of its six methods, when called, invokes the matching delegate field if one is set, so every
 * notification reaches a handler as a parameterless callback.
 */
namespace LansaTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("7F76B9E7-F448-430D-8B9C-A8BA4214DA82")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFingerprintAuth {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        void Activate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void Deactivate();
    }

    [ComImport()]
    [Guid("7F76B9E7-F448-430D-8B9C-A8BA4214DA82")]
    [CoClass(typeof(FingerprintAuthClass))]
    public interface FingerprintAuth : IFingerprintAuth, _IFingerprintAuthEvents_Event {
    }
    
    /// <summary>
    /// The runtime creates the COM object by this class Guid, which differs from the interface Guid
    /// shared by the two interfaces above. ClassInterfaceType.None keeps the runtime from
    /// generating a class interface of its own.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("LansaTo._IFingerprintAuthEvents\0\0")]
    [Guid("83062A47-A0D8-4B7C-AA19-93108FB1C9CE")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FingerprintAuthClass : IFingerprintAuth, FingerprintAuth, _IFingerprintAuthEvents_Event {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern void Activate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        public virtual extern void Deactivate();

        public virtual extern event _IFingerprintAuthEvents_UserNameChangedEventHandler UserNameChanged;
        public virtual extern event _IFingerprintAuthEvents_OperationHandleChangedEventHandler OperationHandleChanged;
        public virtual extern event _IFingerprintAuthEvents_CurrentViewChangedEventHandler CurrentViewChanged;
        public virtual extern event _IFingerprintAuthEvents_IsReaderConnectedChangedEventHandler IsReaderConnectedChanged;
        public virtual extern event _IFingerprintAuthEvents_AuthenticationFailedEventHandler AuthenticationFailed;
        public virtual extern event _IFingerprintAuthEvents_AuthenticationSucceededEventHandler AuthenticationSucceeded;
    }
    /// <summary>
    /// Hidden from type-library browsers and sealed; an instance holds one delegate per event and
    /// relays each incoming notification to it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFingerprintAuthEvents_SinkHelper : _IFingerprintAuthEvents {
        /// <summary>
        /// Set to 0 by the constructor; nothing in this class reads it.
        /// </summary>
        public int m_dwCookie;
        public _IFingerprintAuthEvents_UserNameChangedEventHandler m_UserNameChangedDelegate;
        public _IFingerprintAuthEvents_OperationHandleChangedEventHandler m_OperationHandleChangedDelegate;
        public _IFingerprintAuthEvents_CurrentViewChangedEventHandler m_CurrentViewChangedDelegate;
        public _IFingerprintAuthEvents_IsReaderConnectedChangedEventHandler m_IsReaderConnectedChangedDelegate;
        public _IFingerprintAuthEvents_AuthenticationFailedEventHandler m_AuthenticationFailedDelegate;
        public _IFingerprintAuthEvents_AuthenticationSucceededEventHandler m_AuthenticationSucceededDelegate;
        
        /// <summary>
        /// The null check makes a notification with no handler a no-op instead of a
        /// NullReferenceException; the same pattern repeats in every method below.
        /// </summary>
        public void UserNameChanged() {
            if (this.m_UserNameChangedDelegate != null) {
                this.m_UserNameChangedDelegate();
            }
        }
        
        public void OperationHandleChanged() {
            if (this.m_OperationHandleChangedDelegate != null) {
                this.m_OperationHandleChangedDelegate();
            }
        }
        
        public void CurrentViewChanged() {
            if (this.m_CurrentViewChangedDelegate != null) {
                this.m_CurrentViewChangedDelegate();
            }
        }
        
        public void IsReaderConnectedChanged() {
            if (this.m_IsReaderConnectedChangedDelegate != null) {
                this.m_IsReaderConnectedChangedDelegate();
            }
        }
        
        /// <summary>
        /// Like the others, this takes no arguments, so a handler learns only that authentication
        /// failed, not why.
        /// </summary>
        public void AuthenticationFailed() {
            if (this.m_AuthenticationFailedDelegate != null) {
                this.m_AuthenticationFailedDelegate();
            }
        }
        
        public void AuthenticationSucceeded() {
            if (this.m_AuthenticationSucceededDelegate != null) {
                this.m_AuthenticationSucceededDelegate();
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can create a sink; every field starts cleared,
        /// the same as its default value.
        /// </summary>
        internal _IFingerprintAuthEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_UserNameChangedDelegate = null;
            this.m_OperationHandleChangedDelegate = null;
            this.m_CurrentViewChangedDelegate = null;
            this.m_IsReaderConnectedChangedDelegate = null;
            this.m_AuthenticationFailedDelegate = null;
            this.m_AuthenticationSucceededDelegate = null;
        }
    }
}
