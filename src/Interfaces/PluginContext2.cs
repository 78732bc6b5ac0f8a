/*
 * Implements IPluginContext2 with public setters so each member can be assigned after
 * construction; NativeInterface is created with the object, so it starts non-null.
 */
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;

namespace MsaSQLEditor.Interfaces
{
	public class PluginContext2 : IPluginContext2
	{
		public ToolStrip MainMenu { get; set; }
		public DockPanel DockPanel { get; set; }
		public ISystemWindow[] SystemWindows { get; set; }
		public IDatabaseProxy Database { get; set; }
		public IASECommand Command { get; set; }
		public NativeInterface NativeInterface = new NativeInterface();
	}
}
