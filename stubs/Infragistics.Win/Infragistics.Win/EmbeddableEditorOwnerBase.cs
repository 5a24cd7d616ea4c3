// Stand-in for Infragistics.Win.EmbeddableEditorOwnerBase (vendor base library, not in the tree): only the members this tree calls.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// What an embeddable editor asks of the control hosting it (a grid cell, a combo, ...):
	/// the value, control and state of the owner context it edits.
	/// </summary>
	public abstract class EmbeddableEditorOwnerBase
	{
		public virtual object GetValue(object ownerContext) { return null; }
		public virtual Control GetControl(object ownerContext) { return null; }
		public virtual bool IsNullable(object ownerContext) { return true; }
		public virtual bool IsEnabled(object ownerContext) { return true; }
		public virtual bool IsReadOnly(object ownerContext) { return false; }
		public virtual EmbeddableElementDisplayStyle GetDisplayStyle(object ownerContext) { return EmbeddableElementDisplayStyle.Standard; }
		public virtual object GetEditorContext(object ownerContext) { return null; }

		/// <summary>Fills in the owner's appearance; false when the owner has none of its own.</summary>
		public virtual bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking)
		{
			return false;
		}
	}
}
