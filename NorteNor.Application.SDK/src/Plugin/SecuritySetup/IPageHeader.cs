/*
 * Observable text for a setup page header: title, description, action and step title.
 */
using System.ComponentModel;

namespace NorteNor.Application.SDK.Plugin.SecuritySetup
{
    public interface IPageHeader : INotifyPropertyChanged
    {
        string PageTitle { get; }
        string PageDescription { get; }
        string PageAction { get; }
        string StepTitle { get; }
    }
}
