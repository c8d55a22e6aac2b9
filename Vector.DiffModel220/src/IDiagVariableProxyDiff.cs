	/*
	 * Diff element holding either a diag-variable reference link diff or an inline diag-variable
	 * diff.
	 */
	namespace Vector.DiffModel220
{




    public interface IDiagVariableProxyDiff : IDiffElement
    {
	
    bool IsDiagVariableRef();
	DiagVariableLinkDiff GetAsDiagVariableRef();
    bool IsDiagVariable();
	DiagVariableDiff GetAsDiagVariable();
    }


}
