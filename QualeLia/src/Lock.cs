// Description: This class impliments a stack based lock method using System.Threading.Monitor.
//    
// Usage: 
//      using(Lock __lock = new Lock(someObject))
//      {
//           // Do something...
//      }
//      // The lock is automatically released by C#.

using System;
using System.Threading;

namespace QualeLia
{
    //
    // Summary:
    //     Provides a mechanism that synchronizes access to objects.
    internal class Lock : IDisposable
    {
        /// <summary>
        /// This is the object whose monitor the constructor enters, and Dispose exits that same
        /// object.
        /// </summary>
        private object _object;

        //
        // Summary:
        //     Acquires an exclusive lock on the specified object.
        public Lock(object @object)
        {
            _object = @object;
           
            // Take the lock
            Monitor.Enter(_object);
        }
        
        /// <summary>
        /// Monitor.Exit must run on the thread that entered the monitor, or it throws
        /// SynchronizationLockException. Dispose the Lock on the thread that created it, as a using
        /// block does.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Monitor.Exit(_object);
            }
        }

        //
        // Summary:
        //     Releases all resources used by this System.Threading.Monitor.
        public void Dispose()
        {
            // Dispose only once, because each call runs Monitor.Exit.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }    
}
