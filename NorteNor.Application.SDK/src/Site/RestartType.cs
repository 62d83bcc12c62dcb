/*
 * Restart or shutdown behaviour that a plugin status or console site may request.
 */
namespace NorteNor.Application.SDK.Site
{
    public enum RestartType { NoRestart, Ask, Always, ShutdownAsk, ShutdownAlways }
}
