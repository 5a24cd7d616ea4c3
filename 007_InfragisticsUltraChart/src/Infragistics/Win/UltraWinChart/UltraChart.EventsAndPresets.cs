using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Web.UI;
using System.Text;
using System.IO;
using Infragistics.Win;
using Infragistics.UltraChart;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Render;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Exceptions;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart.WinChartHelper;
using Infragistics.Win.UltraWinChart.WinChartHelper.Shared;
using TypeConverter = System.ComponentModel.TypeConverter;

namespace Infragistics.Win.UltraWinChart
{
	public partial class UltraChart : System.Windows.Forms.UserControl, IChartComponent, ISupportInitialize, ISupportPresetSerialization, Infragistics.Win.UltraWinChart.WinChartHelper.Shared.IUltraLicensedComponent
	{
		#region event Handlers
		/// <summary>
		/// This event is triggered when the mouse moves over a data element in the chart.
		/// </summary>
		[LocalizedCategory("Win_SR_1")]
		[LocalizedDescription("Win_SR_2")]
		public event DataItemOverEventHandler DataItemOver
		{
			add
			{
				this.dataItemOverHandler += value;
			}

			remove
			{
				this.dataItemOverHandler -= value;
			}
		}

		/// <summary>
		/// This event is triggered when the mouse moves away from a data element in the chart.
		/// </summary>
		[LocalizedCategory("Win_SR_1")]
		[LocalizedDescription("Win_SR_2")]
		public event DataItemOutEventHandler DataItemOut
		{
			add
			{
				this.dataItemOutHandler += value;
			}

			remove
			{
				this.dataItemOutHandler -= value;
			}
		}

		/// <summary>
		/// This event triggers when the 3D transform is manipulated with a pan or rotate gesture.
		/// </summary>
		[LocalizedCategory("Win_SR_1")]
		public event ChartTransform3DEventHandler Chart3DTransformed
		{
			add
			{
				this.chart3DTransformedHandler += value;
			}

			remove
			{
				this.chart3DTransformedHandler -= value;
			}
		}

		/// <summary>
		/// This event triggers when derived values need to be interpolated.
		/// </summary>
		public event InterpolateValuesEventHandler InterpolateValues
		{
			add
			{
				this.interpolateValuesHandler += value;
			}

			remove
			{
				this.interpolateValuesHandler -= value;
			}
		}

		/// <summary>
		/// This event triggers when the chart type is changed.
		/// </summary>
		private event EventHandler ChartTypeChanged
		{
			add
			{
				this.chartTypeChangedHandler += value;
			}

			remove
			{
				this.chartTypeChangedHandler -= value;
			}
		}
		#endregion

		#region Event Firing Methods
		/// <summary>
		/// Fired when a data element in the chart is clicked.
		/// </summary>
		/// <param name="e"></param>
		protected void OnChartDataClicked(ChartDataEventArgs e)
		{
			if (this.chartDataClickedHandler != null)
			{
				this.chartDataClickedHandler( this, e );
			}
		}

		/// <summary>
		/// Fired when the chart is double-clicked.
		/// </summary>
		/// <param name="e"></param>
		protected void OnChartDataDoubleClicked(ChartDataEventArgs e)
		{
			if (this.chartDataDoubleClickedHandler != null)
			{
				this.chartDataDoubleClickedHandler( this, e );
			}
		}

		/// <summary>
		/// This event is triggered when the mouse moves over a data element in the chart.
		/// </summary>
		/// <param name="e"></param>
		protected void OnDataItemOver(ChartDataEventArgs e)
		{
			if (this.dataItemOverHandler != null)
			{
				this.dataItemOverHandler( this, e );
			}
		}

		/// <summary>
		/// This event is triggered when the mouse moves away from a data element in the chart.
		/// </summary>
		/// <param name="e"></param>
		protected void OnDataItemOut(ChartDataEventArgs e)
		{
			if (this.dataItemOutHandler != null)
			{
				this.dataItemOutHandler( this, e );
			}
		}

		/// <summary>
		/// This event triggers when the chart does not have the data necessary to produce a valid chart.
		/// </summary>
		/// <param name="info"></param>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ), 
		 Browsable(false), 	
		  Obsolete("OnInvalidData is obsolete.  Please use OnInvalidDataReceived instead.")
		]
		protected void OnInvalidData(string info)
		{
			if (this.invalidDataHandler != null)
			{
				this.invalidDataHandler( this, info );
			}
		}

		/// <summary>
		/// This event triggers when the chart is drilled down.
		/// </summary>
		/// <param name="e"></param>
		protected void OnDrilledDown(ChartDataEventArgs e)
		{
			if (this.drilledDownHandler != null)
			{
				this.drilledDownHandler( this, e );
			}
		}

		/// <summary>
		/// This event triggers when the invalid data event is fired.
		/// </summary>
		/// <param name="e"></param>
		protected void OnInvalidDataReceived(ChartDataInvalidEventArgs e)
		{
			if (this.invalidDataReceivedHandler != null)
			{
				this.invalidDataReceivedHandler( this, e );
			}
		}

		/// <summary>
		/// This event triggers when the 3D transform is manipulated with a pan or rotate gesture.
		/// </summary>
		/// <param name="e"></param>
		protected void OnChart3DTransformed(ChartTransform3DEventArgs e)
		{
			if (this.chart3DTransformedHandler != null)
			{
				this.chart3DTransformedHandler( this, e );
			}
		}

		/// <summary>
		/// This event triggers when derived values need to be interpolated.
		/// </summary>
		/// <param name="e"></param>
		void IChartComponent.OnInterpolateValues( InterpolateValuesEventArgs e )
		{
			// With no handler attached, interpolation is mandatory at run time and throws, but is
			// silently skipped in the designer so the chart can still be edited.
			if (this.interpolateValuesHandler == null)
			{
				if (!this.IsDesignMode())
				{
					throw new InvalidOperationException( SR.GetString("SR_2001") );
				}
				
			}
			else
			{
				this.interpolateValuesHandler( this, e );
			}
		}
		#endregion
   
		#region UltraChart Members
		#region ISupportPresetSerialization Members
        System.Xml.XmlDocument Infragistics.Win.UltraWinChart.WinChartHelper.ISupportPresetSerialization.FilterDocument
        {
            get
            {
                // The mask document is cached after the first successful load; a missing resource
                // returns null and is retried on every read, as is a failed parse.
                if (this.filterDoc != null) return filterDoc;

                //Load the preset mask from the embedded resource.
                XmlDocument dom  = null;
                Stream stream = null;
                XmlTextReader xtr = null;
                try
                {
                    stream = typeof(UltraChart).Assembly.GetManifestResourceStream("Infragistics.Win.UltraWinChart.UltraChartPresetMask.xml");
                    // A missing embedded resource yields null instead of an exception, so callers
                    // must handle a null filter document.
                    if (stream == null) return null;
                    xtr = new XmlTextReader(stream);
                    if (xtr != null)
                    {
                        dom = new XmlDocument();
                        dom.Load(xtr);						
                    }
                    // Only assigned when loading completed, so a partial document from a failed
                    // parse is never cached.
                    this.filterDoc = dom;
                }
                catch(Exception)
                {
                 
                }
                finally
                {
                    // The reader is closed before the stream it wraps, and both are released
                    // whether or not loading failed.
                    if (xtr != null) xtr.Close();
                    xtr = null;
                    if (stream != null) stream.Close();
                    stream = null;
                }
                return this.filterDoc;
            }
        }

	    private bool IsSavingPreset
		{
			get
			{
				return this._IsSavingPreset;
			}
			set
			{
				this._IsSavingPreset = value;
			}
		}
	    bool Infragistics.UltraChart.Resources.IChartComponent.IsSavingPreset { get { return this.IsSavingPreset; } }

	    public void SavePreset(string filePath, string name, string desc, PresetType presetType)
	    {
		    // The flag stays set if the serializer throws, because it is reset only after a normal
		    // return; the same holds for every SavePreset overload.
		    this.IsSavingPreset = true;
		    Serializer.SavePreset(this, filePath, name,desc, presetType);
		    this.IsSavingPreset = false;
	    }

	    public void SavePreset(TextWriter xtw, string name, string desc, PresetType presetType)
	    {
		    this.IsSavingPreset = true;
		    Serializer.SavePreset(this, xtw, name, desc, presetType);
		    this.IsSavingPreset = false;
	    }

	    public void SavePreset(Stream stream, string name, string desc, PresetType presetType)
	    {
		    this.IsSavingPreset = true;
		    Serializer.SavePreset(this, stream, name, desc, presetType);
		    this.IsSavingPreset = false;
	    }

	    public void LoadPreset (string filePath, bool reset)
	    {
		    // Loading runs between BeginInit and EndInit so property changes applied by the
		    // serializer are batched; EndInit is reached even if loading throws.
		    this.BeginInit();
		    try
		    {
			    Serializer.LoadPreset(this, filePath, reset);
		    }
		    finally
		    {
			    this.EndInit();
		    }
	    }
		
	    public void LoadPreset (Stream xtw, bool reset)
	    {
		    this.BeginInit();
		    try
		    {
			    Serializer.LoadPreset(this, xtw, reset);
		    }
		    finally
		    {
			    this.EndInit();
		    }
	    }
			
	    public void LoadPreset (TextReader xtw, bool reset)
	    {
		    this.BeginInit();
		    try
		    {
			    Serializer.LoadPreset(this, xtw, reset);
		    }
		    finally
		    {
			    this.EndInit();
		    }
	    }
		#endregion // ISupportPresetSerialization Members

		#region SaveTo
		/// <summary>
		/// Saves the image to the specified file.
		/// </summary>
		/// <param name="filePath">The filePath for saving.</param>
		/// <param name="imageType">The type of image format to save as.</param>
		public virtual void SaveTo(string filePath, ImageFormat imageType )
		{
			try
			{
				// The file is created or truncated before rendering, so a failure in SaveTo can
				// leave an empty or partial file behind; the stream is closed only on success.
				FileStream stream = File.Create( filePath );
				this.SaveTo(stream, imageType);
				stream.Close();
			}
			catch(PathInvalidException ex)
			{
				throw ex;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void DataValidity(bool validity, string invalidMessage)
		{
			// A valid result raises nothing; only a false validity reaches the handlers.
			if (!validity)
				OnInvalidData(invalidMessage);
		}

		public void DataValidity(bool validity, ChartDataInvalidEventArgs invalidArgs)
		{
			if (!validity)
			{
				// Both the obsolete string-based event and the newer args-based event are raised,
				// so handlers attached to either still run; the string event fires first.
				OnInvalidData(invalidArgs.Text);
				OnInvalidDataReceived(invalidArgs);
			}
		}

		#region ScreenShot
		/// <summary>
		/// Saves the image to the specified stream.
		/// </summary>
		/// <param name="stream">The stream to which to save the image. You must create the stream yourself.</param>
		/// <param name="imageType">The type of image to save as.</param>
		public virtual void SaveTo( Stream stream, ImageFormat imageType )
		{
			// Render at the control's current size so the image is not drawn
			// at a resolution different from the control's bounds.
            this.chartCore.SetSize(this.Width, this.Height);
			this.chartCore.DrawChart();
            this.renderCS.RenderChart(chartCore.SceneGraph, this.Width, this.Height);

			try
			{
				this.renderCS.GetImage().Save( stream, imageType );

			}
            catch (Infragistics.UltraChart.Shared.Exceptions.PathInvalidException ex)
			{
				throw ex;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion
		#endregion

		#region UserControl 'Unsupported' properties

		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public bool CausesValidation
		{
			get
			{
				return base.CausesValidation;
			}
			set
			{
				base.CausesValidation = value;
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		public override Font Font 
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		#region Undocumented Properties
		[EditorBrowsableAttribute( EditorBrowsableState.Advanced ), Browsable(false)]
		[LocalizedDescription("Win_SR_43")]
		[LocalizedCategory("Win_SR_1")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Collections.Hashtable Layer
		{
			get
			{
				return this.chartCore.LayerHash;
			}
			set
			{
				this.chartCore.LayerHash = value;
			}
		}
		#endregion

		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}

			set
			{
				base.ForeColor = value;
			}
		}
		#endregion

		#region Hide ScrollableControl Properties from the PropertyBrowser

		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		public override bool AutoScroll
		{
			get
			{
				return base.AutoScroll;
			}

			set
			{
				base.AutoScroll = value;
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public Size AutoScrollMargin
		{
			get
			{
				return base.AutoScrollMargin;
			}

			set
			{
				base.AutoScrollMargin = value;
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		new protected bool ShouldSerializeAutoScrollMargin()
		{
			return false;
		}


		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public Point AutoScrollPosition
		{
			get
			{
				return base.AutoScrollPosition;
			}

			set
			{
				base.AutoScrollPosition = value;
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public Size AutoScrollMinSize
		{
			get
			{
				return base.AutoScrollMinSize;
			}

			set
			{
				base.AutoScrollMinSize = value;
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		new protected bool ShouldSerializeAutoScrollMinSize()
		{
			return false;
		}

		#endregion


		#region UserLayerIndex
		/// <summary>
		/// Returns or sets an array of user-defined layer identifications for indexing.
		/// </summary>
		[LocalizedCategory("Win_SR_1")]
		[LocalizedDescription("Win_SR_44")]
		[Browsable(false)]		
		public string[] UserLayerIndex
		{
			set
			{
				// A null assignment is ignored, leaving the previous array in place.
				if (value != null)
				{
					this.userLayerIndex = value;
				}
			}
			get
			{
				return this.userLayerIndex;
			}
		}

		/// <summary>
		/// Returns true if the user layer index should be serialized.
		/// </summary>
		/// <returns>True or false depending on if the values should be persisted.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeUserLayerIndex()
		{
			// An empty array is treated like an unset one and is not written out.
			return ((this.userLayerIndex != null) && 
				(this.userLayerIndex.Length > 0));
		}
		#endregion


		#region TabIndex Hidden
		/// <summary>
		/// A tab index for the control in the parent container.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public int TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		}
		#endregion
		#region TabStop Hidden
		/// <summary>
		/// Returns or sets the a value indicating whether the user can give focus to this control using the TAB key.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}
		#endregion
		#region TabIndexChanged Hidden
		/// <summary>
		/// Occurs when the TabIndex have changed.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public event System.EventHandler TabIndexChanged
		{
			add
			{
				this.tabIndexChangedHandler += value;
			}
			remove
			{
				this.tabIndexChangedHandler -= value;
			}
		}
		#endregion
		#region TabStopChanged Hidden
		/// <summary>
		/// Occurs when the TabStop has changed for this control.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public event System.EventHandler TabStopChanged
		{
			add
			{
				this.tabStopChangedHandler += value;
			}
			remove
			{
				this.tabStopChangedHandler -= value;
			}
		}
		#endregion
		#region Enter Hidden
		/// <summary>
		/// Occurs when the control is entered.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public event System.EventHandler Enter
		{
			add
			{
				this.enterHandler += value;
			}
			remove
			{
				this.enterHandler -= value;
			}
		}
		#endregion
		#region Leave Hidden
		/// <summary>
		/// Occurs when the control is left.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public event System.EventHandler Leave
		{
			add
			{
				this.leaveHandler += value;
			}
			remove
			{
				this.leaveHandler -= value;
			}
		}
		#endregion
		#region Validating Hidden
		/// <summary>
		/// Occurs when the control is validating.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public event System.EventHandler Validating
		{
			add
			{
				this.validatingHandler += value;
			}
			remove
			{
				this.validatingHandler -= value;
			}
		}
		#endregion
		#region Validated Hidden
		/// <summary>
		/// Occurs when the control is validated.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public event System.EventHandler Validated
		{
			add
			{
				this.validatedHandler += value;
			}
			remove
			{
				this.validatedHandler -= value;
			}
		}
		#endregion
		#region CausesValidationChanged Hidden
		/// <summary>
		/// Occurs when the CausesValidation property value changes.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public event System.EventHandler CausesValidationChanged
		{
			add
			{
				this.causesValidationChangedHandler += value;
			}
			remove
			{
				this.causesValidationChangedHandler -= value;
			}
		}
		#endregion
		#region TextChanged Hidden
		/// <summary>
		/// Occurs when the Text property value changes.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never ), Browsable(false)]
		new public event System.EventHandler TextChanged
		{
			add
			{
				this.textChangedHandler += value;
			}
			remove
			{
				this.textChangedHandler -= value;
			}
		}
		#endregion

		#region Override
		/// <summary>
		/// Gets an instance of the OverrideAppearance type.
		/// </summary>
		/// <value>An OverrideAppearance object.</value>
		[
		TypeConverter( typeof(ExpandableObjectConverter) ),
		LocalizedCategory("Win_SR_1"),
		LocalizedDescription("Win_SR_51"),
		PersistenceMode( PersistenceMode.InnerProperty ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		]
		public OverrideAppearance Override
		{
			get
			{
				// Created lazily so the getter never returns null and the designer always has an
				// object to expand.
				if ( null == this._override )
				{
					this._override = new OverrideAppearance( this );
				}
				return this._override;
			}
		}

		/// <summary>
		/// Returns true if any of the overrides should be serialized.
		/// </summary>
		/// <returns>True if any overrides are set; otherwise, returns False.</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeOverride()
		{
			return this.Override.ShouldSerialize();
		}

		/// <summary>
		/// A method used to reset all of the chart overrides.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetOverride()
		{
			// Resetting replaces the object, so references held by callers to the old instance no
			// longer affect the chart.
			this._override = new OverrideAppearance( this );
		}

		#endregion

		#region Effects
		/// <summary>
		/// Gets an instance of the EffectsAppearance type.
		/// </summary>
		/// <value>An EffectsAppearance object.</value>
		[
		TypeConverter( typeof(ExpandableObjectConverter) ),
		LocalizedCategory("Win_SR_1"),
		LocalizedDescription("Win_SR_50"),
		PersistenceMode( PersistenceMode.InnerProperty ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		]
		public EffectsAppearance Effects
		{
			get
			{
				if ( null == this._effects )
				{
					this._effects = new EffectsAppearance( this );
				}
				return this._effects;
			}
		}
		/// <summary>
		/// Returns true if any of the effects should be serialized.
		/// </summary>
		/// <returns>True if any effects are set; otherwise, returns False.</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeEffects()
		{
			return this.Effects.ShouldSerialize();
		}
		/// <summary>
		/// A method used to reset all of the chart effects.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetEffects()
		{
			this._effects = new EffectsAppearance( this );
		}

		#endregion

        #region Annotations
        /// <summary>
		/// Gets an instance of the AnnotationsAppearance type.
		/// </summary>
		/// <value>An AnnotationsAppearance object.</value>
		[
		TypeConverter( typeof(ExpandableObjectConverter) ),
		LocalizedCategory("Win_SR_1"),
		LocalizedDescription("Win_SR_49"),
        PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		]
		public AnnotationsAppearance Annotations
		{
			get
			{
				
				// Unlike Override and Effects, this getter does not create an instance, so it
				// returns null until one is assigned.
				return _annotations;
			}
			set
			{
				_annotations = value;
			}
		}
		
		/// <summary>
		/// Returns true if any of the annotations should be serialized.
		/// </summary>
		/// <returns>True if any annotations are set; otherwise, returns False.</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeAnnotations()
		{
			// Throws if Annotations has not been assigned, because the getter can return null.
			return this.Annotations.ShouldSerialize();
		}
		/// <summary>
		/// A method used to reset all of the chart annotations.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetAnnotations()
		{
			Annotations = new AnnotationsAppearance( this );
		}
		#endregion Annotations

		#region Primitives
		/// <summary>
		/// Provides access to the primitives used in the scenegraph.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsableAttribute( EditorBrowsableState.Advanced ), Browsable(false)]			
		public IProvidePrimitives Primitives
		{
			get
			{
				return this.chartCore.SceneGraph;
			}
		}
		#endregion

		#region Hidden Components

		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable(false)
		]
		internal SceneGraph Scene
		{
			get
			{
				// Reading this property redraws and re-renders the whole chart at the current
				// control size each time, so repeated reads are costly.
				ChartCore.SetSize(this.Width, this.Height);
				ChartCore.DrawChart();
				this.renderCS.RenderChart(chartCore.SceneGraph, this.Width, this.Height);	
				return ChartCore.SceneGraph;
			}
		}

		#endregion

		#region Added for VB6 UpGrade
		/// <summary>
		/// Returns the actual Image object for the Ultrachart image if data binding was not used.
		/// </summary>
		[Browsable(false)]
		public Image Image
		{
			get
			{
				// Like Scene, every read triggers a full redraw and render, so the returned image
				// reflects the current size and data.
				this.ChartCore.SetSize(this.Width, this.Height);
				// Image needs a fresh recalculation.
				this.ChartCore.DrawChart();
				this.renderCS.RenderChart( this.ChartCore.SceneGraph, this.Width, this.Height );
				return this.renderCS.chartImage ;
			}
		}
		#endregion //added for VB upgrade

		#region DataBindMe
		bool IChartComponent.DataBindMe
		{
			get
			{
				// This control never reports that it needs data binding, and assignments are
				// ignored.
				return false;
			}
			set
			{
				// no op.
			}
		}
		#endregion

		#region Load and Save Persisted Documents
		#region SaveLayout
		/// <summary>
		/// Saves the layout of the component to the specified file.
		/// </summary>
		/// <param name="component">The component to persist. Usually "this" in practice.</param>
		/// <param name="filePath">The file path to save to.</param>
		[Obsolete( "Please use SavePreset instead." )]
		public void SaveLayout(object component, string filePath)
		{
			XmlPersist.Persist(component, filePath);
		}

		/// <summary>
		/// Saves the layout.
		/// </summary>
		/// <param name="component">The component to persist. Usually "this" in practice.</param>
		/// <param name="textWriter">A TextWriter to output the layout.</param>
		[Obsolete( "Please use SavePreset instead." )]
		public void SaveLayout(object component, System.IO.TextWriter textWriter)
		{
			XmlPersist.Persist(component, textWriter);
		}

		/// <summary>
		/// Saves the layout of the component to the specified XML text writer.
		/// </summary>
		/// <param name="component">The component to persist. Usually "this" in practice.</param>
		/// <param name="xmlW">The XML text writer instance to save the preset to.</param>
		[Obsolete( "Please use SavePreset instead." )]
		public void SaveLayout(object component, XmlTextWriter xmlW)
		{
			XmlPersist.Persist(component, xmlW);
		}
		#endregion

		#region LoadLayout

		/// <summary>
		/// Loads a previously saved layout into the component from the specified file.
		/// </summary>
		/// <param name="component">The component to persist. Usually "this" in practice.</param>
		/// <param name="filePath">The file path.</param>
		[Obsolete( "Please use LoadPreset instead." )]
		public void LoadLayout(object component, string filePath)
		{
			XmlPersist.UnPersist(component, filePath);
		}

		/// <summary>
		/// Loads a previously saved layout into the component from the specified reader.
		/// </summary>
		/// <param name="component">The component to persist. Usually "this" in practice.</param>
		/// <param name="streamReader">The stream reader.</param>
		[Obsolete( "Please use LoadPreset instead." )]
		public void LoadLayout(object component, StreamReader streamReader)
		{
			XmlPersist.UnPersist(component, streamReader);
		}


		/// <summary>
		/// Loads a previously saved layout into the component from the specified XML reader.
		/// </summary>
		/// <param name="component">The component to persist. Usually "this" in practice.</param>
		/// <param name="xmlW">The XML Text Reader for an XML preset.</param>
		[Obsolete( "Please use LoadPreset instead." )]
		public void LoadLayout(object component, XmlTextReader xmlW)
		{
			XmlPersist.UnPersist(component, xmlW);
		}
		#endregion
		#endregion

		#region Scrollbar Image
		/// <summary>
		/// Gets the scrollbar image object.
		/// </summary>
		[LocalizedCategory("Win_SR_1")]		
		[TypeConverter(typeof(System.Drawing.ImageConverter))]
		[LocalizedDescription("Win_SR_41")]
		public System.Drawing.Bitmap ScrollBarImage
		{
			get
			{				
				return this.chartCore.SkinImage;
			}
			set
			{
				
				// Assigning null removes the image; ResetScrollBarImage relies on this.
				this.chartCore.SkinImage = value;
				//Because the cache includes the scrollbarimage the layer cache is what needs
				//to be invalidated.
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}

		/// <summary>
		/// This event is triggered when the chart is updated.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]				
		public event System.EventHandler Updated
		{
			add
			{
				this.updatedHandler += value;
			}
			remove
			{
				this.updatedHandler -= value;
			}
		}

		private void OnUpdated( )
		{
			if (this.updatedHandler != null)
			{
				// A new EventArgs is created for each raise; no data is passed to handlers.
				this.updatedHandler( this, new EventArgs() );
			}
		}

		void IChartComponent.OnUpdated( )
		{
			this.OnUpdated();
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeScrollBarImage()
		{
			return this.chartCore.SkinImage != null;
		}

		/// <summary>
		/// Method used to reset the default scrollbar image.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetScrollBarImage()
		{
			this.ScrollBarImage = null;			
		}


		#endregion

		#region ChartTypeAppearance

		/// <summary>
		/// Configures the appearance of the Box chart.
		/// </summary>
		[LocalizedDescription("SR_20061_2")]
		[LocalizedCategory("Win_SR_1")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public BoxChartAppearance BoxChart
		{
			get
			{
				// Slot 40 of the chart type appearance table holds the box chart settings; the
				// setter and getter must use the same slot.
				return (BoxChartAppearance)this.chartTypeAppearance[40];
			}
			set
			{
				// A null assignment is replaced with a fresh default instance, so the slot never
				// holds null after a set.
				if ( null == value )
				{
					value = new BoxChartAppearance( this );
				}

				this.chartTypeAppearance[40] = value;
				// The appearance is bound back to this control so its later changes can reach it,
				// then the layer cache is cleared to force a redraw.
				this.chartTypeAppearance[40].SetComponent( this );
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}

		/// <summary>
		/// Returns true if the properties need to be serialized.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public bool ShouldSerializeBoxChart()
		{
			return this.BoxChart.ShouldSerialize();
		}

		/// <summary>
		/// Method to reset these properties to being unset.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetBoxChart()
		{
			// Reset clears the existing instance in place instead of replacing it.
			this.BoxChart.Reset();
		}

		/// <summary>
		/// Configures the appearance of the Polar chart.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("Win_SR_1")]
		[LocalizedDescription("Win_SR_53")]
		public PolarChartAppearance PolarChart
		{
			get
			{
				// Slot 28 holds the polar chart settings; getter and setter must agree on it.
				return (PolarChartAppearance)this.chartTypeAppearance[28];
			}
			set
			{
				if ( null == value )
				{
					value = new PolarChartAppearance( this );
				}

				// As with BoxChart, the new appearance is stored, bound to this control, and the
				// layer cache is invalidated.
				this.chartTypeAppearance[28] = value;
				this.chartTypeAppearance[28].SetComponent( this );
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}

		/// <summary>
		/// Returns true if the properties need to be serialized.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public bool ShouldSerializePolarChart()
		{
			return this.PolarChart.ShouldSerialize();
		}

		/// <summary>
		/// Method to reset these properties to being unset.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetPolarChart()
		{
			this.PolarChart.Reset();
		}

		#endregion
		#endregion
	}
}
