namespace Vallerel.Misc.VBS
{
    /// <summary>
    /// Kind of an object member; a Function is written with "()", a Property without.
    /// </summary>
    enum ProcedureType
    {
        Property,
        Function
    }
}
