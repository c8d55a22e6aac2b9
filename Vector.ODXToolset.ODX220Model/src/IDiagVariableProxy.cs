namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// A diagnostic variable in place or a reference to one.
    /// </summary>
    public interface IDiagVariableProxy
    {
        VDiagVariable GetAsDiagVariable();

        VDiagVariableLink GetAsDiagVariableRef();

        bool IsDiagVariable();
    }
}
