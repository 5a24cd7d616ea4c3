// Stand-in for the application-styling types of Infragistics.Win.AppStyling (vendor base library, not in the tree): only the members this tree calls.
// No style library is ever loaded here, so roles add nothing to an appearance and the control's own
// settings always decide.
using System;
using System.ComponentModel;

namespace Infragistics.Win.AppStyling
{
	/// <summary>The state an element is drawn in, for style lookup.</summary>
	public enum RoleState
	{
		Normal,
		HotTracked,
		Selected,
		Pressed,
		Disabled,
	}

	/// <summary>Whether the style's values come before or after the control's own settings.</summary>
	public struct ResolutionOrderInfo
	{
		private readonly bool useStyleBefore;
		private readonly bool useControlInfo;
		private readonly bool useStyleAfter;

		public ResolutionOrderInfo( bool useStyleBefore, bool useControlInfo, bool useStyleAfter )
		{
			this.useStyleBefore = useStyleBefore;
			this.useControlInfo = useControlInfo;
			this.useStyleAfter = useStyleAfter;
		}

		/// <summary>Only the control's settings: no style is loaded.</summary>
		public static ResolutionOrderInfo ControlOnly { get { return new ResolutionOrderInfo( false, true, false ); } }

		public bool UseStyleBefore { get { return this.useStyleBefore; } }
		public bool UseControlInfo { get { return this.useControlInfo; } }
		public bool UseStyleAfter { get { return this.useStyleAfter; } }
	}

	/// <summary>A named role of a styled element.</summary>
	public class UIRole
	{
		private readonly string name;

		public UIRole( string name )
		{
			this.name = name;
		}

		public string Name { get { return this.name; } }

		/// <summary>Merges the role's style into the appearance; with no style loaded it leaves it as it is.</summary>
		public void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state )
		{
		}

		/// <summary>A value the style sets for the role (null: the style sets none).</summary>
		public object GetProperty( string propertyName, RoleState state )
		{
			return null;
		}
	}

	/// <summary>The styling role of a component.</summary>
	public class ComponentRole
	{
		private readonly IComponent component;

		public ComponentRole( IComponent component )
		{
			this.component = component;
		}

		public IComponent Component { get { return this.component; } }

		public ResolutionOrderInfo ResolutionOrder { get { return ResolutionOrderInfo.ControlOnly; } }

		/// <summary>The role of a given name; null when no style library defines it.</summary>
		public UIRole GetRole( string roleName )
		{
			return null;
		}
	}

	public static class StyleUtilities
	{
		/// <summary>
		/// Picks the value that applies: the style's value or the control's own, by the resolution order;
		/// a value equal to <paramref name="unsetValue"/> counts as not set; the default comes last.
		/// </summary>
		public static object CalculateResolvedValue( ResolutionOrderInfo order, object styleValue, object controlValue, object unsetValue, object defaultValue )
		{
			bool styleSet = styleValue != null && !Equals( styleValue, unsetValue );
			bool controlSet = controlValue != null && !Equals( controlValue, unsetValue );
			if ( order.UseStyleBefore && styleSet )
				return styleValue;
			if ( order.UseControlInfo && controlSet )
				return controlValue;
			if ( order.UseStyleAfter && styleSet )
				return styleValue;
			return defaultValue;
		}
	}
}
