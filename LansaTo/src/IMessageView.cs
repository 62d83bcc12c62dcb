/*
 * Declares the message view's four button commands as a dual COM interface, whose calls the
 * runtime forwards to the COM object, and MessageView, through which new MessageView() creates a
 * MessageViewClass.
 */
namespace LansaTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("C94136D6-1170-43EF-AE11-B5BB50EFA087")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMessageView : IViewInformation {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void OKClick();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        void CancelClick();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        void YesClick();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        void NoClick();
    }

    /// <summary>
    /// Unlike LiteEnrollmentView it adds no events interface, so no handlers can be added through
    /// this type.
    /// </summary>
    [ComImport()]
    [Guid("C94136D6-1170-43EF-AE11-B5BB50EFA087")]
    [CoClass(typeof(MessageViewClass))]
    public interface MessageView : IMessageView {
    }
}
