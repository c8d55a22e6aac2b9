/*
 * Offers typed access to the node group collection diff's per-item list and its left and right
 * collections, stored untyped in the base class.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public partial class FunctionNodeGroupCollectionDiff : OdxElementDiff
    {
        #region Additional Properties

		public DiffList<OdxElementDiff> FunctionNodeGroup
		{
			get 
			{ 
				IDiffElement diffList = null;

				if (mProperties != null)
				{
					mProperties.TryGetValue("FunctionNodeGroupCollection", out diffList);
				}

				// Returns null when the map is null, the key has no entry, or the entry is not
				// this list type.
				return diffList as DiffList<OdxElementDiff>; 
			}
			set { mProperties["FunctionNodeGroupCollection"] = value; }
		}

		public VFunctionNodeGroupCollection Left
		{
			// Yields null when mLeft is not a node group collection.
			get { return mLeft as VFunctionNodeGroupCollection; }
			set { mLeft = value; }
		}

		public VFunctionNodeGroupCollection Right
		{
			get { return mRight as VFunctionNodeGroupCollection; }
			set { mRight = value; }
		}
        #endregion
    }
}
