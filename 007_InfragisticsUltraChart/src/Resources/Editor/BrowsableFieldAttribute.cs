#region using
using System;
#endregion using
namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	///  Indicates whether the field value is browsable.
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.Field)]
	public class BrowsableFieldAttribute : Attribute
	{
		private bool browsable = true;

		/// <summary>
		/// Construct the attribute
		/// </summary>
		/// <param name="browsable">True to allow the field to be browsed.</param>
		public BrowsableFieldAttribute( bool browsable )
		{
			this.browsable = browsable;
		}

		/// <summary>
		/// Check for value equality, useful for efficiently obtaining metadata.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>True if objects are a equal</returns>
		public override bool Equals(object obj)
		{
			if( obj == this )     // For issues with reflected casting issues on embbeded instances
				return true;
			BrowsableFieldAttribute bf = obj as BrowsableFieldAttribute;
			// Equality depends only on the Browsable flag, so any two instances with the same flag
			// compare equal.
			return ( ( bf != null ) &&
				( bf.Browsable == this.Browsable ) );
		}

		/// <summary>
		/// Since we implement Equals, override GetHashCode too as is recommended.
		/// </summary>
		/// <returns>Hash Code</returns>
		public override int GetHashCode()
		{
			return browsable.GetHashCode();
		}

		/// <summary>
		/// Determine whether or not the value is a default setting.
		/// </summary>
		/// <returns>True if the Browsable value is equal to the default</returns>
		public override bool IsDefaultAttribute() 
		{
			// The default is Yes, so an attribute built with true counts as default and is treated
			// as absent in metadata comparisons.
			return Equals(Default);
		}
		/// <summary>
		/// Get the value for editor browsing.
		/// </summary>
		public bool Browsable
		{
			get { return browsable; }
		}

		private static BrowsableFieldAttribute _Default;
		private static BrowsableFieldAttribute _No;
		private static BrowsableFieldAttribute _Yes;
		
		/// <summary>
		/// The shared instances are built here so that Default can point at the same object as Yes.
		/// </summary>
		static BrowsableFieldAttribute()
		{
			_Yes = new BrowsableFieldAttribute( true );
			_No = new BrowsableFieldAttribute( false );
			// Uses the Yes property, which is safe because _Yes was already assigned above.
			_Default = Yes;
		}

		/// <summary>
		/// Specifies whether the field is browsable. or not
		/// </summary>
		public static BrowsableFieldAttribute Default
		{
			get { return _Default; }
		}

		/// <summary>
		/// Specifies whether the field is not browsable. or not
		/// </summary>
		public static BrowsableFieldAttribute No
		{
			get { return _No; }
		}

		/// <summary>
		/// Specifies whether  the field is browsable or not
		/// </summary>
		public static BrowsableFieldAttribute Yes
		{
			get { return _Yes; }
		}
	}
}
