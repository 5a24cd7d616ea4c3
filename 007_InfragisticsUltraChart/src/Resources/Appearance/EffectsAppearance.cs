using System;
using System.ComponentModel;
using System.Web.UI;
using System.Resources;
using Infragistics.UltraChart.Resources.Effects;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Determines the collection of custom special effects and their appearance which will render on the chart.
	/// </summary>
	public class EffectsAppearance : ChartAppearance
	{
		private EffectsCollection _effects;
		private bool _enabled = true;
		private bool _ApplyToChartImage = false;
		/// <summary>
		/// Creates the parent chart reference.
		/// </summary>
		/// <param name="component">Reference to the parent chart.</param>
		public EffectsAppearance(IChartComponent component)
			: base(component)
		{
		}

		/// <summary>
		/// Collection of effects to display.
		/// </summary>
		[LocalizedDescription("SR_291")]
		[Editor("Infragistics.UltraChart.Resources.Editor.EffectsCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
		public EffectsCollection Effects 
		{ 
			get
			{
				// Created on first access, so the collection is never null. Even
				// ShouldSerializeEffects creates one.
				if (this._effects == null)
					this._effects = new EffectsCollection(this.component); 
				return this._effects;
			}
		}

		/// <summary>
		/// Used for indexing a specific effect within the collection.
		/// </summary>
		/// <param name="index">Integer index into the collection of IEffect objects.</param>
		public IEffect this[int index]
		{
			get
			{
				return (IEffect)this.Effects[index];
			}
			set
			{
				this.Effects[index] = value;
			}
		}

		/// <summary>
		/// Determines whether the effects collection is applied to the chart elements.
		/// </summary>
		/// <value>True if the effects collection is to be rendered, and false if its contents are to be ignored during plot rendering.</value>
		[DefaultValue(true),LocalizedDescription("SR_292")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), NotifyParentProperty(true), PersistenceMode(PersistenceMode.Attribute)]
		public bool Enabled
		{
			get
			{
				return this._enabled;
			}
			set
			{
				// Only invalidates the layer cache, not UpdateAll. When no component is attached,
				// only the flag is stored.
				this._enabled = value;
				if (this.component != null)
				{
					this.component.Invalidate(CacheLevel.LayerLevelCache);
				}
			}
		}
		

		/// <summary>
		/// Shortcut method to the Effects.Add method.
		/// </summary>
		/// <param name="effect">The type must derive from <see cref="IEffect"/> interface.</param>
		/// <returns>The index where the collection fits within the collection.</returns>
		public int Add(IEffect effect)
		{
			return this.Effects.Add(effect);
		}

		/// <summary>
		/// Shortcut method to the Effects.Remove method.
		/// </summary>
		/// <param name="effect">one of the known ultrachart effect type.</param>
		public void Remove(IEffect effect)
		{
			this.Effects.Remove(effect);
		}

		/// <summary>
		/// Shortcut method to the Effects.RemoveAt method.
		/// </summary>
		/// <param name="index">Integer index value inside the collection from which to remove (zero based).</param>
		public void RemoveAt(int index)
		{
			this.Effects.RemoveAt(index);
		}

		/// <summary>
		/// Internal method.
		/// </summary>
		/// <returns>True or False.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// The || operator stops at the first true result. ApplyToChartImage plays no part in
			// this check.
			return this.ShouldSerializeEffects()
				|| this.ShouldSerializeEnabled();		
		}

		/// <summary>
		/// Internal method.
		/// </summary>
		/// <returns>True or False.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeEffects()
		{
			return this.Effects.Count > 0;
		}

		/// <summary>
		/// Internal method.
		/// </summary>
		/// <returns>True or False.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeEnabled()
		{
			// The default is true, so the value is written only when it has been turned off.
			return !this.Enabled;
		}

		/// <summary>
		/// Determines whether the effects are applied to the chart image.
		/// </summary>
		[Browsable(false), DefaultValue(false)]
		[EditorBrowsable(EditorBrowsableState.Never), LocalizedDescription("SR_20072_1")]
		public virtual bool ApplyToChartImage 
		{ 
			get 
			{
				return this._ApplyToChartImage;
			}
			set 
			{
				this._ApplyToChartImage = value;
				this.UpdateAll( false, true );
			}
		}

	}
}
