using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Annotations
{
	/// <summary>
	/// AnnotationCollection
	/// </summary>
	[ListBindable(false)]
	public class AnnotationCollection  : CollectionBase, IChartCollection, IProvideChartComponent, IList, ICollection, IEnumerable, ICloneable
    {
        #region Private Members

        private IChartComponent _component;

        #endregion //Private Members

        #region IProvideChartComponent Members

        /// <summary>
        /// Explicit implementation so the Component property itself can stay internal.
        /// </summary>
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

        #endregion // IProvideChartComponent Members

        #region constructor

        /// <summary>
        /// Initializes a new instance of the 'AnnotationCollection' class.
        /// </summary>
		/// <remarks>
		/// <p class="body">You use the AnnotationCollection in order to supply custom annotations to the Chart resources.</p>
		/// <p class="body">This is the top-level collection that includes all currently supported annotations (see <see cref="Infragistics.UltraChart.Resources.Appearance.IAnnotation"/>).
		/// </p>
		/// </remarks>
		/// <seealso cref="Infragistics.UltraChart.Resources.Appearance.IAnnotation">IAnnotation</seealso>
		/// <seealso cref="Infragistics.UltraChart.Core.Annotations.AnnotationCollection">AnnotationCollection</seealso>
		/// <seealso cref="Infragistics.UltraChart.Core.Annotations.AnnotationCollection.Component">AnnotationCollection.Component</seealso>
		public AnnotationCollection( IChartComponent component)
		{
			// Set the component
			// 
			this.Component=component;
		}

        #endregion //constructor
	
		#region internal Members

        /// <summary>
        /// Returns or sets the control used by the AnnotationCollection.
        /// </summary>
        internal IChartComponent Component
		{
			get
			{ 
				return _component; 
			} 
			set
			{ 
				_component = value; 
			}
		}

        #endregion //internal Members
		
		#region Public Members
		
		#region this

		/// <summary>
		/// Gets or sets an element of the AnnotationCollection.
		/// </summary>
		/// <param name="index">index of the element to be retrieved.</param>
		public IAnnotation this[int index]
		{
			get
            { 
				return (IAnnotation)List[index]; 
			}
			set
            {
				// Replacing an item does not invalidate the chart, unlike Add, Insert and the
				// removals.
				List[ index ] = value; 

				// Set the component.
				Annotation annotation = value as Annotation;

				// Only Annotation subclasses receive the owner; other IAnnotation implementations
				// are stored as they are.
				if ( annotation != null )
					annotation.SetComponent( this.Component );
			}
		}

		#endregion //this

		#region Add
		/// <summary>
		/// Adds an Annotation object to the AnnotationCollection.
		/// </summary>
		/// <param name="annotation">The annotation being added.</param>
		public int Add( IAnnotation annotation )
		{
			// Duplicates are allowed; the same instance can be added twice and is re-owned each
			// time.
			int result = List.Add(annotation);

			// Set the component.
			Annotation ann = annotation as Annotation;

			if ( ann != null )
				ann.SetComponent( this.Component );

			// Dirty the chart
			//
			if ( this.Component != null )
				this.Component.Invalidate( CacheLevel.LayerLevelCache );

			return result;
        }

		#endregion //Add

		#region Remove
		/// <summary>
		/// Removes an Annotation from the AnnotationCollection.
		/// </summary>
		/// <param name="annotation">the annotation to be removed.</param>
		/// <remarks>
		/// <p class="body">If the annotation is not present in the annotation collection, no errors are generated, nor is there
		/// a redraw of the data.</p>
		/// </remarks>
		public void Remove(IAnnotation annotation)
		{
			// Items not in the list are ignored and do not invalidate.
			if ( !List.Contains(annotation) )
				return;

			List.Remove(annotation);
			
			// Dirty the chart
			//
			if ( this.Component != null )
				this.Component.Invalidate( CacheLevel.LayerLevelCache );
		}
		#endregion //Remove

		#region RemoveAt
		/// <summary>
		/// Removes an annotation from the Annotations at the specified index.
		/// </summary>
		/// <param name="index">The 0-based index of the annotation to be removed.</param>
		public new void RemoveAt(int index)
		{
			// Hides CollectionBase.RemoveAt so the chart is invalidated; a call through a
			// CollectionBase reference skips that.
			base.RemoveAt(index);

			// Dirty the chart
			//
			if ( this.Component != null )
				this.Component.Invalidate( CacheLevel.LayerLevelCache );
		}
		#endregion //RemoveAt
		
		#region Insert

		/// <summary>
		/// Inserts an annotation into the Annotation Collection at the specific index.
		/// </summary>
		/// <param name="index">0-based index where the annotation is to be inserted.</param>
		/// <param name="annotation">the annotation to be inserted.</param>
		public  void Insert(int index, IAnnotation annotation)
		{
			List.Insert( index, annotation);

			// Set the component.
			Annotation ann = annotation as Annotation;

			if ( ann != null )
				ann.SetComponent( this.Component );

			// Dirty the chart
			//
			if ( this.Component != null )
				this.Component.Invalidate( CacheLevel.LayerLevelCache );
		}
		#endregion //Insert

		#endregion //Public Members
		
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion //ICloneable Members

		#region Clone

		/// <summary>
		/// Performs a deep copy of the AnnotationCollection and returns an identical version.
		/// </summary>
		/// <returns>A new AnnotationCollection that has the identical value and property state as this one but is a different instance.</returns>
		public  AnnotationCollection Clone()
		{
			// The copy shares the same Component; each clone is re-owned by Add.
			AnnotationCollection ac = new AnnotationCollection( this.Component );
			foreach ( IAnnotation ann in this )
			{
				Annotation annot = ann as Annotation;

				// Annotation items are cloned; other IAnnotation items are shared between both
				// collections.
				if ( annot != null )
					ac.Add( annot.Clone( ) );
				else
					ac.Add( ann );
			}
			return ac;
		}

		#endregion //Clone
	}
}
