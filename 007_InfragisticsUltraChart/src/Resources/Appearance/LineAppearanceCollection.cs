/*
 * Stores LineAppearance items in a chart collection, adding, indexing and reading them through the
 * base collection's AddItem, GetItem and SetItem, and finding one by its Key.
 */
namespace Infragistics.UltraChart.Resources.Appearance
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Web.UI;
	using Infragistics.UltraChart.Resources.Editor;


	/// <summary>
	/// <p class="body">
	/// The LineAppearanceCollection is used to collect the LineAppearance objects.
	/// </p>
	/// </summary>
	[ Editor("Infragistics.UltraChart.Resources.Editor.LineAppearanceCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor) ) ]
	public class LineAppearanceCollection: ChartCollectionBase
	{
		#region Constructors and Reset

		public LineAppearanceCollection() : this(null)
		{
		}

		public LineAppearanceCollection( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		#endregion //Constructors and Reset


		#region Methods
		

		public int Add( LineAppearance item )
		{
			return this.AddItem(item);
		}
		
		/// <summary>
		/// <p class="body">
		/// The indexer of this collection
		/// </p>
		/// </summary>
		public LineAppearance this[ int index ]
		{
			get
			{
				// The "as" cast gives null instead of throwing when the item at this index is not
				// a LineAppearance.
				return this.GetItem( index ) as LineAppearance;
			}
			set
			{
				this.SetItem( index, value );
			}
		}

		public virtual LineAppearance FromKey( string key )
		{
			// A linear scan that compares keys with string equality, which is case-sensitive, so
			// with duplicate keys the earliest item wins and a null key matches an item whose Key
			// is null.
			foreach( LineAppearance item in this )
				if ( key == item.Key )
					return item;

			// No item matched, so callers must handle null.
			return null;
		}
		#endregion // Methods
	}
}
