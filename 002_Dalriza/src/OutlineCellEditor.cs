/*
 * Embeddable text editor for outline cells whose values are GridRecord.ExpansionValue objects: it
 * edits and shows the value's Name as text while holding the ExpansionValue itself in _theValue.
 * The query helpers GetOutlineLevel, GetCellInfo, HasExpandableChildren and IsNodeExpanded read
 * the value from _theValue when asked about the element being edited, and from the element's owner
 * otherwise; OutlineCellElement uses them to lay out indent, indicator and images. GetSize shrinks
 * the text width by indent and image widths before the base measures. Entering edit mode captures
 * the value and textbox font, and exiting restores the font and clears _theValue unless the exit
 * is cancelled.
 */
using System; 
using System.Data; 
using System.Reflection; 
using System.Windows.Forms; 
using System.Drawing; 
using Infragistics.Win; 

public class OutlineCellEditor : EditorWithText, IEmbeddableTextBoxListener
{ 
	/// <summary>
	/// Set by OutlineCellElement.PositionChildElements while in edit mode and applied to the
	/// textbox in RepositionTextBox.
	/// </summary>
	private Rectangle _textBoxBounds; 

	public Rectangle GetTextBoxBounds() 
	{ 
		return _textBoxBounds; 
	} 

	public void SetTextBoxBounds(Rectangle value) 
	{ 
		_textBoxBounds = value; 
	} 

	/// <summary>
	/// The ExpansionValue under edit, captured in OnAfterEnterEditMode or by setting Value, and
	/// cleared on a non-cancelled exit or when Value is set to null. While it is set, the helpers
	/// below read it instead of the owner's value for the element being edited.
	/// </summary>
	private GridRecord.ExpansionValue _theValue = null;
	/// <summary>
	/// TextBox font saved on entering edit mode and put back before exit.
	/// </summary>
	private Font _originalFont = null;

	public OutlineCellEditor()
	{
	}

	public OutlineCellEditor(EmbeddableEditorOwnerBase owner)
		: base(owner)
	{
	}

	/// <summary>
	/// Indent is (2 + outlineLevel) quarter scroll-bar widths times scale, with integer division
	/// last; e.g. a 17-pixel scroll bar, level 1, scale 1 gives 3*17*1/4 = 12 (12.75 truncated),
	/// and level 0 still gives 8.
	/// </summary>
	public static int CalculateIndentWidth(int outlineLevel, int scale)
	{
		return (2 + outlineLevel) * SystemInformation.VerticalScrollBarWidth * scale / 4;
	}

	/// <summary>
	/// IsAssignableFrom from the base type accepts ExpansionValue and every subclass of it.
	/// </summary>
	public override bool CanEditType(System.Type type)
	{
		return typeof(GridRecord.ExpansionValue).IsAssignableFrom(type);
	}

	public override bool CanRenderType(System.Type type)
	{
		return typeof(GridRecord.ExpansionValue).IsAssignableFrom(type);
	}

	public override System.Type GetEmbeddableElementType()
	{
		return typeof(OutlineCellElement); 
	}

	/// <summary>
	/// Reuses existingElement when it is the element being edited, whatever its type, or when it is
	/// an OutlineCellElement under the same parent, reinitializing it with the new owner and
	/// context; otherwise a new OutlineCellElement is built.
	/// </summary>
	public override EmbeddableUIElementBase GetEmbeddableElement(UIElement parent, EmbeddableEditorOwnerBase owner, object context, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase existingElement)
	{
		OutlineCellElement outlineElement = null;
		// The exact type comparison leaves subclasses of OutlineCellElement out of the same-parent
		// reuse.
		if (existingElement != null && existingElement.GetType() == typeof(OutlineCellElement))
			outlineElement = existingElement as OutlineCellElement;
		
		if (existingElement != null &&  this.ElementBeingEdited == existingElement) 
		{
			existingElement.Initialize(owner, this, context, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip); 
			return existingElement;
		}
		
		if ( outlineElement != null && outlineElement.Parent == parent ) 
		{
			existingElement.Initialize(owner, this, context, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip); 
			return existingElement;
		}
		
		return new OutlineCellElement( parent, owner, this, context, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip );  
	}

	/// <summary>
	/// Builds an ownerless editor and copies this editor's settings into it through the base
	/// InitializeFrom.
	/// </summary>
	public OutlineCellEditor CreateCopy()
	{
		OutlineCellEditor scee = new OutlineCellEditor();
		scee.InitializeFrom(this);
		return scee;
	}

	/// <summary>
	/// Returns the host RecordGrid's tree level for an element driven by an OutlineCellEditor, and
	/// 1 in every other case; OutlineCellElement.ComputeIndent feeds it into CalculateIndentWidth.
	/// </summary>
	public int GetIndentWidth(EmbeddableUIElementBase element)
	{
		if (element == null)
		{
			return 1;
		}
		OutlineCellEditor outlineEditor = element.Editor as OutlineCellEditor;
		if (outlineEditor == null)
		{
			return 1;
		}
		RecordGrid grid = element.Control as RecordGrid;
		if (grid != null)
			  return grid.GetTreeLevel();  
		return 1;
	}

	/// <summary>
	/// Returns 0 for a null element, a foreign editor, or a value that is not an ExpansionValue.
	/// </summary>
	public int GetOutlineLevel(EmbeddableUIElementBase element)
	{
		if (element == null)
		{
			return 0;
		}
		OutlineCellEditor outlineEditor = element.Editor as OutlineCellEditor;
		if (outlineEditor == null)
		{
			return 0;
		}
		object ctlObject = null;
		if (element == base.ElementBeingEdited && this._theValue != null)
		{
			ctlObject = this._theValue;
		}
		else
		{
			ctlObject = element.Owner.GetValue(element.OwnerContext) as GridRecord.ExpansionValue;
		}
		return this.GetOutlineLevelOfValue(ctlObject);
	}

	/// <summary>
	/// Null, DBNull and any non-ExpansionValue object all map to level 0.
	/// </summary>
	public int GetOutlineLevelOfValue(object value)
	{
		if (value == null || value is DBNull) return 0;
		GridRecord.ExpansionValue ctlObject = value as GridRecord.ExpansionValue;
		if (ctlObject != null)
			return ctlObject.OutlineLevel;
		return 0;
	}

	/// <summary>
	/// Returns the record behind the cell's ExpansionValue only if it implements
	/// IRecordGridNotifications, and null otherwise; a null result makes PositionChildElements
	/// place no notification images.
	/// </summary>
	public IRecordGridNotifications GetCellInfo(EmbeddableUIElementBase element)
	{
		if (element == null)
		{
			return null;
		}
		OutlineCellEditor outlineEditor = element.Editor as OutlineCellEditor;
		if (outlineEditor == null)
		{
			return null;
		}
		object value = null;
		if (element == base.ElementBeingEdited && this._theValue != null)
		{
			value = this._theValue;
		}
		else
		{
			value = element.Owner.GetValue(element.OwnerContext) as GridRecord.ExpansionValue;
		}
		if (value == null || value is DBNull)
		{
			return null;
		}
		GridRecord.ExpansionValue panel = value as GridRecord.ExpansionValue;
		
		if ( panel != null ) 
			return panel.GetRecord() as IRecordGridNotifications; 
		
		return null;
	}

	/// <summary>
	/// False whenever the element, editor or ExpansionValue is missing, so such a cell gets no
	/// expand indicator.
	/// </summary>
	public bool HasExpandableChildren(EmbeddableUIElementBase element)
	{
		if (element == null)
		{
			return false;
		}
		OutlineCellEditor outlineEditor = element.Editor as OutlineCellEditor;
		if (outlineEditor == null)
		{
			return false;
		}
		object value = null;
		if (element == base.ElementBeingEdited && this._theValue != null)
		{
			value = this._theValue;
		}
		else
		{
			value = element.Owner.GetValue(element.OwnerContext) as GridRecord.ExpansionValue;
		}
		if (value == null || value is DBNull)
		{
			return false;
		}
		GridRecord.ExpansionValue panel = value as GridRecord.ExpansionValue;
		return panel != null && panel.HasChildren;
	}

	/// <summary>
	/// Defaults to true whenever the element, editor or ExpansionValue is missing; only an
	/// ExpansionValue with IsExpanded false reports collapsed.
	/// </summary>
	public bool IsNodeExpanded(EmbeddableUIElementBase element)
	{
		if (element == null)
		{
			return true;
		}
		OutlineCellEditor outlineEditor = element.Editor as OutlineCellEditor;
		if (outlineEditor == null)
		{
			return true;
		}
		object value = null;
		if (element == base.ElementBeingEdited && this._theValue != null)
		{
			value = this._theValue;
		}
		else
		{
			value = element.Owner.GetValue(element.OwnerContext) as GridRecord.ExpansionValue;
		}
		if (value == null || value is DBNull)
		{
			return true;
		}
		GridRecord.ExpansionValue panel = value as GridRecord.ExpansionValue;
		return panel == null || panel.IsExpanded;
	}

	#region Base Class Overrides

	#region ApplyDefaultAppearance

	/// <summary>
	/// Called to apply defult appearance props.
	/// </summary>
	/// <param name="appearance">AppearanceData structure that will receive prop values</param>
	/// <param name="requestedProps">Flags indicating props to apply defaults for</param>
	public virtual void ApplyDefaultAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
	{
		// Each block fills one requested property only when the appearance has not set it already,
		// then clears its flag so the caller sees it as resolved; flags for properties already set
		// stay requested.
		if ((((AppearancePropFlags)requestedProps & AppearancePropFlags.BackColor) != 0) &&
			!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
		{
			appearance.BackColor = SystemColors.Window;
			requestedProps = (AppearancePropFlags)requestedProps & (~AppearancePropFlags.BackColor);
		}

		if ((((AppearancePropFlags)requestedProps & AppearancePropFlags.ForeColor) != 0) &&
			!appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
		{
			appearance.ForeColor = SystemColors.WindowText;
			requestedProps = (AppearancePropFlags)requestedProps & ~AppearancePropFlags.ForeColor;
		}
		
		if ((((AppearancePropFlags)requestedProps & AppearancePropFlags.BackColorDisabled) != 0) &&
			!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColorDisabled))
		{
			appearance.BackColorDisabled = SystemColors.Window;
			requestedProps = (AppearancePropFlags)requestedProps & ~AppearancePropFlags.BackColorDisabled;
		}

		if ((((AppearancePropFlags)requestedProps & AppearancePropFlags.ForeColorDisabled) != 0) &&
			!appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColorDisabled))
		{
			appearance.ForeColorDisabled = SystemColors.ControlDark;
			requestedProps = (AppearancePropFlags)requestedProps & ~AppearancePropFlags.ForeColorDisabled;
		}

		if ((((AppearancePropFlags)requestedProps & AppearancePropFlags.BorderColor) != 0) &&
			!appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
		{
			appearance.BorderColor = SystemColors.WindowText;
			requestedProps = (AppearancePropFlags)requestedProps & ~AppearancePropFlags.BorderColor;
		}

		if ((((AppearancePropFlags)requestedProps & AppearancePropFlags.TextHAlign) != 0) &&
			!appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
		{
			appearance.TextHAlign = Infragistics.Win.HAlign.Left;
			requestedProps = (AppearancePropFlags)requestedProps & ~AppearancePropFlags.TextHAlign;
		}

		if ((((AppearancePropFlags)requestedProps & AppearancePropFlags.TextVAlign) != 0) &&
			!appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
		{
			appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			requestedProps = (AppearancePropFlags)requestedProps & ~AppearancePropFlags.TextVAlign;
		}

		if ((((AppearancePropFlags)requestedProps & AppearancePropFlags.ImageHAlign) != 0) &&
			!appearance.HasPropertyBeenSet(AppearancePropFlags.ImageHAlign))
		{
			appearance.ImageHAlign = Infragistics.Win.HAlign.Left;
			requestedProps = (AppearancePropFlags)requestedProps & ~AppearancePropFlags.ImageHAlign;
		}

		if ((((AppearancePropFlags)requestedProps & AppearancePropFlags.ImageVAlign) != 0) &&
			!appearance.HasPropertyBeenSet(AppearancePropFlags.ImageVAlign))
		{
			appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
			requestedProps = (AppearancePropFlags)requestedProps & ~AppearancePropFlags.ImageVAlign;
		}
	}

	#endregion //ApplyDefaultAppearance

	#region ApplyValueAppearance

	/// <summary>
	/// Called to apply value-based appearance values. 
	/// </summary>
	/// <param name="appearance">The AppearanceData object to apply the values to if available.</param>
	/// <param name="requestedProps">The AppearancePropFlags of the properties that should be resolved if possible.</param>
	/// <param name="valueObject">The object to be tested by the AppearanceFilter. This will usually be the editor's Value property.</param>
	/// <param name="owner">The editor's owner. This can be used to initialize the AppearancePropFilter.Owner property.</param>
	/// <param name="context">The editor's context. This can be used to initialize the AppearancePropFilter.Context property.</param>
	public override void ApplyValueAppearance(
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedProps, 
		object valueObject,
		EmbeddableEditorOwnerBase owner,
		object context)
	{
		base.ApplyValueAppearance(ref appearance, ref requestedProps, valueObject, owner, context);
	}
	#endregion //ApplyValueAppearance

	#region GetSize

	/// <summary>
	/// Called when the editor's size is being determined.
	/// </summary>
	/// <param name="sizeInfoStruct">Struct containing the metrics needed to determine the editor's size.</param>
	/// <returns>The editor's new size.</returns>
	protected override Size GetSize(ref OutlineCellEditor.EditorSizeInfo sizeInfoStruct)
	{
		// Tooltips are measured by the base with no width reduction.
		if (sizeInfoStruct.IsToolTip)
			return base.GetSize(ref sizeInfoStruct);

		int maxTextWidth = sizeInfoStruct.MaxTextWidth;
		EmbeddableEditorOwnerBase owner		= sizeInfoStruct.Owner;
		object context						= sizeInfoStruct.OwnerContext;
		// Tree level of the hosting grid becomes scale; without a RecordGrid it stays 1.
		RecordGrid wtc						= owner.GetControl(context) as RecordGrid;

		int scale							= 1;
		if (wtc != null)
			scale							= wtc.GetTreeLevel();

		object ctlObject					= owner.GetValue(context) as GridRecord.ExpansionValue;
		int outlineLevel					= this.GetOutlineLevelOfValue(ctlObject);
		// Traced example: scale 1, level 2, 17-pixel scroll bar gives CalculateIndentWidth(1, 2) =
		// (2+1)*17*2/4 = 25.
		int indentationValue				= OutlineCellEditor.CalculateIndentWidth(scale, outlineLevel);
		int fudgeValue						= indentationValue + 13; // 9 + 4 = 13
		fudgeValue							+= this.MeasureCellImages( ctlObject, wtc );
	
		int savedMaxTextWidth				= sizeInfoStruct.MaxTextWidth;
		// Text may use the width left after the fudge but never less than 30 pixels; e.g.
		// MaxTextWidth 200 and fudge 38 give 162, while MaxTextWidth 50 gives 30.
		int reducedMaxTextWidth				= Math.Max(30, sizeInfoStruct.MaxTextWidth - fudgeValue);
		sizeInfoStruct.MaxTextWidth			= reducedMaxTextWidth;

		Size size							= base.GetSize(ref sizeInfoStruct);
		// The caller's limit is put back only if the base left the reduced value untouched, so any
		// value the base wrote into MaxTextWidth is kept.
		if (sizeInfoStruct.MaxTextWidth == reducedMaxTextWidth)
			sizeInfoStruct.MaxTextWidth		= savedMaxTextWidth;

		return size;
	}

	/// <summary>
	/// Sums image width plus a 3-pixel gap for each notification key the grid resolves to an image,
	/// e.g. two 16-pixel images give 38; keys with no image add nothing, and it is 0 without a
	/// record, notifications or grid.
	/// </summary>
	protected int MeasureCellImages(object value, RecordGrid grid)
	{
		int imagesWidth									= 0;
		IRecordGridNotifications notifications			= null;
		GridRecord.ExpansionValue expansionValue		= value as GridRecord.ExpansionValue;
		if (expansionValue != null)
			notifications								= expansionValue.GetRecord() as IRecordGridNotifications;

		if (notifications != null && notifications.HasRecordGridCellNotifications && grid != null)
		{
			short[] imageKeys							= notifications.RecordGridCellNotifications;
			if (imageKeys != null)
			{
				foreach (short imageKey in imageKeys)
				{
					Image image							= grid.GetImageForKey(imageKey);
					if (image != null)
						imagesWidth						+= image.Width + 3;
				}
			}
		}
		return imagesWidth;
	}

	#endregion //GetSize

	#region Value

	public override object Value
	{
		// The result is always _theValue, null when none is held; on the way a null EditorValue is
		// replaced by the current edit text and any string is copied into _theValue.Name, so
		// reading Value commits typed text to the held ExpansionValue.
		get
		{
			object val = this.EditorValue;
			if ( null == val && null == this._theValue )
				return null;
			
			if ( null == val && null != this._theValue )
				  val = this.CurrentEditText;
			if ( val is string )
			{
				if ( null != this._theValue )
					this._theValue.Name = (string)val;
			}
			return (object) this._theValue;
		}
		// An ExpansionValue is held and its Name shown as text; any other value goes to the base,
		// must be a string when non-null while a value is held since it is cast into Name, and
		// null drops the held value.
		set
		{
			if (value is GridRecord.ExpansionValue)
			{
				this._theValue = (GridRecord.ExpansionValue)value;
				base.Value = this._theValue.Name;
			}
			else
			{ 
				base.Value = value;
				if (this._theValue != null && value != null)
				{				
					this._theValue.Name = (string)value;	
				}		
				if (value == null)
				{
					this._theValue = null; 
				}
			}
		}
	}

	#endregion //Value

	#region IsValid

	public override bool IsValid
	{
		// Valid while an ExpansionValue is held; otherwise the owner decides whether null is
		// allowed for the edited element's context, which needs ElementBeingEdited to be set.
		get
		{
			if (this._theValue != null)
			{
				return true;
			}
			EmbeddableEditorOwnerBase owner = base.ElementBeingEdited.Owner;
			object context = base.ElementBeingEdited.OwnerContext;
			return owner.IsNullable(context);
		}
	}

	#endregion //IsValid

	#endregion //Base Class Overrides

	#region Event Handlers

	protected override void OnAfterEnterEditMode()
	{
		// The font is captured before the base enters edit mode; afterwards an ExpansionValue from
		// the owner becomes _theValue and its Name the editor text.
		this._originalFont							= TextBox.Font;
		base.OnAfterEnterEditMode();

		if (base.ElementBeingEdited != null)
		{
			object obj = base.ElementBeingEdited.Owner.GetValue(base.ElementBeingEdited.OwnerContext);
			if (obj is GridRecord.ExpansionValue)
			{
				this._theValue = (GridRecord.ExpansionValue)obj;
				base.EditorValue = this._theValue.Name;
			}
		}
	}
	protected override void OnBeforeExitEditMode(ref bool Cancel, bool revert, bool cancelCurrentEdit)
	{
		// The font is restored before the base may cancel; the held value and saved font are
		// cleared only when exit goes ahead, so a cancelled exit keeps editing the same
		// ExpansionValue.
		TextBox.Font								= _originalFont;
		base.OnBeforeExitEditMode(ref Cancel, revert, cancelCurrentEdit);
		
		if (!Cancel)
		{
			_originalFont							= null;
			this._theValue = null;
		}
	}
	protected override void OnBeforeEnterEditMode(ref bool Cancel)
	{
		base.OnBeforeEnterEditMode(ref Cancel);
	}
	#endregion //Event Handlers
	protected override void DisplayTextBox()
	{
		base.DisplayTextBox();

		// Focus is given to the textbox only in edit mode.
		if (!this.IsInEditMode )
			return;
		this.TextBox.Focus(); 
	}

	protected override void RepositionTextBox()
	{
		// In edit mode the textbox is moved from where the base put it to the bounds
		// PositionChildElements stored, which leave out the indent, indicator area and images.
		base.RepositionTextBox();
		if (this.IsInEditMode ) { 
			this.TextBox.PositionControl(this.GetTextBoxBounds());
			this.TextBox.Focus();
		} 
	}

	void IEmbeddableTextBoxListener.OnTextChanged()
	{
		// The finally block raises the value-changed event on every text change, in edit mode or
		// not, even if resetting EditorValue throws.
		try 
		{
			if (this.IsInEditMode)
				this.EditorValue = null; 		// force EditorValue to get updated from text 
		}
		finally
		{
			this.RaiseValueChangedEvent();
		}
	}
}
