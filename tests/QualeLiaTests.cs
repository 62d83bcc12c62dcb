/*
 * Exercises the policy library against a temporary text store. The static constructor writes
 * users, credential lines, role policies, a nagging line and custom masks, then names that file in
 * QUALELIA_POLICY_STORE before any test runs. The tests read role policies and user records, add
 * and reload users, and follow change events from a policy item up to the users. They also check
 * resource strings, round-trip the private role and reminder conversions through reflection, and
 * dispose native records twice. The store and the singletons are shared by the whole process, so a
 * test that appends to the store or edits items changes what other tests see.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using QualeLia;
using QualeLia.Properties;
using Xunit;

// PolicyProvider.Current and UserManager.Users serve the whole process: they read this store.
public class QualeLiaTests
{
    /// <summary>
    /// A new file name for every run, so separate runs don't share or inherit a store.
    /// </summary>
    static readonly string store = Path.Combine(Path.GetTempPath(), "qualelia-" + Guid.NewGuid().ToString("N") + ".txt");

    /// <summary>
    /// Runs once, before any test body, so the environment variable is already set when a test
    /// first touches the shared singletons.
    /// </summary>
    static QualeLiaTests()
    {
        // As the tests read it, a user line gives the sam name, the role, "bios" or "-" for the
        // BIOS flag and the display name, and text after # is dropped. Ready and notready lines
        // give credential masks for a user. A policy line gives a kind, a role and item masks, a
        // nagging line gives a kind, a role, an expiry and a reminder, and custom lists the custom
        // item masks.
        File.WriteAllLines(store, new[]
        {
            "user alice admin bios Alice Smith  # an administrator",
            "user bob user - Bob Jones",
            "user carl guest - Carl",
            "ready alice 0x1 0x2",
            "notready alice 4",
            "policy logon admin 0x3 0x4",
            "policy session user 0x2",
            "nagging logon admin 2027-01-31 week",
            "custom 0x8 0x10",
        });
        Environment.SetEnvironmentVariable("QUALELIA_POLICY_STORE", store);
    }

    /// <summary>
    /// Calls a static method of any visibility with one argument, which lets the tests reach the
    /// non-public conversion helpers; exceptions come back wrapped in TargetInvocationException.
    /// </summary>
    static object Call(Type type, string method, object argument) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new[] { argument });

    [Fact]
    public void RolePoliciesHoldTheStoresItemsNaggingPeriodAndCustomItems()
    {
        // The admin logon policy is expected to take item masks 3 and 4 from its policy line, the
        // expiry and one-week reminder from the nagging line, and masks 8 and 16 from the custom
        // line.
        IPolicy admin = PolicyProvider.Current.LogonPolicy[UserRole.Administrator];
        Assert.Equal(new ulong[] { 3, 4 }, admin.Items.Select(item => item.Mask));
        Assert.Equal(new DateTime(2027, 1, 31), admin.NaggingPeriod.Expires);
        Assert.Equal(NaggingPeriodReminderEnum.InOneWeek, admin.NaggingPeriod.Reminder);
        Assert.Equal(new ulong[] { 8, 16 }, admin.CustomItems.Select(item => item.Mask));
        Assert.Equal(DP_USER_ROLE.DP_ADMINISTRATOR_USER_ROLE, admin.Role);

        IRolePolicies session = PolicyProvider.Current.SessionPolicy;
        // Session policies exist for all three roles even though the store has only a user line. A
        // role with no line gets an empty item list, and a policy with no nagging line reports
        // Disabled.
        Assert.Equal(new[] { UserRole.Administrator, UserRole.User, UserRole.Guest }, session.Keys);
        Assert.Equal(new ulong[] { 2 }, session[UserRole.User].Items.Select(item => item.Mask));
        Assert.Empty(session[UserRole.Administrator].Items);
        Assert.Equal(NaggingPeriodReminderEnum.Disabled, session[UserRole.User].NaggingPeriod.Reminder);
    }

    [Fact]
    public void UsersCarryTheirRoleAndTheStatusOfEachCredential()
    {
        User alice = UserManager.Users.Single(user => user.SamName == "alice");
        Assert.Equal(new[] { "alice", "bob", "carl" }, UserManager.Users.Select(user => user.SamName));
        Assert.Equal("Alice Smith", alice.DisplayName);
        Assert.Equal(UserRole.Administrator, alice.Role);
        Assert.True(alice.IsInBIOS);

        // Item mask 3 is expected to yield methods 1 and 2, both on alice's ready line, and
        // reports them as Optional Set. Mask 4 yields method 4, which her notready line lists, and
        // reports it as Forbidden Required.
        var statuses = alice.LogonPolicy.Items.Select(item => item.Credentials.Select(credential =>
            credential.Method + " " + credential.Status.SecurityLevel + " " + credential.Status.Status));
        Assert.Equal(new[] { new[] { "1 Optional Set", "2 Optional Set" }, new[] { "4 Forbidden Required" } }, statuses);
        Assert.Empty(alice.SessionPolicy.Items);

        User bob = UserManager.Users[1];
        Assert.Equal(UserRole.User, bob.Role);
        Assert.False(bob.IsInBIOS);
        // Bob's session item 2 gives method 2, which is on no ready line for bob, so it reads
        // Disabled and Not set.
        Assert.Equal("2 Disabled Not set", bob.SessionPolicy.Items.Single().Credentials.Select(credential =>
            credential.Method + " " + credential.Status.SecurityLevel + " " + credential.Status.Status).Single());

        // Reload should succeed and raise the four notifications in this order: logon policy, its
        // status, session policy, its status.
        var changed = new List<string>();
        bob.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
        Assert.True(bob.Reload());
        Assert.Equal(new[] { "LogonPolicy", "LogonPolicyStatus", "SessionPolicy", "SessionPolicyStatus" }, changed);

        User carl = UserManager.Users[2];
        Assert.Equal(UserRole.Unknown, carl.Role);
        Assert.Empty(carl.LogonPolicy.Items);
    }

    /// <summary>
    /// Allocates a native CUser with PolicyEngine.@new and copies each string into the fixed
    /// buffers. The loops run up to Length inclusive, so the last slot written is the terminating
    /// NUL.
    /// </summary>
    static unsafe CUser* Record(string samName, string displayName)
    {
        CUser* record = (CUser*)PolicyEngine.@new(sizeof(CUser));
        for (int i = 0; i <= samName.Length; i++) record->wzSamName[i] = i < samName.Length ? samName[i] : '\0';
        for (int i = 0; i <= displayName.Length; i++) record->wzDisplayName[i] = i < displayName.Length ? displayName[i] : '\0';
        record->fIsInBIOS = 0;
        return record;
    }

    [Fact]
    public unsafe void AddWritesTheUserToTheStoreAndReloadReadsTheStoreAgain()
    {
        // A user with no role line in the store is written with role none and "-" for BIOS. Adding
        // the same user a second time returns false.
        var dave = new User(Record("dave", "Dave Brown"));
        Assert.True(dave.Add());
        Assert.False(dave.Add());
        Assert.Equal("user dave none - Dave Brown", File.ReadLines(store).Last());

        // erin exists only as a native record until her lines are appended. Reload then reads
        // them, so method 2 turns into Optional Set instead of the Disabled, Not set seen for bob.
        var erin = new User(Record("erin", "Erin"));
        File.AppendAllLines(store, new[] { "user erin user - Erin", "ready erin 0x2" });
        var changed = new List<string>();
        erin.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
        Assert.True(erin.Reload());
        Assert.Equal(new[] { "LogonPolicy", "LogonPolicyStatus", "SessionPolicy", "SessionPolicyStatus" }, changed);
        Assert.Equal("2 Optional Set", erin.SessionPolicy.Items.Single().Credentials.Select(credential =>
            credential.Method + " " + credential.Status.SecurityLevel + " " + credential.Status.Status).Single());
    }

    [Fact]
    public void ChangingAPolicysItemsReachesTheRolePoliciesTheProviderAndTheUsers()
    {
        IRolePolicies logon = PolicyProvider.Current.LogonPolicy;
        IPolicy policy = logon[UserRole.User];
        User bob = UserManager.Users[1];
        // Every handler writes to one list. After one add and one remove, each level should have
        // raised exactly twice.
        var raised = new List<string>();
        EventHandler onPolicy = (sender, e) => raised.Add("policy");
        EventHandler onRoles = (sender, e) => raised.Add("roles");
        EventHandler onProvider = (sender, e) => raised.Add("provider");
        PropertyChangedEventHandler onUser = (sender, e) => raised.Add(e.PropertyName);
        policy.Changed += onPolicy;
        logon.Changed += onRoles;
        PolicyProvider.Current.DomainStatusChanged += onProvider;
        bob.PropertyChanged += onUser;
        try
        {
            // Adding mask 5 to the shared user-role logon policy appears at once in bob's logon
            // items. ORing his credential methods for that item gives 5 again.
            var item = new PolicyItem(0x5);
            policy.Items.Add(item);
            Assert.Equal(new ulong[] { 5 }, bob.LogonPolicy.Items.Select(userItem => userItem.Credentials.Aggregate(0UL, (mask, credential) => mask | credential.Method)));
            policy.Items.Remove(item);
            Assert.Equal(2, raised.Count(name => name == "policy"));
            Assert.Equal(2, raised.Count(name => name == "roles"));
            Assert.Equal(2, raised.Count(name => name == "provider"));
            Assert.Equal(2, raised.Count(name => name == "LogonPolicy"));
            // Alice's display name is unchanged, so the edit to the user-role policy left the
            // administrator's record alone.
            Assert.Equal("Alice Smith", UserManager.Users[0].DisplayName);
        }
        finally
        {
            // Handlers are removed in finally because the policy, the provider and bob outlive
            // this test and would keep recording.
            policy.Changed -= onPolicy;
            logon.Changed -= onRoles;
            PolicyProvider.Current.DomainStatusChanged -= onProvider;
            bob.PropertyChanged -= onUser;
        }
    }

    [Fact]
    public void ResourcesFillTheNameTags()
    {
        // The resource messages carry the product, short product and application names filled in
        // where their tags stand.
        Assert.Equal("All domains are disabled for " + Resources.ProductName + ".", Resources.W_ALLDOMAINSDISABLED);
        Assert.StartsWith(Resources.ShortProductName + " cannot", Resources.E_ALLDOMAINSDISABLED);
        Assert.EndsWith("Set one up in " + Resources.ApplicationName + ".", Resources.W_NO_LOGON_METHODS_USER);
        Assert.Equal("Required", Resources.CRED_REQUIRED);
    }

    [Fact]
    public void ConversionsKeepTheirMappings()
    {
        // Every reminder value must come back unchanged after a trip to the native form and back.
        foreach (NaggingPeriodReminderEnum reminder in Enum.GetValues(typeof(NaggingPeriodReminderEnum)))
            Assert.Equal(reminder, Call(typeof(NaggingPeriod), "ToManagedNaggingPeriodReminder", Call(typeof(NaggingPeriod), "FromManagedNaggingPeriodReminder", reminder)));

        Type rolePolicies = typeof(PolicyProvider).Assembly.GetType("QualeLia.RolePolicies");
        foreach (UserRole role in new[] { UserRole.Administrator, UserRole.User, UserRole.Guest })
        {
            // RolePolicies maps all three roles both ways. User maps Guest back as Unknown, native
            // none turns into Guest in RolePolicies, and Unknown round-trips through User.
            Assert.Equal(role, Call(rolePolicies, "ToManagedUserRole", Call(rolePolicies, "FromManagedUserRole", role)));
            Assert.Equal(role == UserRole.Guest ? UserRole.Unknown : role, Call(typeof(User), "ToManagedUserRole", Call(typeof(User), "FromManagedUserRole", role)));
        }
        Assert.Equal(UserRole.Guest, Call(rolePolicies, "ToManagedUserRole", DP_USER_ROLE.DP_USER_ROLE_NONE));
        Assert.Equal(UserRole.Unknown, Call(typeof(User), "ToManagedUserRole", Call(typeof(User), "FromManagedUserRole", UserRole.Unknown)));

        // Each native level maps to its managed counterpart, and 99, which has no named value,
        // falls back to Undefined.
        Assert.Equal(SecurityLevel.Optional, PolicyStatus.ToSecurityLevel(DPPT_SECURITY_LEVEL.DPPT_SECURITY_RECOMMEND_ALLOW));
        Assert.Equal(SecurityLevel.Mandatory, PolicyStatus.ToSecurityLevel(DPPT_SECURITY_LEVEL.DPPT_SECURITY_RECOMMEND_REQUIRE));
        Assert.Equal(SecurityLevel.Disabled, PolicyStatus.ToSecurityLevel(DPPT_SECURITY_LEVEL.DPPT_SECURITY_RECOMMEND_DISABLE));
        Assert.Equal(SecurityLevel.Forbidden, PolicyStatus.ToSecurityLevel(DPPT_SECURITY_LEVEL.DPPT_SECURITY_RECOMMEND_FORBID));
        Assert.Equal(SecurityLevel.Undefined, PolicyStatus.ToSecurityLevel((DPPT_SECURITY_LEVEL)99));
    }

    [Fact]
    public unsafe void DisposeReleasesTheNativeRecords()
    {
        CUser* record = (CUser*)PolicyEngine.@new(sizeof(CUser));
        record->wzSamName[0] = 'x';
        record->wzSamName[1] = '\0';
        var user = new User(record);
        Assert.Equal("x", user.SamName);
        // The second Dispose must not throw. Afterwards the name and the logon policy read null
        // and Add returns false.
        user.Dispose();
        user.Dispose();
        Assert.Null(user.SamName);
        Assert.Null(user.LogonPolicy);
        Assert.False(user.Add());

        // Builds a private provider apart from Current, so disposing it leaves the shared one
        // alone. Its m_policyProvider pointer is non-zero before Dispose and zero after it.
        var provider = (PolicyProvider)Activator.CreateInstance(typeof(PolicyProvider), true);
        FieldInfo raw = typeof(PolicyProvider).GetField("m_policyProvider", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.NotEqual(IntPtr.Zero, (IntPtr)Pointer.Unbox(raw.GetValue(provider)));
        provider.Dispose();
        provider.Dispose();
        Assert.Equal(IntPtr.Zero, (IntPtr)Pointer.Unbox(raw.GetValue(provider)));
    }
}
