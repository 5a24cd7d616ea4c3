using System;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Same pattern as BrowsableFieldAttribute but for any member; the default is browsable.
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.All)]
	public class CompositeChartBrowsableAttribute : Attribute
	{
		private bool browsable = true;

		/// <summary>
		/// Construct the attribute
		/// </summary>
		/// <param name="browsable">True to allow viewing in the designer.</param>
		public CompositeChartBrowsableAttribute( bool browsable )
		{
			this.browsable = browsable;
		}

		/// <summary>
		/// Check for value equality, useful for efficiently obtaining metadata.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>True if objects ar a equal</returns>
		public override bool Equals(object obj)
		{
			if( obj == this )     // For issues with reflected casting issues on embbeded instances
				return true;
			CompositeChartBrowsableAttribute bca = obj as CompositeChartBrowsableAttribute;
			// Equality depends only on the Browsable flag.
			return ( ( bca != null )  && 
				( bca.Browsable == this.Browsable ) );
		}

		/// <summary>
		/// Since we implement Equals, override GetHashCode too as is recommended.
		/// </summary>
		/// <returns>Hash Code</returns>
		public override int GetHashCode()
		{
			return browsable.GetHashCode();;
		}

		/// <summary>
		/// Determine whether or not the value is a default setting.
		/// </summary>
		/// <returns>True if the Browsable value is equal to the default</returns>
		public override bool IsDefaultAttribute() 
		{
			return Equals(Default);
		}
		/// <summary>
		/// Get the value for editor browsing.
		/// </summary>
		public bool Browsable
		{
			get { return browsable; }
		}

		static CompositeChartBrowsableAttribute _Default;
		static CompositeChartBrowsableAttribute _No;
		static CompositeChartBrowsableAttribute _Yes;

		static CompositeChartBrowsableAttribute()
		{
			_Yes = new CompositeChartBrowsableAttribute( true );
			_No = new CompositeChartBrowsableAttribute( false );
			_Default = Yes;
		}

		/// <summary>
		/// Specifies that a member is browsable in the editor.
		/// </summary>
		public static CompositeChartBrowsableAttribute Default
		{
			get { return _Default; }
		}

		/// <summary>
		/// Specifies that the decorated member is not browsable in the editor.
		/// </summary>
		public static CompositeChartBrowsableAttribute No
		{
			get { return _No; }
		}

		/// <summary>
		/// Specifies that as member is browsable in the editor.
		/// </summary>
		public static CompositeChartBrowsableAttribute Yes
		{
			get { return _Yes; }
		}
	}
}
