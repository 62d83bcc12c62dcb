/*
 * Formats a user name may be given in, with fixed numeric values from 0 to 8.
 */
namespace NorteNor.Application.SDK.Site
{
    public enum UserNameType
    {
        Unknown = 0,
        NetBiosDomain = 1,
        DnsDomain = 2,
        SamCompatible = 3,
        AccountSimple = 4,
        UniqueId = 5,
        UserPrincipal = 6,
        Display = 7,
        Sid = 8
    }
}
