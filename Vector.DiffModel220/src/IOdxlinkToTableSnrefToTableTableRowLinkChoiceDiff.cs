	/*
	 * Diff element that is an odxlink to a table, an snref to a table or a table-row reference,
	 * each with a test.
	 */
	namespace Vector.DiffModel220
{




    public interface IOdxlinkToTableSnrefToTableTableRowLinkChoiceDiff : IDiffElement
    {
	
    bool IsOdxlinkToTable();
	OdxlinkToTableDiff GetAsOdxlinkToTable();
    bool IsSnrefToTable();
	SnrefToTableDiff GetAsSnrefToTable();
    bool IsTableRowRef();
	TableRowLinkDiff GetAsTableRowRef();
    }


}
