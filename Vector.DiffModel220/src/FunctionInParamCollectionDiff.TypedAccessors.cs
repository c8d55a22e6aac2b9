/*
 * Wraps the input-parameter collection diff's stored list and compared collections in typed
 * properties, reading them from the base class fields and property map.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public partial class FunctionInParamCollectionDiff : OdxElementDiff
    {
        #region Additional Properties

		public DiffList<OdxElementDiff> FunctionInParam
		{
			get 
			{ 
				IDiffElement diffList = null;

				if (mProperties != null)
				{
					mProperties.TryGetValue("FunctionInParamCollection", out diffList);
				}

				// Null results when the map is null, the key is missing, or the entry is not this
				// list type.
				return diffList as DiffList<OdxElementDiff>; 
			}
			set { mProperties["FunctionInParamCollection"] = value; }
		}

		public VFunctionInParamCollection Left
		{
			// Gives null if mLeft holds some other type.
			get { return mLeft as VFunctionInParamCollection; }
			set { mLeft = value; }
		}

		public VFunctionInParamCollection Right
		{
			get { return mRight as VFunctionInParamCollection; }
			set { mRight = value; }
		}
        #endregion
    }
}
