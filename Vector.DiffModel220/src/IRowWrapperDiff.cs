	/*
	 * Diff element holding either a table-row reference link diff or an inline table-row diff.
	 */
	namespace Vector.DiffModel220
{




    public interface IRowWrapperDiff : IDiffElement
    {
	
    bool IsTableRowRef();
	TableRowLinkDiff GetAsTableRowRef();
    bool IsTableRow();
	TableRowDiff GetAsTableRow();
    }


}
