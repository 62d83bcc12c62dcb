/*
 * A 4-byte handle to a native string. CopyFrom makes the target refer to data obtained from the
 * source, and Release hands the handle to PolicyEngine.agd.
 */
#pragma warning disable
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace NativeCStrings
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct StringHandle
    {
        /// <summary>
        /// The stored int sits 16 bytes past a CStringData. CopyFrom steps back by 16, passes that
        /// address to afy, and stores the returned pointer plus 16 in the target.
        /// </summary>
        public static unsafe void CopyFrom(StringHandle* target, StringHandle* source)
        {
            CStringData* data = PolicyEngine.afy(*(int*)source - 16);
            *(int*)target = (int)((byte*)data + 16);
        }

        public static unsafe void Release(StringHandle* handle)
        {
          PolicyEngine.agd((StringBuffer*)handle);
        }
    }
}
