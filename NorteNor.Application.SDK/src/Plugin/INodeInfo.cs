/*
 * A console node plus an order hint, elevation and tool flags, and observable child entries, so
 * entries form a tree.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace NorteNor.Application.SDK.Plugin
{
    public interface INodeInfo
    {
        int OrderHint { get; }
        bool Elevation { get; }
        bool ShowAsTool { get; }
        IConsoleNode Node { get;}
        ObservableCollection<INodeInfo> Children { get; }
    }
}
