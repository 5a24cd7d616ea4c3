using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;
using System.ComponentModel.Design;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// A class that contains data about an individual series in a data chart
	/// </summary>
	[TypeConverter(typeof(ChartCollectionObjectConverter))]
	[Editor("Infragistics.UltraChart.Resources.Editor.DataPointCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	public abstract class SeriesBase : ISeries, ICloneable, IProvideChartComponent
	{
		#region Key

		/// <summary>
		/// The unique key of the series.  This is what the chart uses to identify series, relative order of series doesn't matter.
		/// </summary>
        [DefaultValue("")]
        [LocalizedDescription("SR_20053_31")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual string Key
		{
			get 
			{
				return this._Key; 
			}
			set 
			{
                _Key = value;
			}
		}

		#endregion //Key

		#region Constructor
		protected SeriesBase() : this(null)
		{
		}

		private string _Key = "";
		private string _Label = "";
		private IChartComponent _ChartComponent;
		private PaintElementCollection _Palette;
		private ArrayList ListChangedDelegates = new ArrayList();

		/// <summary>
		/// The palette is created with the same component, so a later ChartComponent set leaves it
		/// unchanged unless its component is still null.
		/// </summary>
		protected SeriesBase(IChartComponent chartComponent)
		{
			this._ChartComponent = chartComponent;
			this._Palette = new PaintElementCollection(chartComponent);
		}


		protected void SetPEs(PaintElementCollection pes)
		{
			this._Palette = pes;
			this._Palette.Component = ChartComponent;
		}
		#endregion //Constructor

		#region ChartComponent

		/// <summary>
		/// Get or sets the <see cref="IChartComponent"/> for this object
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IChartComponent ChartComponent
		{
			get
			{
				return this._ChartComponent;
			}
			set
			{
				this._ChartComponent = value;

				// A palette that already has a component keeps it; only an unset one is filled in.
				if (this.PEs.Component == null)
					this.PEs.Component = value;

				if (this.ProvidePoints() is IProvideChartComponent)
					((IProvideChartComponent)this.ProvidePoints()).ChartComponent = this.ChartComponent;

			}
		}
		#endregion //ChartComponent

		#region PEs

        /// <summary>
        /// Gets the <see cref="PaintElementCollection"/> used to paint this series
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("SR_20053_32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor("Infragistics.UltraChart.Resources.Editor.PaintElementCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public virtual PaintElementCollection PEs
		{
			get
			{
				return this._Palette;
			}
		}
		#endregion //PEs

		#region ToString
		public override string ToString()
		{
			return this.Key;
		}
		#endregion //ToString

		#region Clone
		protected abstract ISeries OnClone();

		object ICloneable.Clone()
		{
			return this.OnClone();
		}
		#endregion //Clone

		#region Label

        /// <summary>
        /// Gets/Sets the Label used in the legend to describe this series.
        /// </summary>
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue("")]
        [LocalizedDescription("SR_20053_33")]
        public virtual string Label
		{
			get 
			{
				return this._Label; 
			}
			set 
			{
				_Label = value;
			}
		}
		#endregion //Label

		#region GetPoints

		IProvideDataPoints ISeries.GetPoints()
		{
			return this.ProvidePoints();
		}
		#endregion //GetPoints

		#region Data

		#region ProvidePoints
		public abstract IProvideDataPoints ProvidePoints();
		#endregion //ProvidePoints

		#region GetDataAppearance
		protected abstract SeriesDataAppearance GetDataAppearance();
		#endregion //GetDataAppearance

		#region InitializeData
		protected virtual void InitializeData()
		{
			IProvideDataPoints points = this.ProvidePoints();

			if (points is DataPointCollection)
			{
				// remove any DataPoints that were automatically
				// created by the binding process, since the DataSource
				// may have changed if this is called again (no need to for user
				// created points since they wouldn't be 
				for (int i = 0; i < points.Count; i++)
				{
					// Only points marked DataBound are removed, so points added by hand survive
					// rebinding.
					DataPointBase point = points[i] as DataPointBase;

					if (point != null && point.DataBound)
					{
						((DataPointCollection)points).Remove(point);
						// Steps back after removal so the element shifted into slot i is still
						// checked.
						i--;
					}
				}
			}
		}
		#endregion //InitializeData

		#region DataBind
		public virtual void DataBind()
		{
			// Old bound points are cleared and repopulated first, then handlers are reset, so
			// repeated DataBind calls leave one handler and no duplicate items.
			this.InitializeData();
			this.ClearListChangedEventHandlers(); // ensure any events get wired up again.
			this.ListChanged += new ListChangedEventHandler(this.BindingListChanged);
		}


		System.Data.DataView GetSourceDataView()
		{
			object source = this.GetDataAppearance().DataSource;
			if (source is System.Data.DataTable)
			{
				System.Data.DataTable dt = (System.Data.DataTable) source;
				// Only DataTable sources are watched for changes; any other source gets no
				// ListChanged wiring.
				return dt.DefaultView;
			}
			return null;

		}
		#endregion //DataBind

		#region ListChanged event

		event ListChangedEventHandler ListChanged 
		{
			add 
			{
				// Handlers are tracked only when a view exists, so ClearListChangedEventHandlers
				// can later detach exactly those that were attached.
				System.Data.DataView dataview = GetSourceDataView();
				if (dataview != null) 
				{
					dataview.ListChanged += value;
					ListChangedDelegates.Add (value);
				}
			}
			remove 
			{
				System.Data.DataView dataview = GetSourceDataView();
				if (dataview != null) 
				{
					dataview.ListChanged -= value;
					ListChangedDelegates.Remove(value);
				}
			}
		}

		/// <summary>
		/// Added so that during DataBind(...) the eventhandler for ListChanged is added only once
		/// regardless of how many times DataBind was called.
		/// </summary>
		internal void ClearListChangedEventHandlers()
		{
			// The view is looked up again from the current DataSource; handlers attached to an
			// earlier table's view stay on that view while the list is still cleared.
			System.Data.DataView dataview = this.GetSourceDataView();
			if (dataview != null) 
			{
				foreach (ListChangedEventHandler listChangedEventHandler in this.ListChangedDelegates)
				{
					dataview.ListChanged -= listChangedEventHandler;
				}
			}
			this.ListChangedDelegates.Clear();
		}

		#endregion //ListChanged event

		private void BindingListChanged(object sender, ListChangedEventArgs e)
		{
			if (this.ChartComponent != null)
				this.ChartComponent.Invalidate(CacheLevel.LayerLevelCache);
		}

		#endregion //Data

		#region NoUpdate
		public virtual void SetNoUpdate(bool noUpdate)
		{
			if (this.ProvidePoints() is DataPointCollection)
			{
				((DataPointCollection)this.ProvidePoints()).SetNoUpdate(noUpdate);
			}
		}
		#endregion //NoUpdate

        #region Visible
        private bool _Visible = true;

        

        /// <summary>
		/// Gets or Sets whether or not the series is visible.
		/// </summary>
        [LocalizedDescription("SR_20063_01")]
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(true)]
        public virtual bool Visible
		{
			get 
			{
				return this._Visible; 
			}
			set 
			{
				this._Visible = value;
				// Since we don't cache this, we can invalidate just the
				// chart component layers.
				//
				this.Invalidate();
			}
		}
        #endregion //Visible

		#region Invalidate
		/// <summary>
		/// Invalidates the chart component associated with this object (if configured).
		/// </summary>
		protected virtual void Invalidate()
		{
			if (this.ChartComponent != null)
				this.ChartComponent.Invalidate(CacheLevel.LayerLevelCache);
		}
		#endregion //Invalidate

	}
}
