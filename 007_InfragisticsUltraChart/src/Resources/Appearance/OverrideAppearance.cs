/*
 * Pairs a chart's override list with a switch that turns overrides on or off. The collection is
 * bound to the same chart component as the appearance. The indexer and Add, Remove and RemoveAt
 * forward to the collection through the Overrides property. Changing Enabled invalidates the
 * component's layer-level cache, and the ShouldSerialize methods decide whether this appearance
 * needs persisting.
 */
using System;

using System.ComponentModel;


using System.Web.UI;


using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public class OverrideAppearance : ChartAppearance
	{
		#region Constructor

		public OverrideAppearance( IChartComponent component )
			: base( component )
        {
			this._overrides = new OverrideCollection( this.component );
		}

		#endregion //Constructor

		#region Public Properties

		private OverrideCollection _overrides;

		[
		Editor( "Infragistics.UltraChart.Resources.Editor.OverridesCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("SR_293")
		]
		public OverrideCollection Overrides
		{
			get
			{
				// Recreates the collection against the current component if the field has been
				// cleared, so this property does not return null.
				if ( this._overrides == null )
					this._overrides = new OverrideCollection( this.component );
				return _overrides;
			}
		}


		public Override this[ int index ] 
		{  
			get { return this.Overrides[index]; }
			set { this.Overrides[index] = value; }
		}

		private bool _enabled = true;
		
		[
		DefaultValue(true),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.Attribute),
		LocalizedDescription("SR_294")
		]
		public bool Enabled
		{
			get { return this._enabled; }
			set
			{
				this._enabled = value;

				// The new value is stored either way, but the cache is invalidated only when a
				// component is attached.
				if ( this.component != null )
					this.component.Invalidate( CacheLevel.LayerLevelCache );
			}
		}


		#endregion //Public Properties
		
		#region Methods

		public int Add( Override ov )
		{
			return this.Overrides.Add( ov );
		}

		public void Remove( Override ov )
		{
			this.Overrides.Remove( ov );
		}

		public void RemoveAt( int index )
		{
			this.Overrides.RemoveAt( index );
		}

		#endregion //Methods

		#region ShouldSerialize Methods

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public bool ShouldSerialize( )
		{
			// Persists the appearance when it holds at least one override, or when Enabled has
			// been turned off from its default of true.
			return this.ShouldSerializeOverrides() || this.ShouldSerializeEnabled();
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public bool ShouldSerializeOverrides( )
		{
			return this.Overrides.Count > 0;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeEnabled()
		{
			return this.Enabled == false;
		}

		#endregion //ShouldSerialize Methods
	}
}
