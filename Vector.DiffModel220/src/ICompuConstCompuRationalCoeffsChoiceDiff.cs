	/*
	 * Diff element offering a compu-const or a compu-rational-coeffs alternative, each paired with
	 * a boolean test.
	 */
	namespace Vector.DiffModel220
{




    public interface ICompuConstCompuRationalCoeffsChoiceDiff : IDiffElement
    {
	
    bool IsCompuConst();
	CompuConstDiff GetAsCompuConst();
    bool IsCompuRationalCoeffs();
	CompuRationalCoeffsDiff GetAsCompuRationalCoeffs();
    }


}
