#pragma warning disable 1591
/// <summary>
///   A strongly-typed resource class, for looking up localized unit names.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class UnitNameStrings {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal UnitNameStrings() {
    }
}
#pragma warning restore 1591
