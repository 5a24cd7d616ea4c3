// Design-time types of the dock manager named by its attributes.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win.UltraWinDock.Design
{
	/// <summary>The designer of the dock manager component.</summary>
	public class UltraDockManagerDesigner : ComponentDesigner
	{
	}

	/// <summary>The designer-serializer of the dock manager (the standard code generation).</summary>
	public class DockManagerSerializer : System.ComponentModel.Design.Serialization.CodeDomSerializer
	{
	}

	/// <summary>The property page of the dockable panes.</summary>
	public class DockablePanesPropertyPage : UserControl
	{
	}

	/// <summary>The designer of the controls the dock manager owns.</summary>
	public class DockableControlDesignerBase : ControlDesigner
	{
		/// <summary>Whether the control comes from a base form.</summary>
		internal bool IsInheritedControl
		{
			get { return this.InheritanceAttribute != null && this.InheritanceAttribute.InheritanceLevel != InheritanceLevel.NotInherited; }
		}
	}

	/// <summary>A property tab that shows the settings of the dockable pane of the selected control.</summary>
	public class ControlPanePropertyTab : System.Windows.Forms.Design.PropertyTab
	{
		public override string TabName { get { return Infragistics.Shared.SR.GetString( "ControlPanePropertyTabName" ); } }

		public override PropertyDescriptorCollection GetProperties( object component, Attribute[] attributes )
		{
			DockableControlPane pane = PaneOf( component as Control );
			if ( pane == null )
				return new PropertyDescriptorCollection( new PropertyDescriptor[ 0 ] );
			return TypeDescriptor.GetProperties( pane, attributes );
		}

		public override bool CanExtend( object extendee )
		{
			return PaneOf( extendee as Control ) != null;
		}

		private static DockableControlPane PaneOf( Control control )
		{
			for ( Control c = control; c != null; c = c.Parent )
			{
				DockableWindow window = c as DockableWindow;
				if ( window != null && window.ControlPane != null && window.ControlPane.Control == control )
					return window.ControlPane;
			}
			return null;
		}
	}
}
