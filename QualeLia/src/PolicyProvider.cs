/*
 * Owns the process-wide native policy provider and hands out the logon and session RolePolicies.
 * Current creates the single instance on first use under a lock and subscribes it to
 * UserManager.Users changes. The private constructor allocates native memory and fills it through
 * PolicyEngine.ClonePolicyProvider. LogonPolicy and SessionPolicy are created lazily and forward their
 * Changed events to OnRolePoliciesChanged.
 */
namespace QualeLia
{
    using System;
    using System.Security.Permissions;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    using System.Security;

    public sealed partial class PolicyProvider : IPolicyProvider, IDisposable
    {
        /// <summary>
        /// This stays null when the native allocation returns null, and _Dispose sets it back to
        /// null.
        /// </summary>
        private unsafe CPolicyProvider* m_policyProvider;
        // Provides reference to the logon session policy
        private RolePolicies _logonPolicy;
        // Provides reference to the user session policy
        private RolePolicies _sessionPolicy;
        // Handler to the manager collecion changed event
        private System.Collections.Specialized.NotifyCollectionChangedEventHandler _UserManager_Users_OnCollectionChangedHandler;
        private static PolicyProvider _currentPolicyProvider = null;

        private static object _currentPolicyProviderLock = new Object();
        
        // Domain Status Changed event
        public event EventHandler DomainStatusChanged;

        private void RaiseDomainStatusChanged()
        {
            // Copying the delegate into a local means that a handler removed between the check and
            // the call cannot cause a NullReferenceException.
            EventHandler handler = this.DomainStatusChanged;

            EventArgs e = new EventArgs();
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private unsafe void _Dispose()
        {
            if (m_policyProvider != null)
            {
                // The provider is reset before its memory is deleted. The pointer is cleared
                // afterwards, so a second _Dispose skips this block rather than deleting the
                // memory twice.
                PolicyEngine.ResetPolicyProvider(m_policyProvider);
                PolicyEngine.delete(m_policyProvider);
                this.m_policyProvider = null;
            }
        }

        internal unsafe CPolicyProvider* RawPolicyProvider
        {
            get
            {
                return m_policyProvider;
            }
        }

        public IRolePolicies LogonPolicy
        {
            get
            {
                // The instance is created on first access and reused afterwards, so the Changed
                // subscription is added only once.
                if (_logonPolicy == null)
                {
                    _logonPolicy = new RolePolicies(this, DP_AUTH_POLICY_TYPE.DP_AUTH_POLICY_LOGON);
                    _logonPolicy.Changed += OnRolePoliciesChanged;
                }

                return _logonPolicy;
            }
        }

        public IRolePolicies SessionPolicy
        {
            get
            {
                if (_sessionPolicy == null)
                {
                    _sessionPolicy = new RolePolicies(this, DP_AUTH_POLICY_TYPE.DP_AUTH_POLICY_SESSION);
                    _sessionPolicy.Changed += OnRolePoliciesChanged;
                }

                return _sessionPolicy;
            }
        }

        public static PolicyProvider Current
        {
            get
            {
                // The outer test skips the lock once the instance exists. The inner test stops two
                // threads that both passed the outer test from creating two providers.
                if (_currentPolicyProvider == null)
                {
                    using (Lock _lock = new Lock(_currentPolicyProviderLock))
                    {
                        if (_currentPolicyProvider == null)
                        {
                            _currentPolicyProvider = new PolicyProvider();
                            // The constructor has already set this handler field, so it is not
                            // null when attached here.
                            UserManager.Users.CollectionChanged += _currentPolicyProvider._UserManager_Users_OnCollectionChangedHandler;
                        }
                    }
                }

                return _currentPolicyProvider;
            }
        }

        public void InvalidatePoliciesStatus()
        {
            InvalidatePoliciesStatus(false);
        }

        /// <summary>
        /// Reloads the native provider from the engine, so that the statuses read from it are
        /// current, and raises DomainStatusChanged when raiseChanged is set.
        /// </summary>
        private unsafe void InvalidatePoliciesStatus(bool raiseChanged)
        {
            if (m_policyProvider != null)
            {
                PolicyEngine.ResetPolicyProvider(m_policyProvider);
                PolicyEngine.ClonePolicyProvider(m_policyProvider);
            }

            if (raiseChanged)
            {
                RaiseDomainStatusChanged();
            }
        }

        private void OnRolePoliciesChanged(object sender, EventArgs e)
        {
            InvalidatePoliciesStatus(true);
        }

        private void UserManager_Users_OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            InvalidatePoliciesStatus(true);
        }

        private unsafe PolicyProvider()
        {
            CPolicyProvider* memory = (CPolicyProvider*)(PolicyEngine.@new(64));
            CPolicyProvider* rawPolicyProvider;

            try
            {
                if (memory != null)
                {
                    rawPolicyProvider = PolicyEngine.ClonePolicyProvider(memory);
                }
                else
                {
                    rawPolicyProvider = null;
                }
            }
            catch
            {                
                // If cloning throws, the raw allocation is freed before the exception is rethrown,
                // and throw keeps the original stack trace.
                PolicyEngine.delete(memory);
                throw;
            }

            this.m_policyProvider = rawPolicyProvider;
            // Initialize policies
            _logonPolicy = null;
            _sessionPolicy = null;
            _UserManager_Users_OnCollectionChangedHandler = this.UserManager_Users_OnCollectionChanged;
        }

        [HandleProcessCorruptedStateExceptions]
        protected void Dispose(bool disposing)
        {
            // Both branches call _Dispose, so the native provider is released whether disposing is
            // true or false.
            if (disposing)
            {
                _Dispose();
            }
            else
            {
                _Dispose();
            }
        }

        ~PolicyProvider()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
