/*
 * Rating used by nodes and notifications, from None up to Good, plus OptedOut.
 */
namespace NorteNor.Application.SDK.Plugin
{
    public enum SecurityLevel  { None, Poor, Medium, Good, OptedOut } ;
}
