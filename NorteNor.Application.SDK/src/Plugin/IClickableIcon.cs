/*
 * An image paired with the command to run when it is clicked.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace NorteNor.Application.SDK.Plugin
{
    public interface IClickableIcon
    {
        ImageSource Icon { get; }
        ICommand OnClick { get; }
    }
}
