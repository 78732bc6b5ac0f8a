/*
 * Demonstrates the plug-in contract from a console entry point: Main builds a form with a tool
 * strip and dock panel, and puts them with one SystemWindow into a PluginContext2. It initializes
 * Plugin instances against that context. Each plug-in adds a menu item and cancels user-initiated
 * closes of system windows. Main then unloads them and repeats the menu print and close, comparing
 * both states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MsaSQLEditor.EventClasses;
using MsaSQLEditor.Interfaces;
using WeifenLuo.WinFormsUI.Docking;

namespace HelloPlugin
{
	class SystemWindow : DockContent, ISystemWindow
	{
		/// <summary>
		/// Keyed by the full key combination including modifiers, so registering the same
		/// combination again replaces its earlier callback.
		/// </summary>
		readonly Dictionary<Keys, EventHandler> shortcuts = new Dictionary<Keys, EventHandler>();
		public event EventHandler<ViewClosingEventArgs> ViewClosing;

		public void AddShortcutKey(Keys keyCombination, EventHandler callback)
		{
			shortcuts[keyCombination] = callback;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			EventHandler callback;
			// A matched shortcut is consumed by returning true; any other key falls through to
			// normal command-key handling.
			if (!shortcuts.TryGetValue(keyData, out callback))
				return base.ProcessCmdKey(ref msg, keyData);
			callback(this, EventArgs.Empty);
			return true;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The incoming Cancel is passed in so handlers see an earlier cancellation, and copied
			// back before the base call so FormClosing subscribers and the close itself honour it.
			var args = new ViewClosingEventArgs(e.CloseReason, e.Cancel);
			ViewClosing?.Invoke(this, args);
			e.Cancel = args.Cancel;
			base.OnFormClosing(e);
		}
	}

	class Plugin : IPlugin2
	{
		IPluginContext2 context;
		ToolStripItem item;

		public Plugin(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public void Initialize(IPluginContext2 context)
		{
			this.context = context;
			item = context.MainMenu.Items.Add(Name);
			foreach (var window in context.SystemWindows)
				window.ViewClosing += KeepOpen;
		}

		public void Unload()
		{
			context.MainMenu.Items.Remove(item);
			foreach (var window in context.SystemWindows)
				window.ViewClosing -= KeepOpen;
		}

		void KeepOpen(object sender, ViewClosingEventArgs e)
		{
			// Only UserClosing is cancelled; closes for any other reason go ahead.
			if (e.CloseReason == CloseReason.UserClosing)
				e.Cancel = true;
		}
	}

	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			var menu = new ToolStrip();
			var panel = new DockPanel { Dock = DockStyle.Fill };
			var mainForm = new Form();
			mainForm.Controls.Add(panel);
			mainForm.Controls.Add(menu);
			var window = new SystemWindow { Text = "System window" };
			var context = new PluginContext2 { MainMenu = menu, DockPanel = panel, SystemWindows = new ISystemWindow[] { window } };
			var plugins = (args.Length > 0 ? args : new[] { "Hello" }).Select(name => (IPlugin2)new Plugin(name)).ToList();
			plugins.ForEach(plugin => plugin.Initialize(context));
			PrintMenu(menu);
			window.Show();
			window.Close();
			Console.WriteLine("System window open after Close: " + window.Visible);
			plugins.ForEach(plugin => plugin.Unload());
			PrintMenu(menu);
			window.Close();
			Console.WriteLine("System window open after Close: " + window.Visible);
		}

		static void PrintMenu(ToolStrip menu)
		{
			Console.WriteLine("Menu: [" + string.Join(", ", menu.Items.Cast<ToolStripItem>().Select(item => item.Text)) + "]");
		}
	}
}
