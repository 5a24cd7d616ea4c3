using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Web.UI;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Provides a strongly typed collection of <see cref="Infragistics.UltraChart.Resources.Appearance.Override"/> instances.
	/// </summary>
    [ListBindable(false)]
    public class OverrideCollection : System.Collections.CollectionBase, IChartCollection, IProvideChartComponent, System.ICloneable
	{
		private IChartComponent		_component;

		IChartComponent IProvideChartComponent.ChartComponent
		{
			get
			{
				return this.Component;
			}
			set
			{
				this.Component = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of <b>OverrideCollection</b>.
		/// </summary>
		/// <param name="component"></param>
		public OverrideCollection(IChartComponent component)
		{
			this.Component = component;
		}

		/// <summary>
		/// The IChartComponent that this component is a part of.
		/// </summary>
		internal IChartComponent Component
		{
			get
			{
				return this._component;
			}
			set
			{
				this._component = value;
			}
		}


		/// <summary>
		/// Indexer. Used to access an item in the list.
		/// </summary>
		public Override this[int index]
		{
			get
			{
				return (Override)( this.List[ index ] );
			}
			set
			{
				this.List[ index ] = value;
			}
		}


		/// <summary>
		/// Adds the specified <see cref="Override"/> to the end of the collection.
		/// </summary>
		/// <param name="ov"></param>
		public int Add( Override ov )
		{
			// Only Add invalidates the layer cache; Remove, Insert and the indexer setter do not.
			int index = this.List.Add( ov );

			// mark dirty level cache
			if ( this.Component != null )
				this.Component.Invalidate( CacheLevel.LayerLevelCache );

			return index;
		}


		/// <summary>
		/// Removes the specified <see cref="Override"/> from the collection.
		/// </summary>
		/// <param name="ov"></param>
		public void Remove( Override ov )
		{
			this.List.Remove( ov );
		}


		/// <summary>
		/// Inserts the specified <see cref="Override"/> into the collection at the specified location. 
		/// </summary>
		/// <param name="index"></param>
		/// <param name="ov"></param>
		public void Insert( int index, Override ov )
		{
			this.List.Insert( index, ov );
		}


		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Returns a clone of this <b>OverrideCollection</b>.
		/// </summary>
		/// <returns></returns>
		public OverrideCollection Clone()
		{
			// The clone refers to the same chart component as the original.
			OverrideCollection col = new OverrideCollection(this.Component);
			foreach (Override src in this)
			{
				// The elements are already typed as Override, so the cast does not change the
				// result; each item is cloned through Override.Clone.
				Infragistics.UltraChart.Resources.Appearance.Override clone = src as Infragistics.UltraChart.Resources.Appearance.Override;
				if (clone != null)
					col.Add(clone.Clone());
				else
					col.Add(src);
			}
			return col;
		}

		#endregion

	}
}
