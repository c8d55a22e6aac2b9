	/*
	 * Diff element over data-object-prop and structure links, each as ref or snref; both forms of
	 * a kind return the same diff type, so only the Is test tells them apart.
	 */
	namespace Vector.DiffModel220
{




    public interface IDataObjectPropLinkStructureLinkChoiceDiff : IDiffElement
    {
	
    bool IsDataObjectPropRef();
	DataObjectPropLinkDiff GetAsDataObjectPropRef();
    bool IsDataObjectPropSnref();
	DataObjectPropLinkDiff GetAsDataObjectPropSnref();
    bool IsStructureRef();
	StructureLinkDiff GetAsStructureRef();
    bool IsStructureSnref();
	StructureLinkDiff GetAsStructureSnref();
    }


}
