/*
 * An observable notice with a security level, explanation, enabled state, dismissibility and a
 * command to act on it.
 */
using System.Windows.Input;
using System.ComponentModel;

namespace NorteNor.Application.SDK.Plugin
{
    public interface INotification : INotifyPropertyChanged
    {
        SecurityLevel Level { get; }
        string Explanation { get; }
        bool IsEnabled { get; set; }
        bool IsDismissible { get; }
        ICommand Action { get; }
     }
}
