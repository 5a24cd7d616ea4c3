namespace Infragistics.UltraChart.Resources.Appearance
{
	#region Using directives

	using System;
	using System.ComponentModel;

	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Editor;
	using Infragistics.UltraChart.Shared.Styles;


	#endregion //Using directives

	/// <summary>
	/// Appearance collection for AxisLabelLayoutAppearance.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class AxisLabelLayoutAppearance : ChartAppearance
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public AxisLabelLayoutAppearance() : this( null )
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="chartComponent"></param>
		public AxisLabelLayoutAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		#endregion //Constructor	

		#region Behavior

		private AxisLabelLayoutBehaviors _Behavior = AxisLabelLayoutBehaviors.None;

		/// <summary>
		/// Specifies the style of labels that will be used and any combination of behaviors that will be repeated for each LabelStyle.
		/// </summary>
		[LocalizedDescription("SR_20062_4")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( AxisLabelLayoutBehaviors.None )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public virtual AxisLabelLayoutBehaviors Behavior
		{
			get
			{
				return this._Behavior;
			}
			set
			{
				this._Behavior = value;

				// Changing the behavior flags refreshes the whole chart through UpdateAll, not
				// just the layer cache that the behavior objects invalidate.
				this.UpdateAll( false, true );

			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeBehavior()
		{
			// None is both the field initializer and the DefaultValue, so only a non-None value is
			// persisted.
			return this.Behavior != AxisLabelLayoutBehaviors.None;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetBehavior()
		{
			this.Behavior = AxisLabelLayoutBehaviors.None;
		}

		#endregion //Behavior

		#region BehaviorCollection

		/// <summary>
		/// The collection starts empty and is not given a chart component here;
		/// SetBehaviorCollection is the path that attaches the owner's component.
		/// </summary>
		private AxisLabelLayoutBehaviorCollection _BehaviorCollection = new AxisLabelLayoutBehaviorCollection( );

		/// <summary>
		/// A collection of behaviors that describe how Axis Labels are to behave when collisions are detected and the labels are not able to be fully drawn.
		/// </summary>
		[LocalizedDescription("SR_20062_5")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.InnerProperty )]
		public virtual AxisLabelLayoutBehaviorCollection BehaviorCollection
		{
			get
			{
				return this._BehaviorCollection;
			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeBehaviorCollection()
		{
			// An empty collection is treated as the default, so the collection is written out only
			// when it holds at least one behavior.
			return this.BehaviorCollection.Count > 0;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual void ResetBehaviorCollection()
		{
			this.BehaviorCollection.Clear( );
		}

		/// <summary>
		/// Sets the behavior collection.
		/// </summary>
		/// <param name="value"></param>
		protected virtual void SetBehaviorCollection( AxisLabelLayoutBehaviorCollection value )
		{
			// A null collection is ignored and the current one is kept, so the property never
			// becomes null.
			if ( value != null )
			{
				this._BehaviorCollection = value;

				// The new collection is bound to this appearance's component so that edits to its
				// items invalidate the same chart.
				this._BehaviorCollection.SetComponent( this.component );

				this.UpdateAll( false, true );
			}
		}

		#endregion //BehaviorCollection

		#region Padding

		private int _Padding = PADDING_DEFAULT;
		/// <summary>
		/// Padding is in pixels, and this one constant backs the initializer, DefaultValue,
		/// ShouldSerialize and Reset, so they cannot drift apart.
		/// </summary>
		private const int PADDING_DEFAULT = 2;

		/// <summary>
		/// Specifies the padding the chart will use between labels and the rest of chart bounds before applying any chart label layout behaviors. default value is 2 px. In most cases a padding of 2 px should produce the desired result. Increasing orDecreasing the padding will cause the Effects to kick in at different sizes.
		/// </summary>
		[LocalizedDescription("SR_20062_6")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( PADDING_DEFAULT )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public virtual int Padding
		{
			get
			{
				return this._Padding;
			}
			set
			{
				this._Padding = value;

				// Every assignment triggers a refresh, even when the value is unchanged.
				this.UpdateAll( false, true );

			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializePadding()
		{
			return this.Padding != PADDING_DEFAULT;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetPadding()
		{
			this.Padding = PADDING_DEFAULT;
		}

		#endregion //Padding

		#region Clone

		/// <summary>
		/// Creates a copy of this instance.
		/// </summary>
		/// <returns></returns>
		public virtual AxisLabelLayoutAppearance Clone()
		{
			AxisLabelLayoutAppearance newInstance = new AxisLabelLayoutAppearance( this.component );

			// The clone gets its own copy of the collection rather than sharing the source's list,
			// and that copy is bound to the same component.
			newInstance.SetBehaviorCollection( this.BehaviorCollection.Clone( ) as AxisLabelLayoutBehaviorCollection );

			// Each of these setters calls UpdateAll, so a clone refreshes the chart several times
			// while it is being built.
			newInstance.Behavior = this.Behavior;

			newInstance.Padding = this.Padding;

			return newInstance;
		}

		#endregion //Clone

		#region IDirtyable Members

		/// <summary>
		/// Resets all properties of the AxisLabelLayoutAppearance object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Reset()
		{
			// Clearing the collection first means the two reset setters that follow refresh
			// against an empty behavior list.
			this.ResetBehaviorCollection();
			this.ResetBehavior();
			this.ResetPadding();
		}

		/// <summary>
		/// Used by designers to determine if the property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool ShouldSerialize()
		{
			// The object is persisted if any one of its three parts differs from its default.
			return
				this.ShouldSerializeBehaviorCollection( ) ||
				this.ShouldSerializeBehavior( ) ||
				this.ShouldSerializePadding();
		}

		#endregion //IDirtyable Members
	}
}
