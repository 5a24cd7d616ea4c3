namespace Infragistics.UltraChart.Resources.Appearance
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Web.UI;
	using Infragistics.UltraChart.Resources.Editor;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;


	/// <summary>
	/// <p class="body">
	/// When an IconAppearance is set, the Appearance in the TypeTable will contain the 
	/// desired SymbolIcon, SymbolType (if applicable), Indicator, and IconSize information.
	/// </p>
	/// </summary>
	[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
	public class IconAppearance: ChartAppearance, System.ICloneable
	{
		#region Constructors and Reset
		

		/// <summary>
		/// Without a component the paint element is still created, so PE is never null right after
		/// construction.
		/// </summary>
		public IconAppearance():this( null )
		{
		}

		public IconAppearance( IChartComponent chartComponent ):base( chartComponent )
		{
			this._PE = new PaintElement( this, "PE");
			// A new icon has no fill of its own (ElementType None) until a paint element type is
			// chosen.
			this._PE.ElementType = PaintElementType.None;
		}
		
		#endregion //Constructors and Reset


		#region Public Properties

		#region Icon Property

		/// <summary>
		/// <p class="body">
		/// Property: Icon
		/// </p>
		/// Description: Symbol to be used to represent the point on the graph.
		/// </summary>
		[ DefaultValue(Infragistics.UltraChart.Shared.Styles.SymbolIcon.None) ]
		[ NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_20063_10") ]
		public virtual SymbolIcon Icon
		{
			get
			{
				return this._Icon;
			}
			set
			{
				this._Icon = value;
				this.UpdateAll( false, true );
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected virtual bool ShouldSerializeIcon()
		{
			return ( SymbolIcon.None != this.Icon );
		}
		
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetIcon()
		{
			this.Icon = SymbolIcon.None ;
		}
		private SymbolIcon _Icon = SymbolIcon.None;

		#endregion //Icon

	
		#region IconSize Property

		/// <summary>
		/// <p class="body">
		/// Property: IconSize
		/// </p>
		/// Description: Desired Icon Size for the individual Icon.
		/// SymbolIconSize.Auto will use the global Chart.NullIconSize (in TypeTable Class).
		/// </summary>
		[ LocalizedDescription("SR_20063_11") ]
		[ DefaultValue(Infragistics.UltraChart.Shared.Styles.SymbolIconSize.Auto) ]
		[ NotifyParentProperty( true ) ]public virtual SymbolIconSize IconSize
		{
			get
			{
				return this._IconSize;
			}
			set
			{
				this._IconSize = value;
				this.UpdateAll( false, true );
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected virtual bool ShouldSerializeIconSize()
		{
			return ( SymbolIconSize.Auto != this.IconSize );
		}
		
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetIconSize()
		{
			this.IconSize = SymbolIconSize.Auto ;
		}
		private SymbolIconSize _IconSize = SymbolIconSize.Auto;

		#endregion //IconSize
		
	
		#region Character Property

		/// <summary>
		/// <p class="body">
		/// Property: Character
		/// </p>
		/// Description: Character to inject into a number of SymbolIcon values.
		/// </summary>
		[ LocalizedDescription("SR_20063_12") ]
		[ DefaultValue('X') ]
		[ NotifyParentProperty( true ) ]public virtual char Character
		{
			get
			{
				return this._Character;
			}
			set
			{
				this._Character = value;
				this.UpdateAll( false, true );
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected virtual bool ShouldSerializeCharacter()
		{
			return ( 'X' != this.Character );
		}
		
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetCharacter()
		{
			this.Character = 'X' ;
		}
		private char _Character = 'X';

		#endregion //Character


		#region CharacterFont Property

		/// <summary>
		/// <p class="body">
		/// Property: CharacterFont
		/// </p>
		/// Description: Sets the font used in conjunction with the Character - SymbolIcon(s) Property.
		/// </summary>
		[ LocalizedDescription("SR_20063_13") ]
		[ NotifyParentProperty( true ) ]public virtual Font CharacterFont
		{
			get
			{
				return this._CharacterFont;
			}
			set
			{
				this._CharacterFont = value;
				this.UpdateAll( false, true );
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected virtual bool ShouldSerializeCharacterFont()
		{
			// This compares references, so a font equal in value to the default but a different
			// instance is still serialized.
			return (DefaultConstants.D_TextFont != this.CharacterFont);
		}
		
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetCharacterFont()
		{
			this.CharacterFont = DefaultConstants.D_TextFont;
		}
		private Font _CharacterFont = DefaultConstants.D_TextFont;

		#endregion //CharacterFont


		#region PE Property

		/// <summary>
		/// <p class="body">
		/// Property: PE
		/// </p>
		/// Description: Allows developer to specify custom Paint Element properties for
		///              the icon that represents the point in the graph such as the
		///              data point's appearance in the Line Chart.
		///              In the TypeTable, Appearance object will look to this property
		///              based on matching key value, otherwise use Chart.NullIconPE or
		///              the global IconPE based upon the same matching Key value.
		/// </summary>
		[ PersistenceMode( PersistenceMode.InnerProperty ) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_20063_14") ]public virtual PaintElement PE
		{
			get
			{
				return this._PE;
			}
			set
			{
				this._PE = value;
				this.UpdateAll( false, true );
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected virtual bool ShouldSerializePE()
		{
			return null != this.PE && this.PE.ShouldSerialize( );
		}
		
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetPE()
		{
			// A reset builds a PaintElement with the same owner, name and None element type the
			// constructor sets.
			PaintElement pe = new PaintElement( this, "PE");
			pe.ElementType = PaintElementType.None;
			this.PE = pe;
		}
		private PaintElement _PE;

		#endregion //PE

		#endregion //Public Properties


		#region ShouldSerializeAll
		
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual bool ShouldSerialize()
		{
			// The icon counts as non-default when any one of its five settings differs from its
			// default.
			return this.ShouldSerializeCharacter( ) ||
				this.ShouldSerializeCharacterFont( ) ||
				this.ShouldSerializeIcon( ) ||
				this.ShouldSerializeIconSize( ) ||
				this.ShouldSerializePE( );
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void Reset()
		{
			this.ResetCharacter( );
			this.ResetCharacterFont( );
			this.ResetIcon( );
			this.ResetIconSize( );
			this.ResetPE( );
		}

		#endregion //ShouldSerializeAll


		#region Clone Methods

		object System.ICloneable.Clone( )
		{
			return this.Clone( );
		}

		
		public virtual IconAppearance Clone()
		{
			// The clone is tied to the same chart component as the source.
			IconAppearance clone = new IconAppearance( this.ChartComponent );

			clone.Icon = this.Icon;
			clone.IconSize = this.IconSize;
			
			// PE can be set to null; the clone then keeps the fresh paint element from its
			// constructor.
			if( null != this.PE)
				clone.PE = this.PE.Clone();
											
			clone.Character = this.Character;
			// The font is shared by reference, not copied.
			clone.CharacterFont = this.CharacterFont;
			
			return clone;
		}
			

		#endregion //Clone Methods


	}
}
