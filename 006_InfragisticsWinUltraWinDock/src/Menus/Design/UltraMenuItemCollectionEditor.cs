using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Infragistics.Win.UltraWinDock.Menus.Design
{
	/// <summary>
	/// The UltraMenuItemCollectionEditor class.
	/// <para class="body">
	/// This class is no longer used. The Infragistics.Win.IGContextMenu class is now responsible for the design of the Office Style context menus.
	/// </para>
	/// </summary>
	[Obsolete("This class is obsolete. The Infragistics.Win.IGContextMenu class is now used to provide office style context menus.")]
	public class UltraMenuItemCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		/// <summary>
		/// Stays null until the base class asks for a form; only the latest form is kept, and it is
		/// never cleared when the form closes.
		/// </summary>
		private CollectionForm internalCollectionEditor = null;
		
		/// <summary>
		/// Initializes a new instance of the <b>UltraMenuItemCollectionEditor</b> class.
		/// </summary>
		public UltraMenuItemCollectionEditor() : base( typeof( Menu.MenuItemCollection ) )
		{
		}


		/// <summary>
		/// Creates the type of object contained by the collection.
		/// </summary>
		/// <returns>The type of object contained by the collection.</returns>
		protected override System.Type CreateCollectionItemType()
		{
			// Items added in the designer are created as UltraMenuItem rather than the base menu
			// item type.
			return typeof( UltraMenuItem );
		}

		/// <summary>
		/// Edits the specified object's value using the editor style indicated by the GetEditStyle method. The default implementation does not launch a child editor dialog, and returns the same object it was initially passed.
		/// </summary>
		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			// If the form created by the base class is already showing,
			// use a new editor instead
			//
			if ( this.internalCollectionEditor != null &&
				this.internalCollectionEditor.Visible	)
			{
				// use our collection editor
				//
				UltraMenuItemCollectionEditor ed = new UltraMenuItemCollectionEditor();
				// The nested editor has no form yet, so its own field is null and it always falls
				// through to the base call, getting a fresh form instead of reusing the visible
				// one.
				return ed.EditValue( context, provider, value );
			}

			return base.EditValue( context, provider, value );
		}

		/// <summary>
		/// Creates a new form to display and edit the current collection.
		/// </summary>
		protected override CollectionEditor.CollectionForm CreateCollectionForm()
		{
			// hang onto the form created by the base class				
			//
			this.internalCollectionEditor = base.CreateCollectionForm();

			// The same form is stored and returned, so EditValue can tell whether it is still on
			// screen.
			return this.internalCollectionEditor;
		}

		
	}
}
