/*
 * Wraps a COM fingerprint-preferences object whose one method, RestoreDefaults, is reached through
 * IFingerprintPreferences. The coclass interface FingerprintPreferences lets new create
 * FingerprintPreferencesClass and lets handlers attach to its two change events.
 */
namespace LansaTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("30AB546A-0416-4964-9E31-367F9AA83F74")]
    public interface IFingerprintPreferences {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void RestoreDefaults();
    }

    [ComImport()]
    [Guid("30AB546A-0416-4964-9E31-367F9AA83F74")]
    [CoClass(typeof(FingerprintPreferencesClass))]
    public interface FingerprintPreferences : IFingerprintPreferences, _IFingerprintPreferencesEvents_Event {
    }
    /// <summary>
    /// The class Guid used for creation differs from the shared interface Guid; FCanCreate marks
    /// the class as creatable from its type library.
    /// </summary>
    [ComImport()]
    [Guid("E4CFC27B-1CEC-41AB-BCF6-0AB31B70518B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("LansaTo._IFingerprintPreferencesEvents\0\0")]
    public class FingerprintPreferencesClass : IFingerprintPreferences, FingerprintPreferences, _IFingerprintPreferencesEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern void RestoreDefaults();

        /// <summary>
        /// Handlers attach through the event interface named in ComSourceInterfaces; these events
        /// have no managed body.
        /// </summary>
        public virtual extern event _IFingerprintPreferencesEvents_EnableSoundFeedbackChangedEventHandler EnableSoundFeedbackChanged;
        public virtual extern event _IFingerprintPreferencesEvents_EnableQualityFeedbackChangedEventHandler EnableQualityFeedbackChanged;
    }
}
