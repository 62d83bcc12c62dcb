/*
 * Declares the managed side of a set of COM components: view interfaces, creatable COM classes,
 * the dispatch event interfaces those classes raise, one parameterless delegate per event, and
 * enums that cross the boundary as integers. Managed code creates a class through its class GUID
 * and calls its methods through interop. The server's notifications come back through an event
 * interface and arrive as the matching delegate. None of the members has a managed body; every
 * call is forwarded by the runtime. Renaming or renumbering a member therefore has to stay in step
 * with the COM server.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LansaTo
{
    /// <summary>
    /// A ComImport interface with no InterfaceType attribute is treated as dual. Early-bound calls
    /// use vtable slots taken from declaration order, so SubmitPassword must stay before
    /// OverrideAuthentication. Swapping them would route each call to the other method.
    /// IViewInformation declares nothing, so it adds no slots ahead of these two.
    /// </summary>
    [ComImport, Guid("6415630B-ED66-4CF8-B011-C23A7F0A2204"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPasswordAuthenticationView : IViewInformation
    {
        /// <summary>
        /// The password is marshalled as a BSTR. The keyboard layout value is passed through as a
        /// 32-bit unsigned number without interpretation.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SubmitPassword([In, MarshalAs(UnmanagedType.BStr)] string password, [In] uint ulKbdLayout);
        /// <summary>
        /// The operation handle is passed to the server unchanged as a 32-bit unsigned value.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void OverrideAuthentication([In] uint ulOperationHandle);
    }

    /// <summary>
    /// This shares its GUID with IPasswordAuthenticationView, so both names refer to the same COM
    /// interface. The CoClass attribute lets `new PasswordAuthenticationView()` compile, at which
    /// point the runtime creates PasswordAuthenticationViewClass and hands it back as this
    /// interface.
    /// </summary>
    [ComImport, Guid("6415630B-ED66-4CF8-B011-C23A7F0A2204"), CoClass(typeof(PasswordAuthenticationViewClass))]
    public interface PasswordAuthenticationView : IPasswordAuthenticationView
    {
    }

    // The base of the view interfaces; nothing calls a member of it.
    public interface IViewInformation
    {
    }

    #region Implementation

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM sees the members only
    /// through the interfaces listed. The ComSourceInterfaces string names a single source
    /// interface, closed by the double null terminator. The runtime uses that name to connect the
    /// extern events below to the server's outgoing calls.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("9C399F0C-7647-46BB-8E09-6D0542E819A8"), ComSourceInterfaces("LansaTo._ILiteEnrollmentViewEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class LiteEnrollmentViewClass : ILiteEnrollmentView, LiteEnrollmentView, _ILiteEnrollmentViewEvents_Event
    {
        /// <summary>
        /// The dispatch ids 6, 8, 10 and 12 are not consecutive. Each must equal the id the server
        /// assigns to that method, or a late-bound call reaches a different member.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CancelClick();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CommitChanges();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddFinger();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAllFingers();
        /// <summary>
        /// Adding a handler to any of these extern events makes the runtime subscribe to the
        /// server's event interface. The handler is then called when the server invokes the
        /// same-named method of _ILiteEnrollmentViewEvents. Since the delegates take no arguments,
        /// an event reports only that something changed, not the new value.
        /// </summary>
        public virtual extern event _ILiteEnrollmentViewEvents_FingerNumberChangedEventHandler FingerNumberChanged;
        public virtual extern event _ILiteEnrollmentViewEvents_FingerRangeChangedEventHandler FingerRangeChanged;
        public virtual extern event _ILiteEnrollmentViewEvents_FeedbackTextChangedEventHandler FeedbackTextChanged;
        public virtual extern event _ILiteEnrollmentViewEvents_ScanNumberChangedEventHandler ScanNumberChanged;
        public virtual extern event _ILiteEnrollmentViewEvents_ScanRangeChangedEventHandler ScanRangeChanged;
        public virtual extern event _ILiteEnrollmentViewEvents_IsCommitEnabledChangedEventHandler IsCommitEnabledChanged;
        public virtual extern event _ILiteEnrollmentViewEvents_IsAddEnabledChangedEventHandler IsAddEnabledChanged;
        public virtual extern event _ILiteEnrollmentViewEvents_IsDeleteEnabledChangedEventHandler IsDeleteEnabledChanged;
    }

    #endregion
    #region Implementation

    /// <summary>
    /// This is a creatable COM class reached through the CLSID in its Guid attribute. Unlike
    /// LiteEnrollmentViewClass, it lists no source interface and declares no events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("30A2A9EE-A72C-4262-8922-6069D7F915A6")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class MessageViewClass : IMessageView, MessageView
    {
        /// <summary>
        /// The four button methods use dispatch ids 7 through 10. These ids must match the
        /// server's, because late-bound callers select the method by id.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OKClick();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CancelClick();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void YesClick();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NoClick();
    }

    #endregion
    #region Implementation

    /// <summary>
    /// The dispatch ids 1 and 2 here repeat those on IPasswordAuthenticationView. That way a call
    /// through the class and a call through the interface reach the same server method.
    /// </summary>
    [ComImport, Guid("A8ADE40B-D511-4526-A656-3A35D6AC828D"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class PasswordAuthenticationViewClass : IPasswordAuthenticationView, PasswordAuthenticationView
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SubmitPassword([In, MarshalAs(UnmanagedType.BStr)] string password, [In] uint ulKbdLayout);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OverrideAuthentication([In] uint ulOperationHandle);
    }
    #endregion

    #region Declarations

    /// <summary>
    /// The members take the implicit values 0, 1 and 2, and they cross to COM as plain integers.
    /// Declaration order is therefore the contract: FAR_HIGH is 2. Inserting a member before it
    /// would make it 3, and the server would read a different level.
    /// </summary>
    public enum _FAR_LEVEL
    {
        FAR_MEDIUM,
        FAR_MEDIUMHIGH,
        FAR_HIGH
    }

    /// <summary>
    /// The values run from 0 to 7 in declaration order. FBSI_NONE is 0, so a field of this type
    /// that was never assigned reads as FBSI_NONE.
    /// </summary>
    public enum _FEEDBACK_STATUS_ICON
    {
        FBSI_NONE,
        FBSI_WAITING,
        FBSI_DISCONNECTED,
        FBSI_READY,
        FBSI_TOUCHED,
        FBSI_SUCCESS,
        FBSI_FAILURE,
        FBSI_LOCKED
    }

    /// <summary>
    /// A pure dispatch interface like this one is implemented by the runtime's event sink and
    /// called by the server through IDispatch by dispatch id. Managed code does not call these
    /// methods itself. It receives them as the delegates declared after the interface.
    /// </summary>
    [ComImport, Guid("17E4BC87-9BE0-43BE-8493-82115DC65889"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFingerEnrollmentViewEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void FeedbackTextChanged();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void ScanNumberChanged();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void ScanRangeChanged();
    }

    /// <summary>
    /// Each delegate is parameterless, matching its sink method. ComVisible(false) keeps these
    /// delegate types out of what COM can see.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFingerEnrollmentViewEvents_FeedbackTextChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerEnrollmentViewEvents_ScanNumberChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerEnrollmentViewEvents_ScanRangeChangedEventHandler();


    /// <summary>
    /// The changed order of attributes on EnrolledFingersChanged has no effect; only the dispatch
    /// id 2 identifies that method to the server.
    /// </summary>
    [ComImport, Guid("633984AB-224F-410F-BD5F-04A288B3664A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFingerSelectionViewEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void FingerScanned();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void EnrolledFingersChanged();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void IsCommitEnabledChanged();
    }

    [ComVisible(false)]
    public delegate void _IFingerSelectionViewEvents_EnrolledFingersChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerSelectionViewEvents_FingerScannedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerSelectionViewEvents_IsCommitEnabledChangedEventHandler();

    /// <summary>
    /// Six notifications with ids 1 to 6. Success and failure arrive as separate calls with no
    /// arguments, so a handler has to learn the outcome from which event fired.
    /// </summary>
    [ComImport, Guid("D93D33F1-967B-4846-88D5-B9EB4DB095E1"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFingerprintAuthEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void UserNameChanged();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void OperationHandleChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void CurrentViewChanged();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void IsReaderConnectedChanged();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void AuthenticationFailed();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void AuthenticationSucceeded();
    }

    [ComVisible(false)]
    public delegate void _IFingerprintAuthEvents_AuthenticationFailedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintAuthEvents_AuthenticationSucceededEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintAuthEvents_CurrentViewChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintAuthEvents_IsReaderConnectedChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintAuthEvents_OperationHandleChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintAuthEvents_UserNameChangedEventHandler();

    /// <summary>
    /// The three view notifications use ids 1 to 3. The text and icon changes are reported as
    /// separate calls, so a handler for one does not receive the other.
    /// </summary>
    [ComImport, Guid("DE1D2BA9-823B-4113-97C1-D48F9860F7E5"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFingerprintAuthenticationViewEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void FeedbackTextChanged();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void FeedbackIconChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void MultipleReadersChanged();
    }

    [ComVisible(false)]
    public delegate void _IFingerprintAuthenticationViewEvents_FeedbackIconChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintAuthenticationViewEvents_FeedbackTextChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintAuthenticationViewEvents_MultipleReadersChangedEventHandler();

    /// <summary>
    /// CurrentViewChanged and IsReaderConnectedChanged reuse names found in
    /// _IFingerprintAuthEvents. They are still separate methods, because each belongs to its own
    /// interface GUID.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("CD76CB78-C490-4225-934F-3EA716C2B22F")]
    public interface _IFingerprintEnrollmentEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void EnrolledFingerCountChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void CurrentViewChanged();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void IsDirtyChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void IsReaderConnectedChanged();
    }

    [ComVisible(false)]
    public delegate void _IFingerprintEnrollmentEvents_CurrentViewChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintEnrollmentEvents_EnrolledFingerCountChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintEnrollmentEvents_IsDirtyChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintEnrollmentEvents_IsReaderConnectedChangedEventHandler();


    /// <summary>
    /// Two notifications, ids 1 and 2, each reporting a change to one preference flag.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2B7B3B79-7A71-41BA-B205-61EDB663D44D"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFingerprintPreferencesEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void EnableSoundFeedbackChanged();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void EnableQualityFeedbackChanged();
    }

    [ComVisible(false)]
    public delegate void _IFingerprintPreferencesEvents_EnableQualityFeedbackChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintPreferencesEvents_EnableSoundFeedbackChangedEventHandler();

    /// <summary>
    /// Eight notifications with ids 1 to 8, one for each setting. Each reports a change without
    /// carrying the new value.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("9B50FF8A-379A-4C85-9275-C830982EBDA8")]
    public interface _IFingerprintSettingsEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void MinNumberOfFingerprintsChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void MaxNumberOfFingerprintsChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void FalseAcceptRateLevelChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void IsLEDFeedbackSupportedChanged();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void EnableLEDFeedbackChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void IsPowerManagementSupportedChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void PowerManagementLevelChanged();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void IsReaderCleanupSupportedChanged();
    }

    [ComVisible(false)]
    public delegate void _IFingerprintSettingsEvents_EnableLEDFeedbackChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintSettingsEvents_FalseAcceptRateLevelChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintSettingsEvents_IsLEDFeedbackSupportedChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintSettingsEvents_IsPowerManagementSupportedChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintSettingsEvents_IsReaderCleanupSupportedChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintSettingsEvents_MaxNumberOfFingerprintsChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintSettingsEvents_MinNumberOfFingerprintsChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IFingerprintSettingsEvents_PowerManagementLevelChangedEventHandler();


    /// <summary>
    /// This is the interface named in LiteEnrollmentViewClass's ComSourceInterfaces. Its eight
    /// methods, ids 1 to 8, line up by name with the eight extern events on that class.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("CFB41D58-9AAB-483B-B419-EDDF92A4E910")]
    public interface _ILiteEnrollmentViewEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void FingerNumberChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void FingerRangeChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void FeedbackTextChanged();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void ScanNumberChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void ScanRangeChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void IsCommitEnabledChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void IsAddEnabledChanged();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void IsDeleteEnabledChanged();
    }

    /// <summary>
    /// Each of these eight delegates is the handler type of one extern event on
    /// LiteEnrollmentViewClass.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ILiteEnrollmentViewEvents_FeedbackTextChangedEventHandler();

    [ComVisible(false)]
    public delegate void _ILiteEnrollmentViewEvents_FingerNumberChangedEventHandler();

    [ComVisible(false)]
    public delegate void _ILiteEnrollmentViewEvents_FingerRangeChangedEventHandler();
    [ComVisible(false)]
    public delegate void _ILiteEnrollmentViewEvents_IsAddEnabledChangedEventHandler();

    [ComVisible(false)]
    public delegate void _ILiteEnrollmentViewEvents_IsCommitEnabledChangedEventHandler();
    [ComVisible(false)]
    public delegate void _ILiteEnrollmentViewEvents_IsDeleteEnabledChangedEventHandler();

    [ComVisible(false)]
    public delegate void _ILiteEnrollmentViewEvents_ScanNumberChangedEventHandler();

    [ComVisible(false)]
    public delegate void _ILiteEnrollmentViewEvents_ScanRangeChangedEventHandler();
    /// <summary>
    /// The values run from 0 to 4. MVSI_NONE is 0, the value an unassigned field of this type
    /// holds.
    /// </summary>
    public enum _MESSAGE_VIEW_STATUS_ICON
    {
        MVSI_NONE,
        MVSI_ERROR,
        MVSI_WARNING,
        MVSI_QUESTION,
        MVSI_INFORMATION
    }

    /// <summary>
    /// The members take the values 0, 1 and 2 in order. The server reads the integer, so reordering
    /// the members changes which level is sent.
    /// </summary>
    public enum _POWER_MANAGEMENT_LEVEL
    {
        PML_SELECTIVESUSPEND_OFF,
        PML_SELECTIVESUSPEND_OPTIMIZED,
        PML_SELECTIVESUSPEND_ON
    }

    /// <summary>
    /// READER_UNKNOWN is 0, so a default-initialized value reads as unknown rather than as a
    /// specific reader type.
    /// </summary>
    public enum _READER_TYPE
    {
        READER_UNKNOWN,
        READER_SWIPE,
        READER_TOUCH
    }

    #endregion
}
