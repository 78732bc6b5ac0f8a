/*
 * Declares the contracts through which plugins, editor presenters, views and the database wrapper
 * interact. A plugin receives an IPluginContext2 in Initialize, which gives it the main tool
 * strip, the dock panel, the system windows, the database proxy and an IASECommand for driving
 * editor actions. Editor presenters expose user actions as events and wrap an IView. Presenters
 * and views both signal closing with ViewClosingEventArgs, so a handler can cancel a close.
 */
using System;
using NetOffice.DAOApi;
using System.Windows.Forms;
using MsaSQLEditor.EventClasses;
using WeifenLuo.WinFormsUI.Docking;

namespace MsaSQLEditor.Interfaces
{
	/// <summary>
	/// Every member except OpenQuery and OpenTable takes no arguments; GetActiveEditor returns an
	/// ISQLEditorPresenter, through which a caller can read or change that editor's SQL and title.
	/// </summary>
	public interface IASECommand
	{
		void Comment();
		void Uncomment();
		void Run();
		void Delete();
		void Find();
		void FindReplace();
		void Help();
		void NewQuery();
		void Open();
		void Options();
		void OpenProperties();
		void Undo();
		void Redo();
		void Save();
		void SaveAs();
		void Rename();
		void OpenQuery(string queryName);
		void OpenTable(string tableName);
		ISQLEditorPresenter GetActiveEditor();
	}

	public interface IDatabaseProxy
	{
		event EventHandler<EventArgs> DatabaseChanged;
		void Dispose();
		Database Database { get; }
		void SetDatabase(object value);
		string GetDatabaseID();
		bool QueryExists(string QueryName);
		bool TableExists(String TableName);
		bool SaveAs(string OriginalQueryName, string CopyName);
		/// <summary>
		/// PropertyValues defaults to null, so callers can save SQL without supplying description
		/// or ODBC settings.
		/// </summary>
		void SavePatchedSQL(string QueryName, String SQLToSave, IQueryPropertyValues PropertyValues = null);
	}

	/// <summary>
	/// Because this extends IView, dock views are also disposable and raise ViewClosing; the second
	/// Show overload takes a DockState as well as the panel.
	/// </summary>
	public interface IDockView : IView
	{
		DockState DockState { get; set; }
		DockPanel DockPanel { get; set; }
		void Show(DockPanel panel);
		void Show(DockPanel panel, DockState state );
		void Close();
		void AddShortcutKey( Keys keyCombination, EventHandler callback );
	}

	public interface IPlugin2
	{
		void Initialize(IPluginContext2 context);
		void Unload();
		string Name { get; }
	}

	public interface IPluginContext2
	{
		ToolStrip MainMenu { get; }
		DockPanel DockPanel { get; }
		IASECommand Command { get; }
		ISystemWindow[] SystemWindows { get; }
		IDatabaseProxy Database { get; }
    }

	/// <summary>
	/// Closing carries a FormClosingEventArgs subclass, so a handler can set Cancel to true to keep
	/// the presenter open.
	/// </summary>
	public interface IPresenter
	{
		event EventHandler<ViewClosingEventArgs> Closing;
		void Activate();
		IView View { get; set; }
		bool Visible { get; set; }
	}

	public interface IQueryPropertyValues
	{
		string Description { get; set; }
		string ODBCConnectString { get; set; }
		bool ODBCReturnsRecords { get; set; }
	}

	/// <summary>
	/// Each user action is a plain EventArgs event except DragDrop, whose DragEventArgs carries the
	/// dropped data and drop effect.
	/// </summary>
	public interface ISQLEditorPresenter: IPresenter
	{
		event EventHandler<EventArgs> SaveClicked;
		event EventHandler<EventArgs> FindClicked;
		event EventHandler<EventArgs> FindReplaceClicked;
		event EventHandler<EventArgs> UndoClicked;
		event EventHandler<EventArgs> RedoClicked;
		event EventHandler<EventArgs> RunClicked;
		event EventHandler<EventArgs> CommentClicked;
		event EventHandler<EventArgs> UncommentClicked;
		event EventHandler<EventArgs> RenameClicked;
		event EventHandler<EventArgs> PropertiesClicked;
		event EventHandler<EventArgs> CloseClicked;
		event EventHandler<EventArgs> CloseAllButThisClicked;
		event EventHandler<DragEventArgs> DragDrop;
		string      Title           { get; set; }
		string      SQL             { get; set; }
		bool        IsModified      { get; set; }
		bool        DeletingQuery   { get; set; }
		IQueryPropertyValues QueryProperties { get; set; }
		void Undo();
		void Redo();
		void CommentSelectedLines( bool toggleComments );
		void UncommentSelectedLines();
		void Close();
		void InsertText( string text );
		void ShowFind();
		void ShowFindReplace();
	}

	public interface IView: IDisposable
	{
		bool Visible { get; set; }
		string Text { get; set; }
		System.Windows.Forms.Form ParentForm { get; }
		event EventHandler<ViewClosingEventArgs> ViewClosing;
		void Activate();
	}
}
