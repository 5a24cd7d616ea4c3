using System;

public partial class ViewContext
{
	public partial class ViewSettings
	{
		private OutlineSettings outline;

		/// <summary>
		/// The master outline's filter choices.
		/// </summary>
		public OutlineSettings Outline
		{
			get
			{
				if (outline == null)
					outline = new OutlineSettings(this);
				return outline;
			}
		}
	}

	/// <summary>
	/// The master outline's filter choices, kept in the settings store (all off until set).
	/// </summary>
	public class OutlineSettings : SettingsBase.SettingsSectionBase
	{
		public OutlineSettings(SettingsBase owner) : base(owner)
		{
		}

		/// <summary>Leaves tasks of the lowest priority range out of the outline.</summary>
		public bool HideLowPriorityTasks
		{
			get { return GetFlag("OutlineHideLowPriorityTasks"); }
			set { Store.SetValue("OutlineHideLowPriorityTasks", value, true); }
		}

		/// <summary>Shows only tasks that have locked tasks under them.</summary>
		public bool ShowLockedTasksOnly
		{
			get { return GetFlag("OutlineShowLockedTasksOnly"); }
			set { Store.SetValue("OutlineShowLockedTasksOnly", value, true); }
		}

		/// <summary>Leaves result areas without visible rows under them out of the outline.</summary>
		public bool HideEmptyResultAreas
		{
			get { return GetFlag("OutlineHideEmptyResultAreas"); }
			set { Store.SetValue("OutlineHideEmptyResultAreas", value, true); }
		}

		private bool GetFlag(string key)
		{
			return Store.KeyExists(key) && Store.GetBool(key);
		}
	}
}
