/*
 * Checks that Registrar writes plugin entries under HKLM's Plugins key and removes them again.
 * Each test registers an entry under a random key name, reads the values back through
 * Registry.LocalMachine, unregisters it and confirms the key is gone.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using NorteNor.Application.SDK.Install;
using NorteNor.Application.SDK.Install.SecuritySetup;
using Xunit;

public class RegistrarTests
{
    const string Plugins = @"SOFTWARE\NorteNor\DPPT\Plugins\";
    /// <summary>
    /// xUnit creates a new instance for each test, so every test works under its own random key.
    /// </summary>
    readonly string key = "Test" + Guid.NewGuid().ToString("N");

    static RegistryKey Open(string path) => Registry.LocalMachine.OpenSubKey(Plugins + path);

    [Fact]
    public void RegisterWritesTheTypeAndOnlyTheOptionsThatAreSet()
    {
        // Order hint 3 and elevation true are stored as 3 and 1. ShowAsTool is not set, so no
        // value is written for it at all. CodeBase is expected to be the test assembly's path in
        // the base directory, and Class the type's simple name.
        Registrar.RegisterMyData(key, typeof(RegistrarTests), 3, true);
        using (var values = Open(@"ClientConsole\MyData\" + key))
        {
            Assert.Equal(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Security.Tests.dll"), values.GetValue("CodeBase"));
            Assert.Equal("RegistrarTests", values.GetValue("Class"));
            Assert.Equal(3, values.GetValue("OrderHint"));
            Assert.Equal(1, values.GetValue("Elevation"));
            Assert.Null(values.GetValue("ShowAsTool"));
        }
        Registrar.UnregisterMyData(key);
        Assert.Null(Open(@"ClientConsole\MyData\" + key));

        Registrar.RegisterToken(key, typeof(RegistrarTests));
        using (var values = Open(@"Tokens\" + key))
            Assert.Equal(new[] { "Class", "CodeBase" }, values.GetValueNames().OrderBy(name => name));
        Registrar.UnregisterToken(key);
    }

    [Fact]
    public void SetupKindsWriteTheirStatusCategory()
    {
        // The security setup entry gets Elevation 1 here. The user setup entry, registered with
        // order hint 2, has no Elevation value.
        Registrar.RegisterSecuritySetup(key, typeof(RegistrarTests), PluginStatusCategory.Credentials);
        Registrar.RegisterUserSetup(key, typeof(RegistrarTests), PluginStatusCategory.SecurityFeatures, 2);
        using (var security = Open(@"SecuritySetup\" + key))
        using (var user = Open(@"UserSetup\" + key))
        {
            Assert.Equal("Credentials", security.GetValue("StatusCategory"));
            Assert.Equal(1, security.GetValue("Elevation"));
            Assert.Equal("SecurityFeatures", user.GetValue("StatusCategory"));
            Assert.Equal(2, user.GetValue("OrderHint"));
            Assert.Null(user.GetValue("Elevation"));
        }
        Registrar.UnregisterSecuritySetup(key);
        Registrar.UnregisterUserSetup(key);
        Assert.Null(Open(@"SecuritySetup\" + key));
        Assert.Null(Open(@"UserSetup\" + key));
    }

    [Fact]
    public void UnregisterClearsTheValuesOfAKeyThatCannotBeDeleted()
    {
        // The child key stops ClientConsole\key from being deleted, so the first UnregisterConsole
        // only clears its values. Once the child is removed, the second call deletes the parent.
        Registrar.RegisterConsole(key, typeof(RegistrarTests), 1, false, true);
        Registrar.RegisterConsole(key + @"\Child", typeof(RegistrarTests));
        using (var values = Open(@"ClientConsole\" + key))
            Assert.Equal(1, values.GetValue("ShowAsTool"));

        Registrar.UnregisterConsole(key);
        using (var values = Open(@"ClientConsole\" + key))
            Assert.Empty(values.GetValueNames());
        Assert.NotNull(Open(@"ClientConsole\" + key + @"\Child"));

        Registrar.UnregisterConsole(key + @"\Child");
        Registrar.UnregisterConsole(key);
        Assert.Null(Open(@"ClientConsole\" + key));
    }
}
