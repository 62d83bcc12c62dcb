// The example: one command a job, each calling the parts' own classes and printing the result.
// The README lists the commands.
using System;
using System.Collections.Generic;
using System.Linq;
using ElvaLin;
using NorteNor.Application.SDK.Install;
using NorteNor.Application.SDK.Install.SecuritySetup;
using QualeLia;
using RenroVex;

/// <summary>
/// Maps each command word to one library call and prints what it returns, so the printed text is
/// all a caller sees.
/// </summary>
static class Program
{
    /// <summary>
    /// Returns 0 after a known command, 2 for an unknown one, and 1 for any exception. That
    /// includes a missing positional argument (args[n] past the end throws), a bad number or bool,
    /// and an unknown type name or category.
    /// </summary>
    static int Main(string[] args)
    {
        try
        {
            // Runs before the switch because it removes the option and its value from args, so the
            // positional indexes below hold wherever --policy was written.
            IDPProAuthPolicy policy = TakePolicy(ref args);
            switch (args[0])
            {
                case "register":
                    // Type.GetType with true throws when the name can't be resolved. The order
                    // hint defaults to 0 and the two flags to false (&& skips the parse when the
                    // argument is absent). The category is parsed without regard to case and
                    // defaults to Unknown.
                    Register(args[1], args[2], Type.GetType(args[3], true),
                        args.Length > 4 ? int.Parse(args[4]) : 0,
                        args.Length > 5 && bool.Parse(args[5]),
                        args.Length > 6 && bool.Parse(args[6]),
                        args.Length > 7 ? (PluginStatusCategory)Enum.Parse(typeof(PluginStatusCategory), args[7], true) : PluginStatusCategory.Unknown);
                    Console.WriteLine("registered " + args[1] + " " + args[2]);
                    break;
                case "unregister":
                    Unregister(args[1], args[2]);
                    Console.WriteLine("unregistered " + args[1] + " " + args[2]);
                    break;
                case "authenticate":
                    // The using block disposes the authenticator once its one call has printed.
                    using (var auth = Authenticator(new LanviRioAuthenticate(), args[1], policy))
                        Console.WriteLine(auth.Authenticate());
                    break;
                case "read-secret":
                    using (var auth = Authenticator(new LanviRioAuthenticate(), args[1], policy))
                    {
                        string secret = null;
                        // The secret is filled through ref and printed only when the call returns
                        // true; otherwise False is printed.
                        Console.WriteLine(auth.AuthenticateReadSecret(args[2], ref secret) ? secret : "False");
                    }
                    break;
                case "write-secret":
                    using (var auth = Authenticator(new LanviRioAuthenticate(), args[1], policy))
                        Console.WriteLine(auth.AuthenticateWriteSecret(args[2], args[3]));
                    break;
                case "secret-exists":
                    using (var auth = Authenticator(new LanviRioAuthenticate(), args[1], policy))
                        Console.WriteLine(auth.SecretExists(args[2]));
                    break;
                case "identify":
                    // The user name is optional here: ElementAtOrDefault yields null when it is
                    // missing, and Authenticator turns that into an empty user name.
                    using (var auth = Authenticator(new LanviRioAuthIdentify(), args.ElementAtOrDefault(1), policy))
                        Console.WriteLine(auth.IdentifyAuthenticate() ? auth.AuthenticatedUserName : "False");
                    break;
                case "identify-read-secret":
                    // The secret name comes first and the optional user second, the reverse of
                    // read-secret's order.
                    using (var auth = Authenticator(new LanviRioAuthIdentify(), args.ElementAtOrDefault(2), policy))
                    {
                        string secret = null;
                        Console.WriteLine(auth.IdentifyReadSecret(args[1], ref secret) ? auth.AuthenticatedUserName + ": " + secret : "False");
                    }
                    break;
                case "identify-write-secret":
                    using (var auth = Authenticator(new LanviRioAuthIdentify(), args[1], policy))
                        Console.WriteLine(auth.IdentifyWriteSecret(args[2], args[3]));
                    break;
                case "admin-policy":
                    using (var auth = Authenticator(new LanviRioAuthenticate(), args[1], policy))
                    {
                        IDPProAuthPolicy admin = auth.ReadAdminAuthPolicy();
                        // A null policy prints as (none); otherwise the masks are joined by
                        // commas, e.g. 2,1.
                        Console.WriteLine(admin == null ? "(none)" : string.Join(",", admin.Array));
                    }
                    break;
                case "policies":
                    // These commands ignore any --policy set and read PolicyProvider.Current.
                    PrintPolicies("logon", PolicyProvider.Current.LogonPolicy);
                    PrintPolicies("session", PolicyProvider.Current.SessionPolicy);
                    break;
                case "users":
                    foreach (User user in UserManager.Users)
                    {
                        Console.WriteLine(user.SamName + " (" + user.DisplayName + "): " + user.Role + ", in BIOS: " + user.IsInBIOS);
                        PrintUserPolicy("logon", user.LogonPolicy);
                        PrintUserPolicy("session", user.SessionPolicy);
                    }
                    break;
                default:
                    Console.WriteLine("unknown command: " + args[0]);
                    return 2;
            }
            return 0;
        }
        catch (Exception e)
        {
            // The message goes to standard output, not standard error, so a caller that reads only
            // standard output still sees why the command failed.
            Console.WriteLine(e.Message);
            return 1;
        }
    }

    // Takes "--policy 1,3" out of the arguments as the policy set of the call.
    static IDPProAuthPolicy TakePolicy(ref string[] args)
    {
        // Only the first --policy is taken; when it is the last argument, args[at + 1] throws and
        // Main exits with 1. Example: authenticate alice --policy 2,3 gives at = 2 and the set {2,
        // 3}, and args becomes Take(2) + Skip(4) = authenticate alice.
        int at = Array.IndexOf(args, "--policy");
        // With no option the policy is null, and Authenticator passes that on as it is.
        if (at < 0) return null;
        var policy = new LanviRioAuthPolicy();
        // Each value is parsed as a decimal long, so a 0x mask fails; Add keeps no duplicate, so
        // 3,3 yields one item.
        foreach (string mask in args[at + 1].Split(','))
            policy.Add(long.Parse(mask));
        args = args.Take(at).Concat(args.Skip(at + 2)).ToArray();
        return policy;
    }

    static void PrintPolicies(string type, IRolePolicies rolePolicies)
    {
        foreach (KeyValuePair<UserRole, IPolicy> policy in rolePolicies)
            Console.WriteLine(type + " " + policy.Key + ": items " + Masks(policy.Value.Items) + "; custom " + Masks(policy.Value.CustomItems)
                + "; expires " + policy.Value.NaggingPeriod.Expires.ToString("yyyy-MM-dd") + "; reminder " + policy.Value.NaggingPeriod.Reminder);
    }

    /// <summary>
    /// Writes each mask in hexadecimal, separated by blanks, e.g. 255 as 0xFF; no items give an
    /// empty string.
    /// </summary>
    static string Masks(IEnumerable<IPolicyItem> items) => string.Join(" ", items.Select(item => "0x" + item.Mask.ToString("X")));

    /// <summary>
    /// Each item becomes one indented line listing its credentials, each as its method mask in
    /// hexadecimal, its security level and its status.
    /// </summary>
    static void PrintUserPolicy(string type, UserPolicy policy)
    {
        foreach (UserPolicyItem item in policy.Items)
            Console.WriteLine("  " + type + ": " + string.Join(", ", item.Credentials.Select(credential =>
                "0x" + credential.Method.ToString("X") + " " + credential.Status.SecurityLevel + " (" + credential.Status.Status + ")")));
    }

    /// <summary>
    /// Sets the user, the dialog text and the policy before any call and returns the same instance,
    /// so the caller can wrap it in using. A null user becomes an empty user name, and the dialog
    /// then asks for the password of your account.
    /// </summary>
    static T Authenticator<T>(T auth, string user, IDPProAuthPolicy policy) where T : LanviRioDPFPApiUI
    {
        auth.UserName = user ?? "";
        auth.DialogCaption = "Example";
        auth.DialogText = "Type the password of " + (user ?? "your account") + ".";
        auth.AuthenticationPolicy = policy;
        return auth;
    }

    /// <summary>
    /// The kind picks the Registrar method. The first six kinds take the elevation and tool flags,
    /// securitysetup and usersetup take the category instead, and token and verifyidentity take
    /// only the order hint; arguments a kind doesn't use are parsed but dropped.
    /// </summary>
    static void Register(string kind, string key, Type type, int orderHint, bool elevation, bool showAsTool, PluginStatusCategory category)
    {
        switch (kind)
        {
            case "console": Registrar.RegisterConsole(key, type, orderHint, elevation, showAsTool); break;
            case "myidentity": Registrar.RegisterMyIdentity(key, type, orderHint, elevation, showAsTool); break;
            case "mydata": Registrar.RegisterMyData(key, type, orderHint, elevation, showAsTool); break;
            case "mydevice": Registrar.RegisterMyDevice(key, type, orderHint, elevation, showAsTool); break;
            case "advanced": Registrar.RegisterAdvanced(key, type, orderHint, elevation, showAsTool); break;
            case "credentialmanager": Registrar.RegisterCredentialManager(key, type, orderHint, elevation, showAsTool); break;
            case "securitysetup": Registrar.RegisterSecuritySetup(key, type, category, orderHint); break;
            case "usersetup": Registrar.RegisterUserSetup(key, type, category, orderHint); break;
            case "token": Registrar.RegisterToken(key, type, orderHint); break;
            case "verifyidentity": Registrar.RegisterVerifyIdentity(key, type, orderHint); break;
            // Main reports this exception with exit code 1, and the registered line is then never
            // printed.
            default: throw new ArgumentException("unknown kind: " + kind);
        }
    }

    /// <summary>
    /// Accepts the same kinds as Register; each entry is removed by its key alone.
    /// </summary>
    static void Unregister(string kind, string key)
    {
        switch (kind)
        {
            case "console": Registrar.UnregisterConsole(key); break;
            case "myidentity": Registrar.UnregisterMyIdentity(key); break;
            case "mydata": Registrar.UnregisterMyData(key); break;
            case "mydevice": Registrar.UnregisterMyDevice(key); break;
            case "advanced": Registrar.UnregisterAdvanced(key); break;
            case "credentialmanager": Registrar.UnregisterCredentialManager(key); break;
            case "securitysetup": Registrar.UnregisterSecuritySetup(key); break;
            case "usersetup": Registrar.UnregisterUserSetup(key); break;
            case "token": Registrar.UnregisterToken(key); break;
            case "verifyidentity": Registrar.UnregisterVerifyIdentity(key); break;
            default: throw new ArgumentException("unknown kind: " + kind);
        }
    }
}
