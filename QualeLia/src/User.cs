/*
 * Exposes one native account record from the authentication-policy store as a bindable object for
 * management screens. Every reader goes through the single native pointer, which null-checks first
 * and then reads the record's fields or asks the current policy provider. Reload and the
 * policy-change handlers raise PropertyChanged so bound views re-read the policy properties.
 * Dispose releases the native record.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NorteNor.Application.SDK.Site;

namespace QualeLia
{
    public partial class User : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Null means no record; every member then returns null, Unknown or false instead of
        /// touching native memory.
        /// </summary>
        private unsafe CUser* _puser;

        /// <summary>
        /// Takes over the native record, and follows the changes of the role policies.
        /// </summary>
        public unsafe User(CUser* puser)
        {
            _puser = puser;
            PolicyProvider.Current.LogonPolicy.Changed += OnLogonPolicyChanged;
            PolicyProvider.Current.SessionPolicy.Changed += OnSessionPolicyChanged;
        }

        ~User()
        {
            Dispose(false);
        }

        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local keeps a listener that unsubscribes between the check and the call
            // from causing a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) { handler(this, eventArgs); }
        }

        #endregion INotifyPropertyChanged Members

        #region Properties

        /// <summary>
        /// Each read builds a new managed string from the record's native character buffer.
        /// </summary>
        public unsafe string SamName { get { return _puser == null ? null : new string(_puser->wzSamName); } set { } }

        public unsafe string DisplayName { get { return _puser == null ? null : new string(_puser->wzDisplayName); } }

        public unsafe UserRole Role
        {
            get
            {
                // The role is fetched from the native store on every read, so it follows store
                // changes without a reload.
                return _puser == null ? UserRole.Unknown : ToManagedUserRole(Imports.GetUserRole(PolicyProvider.Current.RawPolicyProvider, _puser));
            }
        }

        public unsafe UserPolicy LogonPolicy
        {
            get
            {
                // Reading the field once means the null check and the constructor see the same
                // pointer.
                var puser = _puser;
                return puser == null ? null : new UserPolicy(puser, DP_AUTH_POLICY_TYPE.DP_AUTH_POLICY_LOGON);
            }
        }

        public unsafe UserPolicy SessionPolicy
        {
            get
            {
                var puser = _puser;
                return puser == null ? null : new UserPolicy(puser, DP_AUTH_POLICY_TYPE.DP_AUTH_POLICY_SESSION);
            }
        }

        #endregion Properties

        #region Public Methods

        /// <returns>TRUE if the call succeeded; otherwise FALSE.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Add()
        {
            // Short-circuiting skips the native call when there is no record, so the result is
            // false.
            return _puser != null && Imports.AddUser(PolicyProvider.Current.RawPolicyProvider, _puser);
        }

        /// <returns>TRUE if the call succeeded; otherwise FALSE.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Reload()
        {
            if (_puser == null) { return false; }

            // The store is read again; listeners are told only when it still holds the user, and a
            // false result leaves bound views unchanged.
            if (Imports.ReloadUser(PolicyProvider.Current.RawPolicyProvider, _puser))
            {
                // UI may be listening to notifications. Notify the UI as appropriate.
                OnPropertyChanged(new PropertyChangedEventArgs("LogonPolicy"));
                OnPropertyChanged(new PropertyChangedEventArgs("LogonPolicyStatus"));
                OnPropertyChanged(new PropertyChangedEventArgs("SessionPolicy"));
                OnPropertyChanged(new PropertyChangedEventArgs("SessionPolicyStatus"));
                return true;
            }
            return false;
        }

        public unsafe bool IsInBIOS
        {
            // U1 marshals the result as one byte; any nonzero native flag counts as enrolled.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _puser != null && _puser->fIsInBIOS != 0; }
        }
        #endregion Public Methods

        #region Event Handlers

        /// <summary>
        /// Both the policy and its status name are raised so bindings to either refresh.
        /// </summary>
        private void OnLogonPolicyChanged(object sender, EventArgs eventArgs)
        {
            OnPropertyChanged(new PropertyChangedEventArgs("LogonPolicy"));
            OnPropertyChanged(new PropertyChangedEventArgs("LogonPolicyStatus"));
        }

        private void OnSessionPolicyChanged(object sender, EventArgs eventArgs)
        {
            OnPropertyChanged(new PropertyChangedEventArgs("SessionPolicy"));
            OnPropertyChanged(new PropertyChangedEventArgs("SessionPolicyStatus"));
        }

        #endregion Event Handlers

        private static DP_USER_NAME_TYPE ToUserNameType(UserNameType userNameType)
        {
            // The direct cast assumes both enums share the same numeric values.
            return (DP_USER_NAME_TYPE)userNameType;
        }

        private static UserRole ToManagedUserRole(DP_USER_ROLE userRole)
        {
            switch (userRole)
            {
                case DP_USER_ROLE.DP_ADMINISTRATOR_USER_ROLE:
                    return UserRole.Administrator;
                case DP_USER_ROLE.DP_STANDARD_USER_ROLE:
                    return UserRole.User;
            }

            // Any other native value, such as DP_USER_ROLE_NONE, falls through to Unknown.
            return UserRole.Unknown;
        }

        private static DP_USER_ROLE FromManagedUserRole(UserRole userRole)
        {
            switch (userRole)
            {
                case UserRole.Administrator:
                    return DP_USER_ROLE.DP_ADMINISTRATOR_USER_ROLE;
                case UserRole.User:
                    return DP_USER_ROLE.DP_STANDARD_USER_ROLE;
            }
            // Unknown maps to NONE, so Unknown survives a round trip: Unknown → NONE → Unknown.
            return DP_USER_ROLE.DP_USER_ROLE_NONE;
        }

        private unsafe void ReleaseNativeUser()
        {
            if (_puser != null)
            {
                PolicyEngine.delete(_puser);
                _puser = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both the explicit path and the finalizer path release the native record the same
            // way.
            if (disposing)
            {
                ReleaseNativeUser();
            }
            else
            {
                ReleaseNativeUser();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The record is already released, so the finalizer would have nothing left to do.
            GC.SuppressFinalize(this);
        }
    }
}
