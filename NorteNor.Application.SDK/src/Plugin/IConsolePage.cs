/*
 * A console node that also supplies a WPF Page, a scrolling mode and page information. IsDirty
 * returns a flag plus message text through its out parameter.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace NorteNor.Application.SDK.Plugin
{
    public enum ScrollingMode { None, Vertical, Horizontal, Both }

    public interface IConsolePage : IConsoleNode, INotifyPropertyChanged
    {
        Page Page { get; }

        bool IsDirty ( out string messageText );

        ScrollingMode ScrollingMode { get; }

        IPageInformation PageInformation {get;}
    }
}
