/*
 * Represents the authentication policy of one type for one user role. Construction records the
 * type and role, creates a NaggingPeriod for the same pair and subscribes to its changes, and then
 * calls LoadFromAuthPolicySetting. Custom items are read from the native policy provider on the
 * first access to CustomItems and then cached, and every access returns a fresh array copy.
 * StatusChanged carries PolicyStatusChangedEventArgs, separately from the plain Changed event.
 */
namespace QualeLia
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Security;

    internal sealed partial class Policy : IPolicy, IDisposable
    {
        private DP_AUTH_POLICY_TYPE _policyType;
        private DP_USER_ROLE _role;
        /// <summary>
        /// This is created at field initialization, so Items never returns null.
        /// </summary>
        private ObservableCollection <IPolicyItem> _policyItems = new ObservableCollection <IPolicyItem>();
        private NaggingPeriod _naggingPeriod;
        private List<IPolicyItem> _customPolicyItems = null;
        private NotifyCollectionChangedEventHandler _policyItems_OnCollectionChanged;

        public event EventHandler Changed;

        // Raised when the policy status has been changed
        public event EventHandler<PolicyStatusChangedEventArgs> StatusChanged;

        public Policy(DP_AUTH_POLICY_TYPE policyType, DP_USER_ROLE role)
        {
            _policyItems_OnCollectionChanged = new NotifyCollectionChangedEventHandler(OnCollectionChanged);
            _policyType = policyType;
            _role = role;

            _naggingPeriod = new NaggingPeriod(policyType, role);
            _naggingPeriod.PropertyChanged += _naggingPeriod_OnPropertyChanged;
            
            // Loading runs last, after the type, role and nagging period are all set.
            LoadFromAuthPolicySetting();
        }

        public ObservableCollection<IPolicyItem> Items
        {
            get
            {
                return _policyItems;
            }
        }

        public IPolicyItem[] CustomItems
        {
            get
            {                
                // The cache is filled only once. If no native provider exists, it stays an empty
                // list and is never read again, because the check looks only at the list.
                if (_customPolicyItems == null)
                {
                    _customPolicyItems = new List<IPolicyItem>();
                    unsafe
                    {
                        CPolicyProvider* rawPolicyProvider = PolicyProvider.Current.RawPolicyProvider;

                        if (rawPolicyProvider != null)
                        {
                            CAuthPolicy* authPolicy = PolicyEngine.GetPolicyStatus(rawPolicyProvider);
                            // Native entries are copied by index from 0 to _size - 1. With _size
                            // 3, this adds three PolicyItem wrappers.
                            for (int i = 0; i < authPolicy->_size; i++)
                            {
                                _customPolicyItems.Add(new PolicyItem(authPolicy->_list[i]));
                            }
                        }
                    }
                }

                // ToArray builds a new array on each call, so callers cannot change the cached
                // list through it.
                return _customPolicyItems.ToArray();
            }
        }

        public INaggingPeriod NaggingPeriod
        {
            get 
            {
                return _naggingPeriod;
            }
        }

        public DP_USER_ROLE Role
        {
            get
            {
                return _role;
            }
        }

        /// <summary>
        /// Fills Items from the engine's policy of this type and role; only later changes raise
        /// Changed.
        /// </summary>
        private unsafe void LoadFromAuthPolicySetting()
        {
            CAuthPolicy* authPolicy = PolicyEngine.GetAuthPolicy(PolicyProvider.Current.RawPolicyProvider, _policyType, _role);
            for (int i = 0; i < authPolicy->_size; i++)
            {
                _policyItems.Add(new PolicyItem(authPolicy->_list[i]));
            }

            _policyItems.CollectionChanged += _policyItems_OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaiseChanged();
        }

        private void _naggingPeriod_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaiseChanged();
        }

        private void RaiseChanged()
        {
            if (this.Changed != null)
            {
                this.Changed(this, new EventArgs());
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
