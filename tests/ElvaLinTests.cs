/*
 * Drives the example program end to end against a directory store of users. Each test instance
 * makes its own store under the temp path, and Run passes it to the child through DPFPAPIUI_STORE,
 * feeds the typed password and compares the trimmed output with the text the library prints or
 * throws. One test instead sets the variable in its own process and calls LanviRioAuthenticate
 * directly, and the last test checks LanviRioAuthPolicy alone. Dispose deletes the store with
 * everything the tests wrote into it.
 */
using System;
using System.Diagnostics;
using System.IO;
using ElvaLin;
using Xunit;

// Runs the example as a child process, so that the stand-in's dialog reads its standard input.
public class ElvaLinTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so the Guid keeps each test's store apart from
    /// the others.
    /// </summary>
    readonly string store = Path.Combine(Path.GetTempPath(), "dpfpapiui-" + Guid.NewGuid().ToString("N"));

    public ElvaLinTests()
    {
        AddUser("alice", "pw-alice");
        AddUser("bob", "pw-bob", "2", "1");
        AddUser("carol", "pw-carol");
    }

    public void Dispose() => Directory.Delete(store, true);

    void AddUser(string user, string password, params string[] policy)
    {
        Directory.CreateDirectory(Path.Combine(store, user));
        File.WriteAllText(Path.Combine(store, user, "password"), password + "\n");
        if (policy.Length > 0) File.WriteAllLines(Path.Combine(store, user, "policy"), policy);
    }

    /// <summary>
    /// Each argument is quoted, so a value such as two words reaches the child as one argument.
    /// When typed is null nothing is written, and closing the input then ends what the child can
    /// read.
    /// </summary>
    string Run(string typed, params string[] args)
    {
        var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe") + " \"" + string.Join("\" \"", args) + "\"")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        start.EnvironmentVariables["DPFPAPIUI_STORE"] = store;
        using (var child = Process.Start(start))
        {
            if (typed != null) child.StandardInput.WriteLine(typed);
            child.StandardInput.Close();
            // Reading the output to its end before WaitForExit keeps the child from blocking on a
            // full pipe.
            string output = child.StandardOutput.ReadToEnd();
            child.WaitForExit();
            return output.TrimEnd();
        }
    }

    [Fact]
    public void AuthenticateSucceedsCancelsOrFailsWithTheMessage()
    {
        Assert.Equal("True", Run("pw-alice", "authenticate", "alice"));
        // An empty line and no input at all both cancel, printing False rather than an error
        // message.
        Assert.Equal("False", Run("", "authenticate", "alice"));
        Assert.Equal("False", Run(null, "authenticate", "alice"));
        Assert.Equal("The password is wrong.", Run("pw-bob", "authenticate", "alice"));
        Assert.Equal("The user is not known.", Run("pw-alice", "authenticate", "nobody"));
    }

    [Fact]
    public void APolicyThatThePasswordAloneDoesNotMeetFails()
    {
        // With the password alone, the set {2, 3} fails and the set {2, 1} passes.
        Assert.Equal("The credentials do not meet the authentication policy.", Run("pw-alice", "authenticate", "alice", "--policy", "2,3"));
        Assert.Equal("True", Run("pw-alice", "authenticate", "alice", "--policy", "2,1"));
        Assert.Equal("True", Run("pw-bob", "authenticate", "bob"));
    }

    [Fact]
    public void AWrittenSecretIsReadBackWhole()
    {
        // The order matters: the secret is checked absent, then written, then read back whole.
        Assert.Equal("False", Run("pw-alice", "secret-exists", "alice", "note"));
        Assert.Equal("The secret does not exist.", Run("pw-alice", "read-secret", "alice", "note"));
        Assert.Equal("True", Run("pw-alice", "write-secret", "alice", "note", "two words"));
        Assert.Equal("True", Run("pw-alice", "secret-exists", "alice", "note"));
        Assert.Equal("two words", Run("pw-alice", "read-secret", "alice", "note"));
        Assert.Equal("False", Run("", "write-secret", "alice", "other", "x"));
        Assert.Equal("False", Run(null, "secret-exists", "alice", "other"));
    }

    [Fact]
    public void IdentifyFindsTheUserAmongSeveral()
    {
        Assert.Equal("carol", Run("pw-carol", "identify"));
        // The named user doesn't limit the search: carol's password identifies carol even when
        // alice is given.
        Assert.Equal("carol", Run("pw-carol", "identify", "alice"));
        Assert.Equal("No user has these credentials.", Run("pw-nobody", "identify", "alice"));
        Assert.Equal("True", Run("pw-carol", "identify-write-secret", "carol", "pin", "1234"));
        Assert.Equal("carol: 1234", Run("pw-carol", "identify-read-secret", "pin"));
    }

    [Fact]
    public void TheAdminPolicyComesBackAsWritten()
    {
        // The variable is set for the whole process here, because the library runs inside the test
        // process itself.
        Environment.SetEnvironmentVariable("DPFPAPIUI_STORE", store);
        using (var auth = new LanviRioAuthenticate { UserName = "bob" })
            Assert.Equal(new long[] { 2, 1 }, auth.ReadAdminAuthPolicy().Array);
        using (var auth = new LanviRioAuthenticate { UserName = "alice" })
            Assert.Null(auth.ReadAdminAuthPolicy());
        using (var auth = new LanviRioAuthenticate { UserName = "nobody" })
            Assert.Equal("The user is not known.", Assert.Throws<Exception>(() => auth.ReadAdminAuthPolicy()).Message);
    }

    [Fact]
    public void ThePolicySetKeepsItsRules()
    {
        var policy = new LanviRioAuthPolicy();
        policy.Add(3);
        policy.Add(1);
        policy.Add(3);
        // Add keeps no duplicate and keeps the order of first insertion.
        Assert.Equal(new long[] { 3, 1 }, policy.Array);

        policy.Array = new long[] { 5, 3, 5 };
        policy.Remove(5);
        // After {5, 3, 5} is assigned, Remove(5) leaves only 3.
        Assert.Equal(3, policy[0]);
        Assert.Equal(1, policy.Count);
        policy[0] = 7;
        Assert.Equal(new long[] { 7 }, policy.Array);
        // An index past the end or below zero throws ArgumentException, for reading and for
        // writing alike.
        Assert.Throws<ArgumentException>(() => policy[1]);
        Assert.Throws<ArgumentException>(() => policy[-1] = 1);

        policy.Add(9);
        var seen = new System.Collections.Generic.List<object>();
        foreach (object item in policy) seen.Add(item);
        // Enumeration yields boxed longs and can be repeated, as the second pass adds the same two
        // items again.
        Assert.Equal(new object[] { 7L, 9L }, seen);
        foreach (object item in policy) seen.Add(item);
        Assert.Equal(new object[] { 7L, 9L, 7L, 9L }, seen);
        policy.Clear();
        Assert.Equal(0, policy.Count);
    }
}
