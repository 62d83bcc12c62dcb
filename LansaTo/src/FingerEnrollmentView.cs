/*
 * Declares the managed face of a COM finger-enrollment view object. It has a dual interface with
 * one callable method, a coclass interface that lets C# code write new FingerEnrollmentView() and
 * get the COM object, and the class the runtime binds to it. Calls and event subscriptions carry
 * no managed logic; the runtime forwards each one to the COM object.
 */
namespace LansaTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("B2D496C7-18B9-4889-BCFD-E827718EFFD6")]
    public interface IFingerEnrollmentView : IViewInformation {
        /// <summary>
        /// Dispatch id 4 is what late-bound IDispatch callers use, and it must match the id on the
        /// class member below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void CancelClick();
    }

    [ComImport()]
    [Guid("B2D496C7-18B9-4889-BCFD-E827718EFFD6")]
    [CoClass(typeof(FingerEnrollmentViewClass))]
    public interface FingerEnrollmentView : IFingerEnrollmentView, _IFingerEnrollmentViewEvents_Event {
    }
    
    [ComImport()]
    [Guid("82AAAE4A-2439-4661-9439-8F7A8803C682")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("LansaTo._IFingerEnrollmentViewEvents\0\0")]
    public class FingerEnrollmentViewClass : IFingerEnrollmentView, FingerEnrollmentView, _IFingerEnrollmentViewEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        public virtual extern void CancelClick();

        public virtual extern event _IFingerEnrollmentViewEvents_FeedbackTextChangedEventHandler FeedbackTextChanged;
        public virtual extern event _IFingerEnrollmentViewEvents_ScanNumberChangedEventHandler ScanNumberChanged;
        public virtual extern event _IFingerEnrollmentViewEvents_ScanRangeChangedEventHandler ScanRangeChanged;
    }
}
