// Stand-in for Infragistics.Shared.AboutDialogEditor (vendor base library, not in the tree): only what this tree names.
// A design-time editor for the About property; at run time it only shows the component's type.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Infragistics.Shared
{
	public class AboutDialogEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			object instance = context != null ? context.Instance : null;
			MessageBox.Show( instance != null ? instance.GetType().FullName : string.Empty );
			return value;
		}
	}
}
