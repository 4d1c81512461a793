[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[System.Diagnostics.DebuggerNonUserCode]
internal sealed class ResourceStrings {
    private static System.Resources.ResourceManager resourceMan;
    
    private static System.Globalization.CultureInfo resourceCulture;
    
    internal ResourceStrings() {
    }
    
    internal static System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(StringLookup.LookupString(-939110942), typeof(ResourceStrings).Assembly);
            resourceMan = manager;
        }
        return resourceMan;
    }
    
    internal static System.Globalization.CultureInfo GetResourceCulture() {
        return resourceCulture;
    }
    
    internal static void SetResourceCulture(System.Globalization.CultureInfo culture) {
        resourceCulture = culture;
    }
    
    internal static string GetText01() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939111025), resourceCulture);
    }
    
    internal static string GetText02() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110982), resourceCulture);
    }
    
    internal static string GetText03() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110998), resourceCulture);
    }
    
    internal static string GetText04() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110819), resourceCulture);
    }
    
    internal static string GetText05() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110835), resourceCulture);
    }
    
    internal static string GetText06() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110814), resourceCulture);
    }
    
    internal static string GetText07() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110888), resourceCulture);
    }
    
    internal static string GetText08() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110902), resourceCulture);
    }
    
    internal static string GetText09() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110876), resourceCulture);
    }
    
    internal static string GetText10() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110690), resourceCulture);
    }
    
    internal static string GetText11() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110667), resourceCulture);
    }
    
    internal static string GetText12() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110676), resourceCulture);
    }
    
    internal static string GetText13() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110783), resourceCulture);
    }
    
    internal static string GetText14() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110731), resourceCulture);
    }
    
    internal static string GetText15() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110744), resourceCulture);
    }
    
    internal static string GetText16() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110563), resourceCulture);
    }
    
    internal static string GetText17() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110580), resourceCulture);
    }
    
    internal static string GetText18() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110530), resourceCulture);
    }
    
    internal static string GetText19() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110637), resourceCulture);
    }
    
    internal static string GetText20() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110641), resourceCulture);
    }
    
    internal static string GetText21() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110619), resourceCulture);
    }
    
    internal static string GetText22() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110433), resourceCulture);
    }
    
    internal static string GetText23() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110452), resourceCulture);
    }
    
    internal static string GetText24() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110408), resourceCulture);
    }
    
    internal static string GetText25() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110417), resourceCulture);
    }
    
    internal static string GetText26() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110508), resourceCulture);
    }
    
    internal static string GetText27() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110519), resourceCulture);
    }
    
    internal static string GetText28() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110466), resourceCulture);
    }
    
    internal static string GetText29() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110483), resourceCulture);
    }
    
    internal static string GetText30() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110307), resourceCulture);
    }
    
    internal static string GetText31() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110282), resourceCulture);
    }
    
    internal static string GetText32() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110381), resourceCulture);
    }
    
    internal static string GetText33() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110389), resourceCulture);
    }
    
    internal static string GetText34() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110342), resourceCulture);
    }
    
    internal static string GetText35() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110358), resourceCulture);
    }
    
    internal static string GetText36() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110202), resourceCulture);
    }
    
    internal static string GetText37() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110147), resourceCulture);
    }
    
    internal static string GetText38() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110249), resourceCulture);
    }
    
    internal static string GetText39() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110262), resourceCulture);
    }
    
    internal static string GetText40() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110216), resourceCulture);
    }
    
    internal static string GetText41() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110227), resourceCulture);
    }
    
    internal static string GetText42() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110079), resourceCulture);
    }
    
    internal static string GetText43() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110024), resourceCulture);
    }
    
    internal static string GetText44() {
        return GetResourceManager().GetString(StringLookup.LookupString(-939110035), resourceCulture);
    }
}
