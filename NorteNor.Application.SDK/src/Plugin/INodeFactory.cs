/*
 * Supplies an observable collection of node entries, each of which may have children.
 */
using System.Collections.ObjectModel;

namespace NorteNor.Application.SDK.Plugin
{
    public interface INodeFactory
    {
        ObservableCollection<INodeInfo> Nodes { get; }
    }
}
