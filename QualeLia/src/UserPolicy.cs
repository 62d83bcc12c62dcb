/*
 * Builds a snapshot of a user's logon or session authentication policy. UserPolicy picks the role
 * policy for the user's role, and each policy item becomes a UserPolicyItem that splits its bit
 * mask into single-bit methods. Each method then becomes a UserCredential whose status the policy
 * engine reports for that user. The CUser pointer is passed down through all three constructors
 * but is kept in no field.
 */
#pragma warning disable
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorteNor.Application.SDK.Plugin;
using NorteNor.Application.SDK;
using QualeLia.Properties;

namespace QualeLia
{
    public class UserCredential
    {
        private ulong _ul64Method;
        private PolicyStatus _policyStatus;

        public unsafe UserCredential(CUser* rcuser, ulong ul64Method, DP_AUTH_POLICY_TYPE policytype)
        {
            this._ul64Method = ul64Method;

            // Any status other than READY or NOTREADY, including unknown ones, falls to Disabled;
            // texts are fetched now, so they keep the Resources culture in effect at construction
            // time.
            switch (PolicyEngine.GetPolicyStatusForUser(PolicyProvider.Current.RawPolicyProvider, rcuser, policytype, ul64Method))
            {
                case METHODSTATUS.METHODSTATUS_READY:
                    _policyStatus = new PolicyStatus(SecurityLevel.Optional, Resources.CRED_SET, StatusCause.None);
                    break;
                case METHODSTATUS.METHODSTATUS_NOTREADY:
                    _policyStatus = new PolicyStatus(SecurityLevel.Forbidden, Resources.CRED_REQUIRED, StatusCause.None);
                    break;
                default:
                    _policyStatus = new PolicyStatus(SecurityLevel.Disabled, Resources.CRED_NOTSET, StatusCause.None);
                    break;
            }
        }

        public ulong Method
        {
          get { return this._ul64Method; }
        }
    
        public PolicyStatus Status
        {
          get { return this._policyStatus; }
        }
    }

    public class UserPolicyItem
    {
        private List<UserCredential> _credentials;

        public unsafe UserPolicyItem(CUser* rcuser, ulong mask, DP_AUTH_POLICY_TYPE policytype)
        {
            this._credentials = new List<UserCredential>();
            // Visits each of the 64 bits once: i doubles until the shift past the top bit wraps it
            // to 0. For mask 10 (binary 1010), credentials for methods 2 and 8 are added in that
            // order; a zero mask gives an empty list.
            for (ulong i = 1; i != 0; i <<= 1)
            {
                if ((mask & i) != 0) {
                    this._credentials.Add(new UserCredential(rcuser, i, policytype));
                }
            }
        }

        public List<UserCredential> Credentials
        {
            get { return this._credentials; }
        }
    }

    public class UserPolicy
    {
        List<UserPolicyItem> _items;

        // One item for each item of the user's role policy of this type.
        public unsafe UserPolicy(CUser* rcuser, DP_AUTH_POLICY_TYPE policytype)
        {
            // Any type other than logon, not only session, selects the session policy.
            IRolePolicies rolePolicies = policytype == DP_AUTH_POLICY_TYPE.DP_AUTH_POLICY_LOGON ? PolicyProvider.Current.LogonPolicy : PolicyProvider.Current.SessionPolicy;
            IPolicy policy = rolePolicies[RolePolicies.ToManagedUserRole(Imports.GetUserRole(PolicyProvider.Current.RawPolicyProvider, rcuser))];
            this._items = new List<UserPolicyItem>();
            foreach (IPolicyItem item in policy.Items)
            {
                this._items.Add(new UserPolicyItem(rcuser, item.Mask, policytype));
            }
        }
        
        public List<UserPolicyItem> Items
        {
            get { return this._items; }
        }
    }
}
