/*
 * Opens a Gtk window that runs one fixed query against a VistaDB database file and shows every
 * returned row in a scrolling tree view. Main initializes Gtk, builds the form and enters the
 * event loop. Building the tree view calls Fill, which reads the whole result into a TreeStore
 * before ShowAll displays the window. Closing the window quits the application.
 */
using System;
using Gtk;
using VistaDB.Provider;

namespace Simple
{
	public class MainForm : Window
	{
		/// <summary>
		/// Relative path, so it resolves against the process's working directory.
		/// </summary>
		private const string DatabasePath = @"..\..\..\..\..\Data\Northwind.vdb3";
		private const string SelectText = "SELECT * FROM Customers";

		private Gtk.Fixed panel;
		private Gtk.Label label1;

		//tree view data
		private Gtk.Frame frame;
		private Gtk.ScrolledWindow sw;
		private Gtk.TreeView treeView;

		public MainForm() : base("MainForm")
		{
			InitializeComponents();
			ShowAll();
		}
		
		public static void Main()
		{
           Gtk.Application.Init();
           new MainForm();
           Gtk.Application.Run();
		}
		
		private void InitializeComponents()
		{
			this.DeleteEvent += new DeleteEventHandler(OnWindowDelete);

			Title = "VistaDB Sample for Mono";
			SetDefaultSize(700, 400);

			panel = new Gtk.Fixed();
			label1 = new Gtk.Label("Query result for \"" + SelectText + "\"");
			panel.Put(label1, 8, 15);

			CreateEmptyTreeView();
			panel.Put(frame, 8, 35);

			Add(panel);
		}

		public void CreateEmptyTreeView()
		{
			frame = new Gtk.Frame();
			frame.SetSizeRequest(684, 357);

			this.sw = new Gtk.ScrolledWindow();
			this.treeView = new Gtk.TreeView();
			this.treeView.HeadersVisible = true;

			Fill();

			this.sw.Add(this.treeView);
			this.frame.Add(this.sw);
		}

		private void Fill()
		{
			VistaDBConnection connection = new VistaDBConnection("Data Source=" + DatabasePath);
			VistaDBCommand vistaDBCommand = new VistaDBCommand(SelectText, connection);

			connection.Open();
			try
			{
				using (VistaDBDataReader reader = vistaDBCommand.ExecuteReader())
				{
					int fieldCount = reader.FieldCount;

					// Removes any existing columns, walking backwards so the remaining indexes
					// stay valid.
					for (int i = treeView.Columns.Length - 1; i >= 0; i--)
						treeView.RemoveColumn(treeView.Columns[i]);

					// Store columns are typed from the reader's field types, one per field.
					System.Type[] colTypes = new System.Type[fieldCount];
					for(int i=0;i<fieldCount;i++)
						colTypes[i] = reader.GetFieldType(i);

					TreeStore treeViewModel = new TreeStore(colTypes);
				
					while (reader.Read())
					{
						System.Object[] values = new System.Object[fieldCount];
						// DBNull values become null so each typed cell holds no value instead.
						for (int i = 0; i < fieldCount; ++i)
							values[i] = reader[i] is DBNull ? null : reader[i];

						treeViewModel.AppendValues(values);
					}
				
					treeView.Model = treeViewModel;
					// Column i renders field i of the model as text, headed by the field name.
					for(int i = 0; i < fieldCount; i++)
						treeView.AppendColumn(reader.GetName(i), new Gtk.CellRendererText(), "text", i);
				}
			}
			finally
			{
				connection.Close();
			}
		}

		void OnWindowDelete(object o, Gtk.DeleteEventArgs args)
		{
			Gtk.Application.Quit();
			// Marks the delete event handled, so the default handler does not destroy the window.
			args.RetVal = true;
		}
	}
}
