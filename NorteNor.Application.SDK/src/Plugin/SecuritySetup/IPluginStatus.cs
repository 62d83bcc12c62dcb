/*
 * Observable state of a setup plugin: a PluginStatusType, the restart it needs, a description, and
 * a command to apply changes.
 */
using System.ComponentModel;
using System.Windows.Input;
using NorteNor.Application.SDK.Site;

namespace NorteNor.Application.SDK.Plugin.SecuritySetup
{
    public enum PluginStatusType { None, Pending, Disabled, Enabled }
    public interface IPluginStatus : INotifyPropertyChanged
    {
        PluginStatusType Type { get; }
        RestartType RestartRequired { get; }
        string Description { get; }
        ICommand ApplyCommand { get; }
    }
}
