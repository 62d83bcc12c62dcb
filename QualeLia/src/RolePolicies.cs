/*
 * Maps each managed UserRole to its IPolicy for one authentication policy type, logon or session.
 * It also converts roles between the native DP_USER_ROLE and the managed UserRole enumerations.
 * PolicyProvider creates one instance per type and attaches to its Changed event.
 */
namespace QualeLia
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.ExceptionServices;

    [DefaultMember("Item")]
    internal sealed class RolePolicies : Dictionary<UserRole, IPolicy>, IRolePolicies, IDisposable
    {
        private PolicyProvider _policyProvider;
        private DP_AUTH_POLICY_TYPE _policyType;

        public event EventHandler Changed;

        /// <summary>
        /// Fills one Policy of the type for each role and passes its Changed on.
        /// </summary>
        public RolePolicies(PolicyProvider policyProvider, DP_AUTH_POLICY_TYPE policyType)
        {
            _policyProvider = policyProvider;
            _policyType = policyType;

            foreach (DP_USER_ROLE role in new[] { DP_USER_ROLE.DP_ADMINISTRATOR_USER_ROLE, DP_USER_ROLE.DP_STANDARD_USER_ROLE, DP_USER_ROLE.DP_GUEST_USER_ROLE })
            {
                Policy policy = new Policy(policyType, role);
                policy.Changed += (sender, e) => RaiseChanged();
                Add(ToManagedUserRole(role), policy);
            }
        }

        public DP_AUTH_POLICY_TYPE PolicyType
        {
            get
            {
                return _policyType;
            }
        }

        /// <summary>
        /// Any native role other than administrator or standard, including DP_GUEST_USER_ROLE,
        /// becomes Guest.
        /// </summary>
        public static UserRole ToManagedUserRole(DP_USER_ROLE userRole)
        {
            switch (userRole)
            {
                case DP_USER_ROLE.DP_ADMINISTRATOR_USER_ROLE:
                    return UserRole.Administrator;

                case DP_USER_ROLE.DP_STANDARD_USER_ROLE:
                    return UserRole.User;

                default:
                    return UserRole.Guest;
            }
        }

        /// <summary>
        /// Guest and any unlisted value map to DP_GUEST_USER_ROLE. Administrator and User
        /// round-trip unchanged through both converters.
        /// </summary>
        public static DP_USER_ROLE FromManagedUserRole(UserRole userRole)
        {
            switch (userRole)
            {
                case UserRole.Administrator:
                    return DP_USER_ROLE.DP_ADMINISTRATOR_USER_ROLE;

                case UserRole.User:
                    return DP_USER_ROLE.DP_STANDARD_USER_ROLE;

                default:
                    return DP_USER_ROLE.DP_GUEST_USER_ROLE;
            }
        }

        private void RaiseChanged()
        {
            if (Changed != null)
            {
                Changed(this, new EventArgs());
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
