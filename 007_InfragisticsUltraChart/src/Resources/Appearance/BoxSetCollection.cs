using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.UltraChart.Data.Series;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// A collection of <see cref="BoxSet"/> objects.
    /// </summary>
    [EditorAttribute("Infragistics.UltraChart.Resources.Editor.BoxSetCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
    public class BoxSetCollection : DataPointCollection
    {
		/// <summary>
		/// Copies the contents of this BoxSetCollection into the passed array.
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public virtual void CopyTo(BoxSet[] array, int index)
		{
			// Fills the typed array starting at index, using the base collection's copy.
			base.CopyTo(array, index);
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public BoxSetCollection() : this(null) { }

        /// <summary>
        /// Constructor
        /// </summary>
        public BoxSetCollection(IChartComponent chartComponent) :
             base(chartComponent)
        { }

        /// <summary>
        /// Gets the maximum value of this collection.
        /// </summary>
        /// <returns>The maximum value of this collection.</returns>
        public double GetMaximum()
        {
            // An empty collection returns double.MinValue, so callers should check Count first.
            double max = double.MinValue;
            foreach (BoxSet point in this)
            {
                max = Math.Max(max, point.Max);
            }
            return max;
        }

        /// <summary>
        /// Gets the minimum value of this collection.
        /// </summary>
        /// <returns>The minimum value of this collection.</returns>
        public double GetMinimum()
        {
            // An empty collection returns double.MaxValue, the opposite extreme.
            double min = double.MaxValue;
            foreach (BoxSet point in this)
            {
                min = Math.Min(min, point.Min);
            }
            return min;
        }

        /// <summary>
        /// Provides hook for derived classes to create new instances of themselves for the AddNew() method.
        /// </summary>
        /// <returns>A new instance of a derived DataPointCollection class.</returns>
        protected override object OnAddNew()
        {
            // The new point is added through Add and then read back by the index Add returned.
            return this[this.Add(new BoxSet())];
        }

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        protected override DataPointCollection OnClone()
        {
            return Clone();
        }

        /// <summary>
        /// Clones this BoxSetCollection.
        /// </summary>
        /// <returns>A cloned copy of this BoxSetCollection.</returns>
        public BoxSetCollection Clone()
        {
            // The copy is built with no component and the component field is set afterwards.
            BoxSetCollection copy = new BoxSetCollection();
            copy.component = this.component;
            foreach (BoxSet point in this)
            {
                copy.Add(point.Clone());
            }
            return copy;
        }

        #region IList Members
        /// <summary>
        /// Gets or sets a member of the collection.
        /// </summary>
        public BoxSet this[int index]
        {
            get { return (BoxSet)this.List[index]; }
            set { this.List[index] = value; }
        }
        public int Add(BoxSet value){
            // Adds go through AddPoint, while Insert and the indexer write straight to List and
            // skip it.
            int retVal = base.AddPoint(value);
			return retVal;}
        public int IndexOf( BoxSet value){return List.IndexOf(value) ; }
        public void Insert( int index, BoxSet value){List.Insert(index, value) ; }
        public void Remove( BoxSet value){List.Remove(value); }
        public bool Contains(BoxSet value) { return List.Contains(value); }
        #endregion
    }
}
