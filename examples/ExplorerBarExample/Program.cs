// Example: puts an UltraExplorerBar with two groups on a form and performs actions through its key
// action mappings; an action runs only in a state its mapping allows.
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;

internal static class Program
{
	[STAThread]
	private static int Main()
	{
		Form form = new Form();
		form.Text = "UltraExplorerBar example";

		UltraExplorerBar bar = new UltraExplorerBar();
		bar.BeginInit();
		bar.Dock = DockStyle.Fill;
		UltraExplorerBarGroup tasks = new UltraExplorerBarGroup( "Tasks" );
		tasks.Items.Add( new UltraExplorerBarItem( "New task" ) );
		tasks.Items.Add( new UltraExplorerBarItem( "Show done" ) { IsStateButton = true } );
		bar.Groups.Add( tasks );
		UltraExplorerBarGroup notes = new UltraExplorerBarGroup( "Notes" );
		notes.Items.Add( new UltraExplorerBarItem( "New note" ) );
		bar.Groups.Add( notes );
		bar.ItemClick += delegate { Console.WriteLine( "ItemClick: " + bar.ActiveItem.Text + ( bar.ActiveItem.IsStateButton ? " (checked: " + bar.ActiveItem.Checked + ")" : "" ) ); };
		bar.EndInit();

		form.Controls.Add( bar );
		form.Show();
		Application.DoEvents();

		Perform( bar, UltraExplorerBarAction.ActivateFirstGroupOrItem );
		Perform( bar, UltraExplorerBarAction.ActivateNextGroupOrItem );
		Perform( bar, UltraExplorerBarAction.ActivateNextGroupOrItem );
		Perform( bar, UltraExplorerBarAction.ClickActiveItem );
		Perform( bar, UltraExplorerBarAction.EditActiveItem );
		// Edit mode is a state the ClickActiveItem mappings disallow, so this one is refused.
		Perform( bar, UltraExplorerBarAction.ClickActiveItem );
		Perform( bar, UltraExplorerBarAction.ExitEditMode );
		Perform( bar, UltraExplorerBarAction.ClickActiveItem );

		Application.DoEvents();
		form.Close();
		return 0;
	}

	private static void Perform( UltraExplorerBar bar, UltraExplorerBarAction action )
	{
		bool performed = bar.PerformAction( action );
		object active = bar.ActiveItem != null ? (object)bar.ActiveItem.Text : bar.ActiveGroup != null ? bar.ActiveGroup.Text : "nothing";
		Console.WriteLine( "{0,-26} {1,-9} active: {2,-10} state: {3}", action, performed ? "performed" : "refused", active, bar.CurrentState );
	}
}
