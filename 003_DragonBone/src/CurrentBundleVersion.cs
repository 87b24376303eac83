/// <summary>
/// A static readonly field rather than a const, so other assemblies read the value at run time
/// instead of copying it in when they compile.
/// </summary>
public static class CurrentBundleVersion {
    public static readonly string version = "v 1.1.0.8";
}
