/*
 * Tests build the GTK main form, check its customer grid against the Northwind SQL script, and
 * check that a delete event on the form is handled while the main loop runs. The static
 * constructor initializes GTK before any widget is made.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Gtk;
using Xunit;

namespace Simple.Tests
{
	public class MainFormTests
	{
		static MainFormTests()
		{
			Application.Init();
		}

		[Fact]
		public void StartListsCustomersFromTheDatabase()
		{
			string warning = null;
			// Any Gtk warning logged while the form is built is kept, so the last assertion fails.
			GLib.Log.SetLogHandler("Gtk", GLib.LogLevelFlags.Warning, delegate(string domain, GLib.LogLevelFlags level, string message) { warning = message; });
			MainForm form = new MainForm();
			// The grid is found by position in the form's layout, so a layout change breaks these
			// casts.
			Frame frame = (Frame)((Fixed)form.Child).Children[1];
			TreeView treeView = (TreeView)((ScrolledWindow)frame.Child).Child;
			string sql = File.ReadAllText("../../../../../Data/Northwind.sql");

			Assert.Equal(new[] { "CustomerID", "CompanyName", "ContactName", "City", "Region", "Country" }, treeView.Columns.Select(c => c.Title));
			// Each script line starting with "('" counts as one inserted customer row.
			Assert.Equal(Regex.Matches(sql, @"^\('", RegexOptions.Multiline).Count, treeView.Model.IterNChildren());
			TreeIter iter;
			treeView.Model.IterNthChild(out iter, 2);
			Assert.Contains("('" + treeView.Model.GetValue(iter, 0) + "', '" + treeView.Model.GetValue(iter, 1) + "'", sql);
			Assert.Null(warning);
			form.Destroy();
		}

		[Fact]
		public void CloseEndsRunAndKeepsTheWindow()
		{
			MainForm form = new MainForm();
			bool handled = false;
			// The callback returns false so it runs once; Application.Run returns only after
			// Application.Quit is called, so the test finishes only if handling the delete event
			// quits the loop.
			GLib.Idle.Add(delegate
			{
				handled = form.ProcessEvent(Gdk.EventHelper.New(Gdk.EventType.Delete));
				return false;
			});
			Application.Run();
			Assert.True(handled);
			form.Destroy();
		}
	}
}
