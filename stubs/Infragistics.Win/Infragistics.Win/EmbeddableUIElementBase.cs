// Stand-in for Infragistics.Win.EmbeddableUIElementBase (vendor base library, not in the tree): only the members this tree calls.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The element an embeddable editor puts into its owner's element to show one value.</summary>
	public class EmbeddableUIElementBase : UIElement
	{
		private EmbeddableEditorOwnerBase owner;
		private EmbeddableEditorBase editor;
		private object ownerContext;
		private bool includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip;

		public EmbeddableUIElementBase(UIElement parent, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
			: base(parent)
		{
			Initialize(owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip);
		}

		public void Initialize(EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
		{
			this.owner = owner;
			this.editor = editor;
			this.ownerContext = ownerContext;
			this.includeEditElements = includeEditElements;
			this.reserveSpaceForEditElements = reserveSpaceForEditElements;
			this.drawOuterBorders = drawOuterBorders;
			this.isToolTip = isToolTip;
			DirtyChildElements(false);
		}

		public EmbeddableEditorOwnerBase Owner { get { return owner; } }
		public EmbeddableEditorBase Editor { get { return editor; } }
		public object OwnerContext { get { return ownerContext; } }
		public bool IncludeEditElements { get { return includeEditElements; } }
		public bool ReserveSpaceForEditElements { get { return reserveSpaceForEditElements; } }
		public bool DrawOuterBorders { get { return drawOuterBorders; } }
		public bool IsToolTip { get { return isToolTip; } }

		/// <summary>True while the editor edits this element's value.</summary>
		public bool IsInEditMode { get { return editor != null && editor.ElementBeingEdited == this; } }

		/// <summary>True while the mouse is over the element (this stand-in does no hot tracking).</summary>
		public bool IsHotTracking { get { return false; } }

		public override Control Control
		{
			get
			{
				Control c = owner != null ? owner.GetControl(ownerContext) : null;
				return c != null ? c : base.Control;
			}
		}

		/// <summary>Whether the value shows without being cut off.</summary>
		public virtual bool IsDataFullyVisible { get { return true; } }

		/// <summary>Keeps an edit text box rectangle inside the element.</summary>
		protected void ValidateTextBoxRect(ref Rectangle rect)
		{
			rect = Rectangle.Intersect(rect, RectInsideBorders);
		}
	}
}
