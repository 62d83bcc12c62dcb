/*
 * Declares the lite enrollment view's four commands as a dual COM interface, whose calls the
 * runtime forwards to the COM object. LiteEnrollmentView joins it with the view's events, so new
 * LiteEnrollmentView() creates a LiteEnrollmentViewClass that also takes event handlers.
 */
namespace LansaTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("20CC917E-5120-4B99-84B7-9055761654E1")]
    public interface ILiteEnrollmentView : IViewInformation {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void CancelClick();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        void CommitChanges();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        void AddFinger();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        void DeleteAllFingers();
    }

    /// <summary>
    /// It carries ILiteEnrollmentView's GUID, so a cast to this type asks the object for that same
    /// interface.
    /// </summary>
    [ComImport()]
    [Guid("20CC917E-5120-4B99-84B7-9055761654E1")]
    [CoClass(typeof(LiteEnrollmentViewClass))]
    public interface LiteEnrollmentView : ILiteEnrollmentView, _ILiteEnrollmentViewEvents_Event {
    }
}
