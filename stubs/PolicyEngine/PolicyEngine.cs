/*
 * Stand-in for the native policy engine of the sign-in system, the native half of QualeLia, which
 * can't be had here: PolicyEngine, Imports, the native records and enumerations that QualeLia calls.
 * The records live in unmanaged memory, as QualeLia's pointers expect.
 *
 * The engine reads a plain text store, the file named by the environment variable
 * QUALELIA_POLICY_STORE: one record a line, words separated by blanks, '#' starts a comment.
 *   user <sam name> <admin|user|guest|none> <flags> <display name ...>
 *        flags: '-' or bios (the user is in the BIOS); AddUser appends such a line, role none
 *   ready <sam name> <mask> ...       credential methods of the user that are ready
 *   notready <sam name> <mask> ...    credential methods of the user that are required, not ready
 *   policy <logon|session> <admin|user|guest> <mask> ...   items of a role's policy
 *   nagging <logon|session> <admin|user|guest> <yyyy-mm-dd> <disabled|nextlogon|day|week|month>
 *   custom <mask> ...                 custom policy items
 * Masks are decimal or 0x hexadecimal. A method's status is the same for both policy types; a
 * method that the store names for neither list is not set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using QualeLia;

namespace QualeLia
{
    public enum DP_AUTH_POLICY_TYPE { DP_AUTH_POLICY_LOGON, DP_AUTH_POLICY_SESSION }

    public enum DP_USER_ROLE { DP_USER_ROLE_NONE, DP_ADMINISTRATOR_USER_ROLE, DP_STANDARD_USER_ROLE, DP_GUEST_USER_ROLE }

    public enum DP_NAGGINGPERIOD_REMINDER { DP_NPR_DISABLED, DP_NPR_NEXT_LOGON, DP_NPR_IN_ONE_DAY, DP_NPR_IN_ONE_WEEK, DP_NPR_IN_ONE_MONTH }

    public enum METHODSTATUS { METHODSTATUS_NOTSET, METHODSTATUS_READY, METHODSTATUS_NOTREADY }
}

/// <summary>
/// The engine's provider: a handle of the store that ClonePolicyProvider loaded.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
public struct CPolicyProvider
{
    internal IntPtr _store;
}

public unsafe struct CAuthPolicy
{
    public int _size;
    public ulong* _list;
}

public unsafe struct CUser
{
    public fixed char wzSamName[257];
    public fixed char wzDisplayName[257];
    public int fIsInBIOS;
}

public struct CStringData
{
}

public struct StringBuffer
{
}

public static unsafe class PolicyEngine
{
    public static void* @new(int size)
    {
        return (void*)Marshal.AllocHGlobal(size);
    }

    public static void delete(void* memory)
    {
        Marshal.FreeHGlobal((IntPtr)memory);
    }

    /// <summary>
    /// Loads the store into the provider's memory.
    /// </summary>
    public static CPolicyProvider* ClonePolicyProvider(CPolicyProvider* provider)
    {
        provider->_store = GCHandle.ToIntPtr(GCHandle.Alloc(PolicyStore.Load()));
        return provider;
    }

    /// <summary>
    /// Releases the store and every record that it handed out.
    /// </summary>
    public static void ResetPolicyProvider(CPolicyProvider* provider)
    {
        GCHandle handle = GCHandle.FromIntPtr(provider->_store);
        ((PolicyStore)handle.Target).Dispose();
        handle.Free();
        provider->_store = IntPtr.Zero;
    }

    /// <summary>
    /// The custom policy items.
    /// </summary>
    public static CAuthPolicy* GetPolicyStatus(CPolicyProvider* provider)
    {
        PolicyStore store = PolicyStore.Of(provider);
        return store.Record(store.Custom);
    }

    /// <summary>
    /// The items of the policy of one type for one role.
    /// </summary>
    public static CAuthPolicy* GetAuthPolicy(CPolicyProvider* provider, DP_AUTH_POLICY_TYPE type, DP_USER_ROLE role)
    {
        PolicyStore store = PolicyStore.Of(provider);
        List<ulong> items;
        return store.Record(store.Items.TryGetValue(PolicyStore.Key(type, role), out items) ? items : new List<ulong>());
    }

    /// <summary>
    /// The nagging period of one type for one role: its expiry as a UTC file time and its
    /// reminder; false where the store has none.
    /// </summary>
    public static bool GetNaggingPeriod(CPolicyProvider* provider, DP_AUTH_POLICY_TYPE type, DP_USER_ROLE role, long* expires, DP_NAGGINGPERIOD_REMINDER* reminder)
    {
        KeyValuePair<long, DP_NAGGINGPERIOD_REMINDER> period;
        if (!PolicyStore.Of(provider).Nagging.TryGetValue(PolicyStore.Key(type, role), out period)) return false;
        *expires = period.Key;
        *reminder = period.Value;
        return true;
    }

    public static int GetUserCount(CPolicyProvider* provider)
    {
        return PolicyStore.Of(provider).Users.Count;
    }

    /// <summary>
    /// A new record of the user at the index, which the caller releases with delete.
    /// </summary>
    public static CUser* CloneUser(CPolicyProvider* provider, int index)
    {
        CUser* record = (CUser*)@new(sizeof(CUser));
        Fill(record, PolicyStore.Of(provider).Users[index]);
        return record;
    }

    internal static void Fill(CUser* record, PolicyStore.User user)
    {
        Copy(user.SamName, record->wzSamName);
        Copy(user.DisplayName, record->wzDisplayName);
        record->fIsInBIOS = user.InBios ? 1 : 0;
    }

    public static METHODSTATUS GetPolicyStatusForUser(CPolicyProvider* provider, CUser* user, DP_AUTH_POLICY_TYPE type, ulong method)
    {
        PolicyStore.User entry = PolicyStore.Of(provider).Find(user);
        if (entry != null && entry.Ready.Contains(method)) return METHODSTATUS.METHODSTATUS_READY;
        if (entry != null && entry.NotReady.Contains(method)) return METHODSTATUS.METHODSTATUS_NOTREADY;
        return METHODSTATUS.METHODSTATUS_NOTSET;
    }

    // afy and agd are declared for StringHandle, which nothing calls; the stand-in has no body for them.
    public static CStringData* afy(int data)
    {
        throw new NotSupportedException("The policy engine stand-in does not provide afy.");
    }

    public static void agd(StringBuffer* buffer)
    {
        throw new NotSupportedException("The policy engine stand-in does not provide agd.");
    }

    private static void Copy(string text, char* buffer)
    {
        int length = Math.Min(text.Length, 256);
        for (int i = 0; i < length; i++) buffer[i] = text[i];
        buffer[length] = '\0';
    }
}

public static unsafe class Imports
{
    public static DP_USER_ROLE GetUserRole(CPolicyProvider* provider, CUser* user)
    {
        PolicyStore.User entry = PolicyStore.Of(provider).Find(user);
        return entry == null ? DP_USER_ROLE.DP_USER_ROLE_NONE : entry.Role;
    }

    /// <summary>
    /// Adds the user of the record to the store, with no role, and appends it to the store's file;
    /// false where the store holds the user already.
    /// </summary>
    public static bool AddUser(CPolicyProvider* provider, CUser* user)
    {
        PolicyStore store = PolicyStore.Of(provider);
        if (store.Find(user) != null) return false;
        var entry = new PolicyStore.User { SamName = new string(user->wzSamName), DisplayName = new string(user->wzDisplayName), InBios = user->fIsInBIOS != 0 };
        File.AppendAllLines(PolicyStore.Path, new[] { "user " + entry.SamName + " none " + (entry.InBios ? "bios" : "-") + " " + entry.DisplayName });
        store.Users.Add(entry);
        return true;
    }

    /// <summary>
    /// Reads the store into the provider again and the user's record from it; false where the
    /// store no longer holds the user.
    /// </summary>
    public static bool ReloadUser(CPolicyProvider* provider, CUser* user)
    {
        PolicyEngine.ResetPolicyProvider(provider);
        PolicyEngine.ClonePolicyProvider(provider);
        PolicyStore.User entry = PolicyStore.Of(provider).Find(user);
        if (entry == null) return false;
        PolicyEngine.Fill(user, entry);
        return true;
    }
}

/// <summary>
/// The store as read from its file, and the policy records handed out from it.
/// </summary>
internal sealed unsafe class PolicyStore : IDisposable
{
    internal sealed class User
    {
        public string SamName, DisplayName;
        public DP_USER_ROLE Role;
        public bool InBios;
        public readonly List<ulong> Ready = new List<ulong>(), NotReady = new List<ulong>();
    }

    public readonly List<User> Users = new List<User>();
    public readonly Dictionary<string, List<ulong>> Items = new Dictionary<string, List<ulong>>();
    public readonly Dictionary<string, KeyValuePair<long, DP_NAGGINGPERIOD_REMINDER>> Nagging = new Dictionary<string, KeyValuePair<long, DP_NAGGINGPERIOD_REMINDER>>();
    public readonly List<ulong> Custom = new List<ulong>();
    private readonly List<IntPtr> _records = new List<IntPtr>();

    private static readonly string[] Roles = { "none", "admin", "user", "guest" };
    private static readonly string[] Types = { "logon", "session" };
    private static readonly string[] Reminders = { "disabled", "nextlogon", "day", "week", "month" };

    public static PolicyStore Of(CPolicyProvider* provider)
    {
        return (PolicyStore)GCHandle.FromIntPtr(provider->_store).Target;
    }

    public static string Key(DP_AUTH_POLICY_TYPE type, DP_USER_ROLE role)
    {
        return Types[(int)type] + " " + Roles[(int)role];
    }

    // The key of a policy or nagging record's type and role.
    private static string Key(string[] words)
    {
        return Key((DP_AUTH_POLICY_TYPE)Word(Types, words[1]), (DP_USER_ROLE)Word(Roles, words[2]));
    }

    public static string Path
    {
        get
        {
            string path = Environment.GetEnvironmentVariable("QUALELIA_POLICY_STORE");
            if (string.IsNullOrEmpty(path)) throw new InvalidOperationException("QUALELIA_POLICY_STORE names no policy store.");
            return path;
        }
    }

    public static PolicyStore Load()
    {
        var store = new PolicyStore();
        foreach (string line in File.ReadAllLines(Path))
        {
            string[] words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            switch (words[0])
            {
                case "user":
                    store.Users.Add(new User
                    {
                        SamName = words[1],
                        Role = (DP_USER_ROLE)Word(Roles, words[2]),
                        InBios = words[3] == "bios",
                        DisplayName = string.Join(" ", words.Skip(4)),
                    });
                    break;
                case "ready":
                    store.Users.Single(user => user.SamName == words[1]).Ready.AddRange(Masks(words, 2));
                    break;
                case "notready":
                    store.Users.Single(user => user.SamName == words[1]).NotReady.AddRange(Masks(words, 2));
                    break;
                case "policy":
                    store.Items[Key(words)] = Masks(words, 3);
                    break;
                case "nagging":
                    DateTime expires = DateTime.ParseExact(words[3], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                    store.Nagging[Key(words)] = new KeyValuePair<long, DP_NAGGINGPERIOD_REMINDER>(expires.ToFileTimeUtc(), (DP_NAGGINGPERIOD_REMINDER)Word(Reminders, words[4]));
                    break;
                case "custom":
                    store.Custom.AddRange(Masks(words, 1));
                    break;
                default:
                    throw new FormatException("Unknown record in the policy store: " + line);
            }
        }
        return store;
    }

    private static int Word(string[] words, string word)
    {
        int index = Array.IndexOf(words, word);
        if (index < 0) throw new FormatException("Unknown word in the policy store: " + word);
        return index;
    }

    private static List<ulong> Masks(string[] words, int from)
    {
        return words.Skip(from).Select(mask => mask.StartsWith("0x") ? Convert.ToUInt64(mask, 16) : ulong.Parse(mask)).ToList();
    }

    public User Find(CUser* record)
    {
        string samName = new string(record->wzSamName);
        return Users.FirstOrDefault(user => user.SamName == samName);
    }

    /// <summary>
    /// A record of the masks, released with the store.
    /// </summary>
    public CAuthPolicy* Record(List<ulong> masks)
    {
        var record = (CAuthPolicy*)PolicyEngine.@new(sizeof(CAuthPolicy) + masks.Count * sizeof(ulong));
        record->_size = masks.Count;
        record->_list = (ulong*)(record + 1);
        for (int i = 0; i < masks.Count; i++) record->_list[i] = masks[i];
        _records.Add((IntPtr)record);
        return record;
    }

    public void Dispose()
    {
        foreach (IntPtr record in _records) PolicyEngine.delete((void*)record);
        _records.Clear();
    }
}
