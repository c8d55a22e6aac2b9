/*
 * Undoable command that replaces the contents of a read diag-comm connector's read parameter value
 * collection. Execute clones the live collection for Undo, then empties the live collection and
 * refills it from the new one. Undo empties it again and refills it from the clone. The collection
 * owned by the connector is edited in place rather than swapped for another object.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdSetReadParamValueCollection : Command
	{
		#region Fields
		private VReadParamValueCollection mOldReadParamValueCollection;
		private readonly VReadParamValueCollection mNewReadParamValueCollection;
		private readonly VReadDiagCommConnector mParent;
		#endregion

		#region Methods

		public CmdSetReadParamValueCollection(VReadDiagCommConnector iParent, VReadParamValueCollection iNewReadParamValueCollection, ModelCategory iImpacts)
			: base(iParent, iImpacts)
		{
			mParent = iParent;
			mNewReadParamValueCollection = iNewReadParamValueCollection;
		}

		public override bool Execute()
		{
			// A clone is needed because the live collection is cleared next; a plain reference to
			// it would leave Undo nothing to restore.
			mOldReadParamValueCollection = mParent.ReadParamValueCollection().Clone(mParent) as VReadParamValueCollection;
			CopyReadParamValues2ReadDiagCommConnector(mNewReadParamValueCollection);
			InitializeComment();

			return true;
		}

		public override bool Undo()
		{
			CopyReadParamValues2ReadDiagCommConnector(mOldReadParamValueCollection);
			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Changing the 'Read Param Values' in dialog window";
		}

		public override void InitializeComment()
		{
			Comment = "";
		}

		private void CopyReadParamValues2ReadDiagCommConnector(VReadParamValueCollection sourceReadParamValueCollection)
		{
			// Removes from the front until Count is zero, clearing the connector's collection in
			// place.
			while (mParent.ReadParamValueCollection().Count() > 0)
			{
				mParent.ReadParamValueCollection().RemoveAt(0);
			}

			// A null source leaves the collection empty.
			if (sourceReadParamValueCollection != null)
			{
				foreach (VReadParamValue readParamValue in sourceReadParamValueCollection)
				{
					mParent.ReadParamValueCollection().Add(readParamValue);
				}
			}
		}
		#endregion
	}
}
