/*
 * Wraps a COM finger-selection view the same way. IFingerSelectionView carries two methods, and
 * FingerSelectionView pairs it with the event interface and names FingerSelectionViewClass as the
 * class to create. The class forwards every call and event hookup to the COM object through the
 * runtime. Both interfaces share one Guid, so a cast between them reaches the same COM interface.
 */
namespace LansaTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("BCC166E8-C1B6-4E74-A642-D494559DAF61")]
    public interface IFingerSelectionView : IViewInformation {
        /// <summary>
        /// The mask crosses to COM as an unsigned 32-bit value, marshaled in only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void FingerClicked([In] uint fingerMask);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void CommitChanges();
    }

    [ComImport()]
    [Guid("BCC166E8-C1B6-4E74-A642-D494559DAF61")]
    [CoClass(typeof(FingerSelectionViewClass))]
    public interface FingerSelectionView : IFingerSelectionView, _IFingerSelectionViewEvents_Event {
    }
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C8FFA31C-03B1-416C-BBF1-F04F123361C6")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("LansaTo._IFingerSelectionViewEvents\0\0")]
    public class FingerSelectionViewClass : IFingerSelectionView, FingerSelectionView, _IFingerSelectionViewEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        public virtual extern void FingerClicked([In] uint fingerMask);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern void CommitChanges();

        /// <summary>
        /// Extern events have no managed add or remove body; subscribing goes through the source
        /// interface named in ComSourceInterfaces above.
        /// </summary>
        public virtual extern event _IFingerSelectionViewEvents_FingerScannedEventHandler FingerScanned;
        public virtual extern event _IFingerSelectionViewEvents_EnrolledFingersChangedEventHandler EnrolledFingersChanged;
        public virtual extern event _IFingerSelectionViewEvents_IsCommitEnabledChangedEventHandler IsCommitEnabledChanged;
    }
}
