/*
 * Passes the close reason and cancel flag unchanged to the Windows Forms closing arguments.
 */
using System.Windows.Forms;

namespace MsaSQLEditor.EventClasses
{
	public class ViewClosingEventArgs : FormClosingEventArgs
	{
		public ViewClosingEventArgs(CloseReason closeReason, bool cancel) 
			: base(closeReason, cancel) { }
	}
}
