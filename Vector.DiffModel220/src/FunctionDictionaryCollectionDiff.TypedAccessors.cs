/*
 * Exposes the dictionary collection diff's per-item list and its left and right collections as
 * typed properties over the untyped storage in the base class.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public partial class FunctionDictionaryCollectionDiff : OdxElementDiff
    {
        #region Additional Properties

		public DiffList<OdxElementDiff> FunctionDictionary
		{
			get 
			{ 
				IDiffElement diffList = null;

				if (mProperties != null)
				{
					mProperties.TryGetValue("FunctionDictionaryCollection", out diffList);
				}

				// The "as" cast gives null when the key is absent, when the map itself is null, or
				// when the stored value has another type.
				return diffList as DiffList<OdxElementDiff>; 
			}
			set { mProperties["FunctionDictionaryCollection"] = value; }
		}

		public VFunctionDictionaryCollection Left
		{
			// Null when mLeft does not hold this collection type.
			get { return mLeft as VFunctionDictionaryCollection; }
			set { mLeft = value; }
		}

		public VFunctionDictionaryCollection Right
		{
			get { return mRight as VFunctionDictionaryCollection; }
			set { mRight = value; }
		}
        #endregion
    }
}
