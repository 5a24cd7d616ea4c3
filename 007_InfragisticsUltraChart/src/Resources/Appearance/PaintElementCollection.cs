using System;
using System.Collections;
using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Holds a collection of PaintElements.
	/// </summary>
	[Editor("Infragistics.UltraChart.Resources.Editor.PaintElementCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	public class PaintElementCollection : CollectionBase, IChartCollection, IProvideChartComponent, IList, ICollection, IEnumerable, ICloneable
	{
        /// <summary>
        /// Returns the collection of items in an array.
        /// </summary>
        public virtual PaintElement[] ToArray()
        {
            // ToArray reads each slot through the typed indexer, so a slot that holds something
            // other than a PaintElement comes out as null in the result array and does not throw.
            PaintElement[] result = new PaintElement[List.Count];

            // An empty collection yields a zero-length array, never null.
            for (int i = 0; i < List.Count; i++)
            {
                result[i] = this[i];
            }

            return result;
        }

        /// <summary>
        /// Copies the items of the list to an array.
        /// </summary>
        public virtual void CopyTo(PaintElement[] array, int index)
        {
            ((ICollection)List).CopyTo(array, index);
        }

        #region IChartCollection

        /// <summary>
        /// Gets or sets the chart component used by the collection.
        /// </summary>
        public virtual IChartComponent ChartComponent
        {
            // This property and Component read and write the same field, so setting either one
            // also changes what the other returns.
            get
            {
                return this.Component;
            }
            set
            {
                this.Component = value;
            }
        }

        #endregion

		/// <summary>
		/// Default constructor with no arguments.
		/// </summary>
		public PaintElementCollection() : this( null ) { }

		/// <summary>
		/// Constructor that takes a chart component
		/// </summary>
		/// <param name="component">A class that implements IChartComponent.</param>
		public PaintElementCollection( IChartComponent component )
		{
			// A null component is allowed; that is what the parameterless constructor passes.
			// Elements added while it is null get a null component stamped on them.
			this.Component = component;
		}
	
		#region ICloneable implementation

		/// <summary>
		/// Clones the collection.
		/// </summary>
		/// <returns>An exact duplicate of this collection.</returns>
		object ICloneable.Clone()
		{
			// The explicit interface member forwards to the typed Clone, so callers of ICloneable
			// get the same deep copy.
			return this.Clone();
		}

		#endregion // ICloneable implementation

		#region Clone Methods

		/// <summary>
		/// Clones the item.
		/// </summary>
		/// <returns>An exact duplicate of this collection.</returns>
		public PaintElementCollection Clone()
		{
			// The copy shares the chart component reference; only the elements themselves are
			// cloned.
			PaintElementCollection newObject = new PaintElementCollection( this.Component );

			// Clone each item into the new collection.
			//
			foreach (PaintElement item in this)
				newObject.Add( item.Clone() );

			// Add stamps the shared component onto each clone, so the clones report the same owner
			// as the source collection. A null slot would make item.Clone() throw, because the
			// foreach does not skip nulls.
			return newObject;
		}
		#endregion // Clone Methods

		#region Component

		// Holds a reference to the chart component
		/// <summary>
		/// Gets or sets the chart component of the collection.
		/// </summary>
		public IChartComponent Component
		{
			get	{ return this._Component; }
			set {this._Component = value; }
		}
		/// <summary>
		/// Backing store for both Component and ChartComponent.
		/// </summary>
		private IChartComponent _Component;

		#endregion // Component

		#region Indexer

		/// <summary>
		/// Gets or sets the type-safe object at the specified index.
		/// </summary>
		public PaintElement this[ int index ]
		{ 
			get
			{
				// The "as" cast gives null for a slot that holds a foreign type; an index outside
				// 0..Count-1 still throws from the underlying list.
				return List[index] as PaintElement;
			}
			set
			{
				// The element's component is overwritten with this collection's component before
				// it is stored, so an element moved in from another collection takes on this
				// owner. Null may be stored as is.
				if (value != null)
				{
					// This assignment happens before the list write, so it remains even if the
					// write then throws for a bad index.
					value.component = this._Component;
				}
				List[index] = value; 
			}
		}

		#endregion // Indexer

		#region List interface methods

		/// <summary>
		/// Adds a <see cref="PaintElement"/> to the collection.
		/// </summary>
		/// <returns>The index of the PaintElement that was added.</returns>
		public int Add( PaintElement value )
		{
			// Ownership is assigned the same way as in the indexer and Insert. Every path that
			// adds an element must do this, or the element keeps a stale or null component.
			if (value != null)
			{
				value.component = this._Component;
			}
			// Null is passed through and stored; AddRange is the only path that filters nulls out.
			return List.Add( value );
		}

		/// <summary>
		/// Adds an array of type-safe objects to the collection.
		/// </summary>
		/// <param name="value">An array of type-safe objects to add.</param>
		/// <returns>The number of objects actually added.</returns>
		public int AddRange(PaintElement[] value)
		{
			// The count of elements actually added can be lower than value.Length. For example, {
			// a, null, b } adds two and returns 2.
			int addCount = 0;
			// A null array is treated as empty and returns 0 instead of throwing.
			if (value != null)
			{
				for (int i = 0; i < value.Length; i++)
				{
					if (value[i] != null)
					{
						this.Add(value[i]);
						addCount++;
					}
				}
			}
			return addCount;
		}

		/// <summary>
		/// Returns the index of the specified type-safe object. Returns -1 if the 
		/// object is not in the collection.
		/// </summary>
		public int IndexOf( PaintElement value )
		{
			// The lookup goes through the list's IndexOf, so it depends on how PaintElement
			// defines equality and not only on reference identity.
			return List.IndexOf( value );
		}

		/// <summary>
		/// Inserts a type-safe object into the collection at the specified index.
		/// </summary>
		public void Insert( int index, PaintElement value )
		{
			// The component is stamped before the insert; an out-of-range index throws from the
			// list afterwards.
			if (value != null)
			{
				value.component = this._Component;
			}
			List.Insert( index, value );
		}

		/// <summary>
		/// Removes the first occurrence of the specified type-safe object.
		/// </summary>
		public void Remove( PaintElement value )
		{
			// Only the first match is removed, and a value that is not present is ignored. The
			// removed element keeps the component it was given.
			List.Remove( value );
		}
        
		/// <summary>
		/// Returns True if the specified type-safe object is in the collection, 
		/// returns False otherwise.
		/// </summary>
		public bool Contains( PaintElement value )
		{
			return List.Contains( value );
		}
		#endregion // List interface methods	
	}
}


namespace Infragistics.UltraChart.Resources.Appearance
{
	using System;
	using System.Collections.Generic;
    using System.Drawing.Drawing2D;

	/// <summary>
	/// Defines the default look of an element for the purpose of painting.
	/// </summary>
	internal class DefaultPaintElement
    {
		#region Private Data

        /// <summary>
        /// Each default opacity is fully opaque (255) and the default stroke is one unit wide.
        /// These defaults apply only when the object is not built through the constructor, which
        /// overwrites them.
        /// </summary>
        private byte _fillStopOpacity = 255;
        private byte _fillOpacity = 255;
        private byte _strokeOpacity = 255;
        private int _strokeWidth = 1;
        private System.Drawing.Color _stroke = System.Drawing.Color.Black;
        private bool _shadow =  false;
        private System.Drawing.Color _fill = System.Drawing.Color.Transparent;
        private System.Drawing.Color _fillStopColor = System.Drawing.Color.Transparent;
        /// <summary>
        /// default(WrapMode) is the enum's zero member.
        /// </summary>
        private WrapMode _imageWrapMode = default(WrapMode);

		private Infragistics.UltraChart.Shared.Styles.FillHatchStyle _hatch = Infragistics.UltraChart.Shared.Styles.FillHatchStyle.None;
		private Infragistics.UltraChart.Shared.Styles.GradientStyle _gradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.None;
		private Infragistics.UltraChart.Shared.Styles.PaintElementType _elementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.SolidFill;

        /// <summary>
        /// The constructor never sets this field, so ImageFitStyle is always StretchedFit.
        /// </summary>
        private Infragistics.UltraChart.Shared.Styles.ImageFitStyle _ImageFitStyle = Infragistics.UltraChart.Shared.Styles.ImageFitStyle.StretchedFit;
        #endregion //Private Data

        #region FillStopOpacity
        /// <summary>
        /// Opacity of the right hand side stop of a gradient.
        /// </summary>
        public byte FillStopOpacity
        {
            get { return this._fillStopOpacity; }
        }
        #endregion //FillStopOpacity

        #region FillOpacity
        /// <summary>
        /// Opacity of the fill.
        /// </summary>
        public byte FillOpacity
        {
            get { return this._fillOpacity; }
        }
        #endregion //FillOpacity

        #region StrokeOpacity
        /// <summary>
        /// Opacity of the stroke.
        /// </summary>
        public byte StrokeOpacity
        {
            get { return this._strokeOpacity; }
        }
        #endregion //StrokeOpacity

        #region StrokeWidth
        /// <summary>
        /// Width of the stroke line.
        /// </summary>
        public int StrokeWidth
        {
            get { return this._strokeWidth; }
        }
        #endregion //StrokeWidth

        #region Stroke
        /// <summary>
        /// Color of the stroke.
        /// </summary>
        public System.Drawing.Color Stroke
        {
            get { return this._stroke; }
        }
        #endregion //Stroke

        #region Shadow
        /// <summary>
        /// Drop a shadow.
        /// </summary>
        public bool Shadow
        {
            get { return this._shadow; }
        }
        #endregion //Shadow

        #region Fill
        /// <summary>
        /// Color of the fill.
        /// </summary>
        public System.Drawing.Color Fill
        {
            get { return this._fill; }
        }
        #endregion //Fill

        #region FillStopColor
        /// <summary>
        /// Color of the right hand side of a gradient.
        /// </summary>
        public System.Drawing.Color FillStopColor
        {
            get { return this._fillStopColor; }
        }
        #endregion //FillStopColor

        #region ImageWrapMode
        /// <summary>
        /// Indicates how to apply the source image for stroking or filling.
        /// </summary>
        public WrapMode ImageWrapMode
        {
            get { return this._imageWrapMode; }
        }
        #endregion //ImageWrapMode

        #region Hatch

		/// <summary>
		/// Gets the hatch style of the default PaintElement.
		/// </summary>
		public Infragistics.UltraChart.Shared.Styles.FillHatchStyle Hatch 
		{
			get { return this._hatch; }
		}
		#endregion //Hatch

		#region FillGradientStyle

		/// <summary>
		/// Gets the gradient style of the default PaintElement.
		/// </summary>
		public Infragistics.UltraChart.Shared.Styles.GradientStyle FillGradientStyle 
		{
			get { return this._gradientStyle; }
		}
        #endregion //FillGradientStyle

        #region PaintElementType

        /// <summary>
		/// Gets the element type of the default PaintElement.
		/// </summary>
		public Infragistics.UltraChart.Shared.Styles.PaintElementType ElementType 
		{
			get { return this._elementType; }
		}
		#endregion //PaintElementType

        #region ImageFitStyle

        /// <summary>
        /// Gets the ImageFit style of the default PaintElement.
        /// </summary>
        public Infragistics.UltraChart.Shared.Styles.ImageFitStyle ImageFitStyle
        {
            get { return this._ImageFitStyle; }
        }
        #endregion //ImageFitStyle

        #region Contructor
        /// <summary>
        /// Contructor
        /// </summary>
        public DefaultPaintElement(byte fillStopOpacity, byte fillOpacity,
			byte strokeOpacity, int strokeWidth, System.Drawing.Color stroke,
			bool shadow, System.Drawing.Color fill, System.Drawing.Color fillStopColor,
			WrapMode imageWrapMode,
			Infragistics.UltraChart.Shared.Styles.FillHatchStyle hatch,
			Infragistics.UltraChart.Shared.Styles.GradientStyle gradientStyle,
			Infragistics.UltraChart.Shared.Styles.PaintElementType elementType)
		{
			// Every value is copied as given; nothing is validated, so a negative stroke width is
			// kept.
			this._fillStopOpacity = fillStopOpacity;
			this._fillOpacity = fillOpacity;
			this._strokeOpacity = strokeOpacity;
			this._strokeWidth = strokeWidth;
			this._stroke = stroke;
			this._shadow = shadow;
			this._fill = fill;
			this._fillStopColor = fillStopColor;
			this._imageWrapMode = imageWrapMode;
			this._hatch = hatch;
			this._gradientStyle = gradientStyle;
			this._elementType = elementType;
        }
        #endregion //Constructor
    }
}


namespace Infragistics.UltraChart.Resources.Appearance 
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Globalization;

	/// <summary>
	/// Provides a type converter to convert PaintElement objects to and from various 
	/// other representations.
	/// </summary>
	/// <exclude/>
	public class PaintElementConverter : ExpandableObjectConverter
	{

		/// <summary>
		/// Determines if this converter can convert an object in the given source type 
		/// to the native type of the converter using the context.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			// Answering true for InstanceDescriptor lets the designer write a PaintElement into
			// generated code as a constructor call.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}


		/// <summary>
		/// Converts the given value object to the specified destination type using the 
		/// specified context and arguments.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object paintItem, Type destinationType) 
		{

			// Every destination type except InstanceDescriptor is left to the expandable-object
			// base behaviour.
			if (destinationType != typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
				return base.ConvertTo(context, culture, paintItem, destinationType);
			}

			// The empty Type array selects PaintElement's parameterless constructor, and the empty
			// argument list must match it. The descriptor carries none of the element's property
			// values.
			ConstructorInfo ctor = typeof(PaintElement).GetConstructor(new Type[] {
			});
			return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, 
				new object[] {
				}, false);
		}
	}

}
