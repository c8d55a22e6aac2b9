	/*
	 * Diff element that is either a simple-value diff or a complex-value diff, each with a test.
	 */
	namespace Vector.DiffModel220
{




    public interface ISimpleValueComplexValueChoiceDiff : IDiffElement
    {
	
    bool IsSimpleValue();
	SimpleValueDiff GetAsSimpleValue();
    bool IsComplexValue();
	ComplexValueDiff GetAsComplexValue();
    }


}
