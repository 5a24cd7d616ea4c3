/*
 * Builds the scene-graph boxes that draw an interactive scroll bar between the endpoints P1 and
 * P2, so both must be set before FillSceneGraph runs. FillSceneGraph adds four end buttons, a
 * thumb sized by Scale and placed by Scroll, and two track pieces on either side of the thumb. The
 * skin images come from the static sbskin, which every instance shares and which InitSkin creates
 * on first use. Orientation true lays the bar out vertically. FillSb and GetArrow build an
 * alternative look from plain boxes and triangle polygons.
 */
using System;
using System.Drawing;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Primitives
{
	public class ScrollBar : PrimitiveShape
	{

		#region scroll bar skin stuff

		/// <summary>
		/// Shared by all instances; FillSceneGraph reads Elements 0 through 9 of it, so a
		/// replacement skin needs at least ten elements.
		/// </summary>
		public static ASkin sbskin;

		#endregion



		#region Private Variables

		// paint elements

		private PaintElement		_ArrowPE;

		private PaintElement		_PlusPE;
		private PaintElement		_ScrollPE;

		// properties
		  
		private int					_Cursor;

		private bool				_Enabled;
		 
		private float				_LargeChange;

		private float				_SmallChange;

		private float				_Maximum;

		private float				_Minimum;

		private bool				_Visible;

		/// <summary>
		/// When true, the width is fixed to Thickness and the length comes from the Y difference of
		/// P1 and P2; otherwise width and height swap roles.
		/// </summary>
		private bool				_Orientation;

		private int					_Thickness;

		/// <summary>
		/// Fraction of the free track length taken by the thumb; 0.4 makes the thumb 40% of the
		/// space between the end buttons.
		/// </summary>
		private float				_Scale;

		/// <summary>
		/// Thumb position as a fraction of the track space the thumb leaves free; 0 and 1 put the
		/// thumb against opposite ends.
		/// </summary>
		private float				_Scroll;

		private PointF				_p1;
		private PointF				_p2;


		#endregion

		#region	Private Static/Constant Variables

		private		bool dimension = false;

		/// <summary>
		/// Four groups of six values, one group per arrow direction, each holding three (x, y)
		/// fractions of a button rectangle; GetArrow picks the group with (dir % 4) * 6.
		/// </summary>
		private		float[] arrowMult= new float[]
						{0.1f,	0.1f,	0.9f,	0.5f,	0.1f,	0.9f,
						0.1f,	0.1f,	0.9f,	0.1f,	0.5f,	0.9f,
						0.1f,	0.5f,	0.9f,	0.1f,	0.9f,	0.9f,
						0.5f,	0.1f,	0.1f,	0.9f,	0.9f,	0.9f};

		private float[] plus = new float[]			
			{0.35f, 0.1f,	0.3f, 0.8f,
			0.1f, 0.35f,	0.8f, 0.3f};


		#endregion

		#region Properties


		public PaintElement ArrowPE
		{
			get
			{ 
				return _ArrowPE;
			}
			set
			{ 
				_ArrowPE = value;
			}
		}


		public PaintElement PlusPE
		{
			get
			{ 
				return _PlusPE;
			}
			set
			{ 
				_PlusPE = value;
			}
		}

  

		public PaintElement ScrollPE
		{
			get
			{ 
				return _ScrollPE;
			}
			set
			{ 
				_ScrollPE = value;
			}
		}

		public int Cursor
		{
			get
			{ 
				return _Cursor;
			}
			set
			{ 
				_Cursor = value;
			}
		}
		  

		public bool Enabled
		{
			get
			{ 
				return _Enabled;
			}
			set
			{ 
				_Enabled = value;
			}
		}
		  

		public float LargeChange
		{
			get
			{ 
				return _LargeChange;
			}
			set
			{ 
				_LargeChange = value;
			}
		}
		  

		public float SmallChange
		{
			get
			{ 
				return _SmallChange;
			}
			set
			{ 
				_SmallChange = value;
			}
		}
		  

		public float Maximum
		{
			get
			{ 
				return _Maximum;
			}
			set
			{ 
				_Maximum = value;
			}
		}
		  

		public float Minimum
		{
			get
			{ 
				return _Minimum;
			}
			set
			{ 
				_Minimum = value;
			}
		}
		  

		public bool Visible
		{
			get
			{ 
				return _Visible;
			}
			set
			{ 
				_Visible = value;
			}
		}
		  

		public bool Orientation
		{
			get
			{ 
				return _Orientation;
			}
			set
			{ 
				_Orientation = value;
			}
		}
		 

		public int Thickness
		{
			get
			{ 
				return _Thickness;
			}
			set
			{ 
				_Thickness = value;
			}
		}
		  

		public float Scale
		{
			get
			{ 
				return _Scale;
			}
			set
			{ 
				_Scale = value;
			}
		}
		  

		public float Scroll
		{
			get
			{ 
				return _Scroll;
			}
			set
			{ 
				_Scroll = value;
			}
		}
		  
		#endregion

		#region Constructors
	/// <summary>
	/// _Scale is assigned twice, so 0.4 is the value a new bar starts with.
	/// </summary>
	public ScrollBar(bool ThreeD) 
	{
		dimension = ThreeD;
		_Visible = true;
		_Enabled = true;
		_Scale = 1.0f;
		_Minimum = 0;
		_Maximum = 10;
		_SmallChange = 1.0f;
		_LargeChange = 2.0f;
		_Thickness = 15;
		_Scale = 0.4f;
		_Scroll = 0.5f;
		InitSkin();
	}
	 

		/// <summary>
		/// Runs from the constructor and again from FillSceneGraph, so the shared skin exists
		/// before any Elements lookup.
		/// </summary>
		private void InitSkin()
		{
			if (sbskin == null)
			{
				sbskin = new ScrollBarSkin( SR.GetBitmap("GR_BW") );
			}

		}
		#endregion

		#region "FillSceneGraph"

		public void	FillSceneGraph(SceneGraph scene)
		{
			InitSkin();
			if (!_Visible)
				return;

			// Min and Abs make the result independent of which endpoint is P1.
			Rectangle bounds = Rectangle.Empty;
			bounds.X = (int)Math.Min(P1.X, P2.X);
			bounds.Y = (int)Math.Min(P1.Y, P2.Y);
			if (Orientation)
			{
				bounds.Width = _Thickness;
				bounds.Height = (int)Math.Abs(_p1.Y - _p2.Y);
			}
			else
			{
				bounds.Width = (int)Math.Abs(_p1.X - _p2.X);
				bounds.Height = _Thickness;
			}
			// Buttons shrink when two full-size buttons don't fit, e.g. horizontal length 20 with
			// Thickness 15 gives 30 > 20, so BoxW becomes 10.
			int BoxW = _Thickness;
			int BoxH = _Thickness;
			if (_Orientation)
			{
				if ((BoxH * 2) > bounds.Height)
					BoxH = bounds.Height / 2;
			}
			else
			{
				if ((BoxW * 2) > bounds.Width)
					BoxW = bounds.Width / 2;
			}

			// Horizontally with bounds.X 0 and BoxW 15, the buttons start at 0, 15, 30 and Right -
			// 15; db1's height is always Thickness.
			Box db1 = new Box(new Point(bounds.X, bounds.Y), BoxW, _Thickness);
			Box db2 = new Box(new Point(_Orientation ? bounds.X : bounds.X + BoxW, _Orientation ? bounds.Y + BoxH : bounds.Y), BoxW, BoxH);
			Box db3 = new Box(new Point(_Orientation ? bounds.X : bounds.X + 2 * BoxW, _Orientation ? bounds.Y + 2 * BoxH : bounds.Y), BoxW, BoxH);
			Box db4 = new Box(new Point(_Orientation ? bounds.X : bounds.Right - BoxW, _Orientation ? bounds.Bottom - BoxH : bounds.Y), BoxW, BoxH);

			db1.Path = Path + ".Scale.Plus";
			db2.Path = Path + ".Scale.Minus";
			// The BoxTopLeft and BoxBottomRight path names swap between db3 and db4 with
			// orientation, so hit-test code that matches these paths depends on this choice.
			if (_Orientation)
			{
				db4.Path = this.Path + ".Scroll.BoxTopLeft";
				db3.Path = this.Path + ".Scroll.BoxBottomRight";
			}
			else
			{
				db3.Path = this.Path + ".Scroll.BoxTopLeft";
				db4.Path = this.Path + ".Scroll.BoxBottomRight";
			}
			db1.Caps = db2.Caps = db3.Caps = db4.Caps = PCaps.HitTest | PCaps.Skin | PCaps.InteractionPrimitive;
			db1.Layer = db2.Layer = db3.Layer = db4.Layer = Layer;

			if (ScrollPE == null)
			{
				ScrollPE = new PaintElement();
			}

			db1.PE = db2.PE = db3.PE = db4.PE = _ScrollPE;
			// Elements 8 and 9 skin the two Scale buttons; the arrow buttons use 0 and 1 when
			// vertical, 2 and 3 when horizontal.
			db1.SE = sbskin.Elements[8];
			db2.SE = sbskin.Elements[9];
			db3.SE = sbskin.Elements[_Orientation ? 0 : 2];
			db4.SE = sbskin.Elements[_Orientation ? 1 : 3];

			scene.Add(db1);
			scene.Add(db2);
			scene.Add(db3);
			scene.Add(db4);

			Rectangle barBounds = bounds;
			Point newLocation = new Point(bounds.X, bounds.Y);
			int BoxSize = _Thickness;
			if (_Orientation)
			{
				if ((BoxSize * 2) > barBounds.Height)
					BoxSize = barBounds.Height / 2;
				// Track length excludes Thickness + BoxSize at each end. Horizontal example: width
				// 200, Thickness 15, Scale 0.4 gives a track of 140 and a thumb width of 56.
				barBounds.Height = (int)(_Scale * (bounds.Height - 2 * (_Thickness + BoxSize)));
				// Measured up from the bottom, so a larger Scroll moves a vertical thumb upward. A
				// horizontal thumb moves right instead.
				newLocation.Y = (int)(bounds.Y + bounds.Height - barBounds.Height - (_Thickness + BoxSize) - (_Thickness + (1 - _Scale) * _Scroll * (bounds.Height - 2 * (_Thickness + BoxSize))));
				barBounds.Y = newLocation.Y + (BoxSize * 2);
			}
			else
			{
				if ((BoxSize * 2) > barBounds.Width)
					BoxSize = barBounds.Width / 2;
				barBounds.Width = (int)(_Scale * (bounds.Width - 2 * (_Thickness + BoxSize)));
				// Continuing the horizontal example with Scroll 0.5: X = 15 + 0.6 * 0.5 * 140 =
				// 57, then barBounds.X = 57 + 30 = 87. The thumb spans 87 to 143, between db3
				// ending at 45 and db4 starting at 185.
				newLocation.X = (int)(bounds.X + _Thickness + (1 - _Scale) * _Scroll * (bounds.Width - 2 * (_Thickness + BoxSize)));
				barBounds.X = newLocation.X + (BoxSize * 2);
			}

			// A thumb of 2 pixels or less in either direction is not added at all.
			if (barBounds.Width > 2 && barBounds.Height > 2)
			{
				Box dbb = new Box(barBounds);
				dbb.SE = sbskin.Elements[_Orientation ? 4 : 5];
				dbb.Caps = PCaps.HitTest | PCaps.Skin | PCaps.InteractionPrimitive;
				dbb.Path = Path + ".Scroll.Scroller";
				dbb.Layer = Layer;
				dbb.PE = _ScrollPE;

				scene.Add(dbb);
			}

			// Track piece from the end of db3 up to the thumb; with the example above it spans 45
			// to 87.
			Rectangle bottomScroll = new Rectangle(
				_Orientation ? db3.rect.Left : db3.rect.Right,
				_Orientation ? db3.rect.Bottom : db3.rect.Top,
				_Orientation ? db3.rect.Width : barBounds.Left - db3.rect.Right,
				_Orientation ? barBounds.Top - db3.rect.Bottom : db3.rect.Height);

			if (bottomScroll.Width > 2 && bottomScroll.Height > 2)
			{
				Box dbBottom = new Box(bottomScroll);
				dbBottom.SE = sbskin.Elements[_Orientation ? 6 : 7];
				dbBottom.Layer = Layer;
				dbBottom.Path = this.Path + ".Scroll.Background";

			scene.Add(dbBottom);
			}

			// Track piece from the far edge of the thumb to db4; in the example it spans 143 to
			// 185.
			Rectangle topScroll = new Rectangle(_Orientation ? barBounds.Left : barBounds.Right, _Orientation ? barBounds.Bottom : barBounds.Top,
				_Orientation ? barBounds.Width: db4.rect.Left - barBounds.Right, 
				_Orientation ? db4.rect.Top - barBounds.Bottom: barBounds.Height);

			if (topScroll.Width > 2 && topScroll.Height > 2)
			{
				Box dbTop = new Box(topScroll);
				dbTop.SE = sbskin.Elements[_Orientation ? 6 : 7];
				dbTop.Layer = Layer;
				dbTop.Path = this.Path + ".Scroll.Background";

				scene.Add(dbTop);
			}
		}
	 

		#endregion

		/// <summary>
		/// Endpoints of the bar in chart coordinates, read only as min and absolute difference.
		/// </summary>
		internal PointF P1
		{
			set{ _p1 = value; }
			get{ return _p1; }
		}

		internal PointF P2
		{
			set{ _p2 = value; }
			get{ return _p2; }
		}

		#region 3D version of rendering functions
		/// <summary>
		/// Adds a background box painted with PE, then two end buttons and their triangles painted
		/// with ArrowPE. Buttons are clamped to half the rectangle's length, as in FillSceneGraph.
		/// </summary>
		private void	FillSb(Rectangle rect, SceneGraph scene, String prefix,
			Color color)
		{
			Box db = new Box(rect);
			db.Path = this.Path + "." + prefix + ".Background";
			db.PE = PE;
			scene.Add(db);

			int BoxW = _Thickness;
			int BoxH = _Thickness;

			if (_Orientation)
			{
				if ((BoxH * 2) > rect.Height)
					BoxH = rect.Height / 2;
			}
			else
			{
				if ((BoxW * 2) > rect.Width)
					BoxW = rect.Width / 2;
			}

			Box db1 = new Box(new Point(rect.X, rect.Y), BoxW, _Thickness);
			Box db2 = new Box(new Point(_Orientation ? rect.X : rect.Right - BoxW, _Orientation ? rect.Bottom - BoxH : rect.Y), BoxW, BoxH);

			db1.Path = this.Path + "." + prefix + ".BoxTopLeft";
			db2.Path = this.Path + "." + prefix + ".BoxBottomRight";
			db1.PE = db2.PE = _ArrowPE;

			db1.Caps = db2.Caps = PCaps.HitTest | PCaps.Skin | PCaps.InteractionPrimitive;
			db1.Layer = db2.Layer = Layer;
			
			scene.Add(db1);
			scene.Add(db2);

			// Directions 3 and 2 for the first button and 1 and 0 for the second give
			// opposite-pointing arrows in each orientation.
			Primitive arrow = GetArrow(db1.rect, _Orientation ? 3 : 2);
			arrow.Path = db1.Path + ".ArrowTriangle1";
			arrow.PE = _ArrowPE;
			arrow.Layer = Layer;
			scene.Add(arrow);

			arrow = GetArrow(db2.rect, _Orientation ? 1 : 0);
			arrow.Path = db2.Path + ".ArrowTriangle2";
			arrow.PE = _ArrowPE;
			arrow.Layer = Layer;
			scene.Add(arrow);
		}

		/// <summary>
		/// Each vertex j reads its x fraction at offset (dir % 4) * 6 + 2j and its y fraction at
		/// the next index. For rect (10, 20, 20, 20) and dir 0, vertex 0 uses 0.1 and 0.1, giving
		/// (12, 22).
		/// </summary>
		private Primitive GetArrow(Rectangle	rect, int dir)
		{
			Primitive p = null;
			Point[]	pts = new Point[3];
			for (int j = 0; j < 3; j++)
			{
				pts[j].X = (int)(rect.X
					+ arrowMult[((dir % 4) * 6) + (j * 2)] * rect.Width);
				pts[j].Y = (int)(rect.Y
					+ arrowMult[((dir % 4) * 6) + (j * 2) + 1] * rect.Height);
			}

			p = new Polygon(pts);

			return p;
		}
		#endregion
	}
}
