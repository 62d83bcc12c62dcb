/*
 * A COMException that also exposes an SDK SecurityLevel through a read-only property.
 */
#pragma warning disable
using System.Runtime.InteropServices;
using System.Security;
using NorteNor.Application.SDK.Plugin;

namespace QualeLia
{
    public class AuthPolicyException : COMException
    {
        /// <summary>
        /// Fully qualified, since inside QualeLia the bare name would resolve to
        /// QualeLia.SecurityLevel.
        /// </summary>
        private NorteNor.Application.SDK.Plugin.SecurityLevel _securityLevel;
        
        public NorteNor.Application.SDK.Plugin.SecurityLevel SecurityLevel {
            get { return this._securityLevel; }
        }
    }
}
