/*
 * Declares the fingerprint enrollment component as a COM-creatable class whose members are all
 * extern. The runtime forwards Activate and Deactivate to the COM object. It serves the four
 * events through _IFingerprintEnrollmentEvents_EventProvider, which
 * _IFingerprintEnrollmentEvents_Event names, and that provider advises a sink on the component's
 * connection point when a handler is added.
 */
namespace LansaTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The CoClass attribute lets callers write new FingerprintEnrollmentLite(), which creates a
    /// FingerprintEnrollmentLiteClass, and reach both the methods and the events through this one
    /// interface type.
    /// </summary>
    [ComImport()]
    [Guid("84099388-40C6-42AF-B29A-8D3620D6DF29")]
    [CoClass(typeof(FingerprintEnrollmentLiteClass))]
    public interface FingerprintEnrollmentLite : IFingerprintEnrollment, _IFingerprintEnrollmentEvents_Event {
    }

    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("LansaTo._IFingerprintEnrollmentEvents\0\0")]
    [Guid("80C502F2-3F7C-4DC7-B940-0FE600BF3EDF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FingerprintEnrollmentLiteClass : IFingerprintEnrollment, FingerprintEnrollmentLite, _IFingerprintEnrollmentEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        public virtual extern void Activate();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deactivate();

        public virtual extern event _IFingerprintEnrollmentEvents_EnrolledFingerCountChangedEventHandler EnrolledFingerCountChanged;
        public virtual extern event _IFingerprintEnrollmentEvents_CurrentViewChangedEventHandler CurrentViewChanged;
        public virtual extern event _IFingerprintEnrollmentEvents_IsDirtyChangedEventHandler IsDirtyChanged;
        public virtual extern event _IFingerprintEnrollmentEvents_IsReaderConnectedChangedEventHandler IsReaderConnectedChanged;
    }
}
