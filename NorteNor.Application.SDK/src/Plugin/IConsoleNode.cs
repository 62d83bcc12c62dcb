/*
 * Console plugin node: display text, icon, security level with its explanation, and notifications,
 * all observable through PropertyChanged. The host hands in its site through the write-only
 * Callback and a parameter string through Parameters.
 */
using System.Windows;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Input;
using System.Collections.ObjectModel;
using NorteNor.Application.SDK.Site;

namespace NorteNor.Application.SDK.Plugin
{
    public interface IConsoleNode : INotifyPropertyChanged
    {
        string UniqueId { get; }
        string FormalName { get; }
        string FriendlyName { get; }
        string Description { get; }
        string Tooltip { get; }
        ImageSource Icon { get; }
        SecurityLevel Level { get; }
        string Explanation { get; }
        bool IsEnabled { get; set; }

         IConsoleSite Callback { set; }
         ObservableCollection<INotification> Notifications { get; }
         ICommand ShowHelp { get; }
        string Parameters {set;}
     }
}
