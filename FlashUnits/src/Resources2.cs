using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class Resources2
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal Resources2()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(Resources2.resourceMan, null))
        {
            ResourceManager resourceManager = new ResourceManager(StringLookup.LookupString(-939106941), typeof(Resources2).Assembly);
            Resources2.resourceMan = resourceManager;
        }
        return Resources2.resourceMan;
    }

    internal static CultureInfo GetCulture()
    {
        return Resources2.resourceCulture;
    }

    internal static void SetCulture(CultureInfo value)
    {
        Resources2.resourceCulture = value;
    }

    internal static Bitmap GetBitmap01()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106898), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap02()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106726), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap03()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106746), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap04()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106697), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap05()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106714), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetCloseButtonImage()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106799), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap07()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106787), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap08()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106801), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap09()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106758), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap10()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106774), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap11()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106607), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap12()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106594), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap13()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106609), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap14()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106572), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap15()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106589), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap16()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106584), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap17()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106662), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap18()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106681), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap19()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106640), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap20()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106628), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap21()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106479), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap22()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106485), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap23()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106448), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap24()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106461), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap25()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106455), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static string GetStringResource()
    {
        return Resources2.GetResourceManager().GetString(StringLookup.LookupString(-939106534), Resources2.resourceCulture);
    }

    internal static Bitmap GetBitmap26()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106550), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap27()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106507), Resources2.resourceCulture);
        return (Bitmap)@object;
    }

    internal static Bitmap GetBitmap28()
    {
        object @object = Resources2.GetResourceManager().GetObject(StringLookup.LookupString(-939106521), Resources2.resourceCulture);
        return (Bitmap)@object;
    }
}
