/*
 * Categories that RegisterSecuritySetup and RegisterUserSetup store by member name.
 */
namespace NorteNor.Application.SDK.Install.SecuritySetup
{
    public enum PluginStatusCategory
    {
        Unknown = 0,
        RecoveryCredentials,
        SecurityFeatures,
        Credentials
    }
}
