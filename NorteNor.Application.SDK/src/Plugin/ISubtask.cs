/*
 * A clickable icon that also carries a name and a tooltip.
 */
using System.Windows;
using System.Windows.Controls;


namespace NorteNor.Application.SDK.Plugin
{
    public interface ISubtask : IClickableIcon
    {
		 string Name { get; }
		 string Tooltip { get; }
	 }
}
