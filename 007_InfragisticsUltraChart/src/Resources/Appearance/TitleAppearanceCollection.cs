/*
 * Keeps an ordered list of TitleAppearance items on top of CollectionBase. Add and the indexer
 * setter give each item the collection's chart component when one is set; Insert does not. A read
 * at an index outside the list returns null, and a write there is ignored.
 */
using System;
using System.Collections;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for TitleAppearanceCollection.
	/// </summary>
	public class TitleAppearanceCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used, and then items are stored without
		/// being given a component.
		/// </summary>
		private IChartComponent component = null;

		public virtual void Insert( int index, TitleAppearance titleApp )
		{
			List.Insert( index, titleApp ); 
		}
		public virtual void CopyTo( TitleAppearance[] array, int index )
		{
			((IList)List).CopyTo( array, index ); 
		}
		public virtual void Remove(TitleAppearance titleApp)
		{
			Remove( (object)titleApp );
		}

		public TitleAppearanceCollection () : this( null )
		{

		}

		public TitleAppearanceCollection (IChartComponent component)
		{
			this.component = component;
		}

		public TitleAppearance Add (TitleAppearance mvAvgApp)
		{
			// A null item is still appended; only the SetComponent call is skipped.
			if ( mvAvgApp != null && component != null )
				mvAvgApp.SetComponent(component);
			InnerList.Add (mvAvgApp);
			return mvAvgApp;
		}

		public void Remove (object ob)
		{
			InnerList .Remove (ob);
		}

		public int Length
		{
			get	{ return Count; }
		}

		public void Clear ()
		{
			InnerList .Clear ();
		}

		/// <summary>
		/// Gets or sets the TitleAppearance at the given index.
		/// </summary>
		public TitleAppearance this[int index]
		{
			get
			{
				// Out-of-range reads return null instead of throwing, so callers must null-check
				// the result.
				if (index >= this.Count || index < 0)
					return null;
				return (TitleAppearance) List[index];
			}
			set
			{
				if (index < this.Count && index >= 0)
				{
					List[index] = value;
					if(component != null) ((TitleAppearance)List[index]).SetComponent(component);
				}
			}
		}
	}
}
