/*
 * Lists the users of the policy engine as User objects, read from the native policy provider on
 * first use.
 */
namespace QualeLia
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public static class UserManager
    {
        private static ObservableCollection<User> _users = null;

        public static unsafe ObservableCollection<User> Users
        {
            get
            {
                if (_users == null)
                {
                    // Creating the provider subscribes it to Users, which reads the users then, so
                    // the list may exist once the provider does.
                    CPolicyProvider* provider = PolicyProvider.Current.RawPolicyProvider;
                    if (_users == null)
                    {
                        var users = new List<User>();
                        int count = PolicyEngine.GetUserCount(provider);
                        for (int i = 0; i < count; i++)
                        {
                            users.Add(new User(PolicyEngine.CloneUser(provider, i)));
                        }
                        _users = new ObservableCollection<User>(users);
                    }
                }

                return _users;
            }
        }
    }
}
