	/*
	 * Diff element that tests for and returns either a comparam diff or a complex comparam diff.
	 */
	namespace Vector.DiffModel220
{




    public interface IComparamComplexComparamChoiceDiff : IDiffElement
    {
	
    bool IsComparam();
	ComparamDiff GetAsComparam();
    bool IsComplexComparam();
	ComplexComparamDiff GetAsComplexComparam();
    }


}
