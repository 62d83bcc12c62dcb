/*
 * Host data shared by console and setup sites: the operation, the user name and the product names.
 */
namespace NorteNor.Application.SDK.Site
{
    public interface ISite
    {
        uint AuthenticationOperation { get; }
        IUserName UserName { get;}
        string FullProductName { get; }
        string ShortProductName {get; }
    }
}
