	/*
	 * Diff element offering a compu-scale collection diff or a prog-code diff, each with a test.
	 */
	namespace Vector.DiffModel220
{




    public interface ICompuScalesProgCodeChoiceDiff : IDiffElement
    {
	
    bool IsCompuScales();
	CompuScaleCollectionDiff GetAsCompuScales();
    bool IsProgCode();
	ProgCodeDiff GetAsProgCode();
    }


}
