/*
 * State returned by IConsoleSite.GetCredentialState for a credential mask.
 */
namespace NorteNor.Application.SDK.Site
{
    public enum CredentialState
    {
        None,
        Enrolled,
        Disabled,
        Required,
        Unusable
    }
}
