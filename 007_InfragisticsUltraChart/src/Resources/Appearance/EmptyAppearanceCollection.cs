#region Using directives

using System;

#endregion Using directives
namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// A strongly-typed collection of <see cref="EmptyAppearance"/> objects.
	/// </summary>
	/// <remarks>
	/// <P CLASS="variable">In UI-centric scenarios, such as when using the Chart Designer or other RAD design support, the indexer for the <b>EmptyAppearanceCollection</b> collection class is not expected to be used. The <b>EmptyAppearanceCollection</b> collection is created by the UltraChart; developers are not expected to create their own collections or add custom objects to the collection class.</P>
	/// <P CLASS="body">Because the members of this collection class represent UI appearance settings, there is as much significance in the <i>order</i> associated with each element as the property values that comprise those elements. Changing the order of the <b>EmptyAppearance</b> objects in the collection will change the way the UltraChart renders the chart. For example, if the first <b>EmptyAppearance</b> object in the chart designer's editing user interface was moved to the third position by modifying the order of the <b>EmptyAppearance</b> objects in the collection, the UI object's appearance settings would have to be reapplied to the chart to modify the way that data was rendered. Choosing to present a chart on a web page containing an UltraWebChart server control by deserializing the chart's properties from a saved file could also be used to accomplish this.</P>
	/// </remarks>
	/// <seealso cref="EmptyAppearance"/>
	/// <seealso cref="EmptyAppearanceCollection"/>
	[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.EmptyAppearanceCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	public class EmptyAppearanceCollection : ChartCollectionBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyAppearanceCollection"/> class without an associated chart component.
		/// </summary>
		public EmptyAppearanceCollection()
			: this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyAppearanceCollection"/> class with an associated chart component.
		/// </summary>
		/// <param name="chartComponent">The chart component to associate with the new instance.</param>
		public EmptyAppearanceCollection(IChartComponent chartComponent)
			: base(chartComponent)
		{
		}

		/// <summary>
		/// Adds an object to the end of the <see cref="ChartCollectionBase"/>.
		/// </summary>
		/// <param name="item">The <see cref="EmptyAppearance"/> to be added to the end of the <see cref="ChartCollectionBase"/>. The value can be a null reference (<b>Nothing</b> in Visual Basic). </param>
		/// <returns>The <see cref="ChartCollectionBase"/> index at which the <paramref name="item"/> has been added.</returns>
		/// <seealso cref="EmptyAppearance"/>
		public virtual int Add(EmptyAppearance item)
		{
			// Null items are accepted, as the parameter documentation states; FromKey then throws
			// when it reaches one.
			return this.AddItem(item);
		}

		/// <summary>
		/// Gets or sets the element at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the element </param>
		/// <returns>The element at the specified index.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is outside the valid range of indexes for the collection.</exception>
		/// <seealso cref="EmptyAppearance"/>
		public new EmptyAppearance this[int index]
		{
			get
			{
				// The cast uses "as", so an element of another type comes back as null instead of
				// throwing.
				return this.GetItem(index) as EmptyAppearance;
			}
			set
			{
				this.SetItem(index, value);
			}
		}

		/// <summary>
		/// Used from object models to both get an <see cref="EmptyAppearance"/> by its string key and validate a key value.
		/// </summary>
		/// <param name="key">The key of the item to find.</param>
		/// <seealso cref="GetItem"/>
		public virtual EmptyAppearance FromKey(string key)
		{
			// A linear search that returns the first match, so when keys are duplicated the
			// earlier item wins; a null key matches an item whose Key is null.
			foreach (EmptyAppearance item in this)
			{
				if (item.Key == key)
				{
					return item;
				}
			}
			// Null is returned when no item has the key, so callers must check for it.
			return null;
		}
	}
}
