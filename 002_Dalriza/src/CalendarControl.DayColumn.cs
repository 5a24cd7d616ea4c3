/*
 * Represents one visible day of the calendar. It holds the record index and date the host
 * assigned, plus the header, body, drag-handle and indicator rectangles used for painting and hit
 * testing. The host calls PaintColumn for each column in order, passing whether it is first or
 * last so that edges and separators are drawn once, and then calls PaintDragHandles with the
 * handle state from the time bar. Every paint step checks the host's IsPainting flag: in print
 * mode, gradients and 3D borders give way to plain black outlines, and handles that are off are
 * not erased. ContainsPoint and GetBodyRect let the host map points to columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class CalendarControl {
	protected partial class DayColumn {
		/// <summary>
		/// Host control. It supplies the colors, font, selected range, print flag and the event
		/// store that draws the header text.
		/// </summary>
		private CalendarControl parentControl;
		/// <summary>
		/// Record in the event store shown by this column. It is used to fetch the header display
		/// info and to test membership in the selected column range.
		/// </summary>
		private int recordIndex;
		private DateTime date;

		/// <summary>
		/// Both rectangles are read when painting. bodyRect is also the hit area for insertion
		/// positions, drag scrolling and date lookup.
		/// </summary>
		private Rectangle headerRect;
		private Rectangle bodyRect;

		/// <summary>
		/// Areas filled red when the time bar reports a drag handle on that side of this column.
		/// </summary>
		private Rectangle leftHandleRect;
		private Rectangle rightHandleRect;

		/// <summary>
		/// Filled red in the header while the column is marked selected. RebuildLayout marks a
		/// column when hidden records after it carry events.
		/// </summary>
		private Rectangle moreIndicatorRect;

		/// <summary>
		/// Set only by the host through SetSelected, not by clicking. RebuildLayout clears it on
		/// every rebuild.
		/// </summary>
		private bool selected = false;

		public DayColumn(CalendarControl hostObj, int recordIndex, DateTime date) {
			parentControl = hostObj;
			this.recordIndex = recordIndex;
			this.date = date;
		}

		public void PaintColumn(Graphics g, bool isFirst, bool isLast) {
			this.PaintHeader(g, isFirst, isLast);
			this.PaintBody(g, isFirst, isLast);
		}

		/// <summary>
		/// A handle that is on is filled red. A handle that is off is painted over with the
		/// control's back color, so a handle drawn earlier disappears. While printing, handles that
		/// are off are left untouched.
		/// </summary>
		public void PaintDragHandles(Graphics g, bool drawLeftIcon, bool drawRightIcon) {
			using (Brush whiteBrush = new SolidBrush(parentControl.BackColor)) {
				if (drawLeftIcon) {
					g.FillRectangle(Brushes.Red, leftHandleRect);
				} else if (!parentControl.IsPainting()) {
					g.FillRectangle(whiteBrush, leftHandleRect);
				}
				if (drawRightIcon) {
					g.FillRectangle(Brushes.Red, rightHandleRect);
				} else if (!parentControl.IsPainting()) {
					g.FillRectangle(whiteBrush, rightHandleRect);
				}
			}
		}

		/// <summary>
		/// Invalidates both handle areas and the indicator area, child controls included, so that
		/// the next paint redraws them after the handle state or the selected flag changes.
		/// </summary>
		public void InvalidateDragHandles() {
			parentControl.Invalidate(this.leftHandleRect, true);
			parentControl.Invalidate(this.rightHandleRect, true);
			parentControl.Invalidate(this.moreIndicatorRect, true);
		}

		// helper methods

		protected void PaintHeader(Graphics g, bool isFirst, bool isLast) {
			// Every header gets a left and a top edge, and only the last adds a right edge, so
			// neighbouring headers share one edge instead of doubling it.
			Border3DSide borderSides = Border3DSide.Left | Border3DSide.Top;
			if (isLast) {
				borderSides |= Border3DSide.Right;
			}

			Rectangle drawRect = headerRect;
			if (!parentControl.IsPainting()) {
				DialogHelper.GradientPainter.Fill(g, Color.WhiteSmoke, Color.Orange, drawRect, Infragistics.Win.GradientStyle.Vertical);
				ControlPaint.DrawBorder3D(
					g,
					drawRect,
					Border3DStyle.Etched,
					borderSides);
			}

			// The bottom line is drawn on a copy shifted one pixel right and made one pixel
			// narrower, so it starts just inside the etched left edge.
			Rectangle drawToTheRightRect = headerRect;
			drawToTheRightRect.Offset(1, 0);
			drawToTheRightRect.Width -= 1;
			if (!parentControl.IsPainting()) {
				ControlPaint.DrawBorder3D(
					g,
					drawToTheRightRect,
					Border3DStyle.Flat,
					Border3DSide.Bottom);
			} else {
				// When printing, this black outline replaces the gradient and both 3D borders.
				g.DrawRectangle(Pens.Black, headerRect);
			}

			if (this.IsSelected()) {
				g.FillRectangle(
					Brushes.Red,
					this.moreIndicatorRect);
			}

			// The header text is drawn by display info from the event store. A bold copy of the
			// font is made only when requested and is disposed in the finally block; the control's
			// own font is never disposed.
			Font font = parentControl.Font;
			ColumnHeaderDisplay headerInfo = parentControl.eventStore.GetColumnHeaderDisplayInfo(recordIndex);
			bool disposeFont = false;
			if (headerInfo.Bold) {
				font = new Font(font, FontStyle.Bold);
				disposeFont = true;
			}
			try {
				headerInfo.DrawHeader(g, font, headerRect);
			} finally {
				if (disposeFont) {
					font.Dispose();
				}
			}
		}

		protected void PaintBody(Graphics g, bool isFirst, bool isLast) {
			// The body is drawn only in interactive mode.
			if (parentControl.IsInteractive()) {
				Color c;
				// Columns inside the range between end and pivot get a flat fill in the event back
				// color. Other columns get a vertical gradient from the light system color to the
				// header color.
				if (parentControl.IsPositionInSelection(recordIndex)) {
					c = parentControl.GetEventBackColor();
					using (SolidBrush sb = new SolidBrush(c)) {
						g.DrawRectangle(new Pen(sb), RectangleHelper.ToDrawingRect(this.bodyRect));
						g.FillRectangle(sb, RectangleHelper.ToDrawingRect(this.bodyRect));
					}
				} else {
					c = parentControl.GetHeaderBackColor();
					using (SolidBrush sb = new SolidBrush(c)) {
						g.DrawRectangle(new Pen(sb), RectangleHelper.ToDrawingRect(this.bodyRect));
						DialogHelper.GradientPainter.Fill(g, SystemColors.ControlLightLight, c, RectangleHelper.ToDrawingRect(this.bodyRect), Infragistics.Win.GradientStyle.Vertical);
					}
				}

				if (parentControl.IsPainting()) {
					Rectangle borderRect = bodyRect;
					g.DrawRectangle(Pens.Black, borderRect);
				}

				// Every column except the first gets a vertical separator at its left edge,
				// stopping two pixels above the body's bottom.
				if (!isFirst) {
					using (Pen p = new Pen(parentControl.GetTextColor())) {
						Point end = new Point(bodyRect.X, bodyRect.Y + bodyRect.Height - 2);
						g.DrawLine(p, bodyRect.Location, end);
					}
				}
			}
		}

		/// <summary>
		/// Always false when the control is not interactive, so no insertion position can be picked
		/// then.
		/// </summary>
		public bool ContainsPoint(Point pt) {
			return parentControl.IsInteractive() && bodyRect.Contains(pt);
		}

		// Inner Properties ////////////////////////////////////////////////////////////////////////

		public DateTime GetDate() {
			return date;
		}

		public void SetDate(DateTime value) {
			this.date = value;
		}

		public int GetRecordIndex() {
			return recordIndex;
		}

		public void SetRecordIndex(int value) {
			recordIndex = value;
		}

		public Rectangle GetBodyRect() {
			return bodyRect;
		}

		public bool IsSelected() {
			return selected;
		}

		public void SetSelected(bool value) {
			selected = value;
		}
	}
}
