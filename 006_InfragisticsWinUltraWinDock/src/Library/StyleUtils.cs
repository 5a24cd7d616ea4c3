// Style lookups of the dock library: the roles of the dock manager's elements and a per-manager cache of
// resolved property values. No style library is loaded in this tree, so the component role's resolution
// order lets the manager's own settings decide.
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinDock
{
	internal static class StyleUtils
	{
		/// <summary>The styled roles of the dock manager's elements.</summary>
		internal enum Role
		{
			DockMgrSplitter,
			DockAreaSplitter,
			GroupPaneSplitter,
			FlyoutPaneSplitter,
			UnpinnedTabArea,
			PaneCaptionButton,
			PaneCaptionButtonClose,
			PaneCaptionButtonMax,
			PaneCaptionButtonMin,
			PaneCaptionButtonRestore,
			PaneCaptionButtonPin,
			PaneCaptionButtonUnpin,
			PaneCaptionButtonMenu,
			NavigatorItemArea,
			NavigatorItem,
			NavigatorScrollButtonItem,
		}

		/// <summary>The splitter roles with their orientation.</summary>
		internal enum SplitterRole
		{
			DockAreaSplitterHorz,
			DockAreaSplitterVert,
			GroupPaneSplitterHorz,
			GroupPaneSplitterVert,
			FlyoutPaneSplitterHorz,
			FlyoutPaneSplitterVert,
		}

		/// <summary>Resolved values kept in the cache.</summary>
		internal enum CachedProperty
		{
			BorderUnpinnedTabArea,
			BorderDockAreaSplitter,
			BorderGroupPaneSplitter,
			BorderFlyoutSplitter,
			ButtonStyleCaptionButton,
		}

		/// <summary>Resolved values of the manager's own style-able properties.</summary>
		internal enum CustomProperty
		{
			WindowStyle,
			CaptionStyle,
			UnpinnedTabStyle,
			VerticalCaptionGrabHandleHeight,
			HorizontalCaptionGrabHandleWidth,
		}

		private static readonly ConditionalWeakTable<UltraDockManager, Hashtable> caches = new ConditionalWeakTable<UltraDockManager, Hashtable>();

		private static Hashtable Cache( UltraDockManager manager )
		{
			return caches.GetValue( manager, m => new Hashtable() );
		}

		internal static bool GetCachedPropertyVal( UltraDockManager manager, Enum property, out object value )
		{
			Hashtable cache = Cache( manager );
			value = cache[ property ];
			return cache.ContainsKey( property );
		}

		/// <summary>Forgets every resolved value (after a style or setting change).</summary>
		internal static void DirtyCachedPropertyVals( UltraDockManager manager )
		{
			Cache( manager ).Clear();
		}

		internal static object CachePropertyValue( UltraDockManager manager, Enum property, object controlValue, object unsetValue, object defaultValue )
		{
			return CachePropertyValue( manager, property, null, controlValue, unsetValue, defaultValue );
		}

		/// <summary>Resolves a value from the style's and the control's values, caches and returns it.</summary>
		internal static object CachePropertyValue( UltraDockManager manager, Enum property, object styleValue, object controlValue, object unsetValue, object defaultValue )
		{
			object value = StyleUtilities.CalculateResolvedValue( manager.ComponentRole.ResolutionOrder, styleValue, controlValue, unsetValue, defaultValue );
			Cache( manager )[ property ] = value;
			return value;
		}

		internal static object CacheBorderStylePropertyValue( UltraDockManager manager, Enum property, Role role, UIElementBorderStyle controlValue, UIElementBorderStyle defaultValue )
		{
			return CachePropertyValue( manager, property, GetRoleBorderStyle( manager, role ), controlValue, UIElementBorderStyle.Default, defaultValue );
		}

		internal static object CacheButtonStylePropertyValue( UltraDockManager manager, Enum property, Role role, UIElementButtonStyle controlValue, UIElementButtonStyle defaultValue )
		{
			object styleValue = GetRole( manager, role ).GetProperty( "ButtonStyle", RoleState.Normal );
			return CachePropertyValue( manager, property, styleValue, controlValue, UIElementButtonStyle.Default, defaultValue );
		}

		/// <summary>The border style a role's style sets (Default when it sets none).</summary>
		internal static object GetRoleBorderStyle( UltraDockManager manager, Role role )
		{
			object value = GetRole( manager, role ).GetProperty( "BorderStyle", RoleState.Normal );
			return value ?? UIElementBorderStyle.Default;
		}

		/// <summary>The window style the component's style sets (Default when it sets none).</summary>
		internal static object GetWindowStyle( UltraDockManager manager, CustomProperty property )
		{
			object value = GetRole( manager, Role.DockMgrSplitter ).GetProperty( property.ToString(), RoleState.Normal );
			return value ?? WindowStyle.Default;
		}

		internal static UIRole GetRole( UltraDockManager manager, Role role )
		{
			return manager.ComponentRole.GetRole( role.ToString() ) ?? new UIRole( role.ToString() );
		}

		internal static UIRole GetRole( UltraDockManager manager, Role role, out ResolutionOrderInfo order )
		{
			order = manager.ComponentRole.ResolutionOrder;
			return GetRole( manager, role );
		}

		internal static UIRole GetRole( UltraDockManager manager, SplitterRole role, out ResolutionOrderInfo order )
		{
			Role baseRole;
			switch ( role )
			{
				case SplitterRole.GroupPaneSplitterHorz:
				case SplitterRole.GroupPaneSplitterVert:
					baseRole = Role.GroupPaneSplitter;
					break;
				case SplitterRole.FlyoutPaneSplitterHorz:
				case SplitterRole.FlyoutPaneSplitterVert:
					baseRole = Role.FlyoutPaneSplitter;
					break;
				default:
					baseRole = Role.DockAreaSplitter;
					break;
			}
			return GetRole( manager, baseRole, out order );
		}

		internal static UIRole GetRole( UnpinnedTabArea tabArea, out ResolutionOrderInfo order )
		{
			UltraDockManager manager = tabArea.Owner;
			if ( manager == null )
			{
				order = ResolutionOrderInfo.ControlOnly;
				return new UIRole( Role.UnpinnedTabArea.ToString() );
			}
			return GetRole( manager, Role.UnpinnedTabArea, out order );
		}
	}
}
