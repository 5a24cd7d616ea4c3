using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dalriza.Common.Layout
{
	/// <summary>
	/// Lays out controls side by side (horizontal) or one below the other (vertical) in a
	/// container: a header panel first at its own size, then the added controls sharing the rest
	/// of the container by their weights. Each control fills the container across.
	/// </summary>
	public class SpringerLayout : Component
	{
		private Control container;
		private Control headerPanel;
		private SpringerOrientation orientation = SpringerOrientation.Horizontal;
		private ArrayList controls = new ArrayList();
		private ArrayList weights = new ArrayList();

		public SpringerLayout()
		{
		}

		public SpringerLayout(IContainer components) : this()
		{
			if (components != null)
				components.Add(this);
		}

		public SpringerOrientation Orientation
		{
			get { return orientation; }
			set
			{
				orientation = value;
				PerformLayout();
			}
		}

		public void SetOrientation(SpringerOrientation value)
		{
			Orientation = value;
		}

		/// <summary>The control whose client area is shared out.</summary>
		public Control ParentControl
		{
			get { return container; }
			set { SetContainer(value); }
		}

		public Control Container
		{
			get { return container; }
			set { SetContainer(value); }
		}

		public void SetContainer(Control value)
		{
			if (container == value)
				return;
			if (container != null)
				container.Resize -= OnContainerResize;
			container = value;
			if (container != null)
				container.Resize += OnContainerResize;
			PerformLayout();
		}

		/// <summary>A control placed first at its own size; the weighted controls share what is left.</summary>
		public void SetHeaderPanel(Control panel)
		{
			headerPanel = panel;
			PerformLayout();
		}

		/// <summary>Adds control with its share (weight) of the room.</summary>
		public void AddControl(Control control, double weight)
		{
			if (control == null)
				return;
			int index = controls.IndexOf(control);
			if (index >= 0)
				weights[index] = Math.Max(0d, weight);
			else
			{
				controls.Add(control);
				weights.Add(Math.Max(0d, weight));
			}
			PerformLayout();
		}

		/// <summary>Places the controls in the container now.</summary>
		public void PerformLayout()
		{
			if (container == null)
				return;
			Rectangle area = container.DisplayRectangle;
			bool horizontal = orientation == SpringerOrientation.Horizontal;
			int offset = horizontal ? area.Left : area.Top;
			int length = horizontal ? area.Width : area.Height;

			if (headerPanel != null)
			{
				int size = horizontal ? headerPanel.Width : headerPanel.Height;
				Place(headerPanel, area, horizontal, offset, size);
				offset += size;
				length -= size;
			}

			double total = 0d;
			foreach (double weight in weights)
				total += weight;
			if (total <= 0d)
				return;

			int left = Math.Max(0, length);
			double used = 0d;
			int start = offset;
			for (int i = 0; i < controls.Count; i++)
			{
				Control control = (Control)controls[i];
				used += (double)weights[i];
				int end = offset + (int)Math.Round(left * used / total);
				Place(control, area, horizontal, start, end - start);
				start = end;
			}
		}

		private static void Place(Control control, Rectangle area, bool horizontal, int offset, int size)
		{
			if (horizontal)
				control.SetBounds(offset, area.Top, size, area.Height);
			else
				control.SetBounds(area.Left, offset, area.Width, size);
		}

		private void OnContainerResize(object sender, EventArgs e)
		{
			PerformLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && container != null)
			{
				container.Resize -= OnContainerResize;
				container = null;
			}
			base.Dispose(disposing);
		}
	}
}
