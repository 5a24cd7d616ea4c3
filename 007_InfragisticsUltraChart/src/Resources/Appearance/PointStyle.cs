using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;


namespace Infragistics.UltraChart.Resources.Appearance
{
        /// <summary>
        /// Class encapsulation of symbol icon and its size in a 2D Point format.  
        /// </summary>
        public class PointStyle : AppearanceHelper
        {
		
				#region Constructors 
                /// <summary>
                ///  Simple constructor
                /// </summary>
                public PointStyle()
                {
                }

                /// <summary>
                ///  Parent-based constructor
                /// </summary>
                /// <param name="parent">Parent ChartAppearance</param>
                /// <param name="propertyName">Property name on which parent appearance should notify change</param>
				/// <param name="component">Refrence to the <see cref="IChartComponent"/> this appearance is part of</param>
                public PointStyle(ChartAppearance parent, string propertyName, IChartComponent component) : base(parent, propertyName, component)
                {

                }
		
				#endregion //Constructors

				#region Icon
				/// <summary>
				/// X is the default here. It matches the DefaultValue attribute,
				/// ShouldSerializeIcon and ResetIcon, and all four must stay in step.
				/// </summary>
				private SymbolIcon _icon = SymbolIcon.X;
				/// <summary>
				/// <p class="body">When icon value is used for the data point the SymbolIcon value defines the symbol type.</p>
				/// </summary>
				[LocalizedDescription("SR_1063")]
				[DefaultValue(SymbolIcon.X)]
				[NotifyParentProperty(true)]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
				[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
				public SymbolIcon Icon
				{
					get
					{
						return this._icon;
					}
					set
					{
						this._icon = value;
						// The change is reported to the parent appearance under the property name
						// given to the constructor. A PointStyle built with the parameterless
						// constructor has no parent to report to.
						this.UpdateParentProperty();
					}
				}


				/// <summary>
				/// Returns TRUE if the property should be persisted
				/// </summary>
				/// <returns>TRUE if the property should be persisted</returns>
				[EditorBrowsable(EditorBrowsableState.Never)]
				protected bool ShouldSerializeIcon() { return ( this.Icon != SymbolIcon.X ); }
				/// <summary>
				/// Resets to its default value
				/// </summary>
				[EditorBrowsable(EditorBrowsableState.Never)]
				public void ResetIcon() { this.Icon = SymbolIcon.X; }
				#endregion // Icon
		
				#region IconSize
				/// <summary>
				/// Medium is the default here, unlike the Auto default of the chart appearances. It
				/// must match the DefaultValue attribute and the serialize and reset methods.
				/// </summary>
				private SymbolIconSize _iconSize = SymbolIconSize.Medium;
				/// <summary>
				/// Gets or sets the size of the map symbol.
				/// </summary>
				[LocalizedDescription("SR_1064")]
				[DefaultValue(SymbolIconSize.Medium)]
				[NotifyParentProperty(true)]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
				[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
				public SymbolIconSize IconSize
				{
					get
					{
						return this._iconSize;
					}
					set
					{
						this._iconSize = value;
						this.UpdateParentProperty();
					}
				}


				/// <summary>
				/// Returns TRUE if the property should be persisted
				/// </summary>
				/// <returns>TRUE if the property should be persisted</returns>
				[EditorBrowsable(EditorBrowsableState.Never)]
				protected bool ShouldSerializeIconSize() { return ( this.IconSize != SymbolIconSize.Medium ); }
				/// <summary>
				/// Resets to its default value
				/// </summary>
				[EditorBrowsable(EditorBrowsableState.Never)]
				public void ResetIconSize() { this.IconSize = SymbolIconSize.Medium; }
				#endregion // IconSize

		
				#region Character
				/// <summary>
				/// 'A' is the default character. The DefaultValue attribute,
				/// ShouldSerializeCharacter and ResetCharacter all repeat it.
				/// </summary>
				private char _character = 'A';
				/// <summary>
				/// For scatter charts this property specifies a character that will be used to the draw the scatter symbol.  
				/// For Map charts this property specifies the character that will be used for LocationType.Point locations.  If no 
				/// character is specified for Map charts then the IconAppearance.Icon will be used.
				/// </summary>
				[LocalizedDescription("SR_1065")]
				[DefaultValue('A')]
				[NotifyParentProperty(true)]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
				[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
				public char Character
				{
					get
					{
						return this._character;
					}
					set
					{
						this._character = value;
						this.UpdateParentProperty();
					}
				}


				/// <summary>
				/// Returns TRUE if the property should be persisted
				/// </summary>
				/// <returns>TRUE if the property should be persisted</returns>
				[EditorBrowsable(EditorBrowsableState.Never)]
				protected bool ShouldSerializeCharacter() { return ( this.Character != 'A' ); }
				/// <summary>
				/// Resets to its default value
				/// </summary>
				[EditorBrowsable(EditorBrowsableState.Never)]
				public void ResetCharacter() { this.Character = 'A'; }
				#endregion // Character

		
				#region CharacterFont
				/// <summary>
				/// This field starts as the shared DefaultConstants.D_TextFont instance, not a copy
				/// of it. The DefaultValue attribute describes the font as a string instead.
				/// </summary>
				private Font _characterFont = DefaultConstants.D_TextFont;
				/// <summary>
				/// For scatter charts this property specifies the font of the symbol that will be used to draw the scatter symbol.  
				/// For Map charts this property specifies the font of the symbol that will be used for LocationType.Point locations.  If no 
				/// character is specified for Map charts then the IconAppearance.Icon will be used.
				/// </summary>
				[LocalizedDescription("SR_1066")]
				[DefaultValue(typeof(Font),"Microsoft Sans Serif, 7.8pt")]
				[NotifyParentProperty(true)]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
				[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
				public Font CharacterFont
				{
					get
					{
						return this._characterFont;
					}
					set
					{
						// A null font is accepted and stored as is.
						this._characterFont = value;
						this.UpdateParentProperty();
					}
				}


				/// <summary>
				/// Returns TRUE if the property should be persisted
				/// </summary>
				/// <returns>TRUE if the property should be persisted</returns>
				[EditorBrowsable(EditorBrowsableState.Never)]
				protected bool ShouldSerializeCharacterFont() { return ( this.CharacterFont != DefaultConstants.D_TextFont ); }
				/// <summary>
				/// Resets to its default value
				/// </summary>
				[EditorBrowsable(EditorBrowsableState.Never)]
				public void ResetCharacterFont() { this.CharacterFont = DefaultConstants.D_TextFont; }
				#endregion // CharacterFont


				#region ShouldSerialize/Reset methods

				/// <summary>
				/// Returns TRUE if the property should be persisted
				/// </summary>
				/// <returns>TRUE if the property should be persisted</returns>
				[EditorBrowsable(EditorBrowsableState.Never)]
				public bool ShouldSerialize()
				{
					// This is true if any one of the four settings differs from its default. It is
					// false only when all four are at their defaults.
					return ( this.ShouldSerializeCharacter() || this.ShouldSerializeCharacterFont() 
						|| this.ShouldSerializeIcon() || this.ShouldSerializeIconSize() );
				}

				/// <summary>
				/// Resets all properties to their default values
				/// </summary>
				[EditorBrowsable(EditorBrowsableState.Never)]
				public void Reset()
				{
					// The order does not matter, because each reset sets only its own field and
					// then notifies the parent.
					this.ResetCharacter();
					this.ResetCharacterFont();
					this.ResetIcon();
					this.ResetIconSize();
				}
				#endregion // ShouldSerialize/Reset methods

        }
}
