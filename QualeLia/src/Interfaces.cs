/*
 * The public faces of the policy classes, which are internal or sealed: each carries the public
 * members of its class.
 */
namespace QualeLia
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    /// <summary>
    /// Exposes one set of role policies for logon and another for the session.
    /// </summary>
    public interface IPolicyProvider
    {
        event EventHandler DomainStatusChanged;

        IRolePolicies LogonPolicy { get; }

        IRolePolicies SessionPolicy { get; }

        void InvalidatePoliciesStatus();
    }

    /// <summary>
    /// A dictionary keyed by UserRole, so each role maps to at most one IPolicy. It adds Changed
    /// and the policy type.
    /// </summary>
    public interface IRolePolicies : IDictionary<UserRole, IPolicy>
    {
        event EventHandler Changed;

        DP_AUTH_POLICY_TYPE PolicyType { get; }
    }

    public interface IPolicy
    {
        event EventHandler Changed;

        event EventHandler<PolicyStatusChangedEventArgs> StatusChanged;

        ObservableCollection<IPolicyItem> Items { get; }

        IPolicyItem[] CustomItems { get; }

        INaggingPeriod NaggingPeriod { get; }

        DP_USER_ROLE Role { get; }
    }

    /// <summary>
    /// The mask is a 64-bit unsigned value.
    /// </summary>
    public interface IPolicyItem
    {
        event EventHandler Changed;

        ulong Mask { get; }
    }

    /// <summary>
    /// Extends INotifyPropertyChanged, so it can announce updates to Expires and Reminder through
    /// PropertyChanged.
    /// </summary>
    public interface INaggingPeriod : INotifyPropertyChanged
    {
        DateTime Expires { get; }

        NaggingPeriodReminderEnum Reminder { get; }
    }
}
