using System;
using System.ComponentModel;
using Infragistics.UltraChart.Core.Primitives;
using System.Web.UI;
using Infragistics.UltraChart.Shared.Styles;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using System.Drawing.Design;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Annotations;

namespace Infragistics.UltraChart.Resources.Appearance
{
	#region AnnotationsAppearance Class
	/// <summary>
	/// Class that defines the appearances of Annotations.
	/// </summary>
	public class AnnotationsAppearance: ChartAppearance
	{
		private AnnotationCollection _annotations;
		private bool _visible = true;

		#region constructors 

		/// <summary>
		/// Constructs a AnnotationsAppearance with specific parent appearance.
		/// </summary>
		 /// <param name="component">The IChartcomponent that it is attached too</param>
		public AnnotationsAppearance( IChartComponent component ) : base ( component ) {}

		#endregion constructors 


		#region public properties 

		/// <summary>
		/// Returns a Annotation Collection.
		/// </summary>
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[Editor( "Infragistics.UltraChart.Resources.Editor.AnnotationCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ LocalizedDescription("SR_289") ]
		[NotifyParentProperty(true)]
		public Infragistics.UltraChart.Core.Annotations.AnnotationCollection Annotations
		{
			get
			{
				// The collection is created on first access, so reading Annotations, Count or the
				// indexer never sees null.
				if (_annotations == null)
					_annotations = new Infragistics.UltraChart.Core.Annotations.AnnotationCollection( this.component );
				return _annotations;
			}
		}

		/// <summary>
		/// Gets or sets the IAnnotation object based at the specified index in the collection.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IAnnotation this[ int index ]
		{
			get
			{
				return this.Annotations[ index ];
			}
			set
			{
				this.Annotations[index] = value;
			}
		}



		/// <summary>
		/// Returns/Sets a bool that determines in the annotations are to be visible.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode( PersistenceMode.Attribute )]
		[NotifyParentProperty(true)]
		[ LocalizedDescription("SR_290") ]
		[DefaultValue( true )]
		public bool Visible
		{
			get 
			{ 
				return _visible; 
			}
			set
			{ 
				_visible = value; 

				// Visibility can be set before a component is attached; the redraw request is
				// skipped in that case.
				if ( this.component != null )
				{
					// Hiding or showing annotations only needs a layer-level cache refresh.
					this.component.Invalidate( CacheLevel.LayerLevelCache );
				}
			}
		}



		#endregion public properties 

		#region methods 

		/// <summary>
		/// Use this method to add an IAnnotation instance to the collection.
		/// </summary>
		/// <param name="annotation"></param>
		/// <returns></returns>
		public int Add( IAnnotation annotation )
		{
			return this.Annotations.Add( annotation );
		}

		/// <summary>
		/// Use this method to remove an IAnnotation instance from the collection.
		/// </summary>
		/// <param name="annotation"></param>
		public void Remove( IAnnotation annotation )
		{
			this.Annotations.Remove( annotation );
		}

		/// <summary>
		/// Use this method to remove an IAnnotation from a specific index.
		/// </summary>
		/// <param name="index"></param>
		public void RemoveAt( int index )
		{
			this.Annotations.RemoveAt( index );
		}

		#endregion methods 

		
		#region ShouldSerialize...
		
		/// <summary>
		/// Checks to see if any of the properties of AnnotationsAppearance should be serialized.
		/// </summary>
		/// <returns>A boolean indicating if the state of the Annotations.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{	
			// The appearance is persisted if it holds any annotation or has been hidden; the
			// default state writes nothing.
			return this.ShouldSerializeAnnotations()  ||
			this.ShouldSerializeVisible();
		}

		/// <summary>
		/// A method that checks if the Annotations should be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeAnnotations() 
		{
						
			// Reading Annotations here creates the collection if it does not exist yet.
			return Annotations.Count > 0;
		}


		/// <summary>
		/// Indicates if the 'Visible' property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeVisible() 
		{
			// The default is true, so only a hidden state needs to be written.
			return !this.Visible;
		}


		#endregion

	}
	#endregion AnnotationsAppearance Class
}
