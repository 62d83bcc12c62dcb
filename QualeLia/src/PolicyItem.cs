/*
 * Wraps one policy item as a 64-bit mask, exposed through the read-only Mask property. A Changed
 * event serves listeners, and disposal follows the same pattern as the other policy classes.
 */
namespace QualeLia
{    
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Security.Permissions;

    public sealed class PolicyItem : IPolicyItem, IDisposable
    {
        private ulong _mask;

        public event EventHandler Changed;

        public PolicyItem(ulong mask)
        {
            _mask = mask;
        }

        public ulong Mask
        {
            get
            {
                return _mask;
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
