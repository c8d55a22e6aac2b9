	/*
	 * Diff element that is either an expected-ident diff or an own-ident diff.
	 */
	namespace Vector.DiffModel220
{




    public interface IIdentIfDiff : IDiffElement
    {
	
    bool IsExpectedIdent();
	ExpectedIdentDiff GetAsExpectedIdent();
    bool IsOwnIdent();
	OwnIdentDiff GetAsOwnIdent();
    }


}
