// Stand-in for Infragistics.Win.EmbeddableEditorBase (vendor base library, not in the tree): only the members this tree calls.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>An editor that a control embeds in its elements (cells, combos) to show and edit values.</summary>
	public abstract class EmbeddableEditorBase
	{
		/// <summary>What <see cref="GetSize"/> is asked to measure.</summary>
		public struct EditorSizeInfo
		{
			public EmbeddableEditorOwnerBase Owner;
			public object OwnerContext;
			public int MaxTextWidth;
			public bool IsToolTip;
		}

		private object value;
		private EmbeddableEditorOwnerBase defaultOwner;
		private EmbeddableUIElementBase elementBeingEdited = null;

		protected EmbeddableEditorBase() { }

		protected EmbeddableEditorBase(EmbeddableEditorOwnerBase defaultOwner) { this.defaultOwner = defaultOwner; }

		public event EventHandler ValueChanged;

		public EmbeddableEditorOwnerBase DefaultOwner { get { return defaultOwner; } }

		public virtual object Value { get { return value; } set { this.value = value; } }

		public virtual bool SupportsSelectableText { get { return false; } }

		public virtual string SelectedText { get { return string.Empty; } set { } }

		public virtual bool IsValid { get { return true; } }

		public EmbeddableUIElementBase ElementBeingEdited { get { return elementBeingEdited; } }

		public bool IsInEditMode { get { return elementBeingEdited != null; } }

		public virtual bool CanEditType(Type type) { return true; }

		public virtual bool CanRenderType(Type type) { return true; }

		public virtual Type GetEmbeddableElementType() { return typeof(EmbeddableUIElementBase); }

		public abstract EmbeddableUIElementBase GetEmbeddableElement(UIElement parent, EmbeddableEditorOwnerBase owner, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase existingElement);

		public virtual void ApplyValueAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, object valueObject, EmbeddableEditorOwnerBase owner, object ownerContext) { }

		/// <summary>Leaves edit mode, keeping or dropping the edited value; false when a handler cancels.</summary>
		public virtual bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			if (elementBeingEdited == null)
				return true;
			bool cancel = false;
			OnBeforeExitEditMode(ref cancel, !applyChanges, !applyChanges);
			if (cancel && !forceExit)
				return false;
			elementBeingEdited = null;
			return true;
		}

		protected virtual Size GetSize(ref EditorSizeInfo sizeInfo)
		{
			object v = sizeInfo.Owner == null ? Value : sizeInfo.Owner.GetValue(sizeInfo.OwnerContext);
			System.Windows.Forms.Control c = sizeInfo.Owner == null ? null : sizeInfo.Owner.GetControl(sizeInfo.OwnerContext);
			Font font = c != null ? c.Font : System.Windows.Forms.Control.DefaultFont;
			string text = v == null ? string.Empty : v.ToString();
			Size size = System.Windows.Forms.TextRenderer.MeasureText(text, font);
			if (sizeInfo.MaxTextWidth > 0)
				size.Width = Math.Min(size.Width, sizeInfo.MaxTextWidth);
			return size;
		}

		protected virtual void OnBeforeEnterEditMode(ref bool cancel) { }

		protected virtual void OnAfterEnterEditMode() { }

		protected virtual void OnBeforeExitEditMode(ref bool cancel, bool revert, bool cancelCurrentEdit) { }

		/// <summary>Copies the settings of another editor.</summary>
		protected virtual void InitializeFrom(EmbeddableEditorBase source)
		{
			defaultOwner = source.defaultOwner;
		}

		protected void RaiseValueChangedEvent()
		{
			EventHandler handler = ValueChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
