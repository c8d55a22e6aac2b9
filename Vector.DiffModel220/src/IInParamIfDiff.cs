	/*
	 * Diff element that is either an input-param diff or a param diff.
	 */
	namespace Vector.DiffModel220
{




    public interface IInParamIfDiff : IDiffElement
    {
	
    bool IsInputParam();
	InputParamDiff GetAsInputParam();
    bool IsParam();
	ParamDiff GetAsParam();
    }


}
