/*
 * Holds the editor presenter and view as untyped object references.
 */
namespace MsaSQLEditor.Interfaces
{
	public class NativeInterface
	{
		public object RawEditorPresenter { get; set; }
		public object RawEditorView { get; set; }
	}
}
