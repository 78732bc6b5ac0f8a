namespace MsaSQLEditor.Interfaces
{
	/// <summary>
	/// One of the host's own dockable windows, handed to plug-ins through IPluginContext2.SystemWindows.
	/// </summary>
	public interface ISystemWindow : IDockView
	{
	}
}
