/*
 * Arguments for selecting a page: the target, its parameters and whether to remove the back entry.
 * The second interface adds a parent id.
 */
namespace NorteNor.Application.SDK.Site
{
    public interface ISelectPageArgs
    {
        object Page { get; }
        string Parameters { get; }        
        bool RemoveBackEntry { get; }  
    }

    public interface ISelectPageArgs2: ISelectPageArgs
    {
        string ParentId { get; }        
    }
}
