/*
 * Checks the plug-in contract without a running host: a plug-in receives the context parts by
 * reference, a ViewClosingEventArgs handler can cancel a close, and NativeInterface holds the raw
 * editor presenter and view it is given.
 */
using System;
using System.Windows.Forms;
using MsaSQLEditor.EventClasses;
using MsaSQLEditor.Interfaces;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace MsaSQLEditor.Tests
{
	public class PluginContractTests
	{
		class SystemWindow : DockContent, ISystemWindow
		{
			/// <summary>
			/// Empty accessors discard subscriptions, since these tests never raise ViewClosing on
			/// the window.
			/// </summary>
			public event EventHandler<ViewClosingEventArgs> ViewClosing { add { } remove { } }
			public void AddShortcutKey(Keys keyCombination, EventHandler callback) { }
		}

		class MenuPlugin : IPlugin2
		{
			public IPluginContext2 Context;
			public string Name { get { return "Format"; } }
			public void Initialize(IPluginContext2 context)
			{
				Context = context;
				context.MainMenu.Items.Add(Name);
			}
			public void Unload() { }
		}

		[Fact]
		public void HostHandsItsPartsToAPlugin()
		{
			var menu = new ToolStrip();
			var panel = new DockPanel();
			var window = new SystemWindow();
			var plugin = new MenuPlugin();
			((IPlugin2)plugin).Initialize(new PluginContext2 { MainMenu = menu, DockPanel = panel, SystemWindows = new ISystemWindow[] { window } });
			Assert.Same(menu, plugin.Context.MainMenu);
			Assert.Same(panel, plugin.Context.DockPanel);
			Assert.Same(window, plugin.Context.SystemWindows[0]);
			// The plug-in's item is at index 0 because the tool strip starts empty.
			Assert.Equal("Format", menu.Items[0].Text);
		}

		[Fact]
		public void ClosingHandlerKeepsViewOpen()
		{
			var args = new ViewClosingEventArgs(CloseReason.TaskManagerClosing, false);
			Assert.Equal(CloseReason.TaskManagerClosing, args.CloseReason);
			Assert.False(args.Cancel);
			EventHandler<ViewClosingEventArgs> handler = (sender, e) => e.Cancel = true;
			handler(null, args);
			Assert.True(args.Cancel);
		}

		[Fact]
		public void HostReachesRawEditorThroughNativeInterface()
		{
			// A new PluginContext2 must already provide NativeInterface, or the assignments below
			// would throw NullReferenceException.
			var context = new PluginContext2();
			var presenter = new UserControl();
			var view = new RichTextBox();
			context.NativeInterface.RawEditorPresenter = presenter;
			context.NativeInterface.RawEditorView = view;
			Assert.Same(presenter, (UserControl)context.NativeInterface.RawEditorPresenter);
			Assert.Same(view, (RichTextBox)context.NativeInterface.RawEditorView);
		}
	}
}
