// Stand-in for Infragistics.Win.UIElement and UIElementsCollection (vendor base library, not in the tree): only the members this tree calls.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>A rectangle of a control that draws itself and holds child elements.</summary>
	public class UIElement
	{
		private UIElement parent;
		private Rectangle rect;
		private Control control;
		private object context;
		private bool enabled = true;
		/// <summary>The child elements; set to null while they are rebuilt.</summary>
		protected UIElementsCollection childElementsCollection;

		public UIElement(UIElement parent) { this.parent = parent; }

		/// <summary>An element with a context object (a row, a cell, ...).</summary>
		public UIElement(UIElement parent, object context) { this.parent = parent; this.context = context; }

		/// <summary>A root element of a control, with a context object (a row, a cell, ...).</summary>
		public UIElement(Control control, object context) { this.control = control; this.context = context; }

		public UIElement Parent { get { return parent; } }

		public virtual Rectangle Rect { get { return rect; } set { rect = value; } }

		/// <summary>The rectangle less a one-pixel border.</summary>
		public virtual Rectangle RectInsideBorders
		{
			get { Rectangle r = Rect; r.Inflate(-1, -1); return r.Width < 0 || r.Height < 0 ? Rectangle.Empty : r; }
		}

		public UIElementsCollection ChildElements
		{
			get
			{
				if (childElementsCollection == null)
					childElementsCollection = new UIElementsCollection();
				return childElementsCollection;
			}
		}

		/// <summary>The control the element belongs to (found through its ancestors).</summary>
		public virtual Control Control { get { return control != null ? control : (parent != null ? parent.Control : null); } }

		public virtual bool Enabled { get { return enabled && (parent == null || parent.Enabled); } set { enabled = value; } }

		/// <summary>The first context object of the given type on this element or its ancestors.</summary>
		public virtual object GetContext(Type type)
		{
			for (UIElement e = this; e != null; e = e.parent)
				if (e.context != null && type.IsInstanceOfType(e.context))
					return e.context;
			return null;
		}

		public UIElement GetAncestor(Type type)
		{
			for (UIElement e = parent; e != null; e = e.parent)
				if (type.IsInstanceOfType(e))
					return e;
			return null;
		}

		public UIElement GetDescendant(Type type)
		{
			if (childElementsCollection == null)
				return null;
			foreach (UIElement child in childElementsCollection)
			{
				if (type.IsInstanceOfType(child))
					return child;
				UIElement found = child.GetDescendant(type);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>The deepest element under a point (null when the point is outside).</summary>
		public virtual UIElement ElementFromPoint(Point point)
		{
			if (!Rect.Contains(point))
				return null;
			if (childElementsCollection != null)
				foreach (UIElement child in childElementsCollection)
				{
					UIElement found = child.ElementFromPoint(point);
					if (found != null)
						return found;
				}
			return this;
		}

		/// <summary>Marks the children for repositioning (and their children when asked).</summary>
		public void DirtyChildElements(bool recursive)
		{
			dirty = true;
			if (recursive && childElementsCollection != null)
				foreach (UIElement child in childElementsCollection)
					child.DirtyChildElements(true);
		}

		private bool dirty = true;

		/// <summary>Takes the first element of the given type out of a collection, for reuse.</summary>
		public static UIElement ExtractExistingElement(UIElementsCollection elements, Type type, bool remove)
		{
			if (elements == null)
				return null;
			for (int i = 0; i < elements.Count; i++)
			{
				UIElement e = elements[i];
				if (e != null && e.GetType() == type)
				{
					if (remove)
						elements.RemoveAt(i);
					return e;
				}
			}
			return null;
		}

		/// <summary>Lays the children out (if marked) and draws the element on a graphics surface.</summary>
		public void Draw(Graphics graphics)
		{
			OnBeforeDraw();
			if (dirty)
			{
				dirty = false;
				PositionChildElements();
			}
			UIElementDrawParams drawParams = new UIElementDrawParams(graphics, Rect);
			if (!DrawTheme(ref drawParams))
				DrawElement(ref drawParams);
			DrawBorders(ref drawParams);
			if (childElementsCollection != null)
				foreach (UIElement child in childElementsCollection)
					child.Draw(graphics);
		}

		/// <summary>Draws the element itself (nothing by default).</summary>
		protected virtual void DrawElement(ref UIElementDrawParams drawParams) { }

		protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps) { }

		protected virtual void PositionChildElements() { }

		protected virtual void OnBeforeDraw() { }

		/// <summary>Draws with the system theme; false when the element is drawn the plain way.</summary>
		protected virtual bool DrawTheme(ref UIElementDrawParams drawParams) { return false; }
		// ---- members used by the dock manager ----

		/// <summary>The element's own context object (a pane, a row, ...).</summary>
		protected object PrimaryContext { get { return context; } set { context = value; } }

		/// <summary>Whether the element (or, when asked, one of its ancestors) has the given context object.</summary>
		public bool HasContext(object contextObject, bool checkAncestors)
		{
			for (UIElement e = this; e != null; e = checkAncestors ? e.parent : null)
				if (e.context != null && Equals(e.context, contextObject))
					return true;
			return false;
		}

		/// <summary>The context object of the given type on this element (or also on its ancestors).</summary>
		public object GetContext(Type type, bool checkAncestors)
		{
			if (checkAncestors)
				return GetContext(type);
			return context != null && type.IsInstanceOfType(context) ? context : null;
		}

		/// <summary>Whether the children are marked for repositioning.</summary>
		public bool ChildElementsDirty { get { return dirty; } }

		/// <summary>The working area of the screen that holds most of a rectangle.</summary>
		public static Rectangle GetDeskTopWorkArea(Rectangle rect)
		{
			return Screen.FromRectangle(rect).WorkingArea;
		}

		private bool disposed;

		public bool Disposed { get { return disposed; } }

		/// <summary>Takes the element and its children out of use.</summary>
		public virtual void Dispose()
		{
			if (disposed)
				return;
			disposed = true;
			if (childElementsCollection != null)
				foreach (UIElement child in childElementsCollection)
					child.Dispose();
			childElementsCollection = null;
			parent = null;
		}

		/// <summary>Moves the element under another parent.</summary>
		public void Reparent(UIElement newParent)
		{
			parent = newParent;
		}

		/// <summary>Marks the children for repositioning.</summary>
		public void DirtyChildElements() { DirtyChildElements(false); }

		/// <summary>Lays the children out now if they were marked.</summary>
		public void VerifyChildElements() { VerifyChildElements(false); }

		public void VerifyChildElements(bool recursive)
		{
			if (dirty)
			{
				dirty = false;
				PositionChildElements();
			}
			if (recursive && childElementsCollection != null)
				foreach (UIElement child in childElementsCollection)
					child.VerifyChildElements(true);
		}

		/// <summary>Repaints the element's rectangle on its control.</summary>
		public void Invalidate()
		{
			Control c = Control;
			if (c != null && !c.IsDisposed)
				c.Invalidate(Rect);
		}

		public virtual UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.None; } }

		/// <summary>One pixel per side for a drawn border, none for None/Default.</summary>
		public virtual UIElementBorderWidths GetBorderWidths(UIElementBorderStyle style, Border3DSide sides)
		{
			int w = style == UIElementBorderStyle.None || style == UIElementBorderStyle.Default ? 0 : 1;
			return new UIElementBorderWidths((sides & Border3DSide.Left) != 0 ? w : 0, (sides & Border3DSide.Top) != 0 ? w : 0,
				(sides & Border3DSide.Right) != 0 ? w : 0, (sides & Border3DSide.Bottom) != 0 ? w : 0);
		}

		/// <summary>Draws the border for BorderStyle.</summary>
		protected virtual void DrawBorders(ref UIElementDrawParams drawParams)
		{
			if (drawParams.Graphics == null || BorderStyle == UIElementBorderStyle.None || BorderStyle == UIElementBorderStyle.Default)
				return;
			Rectangle r = Rect;
			if (BorderStyle == UIElementBorderStyle.Raised || BorderStyle == UIElementBorderStyle.RaisedSoft)
				ControlPaint.DrawBorder3D(drawParams.Graphics, r, Border3DStyle.Raised);
			else
				ControlPaint.DrawBorder(drawParams.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		/// <summary>Whether the element can be resized by the mouse.</summary>
		public virtual bool Adjustable { get { return false; } }

		public virtual bool PointInAdjustableArea(Point point) { return false; }

		public virtual Cursor GetAdjustableCursor(Point point) { return null; }

		/// <summary>True while this element holds the mouse capture of its control.</summary>
		public bool HasCapture
		{
			get
			{
				ControlUIElementBase root = this as ControlUIElementBase ?? GetAncestor(typeof(ControlUIElementBase)) as ControlUIElementBase;
				return root != null && root.CaptureElement == this;
			}
		}

		/// <summary>Handles a mouse press; true when handled. Sets the element that captures the mouse.</summary>
		protected internal virtual bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (adjustableArea)
			{
				captureMouseForElement = this;
				return true;
			}
			return false;
		}

		protected internal virtual bool OnMouseUp(MouseEventArgs e) { return false; }

		protected internal virtual void OnMouseMove(MouseEventArgs e) { }

		protected internal virtual void OnCaptureAborted() { }
	}

	/// <summary>The child elements of an element.</summary>
	public class UIElementsCollection : IEnumerable
	{
		private readonly ArrayList items = new ArrayList();

		public int Count { get { return items.Count; } }
		public UIElement this[int index] { get { return (UIElement)items[index]; } }
		public void Add(UIElement element) { items.Add(element); }
		public void RemoveAt(int index) { items.RemoveAt(index); }
		public void Clear() { items.Clear(); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}

	/// <summary>What an element is drawn with.</summary>
	public struct UIElementDrawParams
	{
		private readonly Graphics graphics;
		private readonly Rectangle invalidRect;

		public UIElementDrawParams(Graphics graphics, Rectangle invalidRect)
		{
			this.graphics = graphics;
			this.invalidRect = invalidRect;
		}

		public Graphics Graphics { get { return graphics; } }
		public Rectangle InvalidRect { get { return invalidRect; } }
	}
}
