/*
 * Holds one read-only policy status, made of a managed security level, a display text and a cause,
 * and converts the unmanaged security recommendation into the managed level so callers can build a
 * status from native policy data.
 */
#pragma warning disable
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using NorteNor.Application.SDK;
using NorteNor.Application.SDK.Plugin;
using QualeLia.Properties;
using Microsoft.Win32;

namespace QualeLia
{
    public class PolicyStatus
    {
        /// <summary>
        /// No member writes these fields after the constructor, so an instance never changes once
        /// built.
        /// </summary>
        private SecurityLevel _securityLevel;
        private string _status;
        private StatusCause _cause;

        /// <summary>
        /// Stores the arguments exactly as given; none is checked, so a null status text is
        /// returned as null by Status.
        /// </summary>
        public PolicyStatus(SecurityLevel securityLevel, string status, StatusCause cause)
        {
          this._securityLevel = securityLevel;
          this._status = status;
          this._cause = cause;
        }

        public SecurityLevel SecurityLevel {
            get { return this._securityLevel; }
        }

        public string Status {
            get { return this._status; }
        }

        public StatusCause Cause {
            get { return this._cause; }
        }

        // Maps the unmanaged DPPT_SECURITY_LEVEL to the managed security level.
        public static SecurityLevel ToSecurityLevel(DPPT_SECURITY_LEVEL unmanagedSecurityLevel)
        {
            switch (unmanagedSecurityLevel) {
                case DPPT_SECURITY_LEVEL.DPPT_SECURITY_RECOMMEND_FORBID: {
                    return SecurityLevel.Forbidden;
                }
                case DPPT_SECURITY_LEVEL.DPPT_SECURITY_RECOMMEND_DISABLE: {
                    return SecurityLevel.Disabled;
                }
                case DPPT_SECURITY_LEVEL.DPPT_SECURITY_RECOMMEND_REQUIRE: {
                    return SecurityLevel.Mandatory;
                }
                case DPPT_SECURITY_LEVEL.DPPT_SECURITY_RECOMMEND_ALLOW: {
                    return SecurityLevel.Optional;
                }
                // Any other value, including one cast from an out-of-range integer, maps to
                // Undefined rather than throwing.
                default:
                    return SecurityLevel.Undefined;
            }
        }
    }
}
