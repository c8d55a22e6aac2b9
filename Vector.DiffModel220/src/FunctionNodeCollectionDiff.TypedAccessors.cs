/*
 * Presents the function node collection diff's per-item list and its two sides as typed properties
 * backed by the base class storage.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public partial class FunctionNodeCollectionDiff : OdxElementDiff
    {
        #region Additional Properties

		public DiffList<OdxElementDiff> FunctionNode
		{
			get 
			{ 
				IDiffElement diffList = null;

				if (mProperties != null)
				{
					mProperties.TryGetValue("FunctionNodeCollection", out diffList);
				}

				// Gives null if the map is null, lacks the key, or holds a different type there.
				return diffList as DiffList<OdxElementDiff>; 
			}
			set { mProperties["FunctionNodeCollection"] = value; }
		}

		public VFunctionNodeCollection Left
		{
			// A left object of another type reads as null.
			get { return mLeft as VFunctionNodeCollection; }
			set { mLeft = value; }
		}

		public VFunctionNodeCollection Right
		{
			get { return mRight as VFunctionNodeCollection; }
			set { mRight = value; }
		}
        #endregion
    }
}
