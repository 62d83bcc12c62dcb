/*
 * Holds the reminder period for one authentication policy type and user role. It also translates
 * reminder values between the native DP_NAGGINGPERIOD_REMINDER enumeration and the managed
 * NaggingPeriodReminderEnum. Expires and Reminder are read-only views of private fields.
 * PropertyChanged carries the names held in ExpiresPropertyName and ReminderPropertyName, so a
 * listener such as the owning Policy can tell which value changed.
 */
namespace QualeLia
{
    using System;
    using System.ComponentModel;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Security.Permissions;

    public sealed class NaggingPeriod : INotifyPropertyChanged, INaggingPeriod, IDisposable
    {
        /// <summary>
        /// Policy passes its own type and role pair when it creates this period, so both objects
        /// describe the same policy.
        /// </summary>
        private DP_AUTH_POLICY_TYPE _policyType;
        private DP_USER_ROLE _role;
        private DateTime _expires;
        private NaggingPeriodReminderEnum _reminder;
    
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Handlers should compare PropertyChangedEventArgs.PropertyName against these fields
        /// rather than against literal strings.
        /// </summary>
        public static string ExpiresPropertyName = "Expires";
        public static string ReminderPropertyName = "Reminder";

        /// <summary>
        /// Reads the engine's nagging period of this type and role; without one, it never
        /// expires and its reminder is disabled.
        /// </summary>
        public unsafe NaggingPeriod(DP_AUTH_POLICY_TYPE policyType, DP_USER_ROLE role)
        {
            _policyType = policyType;
            _role = role;

            long expires;
            DP_NAGGINGPERIOD_REMINDER reminder = DP_NAGGINGPERIOD_REMINDER.DP_NPR_DISABLED;
            if (PolicyEngine.GetNaggingPeriod(PolicyProvider.Current.RawPolicyProvider, policyType, role, &expires, &reminder))
            {
                _expires = DateTime.FromFileTimeUtc(expires);
            }
            _reminder = ToManagedNaggingPeriodReminder(reminder);
        }

        public DateTime Expires
        {
            get 
            {
                return _expires;
            }
        }

        public NaggingPeriodReminderEnum Reminder
        {
            get 
            {
                return _reminder;
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // With no subscriber attached, the notification is dropped silently.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }                
        }

        /// <summary>
        /// The four active reminders map one to one. Any other native value, DP_NPR_DISABLED
        /// included, falls through to Disabled, so an unknown native value never throws.
        /// </summary>
        private static NaggingPeriodReminderEnum ToManagedNaggingPeriodReminder(DP_NAGGINGPERIOD_REMINDER reminder)
        {
            switch (reminder)
            {
                case DP_NAGGINGPERIOD_REMINDER.DP_NPR_NEXT_LOGON:
                    return NaggingPeriodReminderEnum.NextLogon;

                case DP_NAGGINGPERIOD_REMINDER.DP_NPR_IN_ONE_DAY:
                    return NaggingPeriodReminderEnum.InOneDay;

                case DP_NAGGINGPERIOD_REMINDER.DP_NPR_IN_ONE_WEEK:
                    return NaggingPeriodReminderEnum.InOneWeek;

                case DP_NAGGINGPERIOD_REMINDER.DP_NPR_IN_ONE_MONTH:
                    return NaggingPeriodReminderEnum.InOneMonth;

                default: //DP_NPR_DISABLED
                    return NaggingPeriodReminderEnum.Disabled;
            }
        }

        /// <summary>
        /// This is the inverse of ToManagedNaggingPeriodReminder, so a round trip keeps every
        /// managed value: InOneWeek becomes DP_NPR_IN_ONE_WEEK and then InOneWeek again.
        /// </summary>
        private static DP_NAGGINGPERIOD_REMINDER FromManagedNaggingPeriodReminder(NaggingPeriodReminderEnum reminder)
        {
            switch (reminder)
            {
                case NaggingPeriodReminderEnum.NextLogon:
                    return DP_NAGGINGPERIOD_REMINDER.DP_NPR_NEXT_LOGON;

                case NaggingPeriodReminderEnum.InOneDay:
                    return DP_NAGGINGPERIOD_REMINDER.DP_NPR_IN_ONE_DAY;

                case NaggingPeriodReminderEnum.InOneWeek:
                    return DP_NAGGINGPERIOD_REMINDER.DP_NPR_IN_ONE_WEEK;

                case NaggingPeriodReminderEnum.InOneMonth:
                    return DP_NAGGINGPERIOD_REMINDER.DP_NPR_IN_ONE_MONTH;

                default: //NaggingPeriodReminderEnum.Disabled
                    return DP_NAGGINGPERIOD_REMINDER.DP_NPR_DISABLED;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }   
}
