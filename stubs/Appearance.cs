// Stand-in for the framework's appearance resolution and application styling: appearances merge
// the colours set on them; no style library is loaded, so roles add nothing and there are no view
// styles; there are no OS themes under Mono.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
    /// <summary>The resolved values an element draws with.</summary>
    public struct AppearanceData
    {
        public Color BackColor;
        public Color ForeColor;
        public Color BackColorDisabled;
        public Color BorderColor;
        public Color BorderColor3DBase;
        public Alpha ThemedElementAlpha;
    }

    /// <summary>Which members of <see cref="AppearanceData"/> are still to be resolved.</summary>
    [Flags]
    public enum AppearancePropFlags
    {
        BackColor = 1,
        ForeColor = 2,
        BackColorDisabled = 4,
        BorderColor = 8,
        BorderColor3DBase = 16,
        ThemedElementAlpha = 32
    }

    public enum Alpha
    {
        Default,
        Opaque,
        Transparent
    }

    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum RoleState
    {
        Normal
    }

    /// <summary>Colours set by the program; an empty colour is not set.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public Color BorderColor { get; set; }

        /// <summary>Fills each requested member that is set here and clears its flag.</summary>
        public void MergeData(ref AppearanceData data, ref AppearancePropFlags flags)
        {
            if (0 != (flags & AppearancePropFlags.BackColor) && !this.BackColor.IsEmpty)
            {
                data.BackColor = this.BackColor;
                flags &= ~AppearancePropFlags.BackColor;
            }

            if (0 != (flags & AppearancePropFlags.ForeColor) && !this.ForeColor.IsEmpty)
            {
                data.ForeColor = this.ForeColor;
                flags &= ~AppearancePropFlags.ForeColor;
            }

            if (0 != (flags & AppearancePropFlags.BorderColor) && !this.BorderColor.IsEmpty)
            {
                data.BorderColor = this.BorderColor;
                flags &= ~AppearancePropFlags.BorderColor;
            }
        }
    }

    /// <summary>Operating system themes; Mono draws none.</summary>
    public static class XPThemes
    {
        public static bool ThemesSupported
        {
            get { return false; }
        }

        public static bool IsThemeActive
        {
            get { return false; }
        }

        public static bool AppControlsThemeThemed
        {
            get { return false; }
        }
    }

    /// <summary>A component's roles in the application style library.</summary>
    public class ComponentRole
    {
        private readonly Dictionary<string, UIRole> roles = new Dictionary<string, UIRole>();

        protected ComponentRole(Control control, string componentName)
        {
            this.ComponentName = componentName;
        }

        public string ComponentName { get; private set; }

        /// <summary>The role of the given name, created once.</summary>
        public UIRole GetRole(string roleName)
        {
            UIRole role;
            if (!this.roles.TryGetValue(roleName, out role))
            {
                role = new UIRole();
                this.roles.Add(roleName, role);
            }

            return role;
        }
    }

    /// <summary>Settings that the application style library gives a component.</summary>
    public static class StyleUtilities
    {
        /// <summary>The display style of the role's view style; null while no style library is loaded.</summary>
        public static EmbeddableElementDisplayStyle? ViewStyleToEditorDisplayStyle(ComponentRole role)
        {
            return null;
        }
    }

    /// <summary>The base of the framework's controls.</summary>
    public abstract class UltraControlBase : Control
    {
        private ComponentRole componentRole;

        /// <summary>Created once through <see cref="CreateComponentRole"/>.</summary>
        public ComponentRole ComponentRole
        {
            get
            {
                if (this.componentRole == null)
                    this.componentRole = this.CreateComponentRole();

                return this.componentRole;
            }
        }

        protected virtual ComponentRole CreateComponentRole()
        {
            return null;
        }

        /// <summary>The stand-in has no UseOsThemes setting, so it resolves to its default, true.</summary>
        protected bool UseOsThemesResolved
        {
            get { return true; }
        }
    }
}

namespace Infragistics.Win.AppStyling
{
    /// <summary>A named role of an application style library.</summary>
    public class UIRole
    {
        internal UIRole()
        {
        }

        /// <summary>Adds the role's appearance; no style library is loaded, so it has none.</summary>
        public void ResolveAppearance(ref AppearanceData data, ref AppearancePropFlags flags, RoleState state)
        {
        }
    }
}
