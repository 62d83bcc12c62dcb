/*
 * Carries a single PolicyStatus to handlers of a status-change event; it is set once by the
 * constructor and only read afterwards.
 */
#pragma warning disable
using System;

namespace QualeLia
{
    public class PolicyStatusChangedEventArgs : EventArgs
    {
      private PolicyStatus _status;

        public PolicyStatusChangedEventArgs(PolicyStatus status)
        {
          this._status = status;
        }

        public PolicyStatus Status {
            get { return this._status; }
        }
    }
}
