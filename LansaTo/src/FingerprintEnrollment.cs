/*
 * Wraps a COM fingerprint-enrollment object. IFingerprintEnrollment exposes Activate and
 * Deactivate, and FingerprintEnrollment adds the event interface and names
 * FingerprintEnrollmentClass as its creatable class. That class hands every call and event
 * subscription to the runtime, which forwards it to the COM object.
 */
namespace LansaTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("84099388-40C6-42AF-B29A-8D3620D6DF29")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFingerprintEnrollment {
        /// <summary>
        /// Here Activate and Deactivate carry dispatch ids 4 and 5, unlike 5 and 6 on the
        /// authentication wrapper, so late-bound callers must use the ids of the object they hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void Activate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        void Deactivate();
    }

    [ComImport()]
    [Guid("84099388-40C6-42AF-B29A-8D3620D6DF29")]
    [CoClass(typeof(FingerprintEnrollmentClass))]
    public interface FingerprintEnrollment : IFingerprintEnrollment, _IFingerprintEnrollmentEvents_Event {
    }
    
    [ComImport()]
    [Guid("B1B22568-9643-4651-9C9C-196A27EF30EE")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("LansaTo._IFingerprintEnrollmentEvents\0\0")]
    public class FingerprintEnrollmentClass : IFingerprintEnrollment, FingerprintEnrollment, _IFingerprintEnrollmentEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        public virtual extern void Activate();
        
        /// <summary>
        /// Attribute order has no effect; the dispatch id still has to equal the interface's 5.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deactivate();

        public virtual extern event _IFingerprintEnrollmentEvents_EnrolledFingerCountChangedEventHandler EnrolledFingerCountChanged;
        public virtual extern event _IFingerprintEnrollmentEvents_CurrentViewChangedEventHandler CurrentViewChanged;
        public virtual extern event _IFingerprintEnrollmentEvents_IsDirtyChangedEventHandler IsDirtyChanged;
        public virtual extern event _IFingerprintEnrollmentEvents_IsReaderConnectedChangedEventHandler IsReaderConnectedChanged;
    }
}
