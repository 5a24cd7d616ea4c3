/*
 * Lays out one outline cell: an indent, an optional expand/collapse indicator, notification images
 * stacked from the right edge, and the editor's text element filling what is left.
 * PositionChildElements extracts reusable children from the previous collection, asks the
 * OutlineCellEditor for level, children, expansion state and record notifications, and places each
 * child; in edit mode it hands the text bounds to the editor instead of adding the text element.
 * The indicator rectangle it records is what IsIndicatorHit tests, and OnBeforeDraw marks children
 * dirty before each draw unless layout is running. ExpandIndicatorElement holds the open state
 * that layout sets from IsNodeExpanded.
 */
using System; 
using System.Windows.Forms; 
using System.Drawing; 
using Infragistics.Win; 

internal partial class OutlineCellElement : EmbeddableUIElementBase
{ 
	/// <summary>
	/// Editor cast once in the constructor; null if the editor passed is not an OutlineCellEditor,
	/// and ComputeIndent and InitAppearance rely on it being set.
	/// </summary>
	private OutlineCellEditor _editor			= null;
	/// <summary>
	/// True while PositionChildElements runs, so OnBeforeDraw does not dirty children in the middle
	/// of layout.
	/// </summary>
	private bool _inPositionChildElements		= false; 
	/// <summary>
	/// Indicator rectangle from the last layout, Empty when none was placed; IsIndicatorHit tests
	/// against it.
	/// </summary>
	private Rectangle _expansionIndicatorRectangle = Rectangle.Empty; 

	#region CTor
	public OutlineCellElement(UIElement parent,
		EmbeddableEditorOwnerBase owner,
		EmbeddableEditorBase editor, 
		object context,
		bool includeEditElements, 
		bool reserveSpaceForEditElements,
		bool drawOuterBorders, 
		bool isToolTip)
		: base(parent, owner, editor, context, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip)
	{
		this._editor = editor as OutlineCellEditor; 
	}
	#endregion //CTor

	#region Internal parameters 
	internal EmbeddableElementDisplayStyle GetDisplayStyle()
	{
		return this.Owner.GetDisplayStyle(this.OwnerContext);
	} 
	#endregion //Internal parameters 

	#region ComputeIndent
	/// <summary>
	/// Passes the editor's GetIndentWidth result, the grid tree level or 1, as the level and scale
	/// as the multiplier; e.g. tree level 1, scale 2, 17-pixel scroll bar gives (2+1)*17*2/4 = 25.
	/// </summary>
	public int ComputeIndent(int scale)
	{
		return OutlineCellEditor.CalculateIndentWidth(this._editor.GetIndentWidth((EmbeddableUIElementBase)this), scale);
	}
	#endregion //ComputeIndent

	#region IsIndicatorHit
	/// <summary>
	/// The hit area grows 4 pixels on every side, so a 9x9 indicator at (20,5) accepts points in a
	/// 17x17 box from (16,1); with no indicator nothing is hit.
	/// </summary>
	public bool IsIndicatorHit( Point ptmouse ) 
	{
		Rectangle uiRect = this._expansionIndicatorRectangle;
		if (uiRect.IsEmpty )
			return false; 
		int margin = 4; 
		uiRect.Inflate(margin, margin); 
		return uiRect.Contains(ptmouse); 
	}
	#endregion //IsIndicatorHit

	#region InitAppearance

	/// <summary>
	/// Office2000 style fixes the border to the highlight color before the owner resolves the rest;
	/// ApplyDefaultAppearance fills remaining requested props only when the owner's
	/// ResolveAppearance returns false.
	/// </summary>
	protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags flags)
	{ 
		if (this.GetDisplayStyle() == EmbeddableElementDisplayStyle.Office2000)
		{
			appearance.BorderColor						= SystemColors.Highlight;
			flags										= flags & ~AppearancePropFlags.BorderColor;
		}

		if (!this.Owner.ResolveAppearance(this.OwnerContext, ref appearance, ref flags, EmbeddableEditorArea.Text, IsHotTracking))
		{
			this._editor.ApplyDefaultAppearance(ref appearance, ref flags);
		} 
	}

	#endregion //InitAppearance


	#region PositionChildElements
	/// <summary>
	/// Largest size in pixels of the square indicator and of the space reserved for it; a quarter
	/// of it, 2 after integer division, is the gap before the indicator.
	/// </summary>
	const int _maximumWidth = 9; 
	/// <summary>
	/// Children go left to right as indent, gap, indicator, then text, with images taken from the
	/// right edge; the try/finally resets the layout flag even on early return or an exception.
	/// </summary>
	protected override void PositionChildElements()
	{
		try
		{
			this._inPositionChildElements			= true;
		
			// Clear those elements to prevent them from being added when they are retrieved
			// using ExtractExistingElement.
			// 
			UIElementsCollection elements			= this.childElementsCollection; 
			OutlineCellEditor editor				= this.Editor as OutlineCellEditor; 
			EmbeddableElementDisplayStyle style		= this.GetDisplayStyle();
			if (this.childElementsCollection != null)
				this.childElementsCollection		= null;

			// Create or retrieve the editor with text portion of this element.
			//
			EditorWithTextUIElement existingTextElement	= (EditorWithTextUIElement)UIElement.ExtractExistingElement(elements, typeof(EditorWithTextUIElement), true);
			if (existingTextElement == null)
			{
				existingTextElement						= new EditorWithTextUIElement(this, this.Owner, this.Editor, this.OwnerContext, this.IncludeEditElements, this.ReserveSpaceForEditElements, this.DrawOuterBorders, this.IsToolTip);
			}
			else
			{
				existingTextElement.Initialize(this.Owner, this.Editor, this.OwnerContext, this.IncludeEditElements, this.ReserveSpaceForEditElements, this.DrawOuterBorders, this.IsToolTip);
			}

			bool hasCollapseArrow					= true;
			bool isToolTip							= false;
			// Inset used for layout: 2 for Standard, 1 for Office2000, 0 for other styles such as
			// VisualStudio2005.
			int borderWidth							= 0;
			if (style == EmbeddableElementDisplayStyle.Standard)
				borderWidth							= 2;
			else if (style == EmbeddableElementDisplayStyle.Office2000)
				borderWidth							= 1;
			int collapseArrowFullWidth				= 0;
			// The outline level is passed as ComputeIndent's scale, so level 0 gives no indent
			// and, with tree level 1 and a 17-pixel scroll bar, level 2 gives 3*17*2/4 = 25.
			int rightRectangleWidth					= this.ComputeIndent(this._editor.GetOutlineLevel(this));
			bool reserveSpaceforData				= true;
			
			// Tooltips drop the indicator, images and indent.
			if (this.IsToolTip)
			{
				isToolTip							= true;
				hasCollapseArrow					= false;
				reserveSpaceforData					= false;
				rightRectangleWidth					= 0;
			}
			
			//	Determine if this element has expansion pane
			//If not, do not put collapse arrow or reserve space for the arrow.
			//
			if (!editor.HasExpandableChildren(this))
			{
				hasCollapseArrow					= false; 
			} 

			// If this is displayed inside the TextBox being edited, remove
			// the expansion indicator.
			//
			if (editor.IsInEditMode && editor.ElementBeingEdited == this)
			{
				// The element under edit shows neither indicator nor images and caps its indent at
				// three fifths of the inner width, e.g. 60 of 100 pixels.
				hasCollapseArrow					= false;
				reserveSpaceforData					= false;
				rightRectangleWidth					= Math.Min(rightRectangleWidth, this.RectInsideBorders.Width * 3 / 5);
			}

			// Create a rectangle for the expansion indicator (aka 'the pull').
			//
			int collapseIndicatorWidth				= 0;
			if (hasCollapseArrow)
			{
				// Add the expansion indicator only if the editor HasChildren is true
				//
				ExpandIndicatorElement expandIndicatorElement		= (ExpandIndicatorElement)UIElement.ExtractExistingElement(elements, typeof(ExpandIndicatorElement), true);
				
				if (expandIndicatorElement == null)
				{
					expandIndicatorElement					= new ExpandIndicatorElement(this);
				}
				// At most 9 pixels square, then shrunk to fit: to the inner height for
				// VisualStudio2005, to the outer height minus both borders for Office2000 and
				// Standard.
				collapseArrowFullWidth				= _maximumWidth;
				collapseIndicatorWidth				= collapseArrowFullWidth / 4;

				if ( style == EmbeddableElementDisplayStyle.VisualStudio2005 )
				{
					collapseArrowFullWidth				= Math.Min(collapseArrowFullWidth, this.RectInsideBorders.Height);
				} 
				else if ( style == EmbeddableElementDisplayStyle.Office2000 || style == EmbeddableElementDisplayStyle.Standard)
				{
					collapseArrowFullWidth				= Math.Min(collapseArrowFullWidth, this.Rect.Height - borderWidth * 2);
				} 

				// Centered vertically, e.g. inner height 20 and size 9 give top (20-9)/2 = 5; the
				// left edge follows the indent and the 2-pixel gap.
				int top								= Math.Max( 0, (this.RectInsideBorders.Height - collapseArrowFullWidth) / 2);
				expandIndicatorElement.Rect		= new Rectangle(this.RectInsideBorders.Left + rightRectangleWidth + collapseIndicatorWidth, this.RectInsideBorders.Top + top, collapseArrowFullWidth, collapseArrowFullWidth);  
				this._expansionIndicatorRectangle		= expandIndicatorElement.Rect; 

				// The open state is pushed from the value on every layout, replacing whatever
				// Toggle left in the element.
				if ( editor.IsNodeExpanded(this) ) expandIndicatorElement.SetOpenState(true);
				else expandIndicatorElement.SetOpenState(false); 
				this.ChildElements.Add(expandIndicatorElement);
			} 
			else
			{
				// Without an indicator the hit rectangle is cleared, yet outside tooltips the same
				// 9 plus 2 pixels are reserved, so text starts at the same offset as in rows that
				// have one.
				this._expansionIndicatorRectangle		= Rectangle.Empty;
				
				if ( !isToolTip ) 
				{
					collapseArrowFullWidth					= _maximumWidth;
					collapseIndicatorWidth					= collapseArrowFullWidth / 4;
				}
			} 
			
			// Create a rectangle (possibly of 0 width) for the recordgrid notification
			// images.
			//
			int imageRecordGridNotificationWidth		= 0;
			int imageRecordGridNotificationWidth2		= 0;
			if ( reserveSpaceforData ) 
			{
				// Only keys the grid resolves to an image get an ImageUIElement, reused from the
				// previous children while any remain.
				IRecordGridNotifications cellInfo = editor.GetCellInfo(this);
				if ( cellInfo != null && cellInfo.HasRecordGridCellNotifications) 
				{
					RecordGrid wc								= this.Control as RecordGrid;

					if ( wc != null ) 
					{
						short[] shortarr						= cellInfo.RecordGridCellNotifications;

						if ( shortarr != null ) 
						{
							foreach ( short index in shortarr ) 
							{
								Image img							= wc.GetImageForKey(index);  
								if ( img == null )
									continue;

								ImageUIElement uiImage						= (ImageUIElement)UIElement.ExtractExistingElement(elements, typeof(ImageUIElement), true);
								if (uiImage == null)
								{
									uiImage									= new ImageUIElement(this, img);
								}
								else
								{
									uiImage.Image							= img;
								}
								int imageMargin								= 2;
								uiImage.Scaled = true;
								uiImage.MaintainAspectRatio = true;
								Size imageSize								= uiImage.ImageRect.Size;
								// The drawn height starts at the image height and is capped to the
								// cell height the same way as the indicator.
								int imageWidth								= imageSize.Height;
								if ( style == EmbeddableElementDisplayStyle.VisualStudio2005 )
								{
									imageWidth								= Math.Min(imageWidth, this.RectInsideBorders.Height);
								} 
								else if ( style == EmbeddableElementDisplayStyle.Office2000 || style == EmbeddableElementDisplayStyle.Standard)
								{
									imageWidth								= Math.Min(imageWidth, this.Rect.Height - borderWidth * 2);
								}
								int imageWidth2	= imageSize.Width;
								
								// Calculate the width of the image. Take into account the aspect ratio.
								//
								if (imageSize.Height > 0)
									imageWidth2			= (int)(Math.Round(imageWidth2 * ((double)imageWidth / (double)imageSize.Height)));
								
								int top						= Math.Max( 0, (this.RectInsideBorders.Height - imageWidth)/2 );
								// Each image's right edge is the inner right minus the widths
								// already used, the border and a 2-pixel margin; both totals then
								// grow by width + border + 2, so images stack leftward.
								uiImage.Rect				= new Rectangle(this.RectInsideBorders.Right-imageWidth2-imageRecordGridNotificationWidth-borderWidth-imageMargin, this.RectInsideBorders.Top + top, imageWidth2, imageWidth);
								imageRecordGridNotificationWidth+=imageWidth2 + borderWidth + imageMargin;
								imageRecordGridNotificationWidth2+=imageWidth2 + borderWidth + imageMargin;
								this.ChildElements.Add(uiImage);
							} 
						}
					} 
				}
			}
			
			// Calculate the used width (the width used by the expansion indicator,
			// borders etc.).
			//
			int usedWidth							= 0;
			
			// Indicator plus gap, 11 pixels unless the indicator was shrunk to fit a short cell; 0
			// for tooltips.
			if ( hasCollapseArrow ) 
				usedWidth							= collapseArrowFullWidth + collapseIndicatorWidth;
			else if (!( isToolTip )) 
				usedWidth							= collapseArrowFullWidth + collapseIndicatorWidth;
			// A separate 1-pixel spacer used only in the VisualStudio2005 layout, apart from
			// borderWidth.
			int borderwidth							= 0;
			if (!isToolTip)
				borderwidth							= 1;

			// Now position the editor with text element.
			//
			if (style == EmbeddableElementDisplayStyle.VisualStudio2005)
			{
				// E.g. inner left 0, width 200, indent 8, used 11, images 18: left = 0+8+1+11+1 =
				// 21 and width = 200-(8+18+1+11+1)-0 = 161.
				int left								= this.RectInsideBorders.Left + rightRectangleWidth;
				int widthOfTheData						= rightRectangleWidth;
				widthOfTheData += (imageRecordGridNotificationWidth2);
				if ( !isToolTip )
				{
					left += borderwidth;
					widthOfTheData += borderwidth;
				}
				left							+= usedWidth;
				if ( usedWidth > 0 )
				{
					left += borderwidth;
					widthOfTheData += (usedWidth + borderwidth);
				}
				existingTextElement.Rect		= new Rectangle( left, 
					this.RectInsideBorders.Top, 
					this.RectInsideBorders.Width - widthOfTheData - borderWidth, 
					this.RectInsideBorders.Height );
			}
			else
			{
				// Measured from the outer Rect; e.g. Standard, left 0, width 200, indent 8, used
				// 11, no images: left 0+1+2+8+11 = 22, width 200-(11+8+2+0)-4 = 175, height less
				// both borders.
				existingTextElement.Rect		= new Rectangle( this.Rect.Left + 1 + borderWidth + rightRectangleWidth + usedWidth,
					this.Rect.Top + borderWidth,
					this.Rect.Width - (usedWidth + rightRectangleWidth + borderWidth + imageRecordGridNotificationWidth2) - 4,
					this.Rect.Height - borderWidth*2 );
			} 

			// In edit mode the text element is not added; its rectangle, shifted 3 pixels right
			// and narrowed by 3, passes through ValidateTextBoxRect and becomes the editor's
			// textbox bounds for RepositionTextBox.
			if (this.IsInEditMode)
			{
				if (editor == null)
				{
					return;
				}
				int horizontalEditOffset			= 3;
				int verticalEditOffset				= 0; 

				editor.SetTextBoxBounds(new Rectangle(existingTextElement.Rect.Left + horizontalEditOffset, existingTextElement.Rect.Top + verticalEditOffset, existingTextElement.Rect.Width - horizontalEditOffset, existingTextElement.Rect.Height - verticalEditOffset));

				Rectangle theRect					= editor.GetTextBoxBounds(); 
				this.ValidateTextBoxRect(ref theRect); 
				editor.SetTextBoxBounds(theRect); 
			}
			else
			{
				// Add the element.
				this.ChildElements.Add(existingTextElement);
			}
		}
		finally
		{
			this._inPositionChildElements = false;
		}
	}
	#endregion //PositionChildElements

	#region Enabled
	public override bool Enabled
	{
		get
		{
			// The enabled state comes from the owner for this context, not from any value given to
			// the setter.
			return this.Owner.IsEnabled( this.OwnerContext );
		}
		set
		{
			base.Enabled = value;
		}
	}
	#endregion //Enabled
	
	#region IsDataFullyVisible
	
	public override bool IsDataFullyVisible 
	{
		get
		{
			// True only if the text, measured with the resolved font or the control's font and
			// less the padding, fits the text area, by height when multiline and by width
			// otherwise, and that width plus 9 and the indent fits the inner width; false without
			// a text element or control.
			EditorWithTextDisplayTextUIElement editorWithTextDisplayTextUI			= this.GetDescendant(typeof(EditorWithTextDisplayTextUIElement)) as EditorWithTextDisplayTextUIElement;  

			if ( editorWithTextDisplayTextUI == null ) 
				return false; 

			Control thectl		= this.Owner.GetControl( this.OwnerContext );

			if ( thectl == null ) 
				return false; 

			AppearanceData appearanceData							= new AppearanceData();
			// Only font data is requested, so InitAppearance resolves just the font through the
			// owner or the editor defaults.
			AppearancePropFlags flags								= AppearancePropFlags.FontData;
			this.InitAppearance(ref appearanceData, ref flags);
			Graphics graphics						= thectl.CreateGraphics();
			Font font								= appearanceData.CreateFont(thectl.Font);
			Size preferredSize						= Size.Empty;

			if ( font != null ) 
			{
				if (editorWithTextDisplayTextUI.MultiLine)	
					preferredSize = graphics.MeasureString(editorWithTextDisplayTextUI.Text, font, editorWithTextDisplayTextUI.RectInsideBorders.Width ).ToSize();
				else
					preferredSize = graphics.MeasureString(editorWithTextDisplayTextUI.Text, font).ToSize();
			}
			else if (editorWithTextDisplayTextUI.MultiLine)	
				preferredSize = graphics.MeasureString(editorWithTextDisplayTextUI.Text, thectl.Font, editorWithTextDisplayTextUI.RectInsideBorders.Width).ToSize();
			else
				preferredSize = graphics.MeasureString(editorWithTextDisplayTextUI.Text, thectl.Font).ToSize();

			// reduce space. 
			int textPreferredWidth						= preferredSize.Width;
			preferredSize.Width							= textPreferredWidth-editorWithTextDisplayTextUI.Padding.Width;
			preferredSize.Height						= preferredSize.Height-editorWithTextDisplayTextUI.Padding.Height;
			// The font created here and the Graphics are disposed; the control's own font is not.
			if (font != null) font.Dispose();
			graphics.Dispose(); 

			if ( editorWithTextDisplayTextUI.MultiLine) 
			{
				if ( preferredSize.Height > editorWithTextDisplayTextUI.RectInsideBorders.Height)
					return false; 
			}
			else 
			{
				if ( preferredSize.Width > editorWithTextDisplayTextUI.RectInsideBorders.Width	)
					return false; 
			}

			OutlineCellEditor editor									= this.Editor as OutlineCellEditor; 
			// The outline level is the indent's scale as in layout; without an OutlineCellEditor
			// it stays 0, which makes the indent 0.
			int scale = 0; 
			if ( editor != null ) scale									= editor.GetOutlineLevel(this);

			preferredSize.Width											+= OutlineCellElement._maximumWidth; 
			preferredSize.Width											+= this.ComputeIndent( scale );

			textPreferredWidth											= preferredSize.Width; 
			if ( textPreferredWidth > this.RectInsideBorders.Width ) 
				return false; 

			return true; 
		}
	}
	#endregion //IsDataFullyVisible

	#region DirtyChildElements

	/// <summary>
	/// Marks children dirty before each draw so they are laid out again; skipped while
	/// PositionChildElements is running.
	/// </summary>
	protected override void OnBeforeDraw()
	{
		if (!_inPositionChildElements)
			this.DirtyChildElements(false);
		
		base.OnBeforeDraw();
	} 

	#endregion //DirtyChildElements

	#region DrawTheme
	/// <summary>
	/// Themed drawing applies only to an UltraControlBase with OS themes not turned off,
	/// VisualStudio2005 style and outer borders; otherwise false leaves drawing to the default
	/// path.
	/// </summary>
	protected override bool DrawTheme(ref UIElementDrawParams drawParams)
	{
		UltraControlBase panelControl = this.Control as UltraControlBase;
		if ((panelControl == null) || (panelControl.UseOsThemes == DefaultableBoolean.False))
		{
			return false;
		}
		if ( this.GetDisplayStyle() != EmbeddableElementDisplayStyle.VisualStudio2005 )
		{
			return false;
		} 

		if ( !this.DrawOuterBorders )
		{
			return false; 
		}
		ThemedEdit.EditState editState			= ThemedEdit.EditState.Normal;

		if ( this.Owner.IsReadOnly(this.OwnerContext) )
			editState							= ThemedEdit.EditState.ReadOnly;

		// Checked after read-only, so a disabled cell draws as disabled even when also read-only.
		if ( ! this.Owner.IsEnabled(this.OwnerContext) ) 
			editState							= ThemedEdit.EditState.Disabled;
		
		return XPThemes.Edit.DrawEditArea(editState, ref drawParams, this.Rect, drawParams.InvalidRect);
	} 
	#endregion //DrawTheme
} 

/// <summary>
/// Expansion indicator whose open state is a plain field: Toggle flips it and the owning cell's
/// layout overwrites it through SetOpenState.
/// </summary>
internal class ExpandIndicatorElement : ExpansionIndicatorUIElement
{ 
	bool isOpen = false;
	public ExpandIndicatorElement( UIElement uiElement ) : base( uiElement ) { } 

	protected override void Toggle() 
	{ 
		isOpen = !isOpen; 
	} 

	public override bool IsOpen
	{
		get { return this.isOpen; } 
	}
	public bool GetOpenState()
	{
		return this.isOpen; 
	}
	public void SetOpenState(bool value)
	{
		isOpen = value;
	}
	public static int GetIndicatorSize()
	{
		// Same 9 pixels as OutlineCellElement._maximumWidth.
		return 9; 
	}
}
