using System;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Enables conditional metadata that inspects an object of the type, and determines whether a member
	/// should or should not be shown. This is useful in conditional editors who need to conditionally
	/// display fields that only belong to different chart types.
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.All)]
	public abstract class ConditionallyBrowsableAttribute : Attribute
	{
		/// <summary>
		/// Check for value equality, useful for more efficiently obtaining metadata.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>True if the objects are a equal</returns>
		public override bool Equals(object obj)
		{
			if( obj == this )     // For issues with reflected casting issues on embbeded instances
				return true;
			ConditionallyBrowsableAttribute bca = obj as ConditionallyBrowsableAttribute;

			if ( bca != null )
			{
				// Reference comparison: comparing with the default instance always counts as a
				// match, whatever this attribute's value is.
				if ( bca == this.DefaultValue )
					return true;

				// Uses object.Equals, which compares boxed values by value, so two separate boxes
				// of equal values are equal here.
				return object.Equals( this.Value, bca.Value );
			}

			return false;
		}

		/// <summary>
		/// Get or Sets the value of the attribute.
		/// </summary>
		public object Value
		{
			get{ return this._value; }

			set { this._value = value; }
		}

		/// <summary>
		/// Hash Code Override.
		/// </summary>         
		public override int GetHashCode()
		{
			// Throws if Value was never set.
			return this.Value.GetHashCode();
		}

		public override bool IsDefaultAttribute() 
		{
			return Equals(this.DefaultValue);
		}
		/// <summary>
		/// Get the default value
		/// </summary>
		public abstract ConditionallyBrowsableAttribute DefaultValue { get; }

		private object _value;
	}

	#region ConditionallyBrowsableAttributeBitwise
	
	/// <summary>
	/// Abstract class enables conditional metadata that inspects an object of the type, and determines whether a 
	/// member should or should not be shown, by comparing the flags of the values bitwise.
	/// </summary>
	public abstract class ConditionallyBrowsableAttributeBitwise : ConditionallyBrowsableAttribute
	{
		public override bool Equals( object obj )
		{
			if( obj == this )     // For issues with reflected casting issues on embbeded instances
				return true;
			ConditionallyBrowsableAttributeBitwise bca = obj as ConditionallyBrowsableAttributeBitwise;

			if ( bca != null )
			{
				if ( bca == this.DefaultValue )
					return true;

				// Matches when the two flag sets share at least one bit, e.g. 0b0101 against
				// 0b0100 gives 4 and matches.
				return ( ( this.BitWiseValue & bca.BitWiseValue ) > 0 );
			}

			return false;
		}
		/// <summary>
		/// Hashes the value, not the bit overlap, so objects equal under Equals can still have
		/// different hash codes.
		/// </summary>
		public override int GetHashCode( ) { return base.GetHashCode();  }

		public int BitWiseValue
		{
			get
			{
				// Only valid when Value holds an int-based enum or an int; other types throw on
				// unboxing.
				return (int)this.Value;
			}
		}
	}
	#endregion ConditionallyBrowsableAttributeBitwise


}
