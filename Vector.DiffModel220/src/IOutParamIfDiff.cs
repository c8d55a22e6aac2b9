	/*
	 * Diff element that is either an output-param diff or a value diff.
	 */
	namespace Vector.DiffModel220
{




    public interface IOutParamIfDiff : IDiffElement
    {
	
    bool IsOutputParam();
	OutputParamDiff GetAsOutputParam();
    bool IsValue();
	ValueDiff GetAsValue();
    }


}
