/*
 * One setup step: header text, a WPF page and its navigation commands.
 */
using System.Windows.Controls;

namespace NorteNor.Application.SDK.Plugin.SecuritySetup
{
    public interface IPage
    {
        IPageHeader Header { get; }
        Page Page { get; }
        IPageCommands Commands { get; }
    }
}
