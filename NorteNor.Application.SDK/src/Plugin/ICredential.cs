/*
 * Read-only, observable view of one credential tied to a token id. Mask holds CredentialMask bits
 * as a plain ulong.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace NorteNor.Application.SDK.Plugin
{
    public interface ICredential : INotifyPropertyChanged
    {
         Guid TokenId { get; }
         string ConsoleNodeId { get; }
         string DisplayName { get; }
        ulong Mask { get; }
         ImageSource Icon { get; }
         bool IsPrimary { get; }
         bool IsInserted { get; }
         bool IsConnected { get; }
    }
}
