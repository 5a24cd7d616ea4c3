using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using Infragistics.Win;
namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// This class is used to convert data to a ChartSeries.DataSource
	/// </summary>
	public class SeriesDataSourceConverter : ReferenceConverter
	{
		/// <summary>
		/// Initializes a new <b>SeriesDataSourceConverter</b> class.
		/// </summary>
		public SeriesDataSourceConverter()
			: base(typeof(IListSource))
		{
		}
		/// <summary>
		/// Returns a collection of standard values for the data type this validator is designed for.
		/// </summary>
		/// <param name="context">An System.ComponentModel.ITypeDescriptorContext that provides a format context that can be used to extract additional information about the environment from which this converter is invoked. This parameter or properties of this parameter can be a null reference (Nothing in Visual Basic).</param>
		/// <returns>A System.ComponentModel.TypeConverter.StandardValuesCollection containing a standard set of valid values, or a null reference (Nothing in Visual Basic) if the data type does not support a standard set of values.</returns>
		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Get the collection of all the standard values
			//
			System.ComponentModel.TypeConverter.StandardValuesCollection components = base.GetStandardValues(context);
			// Only DataTable instances from the base list are copied here. Other IListSource
			// components, such as DataSets, are left out.
			ArrayList objects = new ArrayList();

			// Convert all the components that are DataTables
			//
			foreach (object obj in components)
			{
				// The type check skips null entries in the base list.
				if (obj is DataTable)
				{
					objects.Add(obj);
				}
			}

			// Return a collection of the DataTable components
			//
			return new System.ComponentModel.TypeConverter.StandardValuesCollection(objects);
		}
		/// <summary>
		/// Returns whether the collection of standard values returned can take a user friendly name.
		/// </summary>
		/// <param name="context">A System.ComponentModel.ITypeDescriptorContext that can designates the context.</param>
		/// <returns>true</returns>
		public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Returning true makes the list exclusive, so the property grid offers only these
			// tables and disallows free text.
			return true;
		}
		/// <summary>
		/// Returns whether this converter can provide a collection of standard values for the data type it was designed for when using the specified context.
		/// </summary>
		/// <param name="context">An System.ComponentModel.ITypeDescriptorContext context that may be used to determine the environment where the converter is running.</param>
		/// <returns>true</returns>
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Returning true makes the property grid show a drop-down of the filtered tables.
			return true;
		}
	}
	/// <summary>
	/// The marker applies to any target except generic parameters. It says whether a property is
	/// shown in the web host.
	/// </summary>
	[AttributeUsage(AttributeTargets.All & ~AttributeTargets.GenericParameter)]
	public class WebBrowsableAttribute : Attribute
	{
		// Fields
		private bool browsable;

		// Methods
		public WebBrowsableAttribute(bool browsable)
		{
			// The first assignment is immediately overwritten, so the constructor argument alone
			// decides the value.
			this.browsable = true;
			this.browsable = browsable;
		}
		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			WebBrowsableAttribute attribute = obj as WebBrowsableAttribute;
			// Two attributes are equal when both are this type and share the same flag. Null or
			// other types give false.
			return ((attribute != null) && (attribute.Browsable == this.browsable));
		}
		public override int GetHashCode()
		{
			// The hash follows the flag, so equal attributes hash alike as Equals requires.
			return this.browsable.GetHashCode();
		}
		public override bool IsDefaultAttribute()
		{
			// The default is Yes, so only a true flag counts as the default attribute.
			return this.Equals(Default);
		}

		// Properties
		public bool Browsable
		{
			get
			{
				return this.browsable;
			}
		}
		public static WebBrowsableAttribute Default
		{
			get
			{
				return _Default;
			}
		}
		public static WebBrowsableAttribute No
		{
			get
			{
				return _No;
			}
		}
		public static WebBrowsableAttribute Yes
		{
			get
			{
				return _Yes;
			}
		}

		// Fields
		private static WebBrowsableAttribute _Default;
		private static WebBrowsableAttribute _No;
		private static WebBrowsableAttribute _Yes;

		// Methods
		static WebBrowsableAttribute()
		{
			_Yes = new WebBrowsableAttribute(true);
			_No = new WebBrowsableAttribute(false);
			// Default must be assigned after _Yes. The Yes getter would return null before then.
			_Default = Yes;
		}
	}
	/// <summary>
	/// This marks whether a property is shown in the chart wizard, following the same pattern as
	/// the web marker.
	/// </summary>
	[AttributeUsage(AttributeTargets.All & ~AttributeTargets.GenericParameter)]
	public class WizardBrowsableAttribute : Attribute
	{
		// Fields
		private bool browsable;

		// Methods
		public WizardBrowsableAttribute(bool browsable)
		{
			this.browsable = true;
			this.browsable = browsable;
		}
		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			WizardBrowsableAttribute attribute = obj as WizardBrowsableAttribute;
			// Equality depends on the type and the flag only.
			return ((attribute != null) && (attribute.Browsable == this.browsable));
		}
		public override int GetHashCode()
		{
			return this.browsable.GetHashCode();
		}
		public override bool IsDefaultAttribute()
		{
			// The default means browsable, so a false flag makes the attribute non-default.
			return this.Equals(Default);
		}

		// Properties
		public bool Browsable
		{
			get
			{
				return this.browsable;
			}
		}
		public static WizardBrowsableAttribute Default
		{
			get
			{
				return _Default;
			}
		}
		public static WizardBrowsableAttribute No
		{
			get
			{
				return _No;
			}
		}
		public static WizardBrowsableAttribute Yes
		{
			get
			{
				return _Yes;
			}
		}

		// Fields
		private static WizardBrowsableAttribute _Default;
		private static WizardBrowsableAttribute _No;
		private static WizardBrowsableAttribute _Yes;

		// Methods
		static WizardBrowsableAttribute()
		{
			_Yes = new WizardBrowsableAttribute(true);
			_No = new WizardBrowsableAttribute(false);
			// This relies on _Yes being created on the line above.
			_Default = Yes;
		}
	}
	/// <summary>
	/// This marks whether a property is shown in the Windows Forms host.
	/// </summary>
	[AttributeUsage(AttributeTargets.All & ~AttributeTargets.GenericParameter)]
	public class WinBrowsableAttribute : Attribute
	{
		// Fields
		private bool browsable;

		// Methods
		public WinBrowsableAttribute(bool browsable)
		{
			this.browsable = true;
			this.browsable = browsable;
		}
		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			WinBrowsableAttribute attribute = obj as WinBrowsableAttribute;
			// Equality depends on the type and the flag only.
			return ((attribute != null) && (attribute.Browsable == this.browsable));
		}
		public override int GetHashCode()
		{
			return this.browsable.GetHashCode();
		}
		public override bool IsDefaultAttribute()
		{
			return this.Equals(Default);
		}

		// Properties
		public bool Browsable
		{
			get
			{
				return this.browsable;
			}
		}
		public static WinBrowsableAttribute Default
		{
			get
			{
				return _Default;
			}
		}
		public static WinBrowsableAttribute No
		{
			get
			{
				return _No;
			}
		}
		public static WinBrowsableAttribute Yes
		{
			get
			{
				return _Yes;
			}
		}

		// Fields
		private static WinBrowsableAttribute _Default;
		private static WinBrowsableAttribute _No;
		private static WinBrowsableAttribute _Yes;

		// Methods
		static WinBrowsableAttribute()
		{
			_Yes = new WinBrowsableAttribute(true);
			_No = new WinBrowsableAttribute(false);
			// The order matters: _Yes must exist before Default reads it.
			_Default = Yes;
		}
	}
}
