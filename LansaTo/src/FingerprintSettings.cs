/*
 * Wraps a COM fingerprint-settings object. IFingerprintSettings exposes CleanupReader and
 * RestoreDefaults, and FingerprintSettings joins it with the event interface and names
 * FingerprintSettingsClass for new. The class forwards each call, and each of its eight event
 * subscriptions, to the COM object through the runtime.
 */
namespace LansaTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("0E33011D-D437-4E83-9584-7129DF5C8E26")]
    public interface IFingerprintSettings {
        /// <summary>
        /// Ids 9 and 10 are the dispatch numbers late-bound callers use; the class members below
        /// repeat them and must stay equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        void CleanupReader();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        void RestoreDefaults();
    }

    [ComImport()]
    [Guid("0E33011D-D437-4E83-9584-7129DF5C8E26")]
    [CoClass(typeof(FingerprintSettingsClass))]
    public interface FingerprintSettings : IFingerprintSettings, _IFingerprintSettingsEvents_Event {
    }
    
    /// <summary>
    /// The methods on this class are extern with runtime-provided bodies, so no managed code runs
    /// between the caller and the COM object.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("LansaTo._IFingerprintSettingsEvents\0\0")]
    [Guid("DE86A7E8-E312-4E5C-B5BF-BCDD9B9BF99C")]
    public class FingerprintSettingsClass : IFingerprintSettings, FingerprintSettings, _IFingerprintSettingsEvents_Event {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern void CleanupReader();
        
        /// <summary>
        /// Same id 10 as the interface method; listing DispId first does not change it.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RestoreDefaults();

        /// <summary>
        /// There are eight change events, each extern, so adding or removing a handler is done by
        /// the runtime's COM event plumbing.
        /// </summary>
        public virtual extern event _IFingerprintSettingsEvents_MinNumberOfFingerprintsChangedEventHandler MinNumberOfFingerprintsChanged;
        public virtual extern event _IFingerprintSettingsEvents_MaxNumberOfFingerprintsChangedEventHandler MaxNumberOfFingerprintsChanged;
        public virtual extern event _IFingerprintSettingsEvents_FalseAcceptRateLevelChangedEventHandler FalseAcceptRateLevelChanged;
        public virtual extern event _IFingerprintSettingsEvents_IsLEDFeedbackSupportedChangedEventHandler IsLEDFeedbackSupportedChanged;
        public virtual extern event _IFingerprintSettingsEvents_EnableLEDFeedbackChangedEventHandler EnableLEDFeedbackChanged;
        public virtual extern event _IFingerprintSettingsEvents_IsPowerManagementSupportedChangedEventHandler IsPowerManagementSupportedChanged;
        public virtual extern event _IFingerprintSettingsEvents_PowerManagementLevelChangedEventHandler PowerManagementLevelChanged;
        public virtual extern event _IFingerprintSettingsEvents_IsReaderCleanupSupportedChangedEventHandler IsReaderCleanupSupportedChanged;
    }
}
