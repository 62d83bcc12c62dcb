/*
 * Receives COM event callbacks for seven events interfaces and passes each one on to a .NET
 * delegate. Every class implements one events interface with one method per notification. Each
 * method checks its matching public delegate field and calls it with no arguments, or does nothing
 * when the field is null. The owner sets the delegate fields and m_dwCookie directly, in the way
 * _IPasswordProviderNotify_EventProvider does with its helper: create the helper, advise it on a
 * connection point, keep the returned cookie, and assign the handler.
 */
namespace LansaTo
{
    using System.Runtime.InteropServices;
    using LansaTo;

    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so a connection point
    /// sees this helper only through _IFingerprintEnrollmentEvents. FHidden keeps the class out of
    /// type-library browsing. It passes on four notifications.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFingerprintEnrollmentEvents_SinkHelper : _IFingerprintEnrollmentEvents
    {
        /// <summary>
        /// Internal, so only code in this assembly creates helpers. Every field starts unset, so a
        /// callback that arrives before a handler is assigned is silently dropped.
        /// </summary>
        internal _IFingerprintEnrollmentEvents_SinkHelper()
        {
            // Stays zero until the owner stores the cookie returned by Advise, which Unadvise
            // needs in order to detach this sink.
            this.m_dwCookie = 0;
            this.m_EnrolledFingerCountChangedDelegate = null;
            this.m_CurrentViewChangedDelegate = null;
            this.m_IsDirtyChangedDelegate = null;
            this.m_IsReaderConnectedChangedDelegate = null;
        }

        /// <summary>
        /// The null check turns an unwired notification into a no-op. The handler runs
        /// synchronously inside the COM call, and nothing it throws is caught here.
        /// </summary>
        public void EnrolledFingerCountChanged()
        {
            if (this.m_EnrolledFingerCountChangedDelegate != null)
            {
                // No arguments are passed, so the handler learns only that the notification fired,
                // not the new finger count.
                this.m_EnrolledFingerCountChangedDelegate();
            }
        }

        public void CurrentViewChanged()
        {
            if (this.m_CurrentViewChangedDelegate != null)
            {
                this.m_CurrentViewChangedDelegate();
            }
        }

        public void IsDirtyChanged()
        {
            if (this.m_IsDirtyChangedDelegate != null)
            {
                this.m_IsDirtyChangedDelegate();
            }
        }

        public void IsReaderConnectedChanged()
        {
            if (this.m_IsReaderConnectedChangedDelegate != null)
            {
                this.m_IsReaderConnectedChangedDelegate();
            }
        }

        /// <summary>
        /// Public fields that the owner assigns directly. If the delegate assigned is multicast,
        /// each of its targets is called in turn.
        /// </summary>
        public _IFingerprintEnrollmentEvents_EnrolledFingerCountChangedEventHandler m_EnrolledFingerCountChangedDelegate;
        public _IFingerprintEnrollmentEvents_CurrentViewChangedEventHandler m_CurrentViewChangedDelegate;
        public _IFingerprintEnrollmentEvents_IsDirtyChangedEventHandler m_IsDirtyChangedDelegate;
        public _IFingerprintEnrollmentEvents_IsReaderConnectedChangedEventHandler m_IsReaderConnectedChangedDelegate;
        /// <summary>
        /// Identifies this sink's Advise on the connection point and is the value to pass to
        /// Unadvise when detaching.
        /// </summary>
        public int m_dwCookie;
    }



    /// <summary>
    /// Same forwarding pattern for _IFingerprintAuthenticationViewEvents, with three notifications.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFingerprintAuthenticationViewEvents_SinkHelper : _IFingerprintAuthenticationViewEvents
    {
        /// <summary>
        /// Starts with no handlers and a zero cookie, like the other helpers.
        /// </summary>
        internal _IFingerprintAuthenticationViewEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FeedbackTextChangedDelegate = null;
            this.m_FeedbackIconChangedDelegate = null;
            this.m_MultipleReadersChangedDelegate = null;
        }

        /// <summary>
        /// This FeedbackTextChanged belongs only to the authentication-view interface. The
        /// _IFingerEnrollmentViewEvents helper has its own method and delegate type with the same
        /// name, so a handler assigned here never receives that interface's calls.
        /// </summary>
        public void FeedbackTextChanged()
        {
            if (this.m_FeedbackTextChangedDelegate != null)
            {
                this.m_FeedbackTextChangedDelegate();
            }
        }

        public void FeedbackIconChanged()
        {
            if (this.m_FeedbackIconChangedDelegate != null)
            {
                this.m_FeedbackIconChangedDelegate();
            }
        }

        public void MultipleReadersChanged()
        {
            if (this.m_MultipleReadersChangedDelegate != null)
            {
                this.m_MultipleReadersChangedDelegate();
            }
        }

        /// <summary>
        /// Each field is typed by this interface's own handler delegate. A delegate built for
        /// another interface's event of the same name cannot be assigned here without wrapping it.
        /// </summary>
        public _IFingerprintAuthenticationViewEvents_FeedbackTextChangedEventHandler m_FeedbackTextChangedDelegate;
        public _IFingerprintAuthenticationViewEvents_FeedbackIconChangedEventHandler m_FeedbackIconChangedDelegate;
        public _IFingerprintAuthenticationViewEvents_MultipleReadersChangedEventHandler m_MultipleReadersChangedDelegate;
        /// <summary>
        /// Zero until set after Advise, as in every helper here.
        /// </summary>
        public int m_dwCookie;
    }



    /// <summary>
    /// Passes on the three _IFingerSelectionViewEvents notifications.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFingerSelectionViewEvents_SinkHelper : _IFingerSelectionViewEvents
    {
        internal _IFingerSelectionViewEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FingerScannedDelegate = null;
            this.m_EnrolledFingersChangedDelegate = null;
            this.m_IsCommitEnabledChangedDelegate = null;
        }

        /// <summary>
        /// FingerScanned carries no detail about the scan, so the handler gets only the fact that
        /// it happened.
        /// </summary>
        public void FingerScanned()
        {
            if (this.m_FingerScannedDelegate != null)
            {
                this.m_FingerScannedDelegate();
            }
        }

        public void EnrolledFingersChanged()
        {
            if (this.m_EnrolledFingersChangedDelegate != null)
            {
                this.m_EnrolledFingersChangedDelegate();
            }
        }

        /// <summary>
        /// Shares its name with the lite-enrollment helper's method, but it uses a separate
        /// delegate field and type.
        /// </summary>
        public void IsCommitEnabledChanged()
        {
            if (this.m_IsCommitEnabledChangedDelegate != null)
            {
                this.m_IsCommitEnabledChangedDelegate();
            }
        }

        /// <summary>
        /// Assigned by the owner; a null field makes its notification a no-op.
        /// </summary>
        public _IFingerSelectionViewEvents_FingerScannedEventHandler m_FingerScannedDelegate;
        public _IFingerSelectionViewEvents_EnrolledFingersChangedEventHandler m_EnrolledFingersChangedDelegate;
        public _IFingerSelectionViewEvents_IsCommitEnabledChangedEventHandler m_IsCommitEnabledChangedDelegate;
        public int m_dwCookie;
    }



    /// <summary>
    /// Passes on the three _IFingerEnrollmentViewEvents notifications.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFingerEnrollmentViewEvents_SinkHelper : _IFingerEnrollmentViewEvents
    {
        internal _IFingerEnrollmentViewEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FeedbackTextChangedDelegate = null;
            this.m_ScanNumberChangedDelegate = null;
            this.m_ScanRangeChangedDelegate = null;
        }

        public void FeedbackTextChanged()
        {
            if (this.m_FeedbackTextChangedDelegate != null)
            {
                this.m_FeedbackTextChangedDelegate();
            }
        }

        /// <summary>
        /// ScanNumberChanged and ScanRangeChanged are separate callbacks, so a caller that wants to
        /// react to either must assign both delegates.
        /// </summary>
        public void ScanNumberChanged()
        {
            if (this.m_ScanNumberChangedDelegate != null)
            {
                this.m_ScanNumberChangedDelegate();
            }
        }

        public void ScanRangeChanged()
        {
            if (this.m_ScanRangeChangedDelegate != null)
            {
                this.m_ScanRangeChangedDelegate();
            }
        }

        /// <summary>
        /// Typed separately from the authentication view's FeedbackTextChanged delegate.
        /// </summary>
        public _IFingerEnrollmentViewEvents_FeedbackTextChangedEventHandler m_FeedbackTextChangedDelegate;
        public _IFingerEnrollmentViewEvents_ScanNumberChangedEventHandler m_ScanNumberChangedDelegate;
        public _IFingerEnrollmentViewEvents_ScanRangeChangedEventHandler m_ScanRangeChangedDelegate;
        public int m_dwCookie;
    }



    /// <summary>
    /// Two notifications for _IFingerprintPreferencesEvents, with the same null-checked forwarding.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFingerprintPreferencesEvents_SinkHelper : _IFingerprintPreferencesEvents
    {
        /// <summary>
        /// Both delegates begin null and the cookie begins at zero.
        /// </summary>
        internal _IFingerprintPreferencesEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_EnableSoundFeedbackChangedDelegate = null;
            this.m_EnableQualityFeedbackChangedDelegate = null;
        }

        public void EnableSoundFeedbackChanged()
        {
            if (this.m_EnableSoundFeedbackChangedDelegate != null)
            {
                this.m_EnableSoundFeedbackChangedDelegate();
            }
        }

        public void EnableQualityFeedbackChanged()
        {
            if (this.m_EnableQualityFeedbackChangedDelegate != null)
            {
                this.m_EnableQualityFeedbackChangedDelegate();
            }
        }

        public _IFingerprintPreferencesEvents_EnableSoundFeedbackChangedEventHandler m_EnableSoundFeedbackChangedDelegate;
        public _IFingerprintPreferencesEvents_EnableQualityFeedbackChangedEventHandler m_EnableQualityFeedbackChangedDelegate;
        public int m_dwCookie;
    }



    /// <summary>
    /// Passes on eight _IFingerprintSettingsEvents notifications, each through the same
    /// null-checked call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFingerprintSettingsEvents_SinkHelper : _IFingerprintSettingsEvents
    {
        /// <summary>
        /// All eight delegates begin null. Assign only the ones needed, and the rest stay no-ops.
        /// </summary>
        internal _IFingerprintSettingsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_MinNumberOfFingerprintsChangedDelegate = null;
            this.m_MaxNumberOfFingerprintsChangedDelegate = null;
            this.m_FalseAcceptRateLevelChangedDelegate = null;
            this.m_IsLEDFeedbackSupportedChangedDelegate = null;
            this.m_EnableLEDFeedbackChangedDelegate = null;
            this.m_IsPowerManagementSupportedChangedDelegate = null;
            this.m_PowerManagementLevelChangedDelegate = null;
            this.m_IsReaderCleanupSupportedChangedDelegate = null;
        }

        public void MinNumberOfFingerprintsChanged()
        {
            if (this.m_MinNumberOfFingerprintsChangedDelegate != null)
            {
                this.m_MinNumberOfFingerprintsChangedDelegate();
            }
        }

        public void MaxNumberOfFingerprintsChanged()
        {
            if (this.m_MaxNumberOfFingerprintsChangedDelegate != null)
            {
                this.m_MaxNumberOfFingerprintsChangedDelegate();
            }
        }

        /// <summary>
        /// Like every method here, it passes no value, so the new level does not reach the handler.
        /// </summary>
        public void FalseAcceptRateLevelChanged()
        {
            if (this.m_FalseAcceptRateLevelChangedDelegate != null)
            {
                this.m_FalseAcceptRateLevelChangedDelegate();
            }
        }

        public void IsLEDFeedbackSupportedChanged()
        {
            if (this.m_IsLEDFeedbackSupportedChangedDelegate != null)
            {
                this.m_IsLEDFeedbackSupportedChangedDelegate();
            }
        }

        public void EnableLEDFeedbackChanged()
        {
            if (this.m_EnableLEDFeedbackChangedDelegate != null)
            {
                this.m_EnableLEDFeedbackChangedDelegate();
            }
        }

        public void IsPowerManagementSupportedChanged()
        {
            if (this.m_IsPowerManagementSupportedChangedDelegate != null)
            {
                this.m_IsPowerManagementSupportedChangedDelegate();
            }
        }

        public void PowerManagementLevelChanged()
        {
            if (this.m_PowerManagementLevelChangedDelegate != null)
            {
                this.m_PowerManagementLevelChangedDelegate();
            }
        }

        public void IsReaderCleanupSupportedChanged()
        {
            if (this.m_IsReaderCleanupSupportedChangedDelegate != null)
            {
                this.m_IsReaderCleanupSupportedChangedDelegate();
            }
        }

        /// <summary>
        /// One public field per notification, each set directly by the owner.
        /// </summary>
        public _IFingerprintSettingsEvents_MinNumberOfFingerprintsChangedEventHandler m_MinNumberOfFingerprintsChangedDelegate;
        public _IFingerprintSettingsEvents_MaxNumberOfFingerprintsChangedEventHandler m_MaxNumberOfFingerprintsChangedDelegate;
        public _IFingerprintSettingsEvents_FalseAcceptRateLevelChangedEventHandler m_FalseAcceptRateLevelChangedDelegate;
        public _IFingerprintSettingsEvents_IsLEDFeedbackSupportedChangedEventHandler m_IsLEDFeedbackSupportedChangedDelegate;
        public _IFingerprintSettingsEvents_EnableLEDFeedbackChangedEventHandler m_EnableLEDFeedbackChangedDelegate;
        public _IFingerprintSettingsEvents_IsPowerManagementSupportedChangedEventHandler m_IsPowerManagementSupportedChangedDelegate;
        public _IFingerprintSettingsEvents_PowerManagementLevelChangedEventHandler m_PowerManagementLevelChangedDelegate;
        public _IFingerprintSettingsEvents_IsReaderCleanupSupportedChangedEventHandler m_IsReaderCleanupSupportedChangedDelegate;
        /// <summary>
        /// Zero until the owner stores the Advise cookie.
        /// </summary>
        public int m_dwCookie;
    }



    /// <summary>
    /// Eight notifications for _ILiteEnrollmentViewEvents, covering the finger and scan counters,
    /// feedback text, and the IsCommitEnabled, IsAddEnabled and IsDeleteEnabled flags.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ILiteEnrollmentViewEvents_SinkHelper : _ILiteEnrollmentViewEvents
    {
        /// <summary>
        /// All eight delegates begin null, so notifications are dropped until assigned.
        /// </summary>
        internal _ILiteEnrollmentViewEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FingerNumberChangedDelegate = null;
            this.m_FingerRangeChangedDelegate = null;
            this.m_FeedbackTextChangedDelegate = null;
            this.m_ScanNumberChangedDelegate = null;
            this.m_ScanRangeChangedDelegate = null;
            this.m_IsCommitEnabledChangedDelegate = null;
            this.m_IsAddEnabledChangedDelegate = null;
            this.m_IsDeleteEnabledChangedDelegate = null;
        }

        public void FingerNumberChanged()
        {
            if (this.m_FingerNumberChangedDelegate != null)
            {
                this.m_FingerNumberChangedDelegate();
            }
        }

        public void FingerRangeChanged()
        {
            if (this.m_FingerRangeChangedDelegate != null)
            {
                this.m_FingerRangeChangedDelegate();
            }
        }

        public void FeedbackTextChanged()
        {
            if (this.m_FeedbackTextChangedDelegate != null)
            {
                this.m_FeedbackTextChangedDelegate();
            }
        }

        public void ScanNumberChanged()
        {
            if (this.m_ScanNumberChangedDelegate != null)
            {
                this.m_ScanNumberChangedDelegate();
            }
        }

        public void ScanRangeChanged()
        {
            if (this.m_ScanRangeChangedDelegate != null)
            {
                this.m_ScanRangeChangedDelegate();
            }
        }

        /// <summary>
        /// Same name as the finger-selection helper's method, with its own delegate type.
        /// </summary>
        public void IsCommitEnabledChanged()
        {
            if (this.m_IsCommitEnabledChangedDelegate != null)
            {
                this.m_IsCommitEnabledChangedDelegate();
            }
        }

        public void IsAddEnabledChanged()
        {
            if (this.m_IsAddEnabledChangedDelegate != null)
            {
                this.m_IsAddEnabledChangedDelegate();
            }
        }

        public void IsDeleteEnabledChanged()
        {
            if (this.m_IsDeleteEnabledChangedDelegate != null)
            {
                this.m_IsDeleteEnabledChangedDelegate();
            }
        }

        /// <summary>
        /// One public field per notification, each set directly by the owner.
        /// </summary>
        public _ILiteEnrollmentViewEvents_FingerNumberChangedEventHandler m_FingerNumberChangedDelegate;
        public _ILiteEnrollmentViewEvents_FingerRangeChangedEventHandler m_FingerRangeChangedDelegate;
        public _ILiteEnrollmentViewEvents_FeedbackTextChangedEventHandler m_FeedbackTextChangedDelegate;
        public _ILiteEnrollmentViewEvents_ScanNumberChangedEventHandler m_ScanNumberChangedDelegate;
        public _ILiteEnrollmentViewEvents_ScanRangeChangedEventHandler m_ScanRangeChangedDelegate;
        public _ILiteEnrollmentViewEvents_IsCommitEnabledChangedEventHandler m_IsCommitEnabledChangedDelegate;
        public _ILiteEnrollmentViewEvents_IsAddEnabledChangedEventHandler m_IsAddEnabledChangedDelegate;
        public _ILiteEnrollmentViewEvents_IsDeleteEnabledChangedEventHandler m_IsDeleteEnabledChangedDelegate;
        /// <summary>
        /// Cookie from Advise, needed by Unadvise.
        /// </summary>
        public int m_dwCookie;
    }
}
