namespace Vallerel.Misc.VBS
{
    /// <summary>
    /// Trial until a valid licence is registered.
    /// </summary>
    enum LicenseMode
    {
        Trial,
        Full
    }
}
