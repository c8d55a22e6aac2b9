/*
 * Gives typed access to what this diff keeps in its base class: the per-item diff list stored
 * under one string key, and the two compared connector collections.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public partial class FunctionDiagCommConnectorCollectionDiff : OdxElementDiff
    {
        #region Additional Properties

		public DiffList<OdxElementDiff> FunctionDiagCommConnector
		{
			get 
			{ 
				IDiffElement diffList = null;

				if (mProperties != null)
				{
					mProperties.TryGetValue("FunctionDiagCommConnectorCollection", out diffList);
				}

				// Returns null if the property map is missing, has no entry for the key, or holds
				// a value that is not this list type.
				return diffList as DiffList<OdxElementDiff>; 
			}
			set { mProperties["FunctionDiagCommConnectorCollection"] = value; }
		}

		public VFunctionDiagCommConnectorCollection Left
		{
			// The cast yields null when the stored left object is of another type.
			get { return mLeft as VFunctionDiagCommConnectorCollection; }
			set { mLeft = value; }
		}

		public VFunctionDiagCommConnectorCollection Right
		{
			get { return mRight as VFunctionDiagCommConnectorCollection; }
			set { mRight = value; }
		}
        #endregion
    }
}
