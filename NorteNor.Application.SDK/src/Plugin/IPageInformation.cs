/*
 * Page metadata: icon, branding image, version text, a learn-more command and a custom clickable
 * icon.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace NorteNor.Application.SDK.Plugin
{
    public interface IPageInformation
    {
        ImageSource Icon { get; }
        ImageSource Branding { get; }
        string Version { get; }
        ICommand LearnMore { get; }
        IClickableIcon CustomIcon { get; }
    }
}
