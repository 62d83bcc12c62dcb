namespace LansaTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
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
    }
}
