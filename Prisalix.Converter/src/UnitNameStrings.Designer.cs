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
    
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("UnitNameStrings", typeof(UnitNameStrings).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }
    
    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Millimetre.
    /// </summary>
    internal static string MillimetreName {
        get {
            return ResourceManager.GetString("MillimetreName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Decimetre.
    /// </summary>
    internal static string DecimetreName {
        get {
            return ResourceManager.GetString("DecimetreName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Centimetre.
    /// </summary>
    internal static string CentimetreName {
        get {
            return ResourceManager.GetString("CentimetreName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Metre.
    /// </summary>
    internal static string MetreName {
        get {
            return ResourceManager.GetString("MetreName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Decametre.
    /// </summary>
    internal static string DikametreName {
        get {
            return ResourceManager.GetString("DikametreName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Dekadecimetre.
    /// </summary>
    internal static string DekadecimetreName {
        get {
            return ResourceManager.GetString("DekadecimetreName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Kilometre.
    /// </summary>
    internal static string KilometreName {
        get {
            return ResourceManager.GetString("KilometreName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Hectometre.
    /// </summary>
    internal static string HektometreName {
        get {
            return ResourceManager.GetString("HektometreName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Myriametre.
    /// </summary>
    internal static string MyriametreName {
        get {
            return ResourceManager.GetString("MyriametreName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Inch.
    /// </summary>
    internal static string InchName {
        get {
            return ResourceManager.GetString("InchName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Foot.
    /// </summary>
    internal static string FootName {
        get {
            return ResourceManager.GetString("FootName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Yard.
    /// </summary>
    internal static string YardName {
        get {
            return ResourceManager.GetString("YardName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Mile.
    /// </summary>
    internal static string MilesName {
        get {
            return ResourceManager.GetString("MilesName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Fathom.
    /// </summary>
    internal static string FathomName {
        get {
            return ResourceManager.GetString("FathomName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Furlong.
    /// </summary>
    internal static string FurlongName {
        get {
            return ResourceManager.GetString("FurlongName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Nautical mile.
    /// </summary>
    internal static string NauticalMileName {
        get {
            return ResourceManager.GetString("NauticalMileName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Celsius.
    /// </summary>
    internal static string CelsiusName {
        get {
            return ResourceManager.GetString("CelsiusName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Milligram.
    /// </summary>
    internal static string MilligramName {
        get {
            return ResourceManager.GetString("MilligramName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Gram.
    /// </summary>
    internal static string GramName {
        get {
            return ResourceManager.GetString("GramName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Kilogram.
    /// </summary>
    internal static string KilogramName {
        get {
            return ResourceManager.GetString("KilogramName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Tonne.
    /// </summary>
    internal static string TonneName {
        get {
            return ResourceManager.GetString("TonneName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Carat.
    /// </summary>
    internal static string CaratName {
        get {
            return ResourceManager.GetString("CaratName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Ounce.
    /// </summary>
    internal static string OunceName {
        get {
            return ResourceManager.GetString("OunceName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Pound.
    /// </summary>
    internal static string PoundName {
        get {
            return ResourceManager.GetString("PoundName", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Stone.
    /// </summary>
    internal static string StoneName {
        get {
            return ResourceManager.GetString("StoneName", resourceCulture);
        }
    }
}
#pragma warning restore 1591
