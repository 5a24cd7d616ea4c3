using System;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Base class for all classes that can be located in a ChartAppearance class. 
	/// </summary>
	public abstract class AppearanceHelper : ChartAppearance
	{
		#region Private Members

		/// <summary>
		/// Holds a reference to the parent appearance
		/// </summary>
		protected ChartAppearance		parentAppearance;

		/// <summary>
		/// Name of the property in the parent appearance class be updated
		/// </summary>
		protected string				appearanceProperty;

		#endregion

		#region Public Properties
		/// <summary>
		/// Gets the reference to the the parent appearance class
		/// </summary>
		/// <returns>ChartAppearance derived object</returns>
		public ChartAppearance GetParentAppearance()
		{
			// May be null when the object was made with the parameterless constructor or never
			// given a parent.
			return this.parentAppearance;
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Constructs the appearance object
		/// </summary>
		public AppearanceHelper() 
		{
			// The default parent is set to null
			this.Initialize( null, "" );
		}

		/// <summary>
		/// Initializes the parent and the associated property name of the appearance object
		/// </summary>
		/// <param name="parent">Reference to the parent of this object</param>
		/// <param name="propertyName">Name of the proerty in the parent object to be updated</param>
		public void Initialize( ChartAppearance parent, string propertyName )
		{
			// Set the starting value of our local variables
			this.parentAppearance = parent;
			// The default constructor stores an empty name; UpdateParentProperty would then look
			// up a property named "" on the parent.
			this.appearanceProperty = propertyName;
		}


		/// <summary>
		/// Constructs the appearance object
		/// </summary>
		/// <param name="parent">Reference to the parent of this object</param>
		/// <param name="propertyName">Name of the proerty in the parent object to be updated</param>
		public AppearanceHelper( ChartAppearance parent, string propertyName )
		{
			// This constructor does not pass a component to the base class.
			Initialize( parent, propertyName );
		}

		/// <summary>
		/// Constructs the appearance object
		/// </summary>
		/// <param name="parent">Reference to the parent of this object</param>
		/// <param name="propertyName">Name of the proerty in the parent object to be updated</param>
		/// <param name="component">The IChartcomponent that it is attached too</param>
		public AppearanceHelper( ChartAppearance parent, string propertyName, IChartComponent component ) : base( component )
		{
			Initialize( parent, propertyName );
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Sets a new paret for this appearance object.
		/// </summary>
		/// <param name="parent">The new reference to the parent of this object</param>
		public void SetParentAppearance( ChartAppearance parent )
		{
			// Set the new value for the parent appearance
			this.parentAppearance = parent;
		}

		/// <summary>
		/// Sets the name of the appearance to be associated with the parent
		/// </summary>
		/// <param name="propertyName">New name of the property to be associated with this object</param>
		/// <exception cref="ArgumentNullException">If the property passed in is a null value</exception>
		public void SetParentProperty( string propertyName )
		{
			// If the passed in property name is not a null (invalid) value
			if ( propertyName != null )
				this.appearanceProperty = propertyName;
			else
				throw new ArgumentNullException("propertyName", string.Format(SR.GetString("SR_203"), "SetParentProperty"));
		}

		#endregion

		#region Internal Methods
		
		/// <summary>
		/// Identifies that the associated client object should be updated through reflection
		/// </summary>
		/// <returns>True if the object was marked for update</returns>
		/// <exception cref="System.Reflection.AmbiguousMatchException">If there appear to be two identical properties</exception>
		/// <exception cref="ArgumentNullException">If the property name passed in was null</exception>
		/// <exception cref="ArgumentException">If the proper type could not be used to update the client</exception>
		internal bool UpdateParentProperty()
		{
			// If we shouldn't update, then exit
			if ( this.noUpdate == true )
				return true;

			// Check to see if there is a parent to mark dirty
			if ( this.parentAppearance != null )
			{
				// Set the default value of the proterty to be a null value
				System.Reflection.PropertyInfo info = null;

				// The property is looked up by name on the parent's runtime type, so renaming that
				// property without updating appearanceProperty breaks the update.
				try
				{
					// Attempt to the get pointer to the element in the parent that is associated with this appearance class
					info = this.parentAppearance.GetType().GetProperty( this.appearanceProperty );
				}
				catch ( ArgumentNullException )
				{
					// throw a new exception indicating why this happened
					throw new ArgumentNullException( "appearanceProperty", SR.GetString("SR_204") );
				}
				catch ( System.Reflection.AmbiguousMatchException e3 )
				{
					// throw a new exception indicating why this happened
					throw new System.Reflection.AmbiguousMatchException( string.Format( SR.GetString("SR_205"), this.appearanceProperty, parentAppearance.GetType().Name ), e3 );
				}

				// If the info item is not a null value
				if ( info != null )
				{
					// The helper assigns itself back to the parent's property, so that property
					// must accept this object's type; a mismatch surfaces as the rethrown
					// ArgumentException.
					try
					{
						// Attempt to set the parent property with this object's value

						info.SetValue( this.parentAppearance, this, null );
					}
					catch( ArgumentException )
					{
						// throw a new exception indicating why this happened
						throw new ArgumentException( string.Format( SR.GetString("SR_206"), this.appearanceProperty ), "appearanceProperty" );
					}

					// Return so indicating so
					return true;
				}
			} // Else if there was no parent but there is still a chart
			else if ( ChartComponent != null )
			{
				// mark the component dirty
				ChartComponent.Invalidate( CacheLevel.LayerLevelCache );
			}

			// Return that there was no update because the parent isn't set
			return false;
		}
		#endregion
	}
}
