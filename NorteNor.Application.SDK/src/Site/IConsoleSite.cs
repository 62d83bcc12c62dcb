/*
 * Services a console host offers the nodes it is given to: a page-selection command, enrollment
 * and credential-state queries, a Windows restart, and message boxes using WPF's MessageBox types.
 */
using System.Windows;
using System.Windows.Input;

namespace NorteNor.Application.SDK.Site
{
    public interface IConsoleSite : ISite
    {
        ICommand SelectPage {get; }
        bool IsEnrollmentPossible(bool preventableFromRoaming);
        CredentialState GetCredentialState(ulong credentialMask);
        void RestartWindows(RestartType restartType, bool restartNow);
        MessageBoxResult ShowMessage(
            string messageBoxText,
            string caption,
            MessageBoxButton button,
            MessageBoxImage icon);
    }
}
