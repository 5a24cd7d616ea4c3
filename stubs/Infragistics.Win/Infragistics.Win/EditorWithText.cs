// Stand-in for Infragistics.Win.EditorWithText, its elements and its edit text box (vendor base library, not in the tree): only the members this tree calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>An embeddable editor that shows its value as text and edits it in a text box.</summary>
	public class EditorWithText : EmbeddableEditorBase
	{
		private EmbeddableTextBox textBox;
		private object editorValue;

		public EditorWithText() { }

		public EditorWithText(EmbeddableEditorOwnerBase defaultOwner) : base(defaultOwner) { }

		/// <summary>The text box used while editing.</summary>
		protected EmbeddableTextBox TextBox
		{
			get
			{
				if (textBox == null)
					textBox = new EmbeddableTextBox(this);
				return textBox;
			}
		}

		/// <summary>The value being edited; null makes it follow the text box again.</summary>
		protected object EditorValue { get { return editorValue; } set { editorValue = value; } }

		/// <summary>The text in the text box while editing.</summary>
		public string CurrentEditText { get { return textBox != null ? textBox.Text : string.Empty; } }

		public override object Value
		{
			get { return editorValue != null ? editorValue : (IsInEditMode ? CurrentEditText : base.Value); }
			set
			{
				base.Value = value;
				editorValue = value;
				if (textBox != null)
					textBox.Text = value == null ? string.Empty : value.ToString();
			}
		}

		public override bool SupportsSelectableText { get { return true; } }

		public override string SelectedText
		{
			get { return textBox != null ? textBox.SelectedText : string.Empty; }
			set { if (textBox != null) textBox.SelectedText = value; }
		}

		public override Type GetEmbeddableElementType() { return typeof(EditorWithTextUIElement); }

		public override EmbeddableUIElementBase GetEmbeddableElement(UIElement parent, EmbeddableEditorOwnerBase owner, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase existingElement)
		{
			EditorWithTextUIElement element = existingElement as EditorWithTextUIElement;
			if (element != null && element.Parent == parent)
			{
				element.Initialize(owner, this, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip);
				return element;
			}
			return new EditorWithTextUIElement(parent, owner, this, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip);
		}

		/// <summary>Shows the text box over the element being edited.</summary>
		protected virtual void DisplayTextBox()
		{
			if (IsInEditMode && ElementBeingEdited.Control != null)
			{
				TextBox.Parent = ElementBeingEdited.Control;
				TextBox.Visible = true;
				RepositionTextBox();
			}
		}

		/// <summary>Places the text box over the element being edited.</summary>
		protected virtual void RepositionTextBox()
		{
			if (IsInEditMode)
				TextBox.PositionControl(ElementBeingEdited.RectInsideBorders);
		}

		internal void OnTextBoxTextChanged()
		{
			IEmbeddableTextBoxListener listener = this as IEmbeddableTextBoxListener;
			if (listener != null)
				listener.OnTextChanged();
			else
				RaiseValueChangedEvent();
		}
	}

	/// <summary>Told when the edit text box's text changes.</summary>
	public interface IEmbeddableTextBoxListener
	{
		void OnTextChanged();
	}

	/// <summary>The text box an <see cref="EditorWithText"/> edits in.</summary>
	public class EmbeddableTextBox : System.Windows.Forms.TextBox
	{
		private readonly EditorWithText editor;

		public EmbeddableTextBox(EditorWithText editor)
		{
			this.editor = editor;
			BorderStyle = BorderStyle.None;
		}

		/// <summary>Moves and sizes the text box to a rectangle of its parent.</summary>
		public void PositionControl(Rectangle bounds) { Bounds = bounds; }

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			editor.OnTextBoxTextChanged();
		}
	}

	/// <summary>The element of an <see cref="EditorWithText"/>: holds the display text element.</summary>
	public class EditorWithTextUIElement : EmbeddableUIElementBase
	{
		public EditorWithTextUIElement(UIElement parent, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
			: base(parent, owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip)
		{
		}

		protected override void PositionChildElements()
		{
			EditorWithTextDisplayTextUIElement text = (EditorWithTextDisplayTextUIElement)ExtractExistingElement(childElementsCollection, typeof(EditorWithTextDisplayTextUIElement), true);
			if (text == null)
				text = new EditorWithTextDisplayTextUIElement(this);
			ChildElements.Clear();
			object value = Owner != null ? Owner.GetValue(OwnerContext) : null;
			text.Text = value == null || value is DBNull ? string.Empty : value.ToString();
			text.Rect = RectInsideBorders;
			ChildElements.Add(text);
		}
	}

	/// <summary>The element that draws the text of an <see cref="EditorWithTextUIElement"/>.</summary>
	public class EditorWithTextDisplayTextUIElement : TextUIElement
	{
		public EditorWithTextDisplayTextUIElement(UIElement parent) : base(parent, string.Empty) { }

		public bool MultiLine { get; set; }

		/// <summary>Space kept around the text.</summary>
		public Size Padding { get { return new Size(2, 2); } }
	}
}
