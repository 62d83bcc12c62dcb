/*
 * Observable source of a list of subtasks, each shown as a named, clickable icon.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.ObjectModel;


namespace NorteNor.Application.SDK.Plugin
{
    public interface INodeSubtasks : INotifyPropertyChanged
    {
		 ObservableCollection<ISubtask> Subtasks { get; }
	}
}
