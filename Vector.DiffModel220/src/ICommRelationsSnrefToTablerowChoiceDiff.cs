	/*
	 * Diff element offering either a comm-relations collection diff or a snref-to-tablerow diff,
	 * each with a test.
	 */
	namespace Vector.DiffModel220
{




    public interface ICommRelationsSnrefToTablerowChoiceDiff : IDiffElement
    {
	
    bool IsCommRelations();
	CommRelationCollectionDiff GetAsCommRelations();
    bool IsSnrefToTablerow();
	SnrefToTablerowDiff GetAsSnrefToTablerow();
    }


}
