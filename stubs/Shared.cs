// Stand-in for the framework's Infragistics.Shared licensing and design-time attributes: no licence
// file ships and no key is made, so the provider always refuses.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;

namespace Infragistics.Shared
{
    /// <summary>A licence granted by <see cref="UltraLicenseProvider"/>; the stand-in never grants one.</summary>
    public abstract class UltraLicense : License
    {
    }

    /// <summary>Names the product a component is licensed under.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UltraLicenseAttribute : Attribute
    {
        public UltraLicenseAttribute(string productName)
        {
        }
    }

    /// <summary>Always refuses: no licence file ships with the stand-in.</summary>
    public class UltraLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            throw new FileNotFoundException("No licence file for " + type.FullName);
        }
    }

    /// <summary>A component that holds the licence it was granted.</summary>
    public interface IUltraLicensedComponent
    {
        UltraLicense License { get; }
    }

    /// <summary>A description given by its resource key.</summary>
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string key) : base(key)
        {
        }
    }

    /// <summary>A category given by its resource key.</summary>
    public class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string key) : base(key)
        {
        }
    }

    /// <summary>The designer's About property editor.</summary>
    public class AboutDialogEditor : UITypeEditor
    {
    }
}
