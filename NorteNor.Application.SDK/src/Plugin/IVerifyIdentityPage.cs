/*
 * A page that verifies a user's identity with one credential. UserName and the nullable
 * OperationHandle are settable, and Show and Hide control visibility. Events report success,
 * activation requests and failure; failure passes CancelEventArgs, whose Cancel a handler may set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.ComponentModel;

namespace NorteNor.Application.SDK.Plugin
{
    public interface IVerifyIdentityPage : INotifyPropertyChanged
    {
        event EventHandler<EventArgs> AuthenticationSucceeded;
        event EventHandler<CancelEventArgs> AuthenticationFailed;
        event EventHandler<EventArgs> ActivationRequest;

        string UserName { get; set; }
        uint? OperationHandle { get; set; }
        ICredential Credential { get; }
        bool IsEnrolled { get; }
        bool IsAuthenticated { get; }
        Page Page { get;}
        ImageSource Icon { get; }
        ICommand OkCommand { get; }
        ICommand CancelCommand { get; }
        void Show();
        void Hide();
    }
}
