/*
 * The .NET events of the fingerprint UI components. Each _I...Events_Event interface names the COM
 * events interface that the component's connection point calls and the provider that serves its
 * events. Every provider keeps one sink helper per handler, advised on the connection point with
 * its own cookie; _EventProvider holds that logic for all of them.
 */
namespace LansaTo
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    /// <summary>
    /// ComEventInterface ties these .NET events to the COM source interface _IFingerprintAuthEvents
    /// and to the provider class that implements them, so a ComImport class implementing this
    /// interface has each add and remove routed to that provider. ComVisible(false) and FHidden
    /// keep the interface out of COM's view.
    /// </summary>
    [ComEventInterface(typeof(_IFingerprintAuthEvents), typeof(_IFingerprintAuthEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFingerprintAuthEvents_Event
    {
        /// <summary>
        /// Each event here has a provider accessor of the same name, which sets or reads the sink
        /// helper field m_UserNameChangedDelegate, and likewise for the others.
        /// </summary>
        event _IFingerprintAuthEvents_UserNameChangedEventHandler UserNameChanged;
        event _IFingerprintAuthEvents_OperationHandleChangedEventHandler OperationHandleChanged;
        event _IFingerprintAuthEvents_CurrentViewChangedEventHandler CurrentViewChanged;
        event _IFingerprintAuthEvents_IsReaderConnectedChangedEventHandler IsReaderConnectedChanged;
        event _IFingerprintAuthEvents_AuthenticationFailedEventHandler AuthenticationFailed;
        event _IFingerprintAuthEvents_AuthenticationSucceededEventHandler AuthenticationSucceeded;
    }

    /// <summary>
    /// FingerprintEnrollmentLiteClass implements this interface, so its four extern events are
    /// served by _IFingerprintEnrollmentEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_IFingerprintEnrollmentEvents), typeof(_IFingerprintEnrollmentEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFingerprintEnrollmentEvents_Event
    {
        event _IFingerprintEnrollmentEvents_EnrolledFingerCountChangedEventHandler EnrolledFingerCountChanged;
        event _IFingerprintEnrollmentEvents_CurrentViewChangedEventHandler CurrentViewChanged;
        event _IFingerprintEnrollmentEvents_IsDirtyChangedEventHandler IsDirtyChanged;
        event _IFingerprintEnrollmentEvents_IsReaderConnectedChangedEventHandler IsReaderConnectedChanged;
    }

    /// <summary>
    /// The same pattern holds for every interface below: the first type in ComEventInterface
    /// supplies the IID the provider looks up, and the second is the provider created for it.
    /// </summary>
    [ComEventInterface(typeof(_IFingerprintPreferencesEvents), typeof(_IFingerprintPreferencesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFingerprintPreferencesEvents_Event
    {
        event _IFingerprintPreferencesEvents_EnableSoundFeedbackChangedEventHandler EnableSoundFeedbackChanged;
        event _IFingerprintPreferencesEvents_EnableQualityFeedbackChangedEventHandler EnableQualityFeedbackChanged;
    }

    /// <summary>
    /// Eight events, each with its own sink helper field, so a helper advised for this interface
    /// carries only the one delegate it was created for.
    /// </summary>
    [ComEventInterface(typeof(_IFingerprintSettingsEvents), typeof(_IFingerprintSettingsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFingerprintSettingsEvents_Event
    {
        event _IFingerprintSettingsEvents_MinNumberOfFingerprintsChangedEventHandler MinNumberOfFingerprintsChanged;
        event _IFingerprintSettingsEvents_MaxNumberOfFingerprintsChangedEventHandler MaxNumberOfFingerprintsChanged;
        event _IFingerprintSettingsEvents_FalseAcceptRateLevelChangedEventHandler FalseAcceptRateLevelChanged;
        event _IFingerprintSettingsEvents_IsLEDFeedbackSupportedChangedEventHandler IsLEDFeedbackSupportedChanged;
        event _IFingerprintSettingsEvents_EnableLEDFeedbackChangedEventHandler EnableLEDFeedbackChanged;
        event _IFingerprintSettingsEvents_IsPowerManagementSupportedChangedEventHandler IsPowerManagementSupportedChanged;
        event _IFingerprintSettingsEvents_PowerManagementLevelChangedEventHandler PowerManagementLevelChanged;
        event _IFingerprintSettingsEvents_IsReaderCleanupSupportedChangedEventHandler IsReaderCleanupSupportedChanged;
    }

    [ComEventInterface(typeof(_IFingerEnrollmentViewEvents), typeof(_IFingerEnrollmentViewEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFingerEnrollmentViewEvents_Event
    {
        event _IFingerEnrollmentViewEvents_FeedbackTextChangedEventHandler FeedbackTextChanged;
        event _IFingerEnrollmentViewEvents_ScanNumberChangedEventHandler ScanNumberChanged;
        event _IFingerEnrollmentViewEvents_ScanRangeChangedEventHandler ScanRangeChanged;
    }

    /// <summary>
    /// Three events of the finger selection view, served by the provider of the same prefix.
    /// </summary>
    [ComEventInterface(typeof(_IFingerSelectionViewEvents), typeof(_IFingerSelectionViewEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFingerSelectionViewEvents_Event
    {
        event _IFingerSelectionViewEvents_FingerScannedEventHandler FingerScanned;
        event _IFingerSelectionViewEvents_EnrolledFingersChangedEventHandler EnrolledFingersChanged;
        event _IFingerSelectionViewEvents_IsCommitEnabledChangedEventHandler IsCommitEnabledChanged;
    }

    /// <summary>
    /// The LiteEnrollmentView coclass interface includes this one, so handlers added there reach
    /// _ILiteEnrollmentViewEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_ILiteEnrollmentViewEvents), typeof(_ILiteEnrollmentViewEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ILiteEnrollmentViewEvents_Event
    {
        event _ILiteEnrollmentViewEvents_FingerNumberChangedEventHandler FingerNumberChanged;
        event _ILiteEnrollmentViewEvents_FingerRangeChangedEventHandler FingerRangeChanged;
        event _ILiteEnrollmentViewEvents_FeedbackTextChangedEventHandler FeedbackTextChanged;
        event _ILiteEnrollmentViewEvents_ScanNumberChangedEventHandler ScanNumberChanged;
        event _ILiteEnrollmentViewEvents_ScanRangeChangedEventHandler ScanRangeChanged;
        event _ILiteEnrollmentViewEvents_IsCommitEnabledChangedEventHandler IsCommitEnabledChanged;
        event _ILiteEnrollmentViewEvents_IsAddEnabledChangedEventHandler IsAddEnabledChanged;
        event _ILiteEnrollmentViewEvents_IsDeleteEnabledChangedEventHandler IsDeleteEnabledChanged;
    }

    /// <summary>
    /// Finds the connection point of one events interface in a weakly held container on the first
    /// handler added, advises a new sink helper for each handler, and releases the connection point
    /// when the last handler is removed, so that the next one starts over. Both lock on this
    /// instance. Dispose unadvises the sinks that are left.
    /// </summary>
    internal abstract class _EventProvider<TSinkHelper> : IDisposable
    {
        /// <summary>
        /// A short weak reference to the component, held as an IConnectionPointContainer, so the
        /// provider does not keep it alive. Init reads Target when the first handler is added, so
        /// Add relies on the component still being alive then.
        /// </summary>
        private readonly WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// IID of the source interface whose connection point Init looks up.
        /// </summary>
        private readonly Guid m_iid;
        /// <summary>
        /// Creates a new sink helper for each handler added; the generic base has no new()
        /// constraint on TSinkHelper, so it cannot construct one itself.
        /// </summary>
        private readonly Func<TSinkHelper> m_newSinkHelper;
        /// <summary>
        /// Read and write the cookie each sink helper keeps; every concrete provider passes lambdas
        /// over its helper's m_dwCookie field.
        /// </summary>
        private readonly Func<TSinkHelper, int> m_getCookie;
        private readonly Action<TSinkHelper, int> m_setCookie;
        /// <summary>
        /// Sink helpers in the order they were added, one per handler. Init sets it together with
        /// m_ConnectionPoint, and Remove and Dispose clear both at once.
        /// </summary>
        private List<TSinkHelper> m_aEventSinkHelpers;
        /// <summary>
        /// The connection point found by Init; Add tests it to decide whether Init must run, and
        /// Remove and Dispose release it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Only stores its arguments; nothing is looked up or advised until the first handler is
        /// added.
        /// </summary>
        protected _EventProvider(object container, Guid iid, Func<TSinkHelper> newSinkHelper, Func<TSinkHelper, int> getCookie, Action<TSinkHelper, int> setCookie)
        {
            // The cast throws InvalidCastException when container does not implement
            // IConnectionPointContainer.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
            m_iid = iid;
            m_newSinkHelper = newSinkHelper;
            m_getCookie = getCookie;
            m_setCookie = setCookie;
        }

        private void Init()
        {
            IConnectionPoint connectionPoint;
            // FindConnectionPoint takes the IID by ref, and a readonly field cannot be passed by
            // ref outside a constructor, so a local copy is passed.
            Guid iid = m_iid;
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // A new list on each Init, since the earlier one was dropped when its last helper was
            // removed or on Dispose.
            m_aEventSinkHelpers = new List<TSinkHelper>();
        }

        /// <summary>
        /// Advises a new sink helper, to which setHandler gives the handler.
        /// </summary>
        protected void Add(Action<TSinkHelper> setHandler)
        {
            lock (this)
            {
                // Null before the first subscription, after the last handler was removed and after
                // Dispose, so in each of these cases the connection point is looked up again.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Called under the lock; each call must return a new helper, since each one is
                // advised with its own cookie.
                TSinkHelper sinkHelper = m_newSinkHelper();
                int cookie;
                // Advise gives the helper to the component and returns the cookie that Unadvise
                // needs. If Advise throws, the helper is not added to the list, but the connection
                // point found by Init stays set.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                m_setCookie(sinkHelper, cookie);
                // Only the field chosen by the caller's lambda is set, so a helper created for one
                // event has null in the fields for the interface's other events.
                setHandler(sinkHelper);
                // Appended at the end, so with duplicate handlers Remove finds the earliest-added
                // one first.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Unadvises the first sink helper whose delegate, as handlerOf reads it, equals the handler.
        /// </summary>
        protected void Remove(Func<TSinkHelper, Delegate> handlerOf, Delegate handler)
        {
            lock (this)
            {
                // FindIndex yields -1 when no helper matches, and the null test gives -1 when
                // nothing is subscribed. Delegates are equal when their targets and methods match,
                // so adding handler h twice makes two helpers. One removal of h then unadvises
                // only the first, and h still runs once for each event.
                int index = m_aEventSinkHelpers == null ? -1 : m_aEventSinkHelpers.FindIndex(sinkHelper => handlerOf(sinkHelper) != null && handlerOf(sinkHelper).Equals(handler));
                // Removing a handler that was never added, or was already removed, does nothing.
                if (index < 0)
                {
                    return;
                }
                TSinkHelper removed = m_aEventSinkHelpers[index];
                m_aEventSinkHelpers.RemoveAt(index);
                // Unadvise with this helper's own cookie ends only this registration; the other
                // helpers on the same connection point stay advised.
                m_ConnectionPoint.Unadvise(m_getCookie(removed));
                // Counted after RemoveAt. With one helper before the call, Count is 0 here and the
                // connection point is released; with two, Count is 1 and it is kept.
                if (m_aEventSinkHelpers.Count == 0)
                {
                    // Releasing and clearing both fields puts the provider back in its
                    // unsubscribed state, so the next Add runs Init again.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }

        /// <summary>
        /// Unadvises every sink helper that is left and releases the connection point. Under COM's
        /// teardown a failing call is of no use to the caller, so it is dropped.
        /// </summary>
        public void Dispose()
        {
            // Takes the same lock as Add and Remove, so no helper can be added or removed while
            // the others are being unadvised.
            lock (this)
            {
                try
                {
                    // Null when nothing is subscribed or Dispose already ran, so a second Dispose
                    // does nothing.
                    if (m_ConnectionPoint != null)
                    {
                        // An exception from any Unadvise leaves this block before the fields are
                        // cleared, and the catch below drops it.
                        foreach (TSinkHelper sinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(m_getCookie(sinkHelper));
                        }
                        // The fields are cleared before ReleaseComObject, so an exception from
                        // that call still leaves the provider unsubscribed, and a later Add starts
                        // over.
                        IConnectionPoint connectionPoint = m_ConnectionPoint;
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        Marshal.ReleaseComObject(connectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }


    /// <summary>
    /// Routes each of the six events to the shared base. An add creates and advises a helper with
    /// that event's delegate field set, and a remove finds a helper by that field alone. The
    /// constructor passes the source interface's IID and the lambdas that create helpers and reach
    /// their m_dwCookie.
    /// </summary>
    internal sealed class _IFingerprintAuthEvents_EventProvider : _EventProvider<_IFingerprintAuthEvents_SinkHelper>, _IFingerprintAuthEvents_Event
    {
        /// <summary>
        /// The IID comes from typeof(_IFingerprintAuthEvents).GUID, the same interface that
        /// _IFingerprintAuthEvents_Event names in its ComEventInterface, so the connection point
        /// found is the one whose calls the helpers receive.
        /// </summary>
        public _IFingerprintAuthEvents_EventProvider(object container)
            : base(container, typeof(_IFingerprintAuthEvents).GUID, () => new _IFingerprintAuthEvents_SinkHelper(), sinkHelper => sinkHelper.m_dwCookie, (sinkHelper, cookie) => sinkHelper.m_dwCookie = cookie)
        {
        }

        public event _IFingerprintAuthEvents_UserNameChangedEventHandler UserNameChanged
        {
            // Each add makes a separate COM registration, even when the same handler was added
            // before.
            add { Add(sinkHelper => sinkHelper.m_UserNameChangedDelegate = value); }
            // Matches on m_UserNameChangedDelegate only. A helper created for another event has
            // null there and is skipped, so a remove here never ends another event's registration.
            remove { Remove(sinkHelper => sinkHelper.m_UserNameChangedDelegate, value); }
        }

        public event _IFingerprintAuthEvents_OperationHandleChangedEventHandler OperationHandleChanged
        {
            add { Add(sinkHelper => sinkHelper.m_OperationHandleChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_OperationHandleChangedDelegate, value); }
        }

        public event _IFingerprintAuthEvents_CurrentViewChangedEventHandler CurrentViewChanged
        {
            add { Add(sinkHelper => sinkHelper.m_CurrentViewChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_CurrentViewChangedDelegate, value); }
        }

        public event _IFingerprintAuthEvents_IsReaderConnectedChangedEventHandler IsReaderConnectedChanged
        {
            add { Add(sinkHelper => sinkHelper.m_IsReaderConnectedChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_IsReaderConnectedChangedDelegate, value); }
        }

        /// <summary>
        /// Registered on the same connection point as the interface's other events, with one helper
        /// per handler.
        /// </summary>
        public event _IFingerprintAuthEvents_AuthenticationFailedEventHandler AuthenticationFailed
        {
            add { Add(sinkHelper => sinkHelper.m_AuthenticationFailedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_AuthenticationFailedDelegate, value); }
        }

        public event _IFingerprintAuthEvents_AuthenticationSucceededEventHandler AuthenticationSucceeded
        {
            add { Add(sinkHelper => sinkHelper.m_AuthenticationSucceededDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_AuthenticationSucceededDelegate, value); }
        }
    }

    /// <summary>
    /// Serves FingerprintEnrollmentLiteClass's four extern events, with the same structure as the
    /// provider above but _IFingerprintEnrollmentEvents' IID and sink helper.
    /// </summary>
    internal sealed class _IFingerprintEnrollmentEvents_EventProvider : _EventProvider<_IFingerprintEnrollmentEvents_SinkHelper>, _IFingerprintEnrollmentEvents_Event
    {
        public _IFingerprintEnrollmentEvents_EventProvider(object container)
            : base(container, typeof(_IFingerprintEnrollmentEvents).GUID, () => new _IFingerprintEnrollmentEvents_SinkHelper(), sinkHelper => sinkHelper.m_dwCookie, (sinkHelper, cookie) => sinkHelper.m_dwCookie = cookie)
        {
        }

        public event _IFingerprintEnrollmentEvents_EnrolledFingerCountChangedEventHandler EnrolledFingerCountChanged
        {
            add { Add(sinkHelper => sinkHelper.m_EnrolledFingerCountChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_EnrolledFingerCountChangedDelegate, value); }
        }

        /// <summary>
        /// CurrentViewChanged also exists on _IFingerprintAuthEvents_EventProvider, but each
        /// provider holds its own connection point and helper list, so the two never share
        /// registrations.
        /// </summary>
        public event _IFingerprintEnrollmentEvents_CurrentViewChangedEventHandler CurrentViewChanged
        {
            add { Add(sinkHelper => sinkHelper.m_CurrentViewChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_CurrentViewChangedDelegate, value); }
        }

        public event _IFingerprintEnrollmentEvents_IsDirtyChangedEventHandler IsDirtyChanged
        {
            add { Add(sinkHelper => sinkHelper.m_IsDirtyChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_IsDirtyChangedDelegate, value); }
        }

        public event _IFingerprintEnrollmentEvents_IsReaderConnectedChangedEventHandler IsReaderConnectedChanged
        {
            add { Add(sinkHelper => sinkHelper.m_IsReaderConnectedChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_IsReaderConnectedChangedDelegate, value); }
        }
    }

    /// <summary>
    /// Two events: with one handler on each there are two helpers, and the connection point is
    /// released only when both have been removed.
    /// </summary>
    internal sealed class _IFingerprintPreferencesEvents_EventProvider : _EventProvider<_IFingerprintPreferencesEvents_SinkHelper>, _IFingerprintPreferencesEvents_Event
    {
        public _IFingerprintPreferencesEvents_EventProvider(object container)
            : base(container, typeof(_IFingerprintPreferencesEvents).GUID, () => new _IFingerprintPreferencesEvents_SinkHelper(), sinkHelper => sinkHelper.m_dwCookie, (sinkHelper, cookie) => sinkHelper.m_dwCookie = cookie)
        {
        }

        public event _IFingerprintPreferencesEvents_EnableSoundFeedbackChangedEventHandler EnableSoundFeedbackChanged
        {
            add { Add(sinkHelper => sinkHelper.m_EnableSoundFeedbackChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_EnableSoundFeedbackChangedDelegate, value); }
        }

        public event _IFingerprintPreferencesEvents_EnableQualityFeedbackChangedEventHandler EnableQualityFeedbackChanged
        {
            add { Add(sinkHelper => sinkHelper.m_EnableQualityFeedbackChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_EnableQualityFeedbackChangedDelegate, value); }
        }
    }

    /// <summary>
    /// Eight events share one connection point and one list. Ten handlers spread over them make ten
    /// helpers, and removing nine keeps the connection point until the tenth goes.
    /// </summary>
    internal sealed class _IFingerprintSettingsEvents_EventProvider : _EventProvider<_IFingerprintSettingsEvents_SinkHelper>, _IFingerprintSettingsEvents_Event
    {
        public _IFingerprintSettingsEvents_EventProvider(object container)
            : base(container, typeof(_IFingerprintSettingsEvents).GUID, () => new _IFingerprintSettingsEvents_SinkHelper(), sinkHelper => sinkHelper.m_dwCookie, (sinkHelper, cookie) => sinkHelper.m_dwCookie = cookie)
        {
        }

        public event _IFingerprintSettingsEvents_MinNumberOfFingerprintsChangedEventHandler MinNumberOfFingerprintsChanged
        {
            add { Add(sinkHelper => sinkHelper.m_MinNumberOfFingerprintsChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_MinNumberOfFingerprintsChangedDelegate, value); }
        }

        public event _IFingerprintSettingsEvents_MaxNumberOfFingerprintsChangedEventHandler MaxNumberOfFingerprintsChanged
        {
            add { Add(sinkHelper => sinkHelper.m_MaxNumberOfFingerprintsChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_MaxNumberOfFingerprintsChangedDelegate, value); }
        }

        public event _IFingerprintSettingsEvents_FalseAcceptRateLevelChangedEventHandler FalseAcceptRateLevelChanged
        {
            add { Add(sinkHelper => sinkHelper.m_FalseAcceptRateLevelChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_FalseAcceptRateLevelChangedDelegate, value); }
        }

        public event _IFingerprintSettingsEvents_IsLEDFeedbackSupportedChangedEventHandler IsLEDFeedbackSupportedChanged
        {
            add { Add(sinkHelper => sinkHelper.m_IsLEDFeedbackSupportedChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_IsLEDFeedbackSupportedChangedDelegate, value); }
        }

        public event _IFingerprintSettingsEvents_EnableLEDFeedbackChangedEventHandler EnableLEDFeedbackChanged
        {
            add { Add(sinkHelper => sinkHelper.m_EnableLEDFeedbackChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_EnableLEDFeedbackChangedDelegate, value); }
        }

        public event _IFingerprintSettingsEvents_IsPowerManagementSupportedChangedEventHandler IsPowerManagementSupportedChanged
        {
            add { Add(sinkHelper => sinkHelper.m_IsPowerManagementSupportedChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_IsPowerManagementSupportedChangedDelegate, value); }
        }

        public event _IFingerprintSettingsEvents_PowerManagementLevelChangedEventHandler PowerManagementLevelChanged
        {
            add { Add(sinkHelper => sinkHelper.m_PowerManagementLevelChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_PowerManagementLevelChangedDelegate, value); }
        }

        public event _IFingerprintSettingsEvents_IsReaderCleanupSupportedChangedEventHandler IsReaderCleanupSupportedChanged
        {
            add { Add(sinkHelper => sinkHelper.m_IsReaderCleanupSupportedChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_IsReaderCleanupSupportedChangedDelegate, value); }
        }
    }

    /// <summary>
    /// Serves the three finger enrollment view events through the connection point of
    /// _IFingerEnrollmentViewEvents.
    /// </summary>
    internal sealed class _IFingerEnrollmentViewEvents_EventProvider : _EventProvider<_IFingerEnrollmentViewEvents_SinkHelper>, _IFingerEnrollmentViewEvents_Event
    {
        public _IFingerEnrollmentViewEvents_EventProvider(object container)
            : base(container, typeof(_IFingerEnrollmentViewEvents).GUID, () => new _IFingerEnrollmentViewEvents_SinkHelper(), sinkHelper => sinkHelper.m_dwCookie, (sinkHelper, cookie) => sinkHelper.m_dwCookie = cookie)
        {
        }

        public event _IFingerEnrollmentViewEvents_FeedbackTextChangedEventHandler FeedbackTextChanged
        {
            add { Add(sinkHelper => sinkHelper.m_FeedbackTextChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_FeedbackTextChangedDelegate, value); }
        }

        public event _IFingerEnrollmentViewEvents_ScanNumberChangedEventHandler ScanNumberChanged
        {
            add { Add(sinkHelper => sinkHelper.m_ScanNumberChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_ScanNumberChangedDelegate, value); }
        }

        public event _IFingerEnrollmentViewEvents_ScanRangeChangedEventHandler ScanRangeChanged
        {
            add { Add(sinkHelper => sinkHelper.m_ScanRangeChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_ScanRangeChangedDelegate, value); }
        }
    }

    /// <summary>
    /// Same structure for the three events of the finger selection view.
    /// </summary>
    internal sealed class _IFingerSelectionViewEvents_EventProvider : _EventProvider<_IFingerSelectionViewEvents_SinkHelper>, _IFingerSelectionViewEvents_Event
    {
        public _IFingerSelectionViewEvents_EventProvider(object container)
            : base(container, typeof(_IFingerSelectionViewEvents).GUID, () => new _IFingerSelectionViewEvents_SinkHelper(), sinkHelper => sinkHelper.m_dwCookie, (sinkHelper, cookie) => sinkHelper.m_dwCookie = cookie)
        {
        }

        public event _IFingerSelectionViewEvents_FingerScannedEventHandler FingerScanned
        {
            add { Add(sinkHelper => sinkHelper.m_FingerScannedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_FingerScannedDelegate, value); }
        }

        public event _IFingerSelectionViewEvents_EnrolledFingersChangedEventHandler EnrolledFingersChanged
        {
            add { Add(sinkHelper => sinkHelper.m_EnrolledFingersChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_EnrolledFingersChangedDelegate, value); }
        }

        public event _IFingerSelectionViewEvents_IsCommitEnabledChangedEventHandler IsCommitEnabledChanged
        {
            add { Add(sinkHelper => sinkHelper.m_IsCommitEnabledChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_IsCommitEnabledChangedDelegate, value); }
        }
    }

    /// <summary>
    /// Serves the eight events of the lite enrollment view, which reach .NET callers through the
    /// LiteEnrollmentView coclass interface.
    /// </summary>
    internal sealed class _ILiteEnrollmentViewEvents_EventProvider : _EventProvider<_ILiteEnrollmentViewEvents_SinkHelper>, _ILiteEnrollmentViewEvents_Event
    {
        public _ILiteEnrollmentViewEvents_EventProvider(object container)
            : base(container, typeof(_ILiteEnrollmentViewEvents).GUID, () => new _ILiteEnrollmentViewEvents_SinkHelper(), sinkHelper => sinkHelper.m_dwCookie, (sinkHelper, cookie) => sinkHelper.m_dwCookie = cookie)
        {
        }

        /// <summary>
        /// As for every event in this file, a handler added here stays advised until it is removed
        /// or Dispose runs.
        /// </summary>
        public event _ILiteEnrollmentViewEvents_FingerNumberChangedEventHandler FingerNumberChanged
        {
            add { Add(sinkHelper => sinkHelper.m_FingerNumberChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_FingerNumberChangedDelegate, value); }
        }

        public event _ILiteEnrollmentViewEvents_FingerRangeChangedEventHandler FingerRangeChanged
        {
            add { Add(sinkHelper => sinkHelper.m_FingerRangeChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_FingerRangeChangedDelegate, value); }
        }

        public event _ILiteEnrollmentViewEvents_FeedbackTextChangedEventHandler FeedbackTextChanged
        {
            add { Add(sinkHelper => sinkHelper.m_FeedbackTextChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_FeedbackTextChangedDelegate, value); }
        }

        public event _ILiteEnrollmentViewEvents_ScanNumberChangedEventHandler ScanNumberChanged
        {
            add { Add(sinkHelper => sinkHelper.m_ScanNumberChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_ScanNumberChangedDelegate, value); }
        }

        public event _ILiteEnrollmentViewEvents_ScanRangeChangedEventHandler ScanRangeChanged
        {
            add { Add(sinkHelper => sinkHelper.m_ScanRangeChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_ScanRangeChangedDelegate, value); }
        }

        public event _ILiteEnrollmentViewEvents_IsCommitEnabledChangedEventHandler IsCommitEnabledChanged
        {
            add { Add(sinkHelper => sinkHelper.m_IsCommitEnabledChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_IsCommitEnabledChangedDelegate, value); }
        }

        public event _ILiteEnrollmentViewEvents_IsAddEnabledChangedEventHandler IsAddEnabledChanged
        {
            add { Add(sinkHelper => sinkHelper.m_IsAddEnabledChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_IsAddEnabledChangedDelegate, value); }
        }

        /// <summary>
        /// The same rule holds here: remove matches m_IsDeleteEnabledChangedDelegate alone, and the
        /// removal that empties the list releases the connection point.
        /// </summary>
        public event _ILiteEnrollmentViewEvents_IsDeleteEnabledChangedEventHandler IsDeleteEnabledChanged
        {
            add { Add(sinkHelper => sinkHelper.m_IsDeleteEnabledChangedDelegate = value); }
            remove { Remove(sinkHelper => sinkHelper.m_IsDeleteEnabledChangedDelegate, value); }
        }
    }
}
