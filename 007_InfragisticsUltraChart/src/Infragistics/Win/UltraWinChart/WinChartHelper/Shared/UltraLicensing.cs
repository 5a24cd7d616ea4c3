// Stand-in for the chart's licensing classes of the vendor's licensing helper (ProductType, UltraProductInfoBase,
// UltraProductInfo, UltraLicenseBaseAttribute, UltraLicense, IUltraLicensedComponent, UltraLicenseProvider; not in
// the tree). The provider ships no key: it grants a licence only when the licence context in force holds a saved key
// for the type, which only a test's own code sets.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinChart.WinChartHelper.Shared
{
	/// <summary>Kind of product a licence belongs to.</summary>
	public enum ProductType
	{
		WinFormsComponent,
	}

	/// <summary>Describes a product the component can be licensed with.</summary>
	public abstract class UltraProductInfoBase
	{
		protected UltraProductInfoBase(string productName, ProductType type, byte majorVersion, byte minorVersion)
		{
			this.ProductName = productName;
			this.Type = type;
			this.MajorVersion = majorVersion;
			this.MinorVersion = minorVersion;
		}

		public string ProductName { get; }
		public ProductType Type { get; }
		public byte MajorVersion { get; }
		public byte MinorVersion { get; }
	}

	/// <summary>A product with its registry folder, product code and id.</summary>
	public class UltraProductInfo : UltraProductInfoBase
	{
		public UltraProductInfo(string productName, string registryFolder, string productCode, Guid productId, bool isSuite, ProductType type, byte majorVersion, byte minorVersion)
			: base(productName, type, majorVersion, minorVersion)
		{
			this.RegistryFolder = registryFolder;
			this.ProductCode = productCode;
			this.ProductId = productId;
			this.IsSuite = isSuite;
		}

		public string RegistryFolder { get; }
		public string ProductCode { get; }
		public Guid ProductId { get; }
		public bool IsSuite { get; }
	}

	/// <summary>Names the component and the products it can be licensed with.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public abstract class UltraLicenseBaseAttribute : Attribute
	{
		protected UltraLicenseBaseAttribute(string componentName)
		{
			this.ComponentName = componentName;
		}

		public string ComponentName { get; }

		public abstract UltraProductInfoBase[] LicensedWithProducts { get; }
	}

	/// <summary>The licence granted to a component.</summary>
	public class UltraLicense : License
	{
		private readonly string key;

		public UltraLicense(Type type, string key)
		{
			this.LicensedType = type;
			this.key = key;
		}

		public Type LicensedType { get; }

		public override string LicenseKey => this.key;

		public override void Dispose()
		{
		}
	}

	/// <summary>A component that carries the licence it was granted.</summary>
	public interface IUltraLicensedComponent
	{
		UltraLicense License { get; }
	}

	/// <summary>
	/// Grants a licence only when the licence context in force holds a saved key for the type;
	/// ships no key and grants nothing by itself.
	/// </summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			string key = context != null ? context.GetSavedLicenseKey(type, null) : null;
			if (key != null)
				return new UltraLicense(type, key);
			if (allowExceptions)
				throw new LicenseException(type, instance, "No licence key is saved for " + type.FullName + " in the licence context in force.");
			return null;
		}
	}
}
