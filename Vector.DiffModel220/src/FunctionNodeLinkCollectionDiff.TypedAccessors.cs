/*
 * Maps the node link collection diff's stored per-item list and its two compared collections onto
 * typed properties over the base class fields.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public partial class FunctionNodeLinkCollectionDiff : OdxElementDiff
    {
        #region Additional Properties

		public DiffList<OdxElementDiff> FunctionNodeLink
		{
			get 
			{ 
				IDiffElement diffList = null;

				if (mProperties != null)
				{
					mProperties.TryGetValue("FunctionNodeLinkCollection", out diffList);
				}

				// Null comes back if the map is null, the key is absent, or the value has another
				// type.
				return diffList as DiffList<OdxElementDiff>; 
			}
			set { mProperties["FunctionNodeLinkCollection"] = value; }
		}

		public VFunctionNodeLinkCollection Left
		{
			// Null when mLeft is not a node link collection.
			get { return mLeft as VFunctionNodeLinkCollection; }
			set { mLeft = value; }
		}

		public VFunctionNodeLinkCollection Right
		{
			get { return mRight as VFunctionNodeLinkCollection; }
			set { mRight = value; }
		}
        #endregion
    }
}
