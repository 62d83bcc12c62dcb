/*
 * Setup host site that adds default next, back, cancel and skip commands for pages to use.
 */
using System.Windows.Input;

namespace NorteNor.Application.SDK.Site.SecuritySetup
{
    public interface ISecuritySetupSite : ISite
    {
        ICommand DefaultNext { get; }
        ICommand DefaultBack { get; }
        ICommand DefaultCancel { get; }
        ICommand DefaultSkip { get; }
    }
}
