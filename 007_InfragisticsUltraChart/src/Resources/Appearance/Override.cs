using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Used to override the PaintElement of a single element on the chart.
	/// </summary>
	[TypeConverter( typeof(ChartCollectionObjectConverter) )]
	public class Override : ICloneable
	{
		private PaintElement	_pE = new PaintElement();
		private	int				_row = -1,
								_column = -1;
		private bool			_enabled = true;

		public Override() : base()
		{ }

		/// <summary>
		/// Used to define the colors, fonts, etc. used to render chart.
		/// </summary>
		[
		LocalizedDescription("SR_358"),
		TypeConverter( typeof(PaintElementConverter) ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		PersistenceMode( PersistenceMode.InnerProperty ),
		NotifyParentProperty(true)
		]
		public PaintElement PE
		{
			get
			{
				return this._pE;
			}
			set
			{
				this._pE = value;
			}
		}

		/// <summary>
		/// Determines whether the <b>PE</b> should be serialized.
		/// </summary>
		protected bool ShouldSerializePE()
		{
			return this.PE.ShouldSerialize();
		}

		/// <summary>
		/// Resets the <b>PE</b> to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetPE()
		{
			this.PE.ResetAll();
		}

		/// <summary>
		/// Zero-based Row number on which to apply the new PaintElement. If it is set to -1 then the whole row is selected.
		/// </summary>
		[
		LocalizedDescription("SR_359"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		PersistenceMode( PersistenceMode.Attribute),
		NotifyParentProperty(true),
		DefaultValue(-1)
		]
		public int Row
		{
			get
			{
				return this._row;
			}
			set
			{
				this._row = value;
			}
		}

		/// <summary>
		/// Zero-based Column number on which to apply the new PaintElement. If it is set to -1 then the whole column is selected.
		/// </summary>
		[
		LocalizedDescription("SR_360"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		PersistenceMode( PersistenceMode.Attribute),
		NotifyParentProperty(true),
		DefaultValue(-1)
		]
		public int Column
		{
			get
			{
				return this._column;
			}
			set
			{
				this._column = value;
			}
		}

		/// <summary>
		/// Determines whether this override should be applied.
		/// </summary>
		[ 
		LocalizedDescription("SR_361"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		PersistenceMode( PersistenceMode.Attribute),
		NotifyParentProperty(true),
		DefaultValue(true)
		]
		public bool Enabled
		{
			get
			{
				return this._enabled;
			}
			set
			{
				this._enabled = value;
			}
		}

		/// <summary>
		/// Applies the override using the specified scene.
		/// </summary>
		/// <param name="scene"></param>
		internal void Apply(SceneGraph scene)
		{
            PaintElement savePE;
            foreach (Primitive primitive in scene)
            {
                if (Match(primitive))
                {
                    // Legend entries keep their existing stroke width, so a clone is taken here
                    // rather than sharing this PE.
                    if (primitive.Path != null && primitive.Path.IndexOf("Legend") >= 0)
                    {
                        savePE = primitive.PE;
                        primitive.PE = this.PE.Clone();
                        primitive.PE.StrokeWidth = savePE.StrokeWidth;
                    }
                    else
                    {
                        // Other primitives share this Override's PE instance, so later changes to
                        // it show on all of them.
                        primitive.PE = this.PE;
                    }
                }

                DataPoint[] points = null;
                if (primitive is PointSet)
                    points = ((PointSet)primitive).points;
                else if (primitive is Polyline)
                    points = ((Polyline)primitive).points;
                // Points are checked individually; the whole primitive takes the PE only when
                // every point matches.
                if (points != null && points.Length > 0)
                {
                    bool allmatch = true;
                    foreach (DataPoint point in points)
                    {
                        if (Match(point))
                            point.PE = this.PE;
                        else
                            allmatch = false;
                    }
                    if (allmatch)
                    {
                        primitive.PE = this.PE;
                    }
                }
            }
		}

        /// <summary>
        /// Determines whether the specified primitive should be overriden by this object.
        /// </summary>
        private bool Match(Primitive primitive)
        {
            // must have valid col/row
            if (primitive == null || this.Row == -1 || this.Column == -1) // bad vector, no match
                return false;
            // A primitive with row or column -1 has no data address and is never matched.
            if (primitive.Row == -1 || primitive.Column == -1)  // bad value, no match
                return false;
            // The value -2 acts as a wildcard on either side. An override whose Row or Column is
            // -1 never matches anything, even though the documentation describes -1 as meaning the
            // whole row or column.
            if (this.Row != primitive.Row && this.Row != -2 && primitive.Row != -2)
                return false; // no match
            else if (this.Column != primitive.Column && this.Column != -2 && primitive.Column != -2)
                return false; // no match

            if (primitive.Chart == ChartType.CandleChart) // candle charts are never overridden
                return false;

            return true;
        }

      	#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Returns a clone of this <see cref="Infragistics.UltraChart.Resources.Appearance.Override"/>.
		/// </summary>
		/// <returns></returns>
		public Override Clone()
		{
			Override _new = new Override();
			_new.Row = this.Row;
			_new.Column = this.Column;
			// The PE is shared with the original, not cloned.
			_new.PE = this.PE;
			_new.Enabled = this.Enabled;
			return _new;
		}

		public override string ToString()
		{
			// Produces "Override {2,3}" for Row 2 and Column 3.
			return "Override {" + this.Row.ToString() + "," + this.Column.ToString() + "}";
		}

		#endregion
	}
}
