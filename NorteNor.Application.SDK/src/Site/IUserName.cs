/*
 * A user name paired with the format it is written in.
 */
namespace NorteNor.Application.SDK.Site
{
    public interface IUserName
    {
        string Name { get; }
        UserNameType Type { get; } 
    }
}
