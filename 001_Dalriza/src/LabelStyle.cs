/*
 * LabelStyle keeps a label's fill as inherited text fields (ColorName, BackColorName, IsHatch,
 * HatchStyleText) and turns them into typed Color and HatchStyle values and back. Those typed
 * properties feed a GDI+ brush, a HatchPreviewControl and LabelComboEditor entries, and solid
 * fills use only the foreground color. Color names that are not known colors are read back as
 * hexadecimal ARGB.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

public class LabelStyle : HatchFillRecord 
{

	#region (Constructors)

	public LabelStyle(PlannerDatabase _con) :
		base(_con)
	{
		this.Initialize() ; 
	}

	public LabelStyle(LabelStyle _dataSet) :
		base(_dataSet)
	{
		this.Initialize() ; 
	}

	public LabelStyle(DataRow _dataRow) :
		base(_dataRow)
	{
	}

	private void Initialize()
	{

	}

	/// <summary>
	/// Known names such as "Red" resolve directly; otherwise the name is tried as hex ARGB, so
	/// "ff336699" gives 0xFF336699.
	/// </summary>
	private static Color ColorFromStoredName ( string _name )
	{
		Color color = Color.FromName ( _name ) ;
		int argb ;
		if ( !color.IsKnownColor && int.TryParse ( _name , NumberStyles.HexNumber , CultureInfo.InvariantCulture , out argb ) )
		{
			return Color.FromArgb ( argb ) ;
		}
		return color ;
	}
	#endregion

	#region (Exposal Routines)

	/// <summary>
	/// Each call returns a new brush, which the caller must dispose.
	/// </summary>
	public virtual Brush CreateBrush() 
	{
		if ( this.IsHatch ) 
		{
			return	new	HatchBrush (
						this.HatchStyle ,
						this.ForeColor ,
						this.BackColor ) ;
		}
		return	new	SolidBrush (
							this.ForeColor ) ;
	}

	public virtual void CopyContent ( LabelStyle _source )
	{
		ColorName = _source.ColorName ;
		IsHatch = _source.IsHatch ;
		BackColorName = _source.BackColorName ;
		HatchStyleText = _source.HatchStyleText ;
	}

	public virtual void ToLabelSampler ( HatchPreviewControl _toSampler )
	{
		_toSampler.SetForeColor (
			this.ForeColor ) ;
		_toSampler.SetUseBaseValues (
			this.IsHatch ) ;
		_toSampler.SetBackColor (
			this.BackColor ) ;
		_toSampler.SetHatchStyle (
			this.HatchStyle	) ;
	}

	public virtual void FromLabelSampler ( HatchPreviewControl _toSampler )
	{
		this.ForeColor = _toSampler.GetForeColor() ;
		this.IsHatch = _toSampler.GetIsHatch() ;
		this.BackColor = _toSampler.GetBackColor() ;
		this.HatchStyle = _toSampler.GetHatchStyle () ;
	}

	public virtual void FromLabelPickerEntry ( HatchPreviewControl _picker )
	{
		this.ForeColor = _picker.GetForeColor() ;
		this.IsHatch = _picker.GetIsHatch() ;
		this.BackColor = _picker.GetBackColor() ;
		this.HatchStyle = _picker.GetHatchStyle() ;
	}

	/// <summary>
	/// Hatch entries carry back color and style, while solid entries get only the fore color.
	/// </summary>
	public virtual void AddToLabelPicker ( 
									LabelComboEditor		_toPicker ,
									string	_or ,
									object	_add ) 
	{
		if (this.IsHatch)
		{
			_toPicker.AddLabel (
						_or ,
						_add ,
						this.ForeColor ,
						this.BackColor , 
						this.HatchStyle ) ;
		}
		else
		{
			_toPicker.AddLabel (
						_or ,
						_add ,
						this.ForeColor ) ;
		}
	}

#endregion

#region (Properties)

	public virtual Color ForeColor 
	{
		get
		{
			return ColorFromStoredName ( this.ColorName ) ;
		}
		set 
		{
			// Color.Name is the known name or hex ARGB, the two forms ColorFromStoredName reads.
			this.ColorName = value.Name ;
		}
	}

	public virtual Color BackColor 
	{
		get
		{
			return ColorFromStoredName ( this.BackColorName ) ;
		}
		set 
		{
			this.BackColorName = value.Name ;
		}
	}

	public virtual HatchStyle HatchStyle 
	{
		get
		{
			// Enum.Parse throws if the stored text is not a HatchStyle name.
			return (HatchStyle) Enum.Parse ( typeof ( HatchStyle ) , this.HatchStyleText ) ;
		}
		set 
		{
			this.HatchStyleText = value.ToString() ;
		}
	}

#endregion

}
