using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Effects
{
	/// <summary>
	/// A collection of chart plot <b>Effects</b>.
	/// </summary>
	[ListBindable(false)]
	public class EffectsCollection : CollectionBase, 
        Infragistics.UltraChart.Resources.IChartCollection, 
        Infragistics.UltraChart.Resources.IProvideChartComponent,
        System.ICloneable
	{
		#region Indexer
		/// <summary>
		/// Returns/Sets an instance of the <b>ChartEffect</b> by position within the collection.
		/// </summary>
		public IEffect this[int index]
		{
			get
			{
				// The cast throws if a stored item is not an IEffect.
				return (IEffect)this.List[ index ];
			}
			set
			{
				this.List[index] = value;

				// Replacing an item does not point the new effect at the component, unlike Add.
				if (this.Component != null)
					this.Component.Invalidate(Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}
		#endregion

		#region Add

		/// <summary>
		/// This is null until assigned. While it is null, changes to the list cause no
		/// invalidation.
		/// </summary>
		internal IChartComponent Component
		{
			get { return this._component; }
			set { this._component = value; }
		}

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
        /// Intializes a new <b>EffectsCollection</b> class.
        /// </summary>
        public EffectsCollection(IChartComponent component)
        {
            this.Component = component;
        }

		/// <summary>
		/// Adds an instance of the <b>IEffect</b> type to the collection.
		/// </summary>
		/// <param name="effect">An instance of the <b>IEffect</b> to add to the collection.</param>
		public int Add( IEffect effect )
		{
			// The item is stored before the component check, so it is added even with no
			// component. It is only invalidated and re-parented when a component exists.
			int result = this.List.Add( effect );

			if ( this.Component != null )
			{
				// Only Effect instances are re-parented. Other IEffect implementations keep their
				// own component.
				Effect c = effect as Effect;

                if (c != null)
                    c.Component = this.Component;
					
				this.Component.Invalidate(Shared.Styles.CacheLevel.LayerLevelCache);
			}

			return result;
		}
		#endregion

		#region Remove

		/// <summary>
		/// Removes a specific instance of the effect from the collection.
		/// </summary>
		/// <param name="effect">An instance of the <b>IEffect</b> to remove from the collection.</param>
		public void Remove( IEffect effect )
		{
			// Removing an item that is not in the list is silently ignored by IList.Remove.
			this.List.Remove( effect );

			if (this.Component != null)
				this.Component.Invalidate(Shared.Styles.CacheLevel.LayerLevelCache);
		}

		

		#endregion

		#region Insert

		/// <summary>
		/// Inserts an instance of the <b>Effect</b> into a specific position within the collection.
		/// </summary>
		public void Insert( int index, IEffect effect )
		{
			// Inserted effects are not given the component, unlike Add.
			this.List.Insert( index, effect );

			if (this.Component != null)
				this.Component.Invalidate(Shared.Styles.CacheLevel.LayerLevelCache);
		}
		#endregion

		#region IndexOf
		/// <summary>
		/// Returns the position within the collection
		/// </summary>
		public virtual int IndexOf(Resources.Appearance.Effect effect)
		{
			return base.List.IndexOf(effect);
		}
		#endregion // IndexOf

		#region CopyTo

		/// <summary>
		/// Copies the contents of one array to another.
		/// </summary>
		/// <param name="array">Target array.</param>
		/// <param name="index">Starting Index.</param>
		public virtual void CopyTo(Resources.Appearance.Effect[] array, int index)
		{
			((System.Collections.ICollection)this.List).CopyTo(array, index);
		}
		#endregion // CopyTo

		#region Clone

		/// <summary>
		/// Clones an instance of this object.
		/// </summary>
		/// <returns>Cloned instance</returns>
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// Clones an instance of this object.
		/// </summary>
		/// <returns>Cloned instance</returns>
		public EffectsCollection Clone()
		{

			// The copy shares the same component and does not copy it.
			EffectsCollection newList = new EffectsCollection(this.Component);

			foreach (IEffect effect in this)
			{
				Effect e = effect as Effect;

				// Effect items are deep copied. Other IEffect items are shared by reference
				// between both collections.
				if (e != null)
					newList.Add(e.Clone());
				else
					newList.Add(effect);
			}
			return newList;
		}

		#endregion // Clone
		
		#region Private Data

		private IChartComponent _component;

		#endregion
	}
}
