using System;

public partial class ViewContext
{
	public partial class ViewSettings
	{
		private ResourceOptionsSettings resourceOptions;

		/// <summary>The choices of the weekly planning wizard's resource page, kept from one opening to the next.</summary>
		public ResourceOptionsSettings ResourceOptions
		{
			get
			{
				if (resourceOptions == null)
					resourceOptions = new ResourceOptionsSettings(this);
				return resourceOptions;
			}
		}
	}

	/// <summary>
	/// The choices of the resource page: which tasks it lists - those of the work resource, those of
	/// the personal resource (both on until set), and tasks no resource is assigned to (off until set).
	/// </summary>
	public class ResourceOptionsSettings : SettingsBase.SettingsSectionBase
	{
		public ResourceOptionsSettings(SettingsBase owner) : base(owner)
		{
		}

		public bool ShowWorkResources
		{
			get { return GetFlag("ResourceOptionsShowWorkResources", true); }
			set { Store.SetValue("ResourceOptionsShowWorkResources", value, true); }
		}

		public bool ShowPersonalResources
		{
			get { return GetFlag("ResourceOptionsShowPersonalResources", true); }
			set { Store.SetValue("ResourceOptionsShowPersonalResources", value, true); }
		}

		public bool ShowUnassigned
		{
			get { return GetFlag("ResourceOptionsShowUnassigned", false); }
			set { Store.SetValue("ResourceOptionsShowUnassigned", value, true); }
		}

		private bool GetFlag(string key, bool unset)
		{
			return Store.KeyExists(key) ? Store.GetBool(key) : unset;
		}
	}
}
