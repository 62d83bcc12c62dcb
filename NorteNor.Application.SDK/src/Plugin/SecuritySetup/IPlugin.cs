/*
 * Security setup plugin with a Guid id, display name, page array, status, and a write-only Site
 * for the host.
 */
using System;
using NorteNor.Application.SDK.Install.SecuritySetup;
using NorteNor.Application.SDK.Site.SecuritySetup;

namespace NorteNor.Application.SDK.Plugin.SecuritySetup
{
    public interface IPlugin
    {
        Guid Id { get; }
        string DisplayName { get; }
        
        IPage[] Pages { get; }

        IPluginStatus Status { get; }

        ISecuritySetupSite Site { set; }
    }
}
