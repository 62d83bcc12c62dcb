/*
 * Observable navigation commands for a setup page: next, back, cancel and skip. ISecuritySetupSite
 * has a matching Default command for each.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace NorteNor.Application.SDK.Plugin.SecuritySetup
{
    public interface IPageCommands : INotifyPropertyChanged
    {
        ICommand NextCommand { get; }
        ICommand BackCommand { get; }
        ICommand CancelCommand { get; }
        ICommand SkipCommand { get; }
    }
}
