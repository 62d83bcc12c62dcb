namespace LansaTo
{
    using System.Runtime.InteropServices;
    using LansaTo;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFingerprintEnrollmentEvents_SinkHelper : _IFingerprintEnrollmentEvents
    {
        internal _IFingerprintEnrollmentEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_EnrolledFingerCountChangedDelegate = null;
            this.m_CurrentViewChangedDelegate = null;
            this.m_IsDirtyChangedDelegate = null;
            this.m_IsReaderConnectedChangedDelegate = null;
        }

        public void EnrolledFingerCountChanged()
        {
            if (this.m_EnrolledFingerCountChangedDelegate != null)
            {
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

        public _IFingerprintEnrollmentEvents_EnrolledFingerCountChangedEventHandler m_EnrolledFingerCountChangedDelegate;
        public _IFingerprintEnrollmentEvents_CurrentViewChangedEventHandler m_CurrentViewChangedDelegate;
        public _IFingerprintEnrollmentEvents_IsDirtyChangedEventHandler m_IsDirtyChangedDelegate;
        public _IFingerprintEnrollmentEvents_IsReaderConnectedChangedEventHandler m_IsReaderConnectedChangedDelegate;
        public int m_dwCookie;
    }



    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFingerprintAuthenticationViewEvents_SinkHelper : _IFingerprintAuthenticationViewEvents
    {
        internal _IFingerprintAuthenticationViewEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FeedbackTextChangedDelegate = null;
            this.m_FeedbackIconChangedDelegate = null;
            this.m_MultipleReadersChangedDelegate = null;
        }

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

        public _IFingerprintAuthenticationViewEvents_FeedbackTextChangedEventHandler m_FeedbackTextChangedDelegate;
        public _IFingerprintAuthenticationViewEvents_FeedbackIconChangedEventHandler m_FeedbackIconChangedDelegate;
        public _IFingerprintAuthenticationViewEvents_MultipleReadersChangedEventHandler m_MultipleReadersChangedDelegate;
        public int m_dwCookie;
    }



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

        public void IsCommitEnabledChanged()
        {
            if (this.m_IsCommitEnabledChangedDelegate != null)
            {
                this.m_IsCommitEnabledChangedDelegate();
            }
        }

        public _IFingerSelectionViewEvents_FingerScannedEventHandler m_FingerScannedDelegate;
        public _IFingerSelectionViewEvents_EnrolledFingersChangedEventHandler m_EnrolledFingersChangedDelegate;
        public _IFingerSelectionViewEvents_IsCommitEnabledChangedEventHandler m_IsCommitEnabledChangedDelegate;
        public int m_dwCookie;
    }
}
