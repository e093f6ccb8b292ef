namespace Castaway.Generated
{
    /// <summary>
    /// Partial class for generated recompiled game functions.
    /// Each function is emitted into its own file: Functions/sub_XXXXXXXX.cs
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
    }
}
