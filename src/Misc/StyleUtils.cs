using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Resolves the controls' roles and appearances, and caches resolved property values per control.
	/// </summary>
	internal static class StyleUtils
	{
		#region Enums

		/// <summary>
		/// The component types the controls register their roles under.
		/// </summary>
		internal enum ComponentType
		{
			UltraFormattedLinkLabel,
			UltraFormattedTextEditor
		}

		/// <summary>
		/// The roles; each control's main role has its component type's name.
		/// </summary>
		internal enum Role
		{
			UltraFormattedLinkLabel,
			UltraFormattedTextEditor
		}

		internal enum CachedProperty
		{
			DisplayStyle
		}

		#endregion // Enums

		private static readonly ConditionalWeakTable<Control, Dictionary<CachedProperty, object>> cachedPropertyValues =
			new ConditionalWeakTable<Control, Dictionary<CachedProperty, object>>();

		#region Roles and appearances

		/// <summary>
		/// The role named after the control's component type.
		/// </summary>
		internal static UIRole GetMainRole(UltraControlBase control)
		{
			return control.ComponentRole.GetRole(control.ComponentRole.ComponentName);
		}

		/// <summary>
		/// Merges the appearance, then the control's role.
		/// </summary>
		internal static void ResolveAppearance(UltraControlBase control, Appearance appearance, Role role, RoleState state,
			ref AppearanceData appData, ref AppearancePropFlags flags)
		{
			ResolveAppearance(appearance, control.ComponentRole.GetRole(role.ToString()), state, ref appData, ref flags);
		}

		internal static void ResolveAppearance(Appearance appearance, UIRole role, RoleState state,
			ref AppearanceData appData, ref AppearancePropFlags flags)
		{
			if (appearance != null)
				appearance.MergeData(ref appData, ref flags);

			role.ResolveAppearance(ref appData, ref flags, state);
		}

		#endregion // Roles and appearances

		#region Cached property values

		/// <returns>True when a value is cached for the control's property.</returns>
		internal static bool GetCachedPropertyVal(Control control, CachedProperty property, out object value)
		{
			Dictionary<CachedProperty, object> values;
			value = null;
			return cachedPropertyValues.TryGetValue(control, out values) && values.TryGetValue(property, out value);
		}

		/// <summary>
		/// Caches and returns the first of styleValue and controlValue that is set (neither null nor
		/// defaultValue), else resolvedDefault.
		/// </summary>
		internal static object CachePropertyValue(Control control, CachedProperty property,
			object styleValue, object controlValue, object defaultValue, object resolvedDefault)
		{
			object value = resolvedDefault;
			if (IsSet(styleValue, defaultValue))
				value = styleValue;
			else if (IsSet(controlValue, defaultValue))
				value = controlValue;

			cachedPropertyValues.GetOrCreateValue(control)[property] = value;
			return value;
		}

		/// <summary>
		/// Drops the control's cached values, so they are resolved again.
		/// </summary>
		internal static void DirtyCachedPropertyVals(Control control)
		{
			cachedPropertyValues.Remove(control);
		}

		private static bool IsSet(object value, object defaultValue)
		{
			return value != null && !value.Equals(defaultValue);
		}

		#endregion // Cached property values
	}
}
