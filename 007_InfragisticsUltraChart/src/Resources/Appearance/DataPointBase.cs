using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// DataPoint objects contain values for single points in a data series.
	/// </summary>
	[TypeConverter(typeof(ChartCollectionObjectConverter))]
	public abstract class DataPointBase : Infragistics.UltraChart.Data.Series.IDataPoint, ICloneable
	{
		#region Private Variables
		/// <summary>
		/// Each concrete point supplies its own copy; ICloneable.Clone forwards here.
		/// </summary>
		protected abstract DataPointBase OnClone();

		private PaintElement _PE;

		private IChartComponent _ChartComponent = null;

		private bool _Empty = false;
		private string _Label = "";
		private bool _DataBound = false;

		#endregion

		/// <summary>
		/// Constructor for <see cref="DataPointBase"/> object
		/// </summary>
		protected DataPointBase() : this("", false)
		{

		}

		/// <summary>
		/// Constructor for <see cref="DataPointBase"/> object.
		/// </summary>
		/// <param name="label">A string that is used as a label for a <see cref="DataPointBase"/> indicator.</param>
		/// <param name="empty">Boolean value that indicates whether a <see cref="DataPointBase"/> is empty.</param>
		protected DataPointBase(string label, bool empty)
		{
			// Starts with an element type of None, so nothing is painted until a type is set.
			// ShouldSerializePE depends on PE being non-null.
			PE = new PaintElement();
			PE.ElementType = PaintElementType.None;

			Label = label;
			Empty = empty;

		}

		/// <summary>
		/// Gets or sets the parent chart component object that owns this data point.
		/// </summary>
		internal IChartComponent ChartComponent
		{
			get
			{
				return _ChartComponent;
			}
			set
			{
				_ChartComponent = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to plot the value of a data point.
		/// </summary>
		[LocalizedDescription("SR_20051_51")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public virtual bool Empty
		{
			get
			{
				return _Empty;
			}
			set
			{
				_Empty = value;
			}
		}



		/// <summary>
		/// Indicates whether the control should serialize the <see cref="Empty"/> property.
		/// This method is used by the DesignerSerializer, not by the API.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeEmpty()
		{
			// Serialized only when true, matching the DefaultValue(false) attribute.
			return this.Empty == true;
		}



		/// <summary>
		/// Returns or sets the string that is used as a label for a <see cref="DataPointBase"/> indicator.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("SR_20053_52")]
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual string Label
		{
			get
			{
				return _Label;
			}
			set
			{
				_Label = value;
			}
		}
		
		


		/// <summary>
		/// Indicates whether the control should serialize the <see cref="Label"/> property.
		/// This method is used by the DesignerSerializer, not by the API.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLabel()
		{
			// Both null and empty count as the default, so neither is persisted.
			return this.Label != null && this.Label.Length > 0;
		}



		/// <summary>
		/// Gets the <see cref="PaintElement"/> object for the <see cref="DataPointBase"/> object.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_20053_53")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual PaintElement PE
		{
			get
			{
				return _PE;
			}
			set
			{
				_PE = value;
			}

		}



		/// <summary>
		/// Indicates whether the control should serialize the <see cref="PE"/> property.
		/// This method is used by the DesignerSerializer, not by the API.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializePE()
		{
			// Throws NullReferenceException if PE has been set to null.
			return this.PE.ShouldSerialize();
		}



		/// <summary>
		/// Returns a string representation of the <see cref="DataPointBase"/> object.
		/// </summary>
		/// <returns>A string that represents DataPointBase.</returns>
		public override string ToString()
		{
			// Reports only the type name, so design-time collection editors list points by type,
			// not by their values.
			return GetType().Name;
		}
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return OnClone();
		}

		#endregion

		/// <summary>
		/// Gets or sets whether the data point object has been created through databinding.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool DataBound
		{
			get
			{
				return _DataBound;
			}
			set
			{
				_DataBound = value;
			}
		}

		/// <summary>
		/// Indicates whether the control should serialize the <see cref="DataBound"/> property.
		/// This method is used by the DesignerSerializer, not by the API.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDataBound()
		{
			return this.DataBound == true;
		}



	}
}
