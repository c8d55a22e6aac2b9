/*
 * Undoable command that replaces the contents of the related document collection in
 * company-specific info. Execute clones the live collection for Undo, then empties it and refills
 * it from the new collection. Undo empties it and refills it from the clone. The owner's
 * collection object itself stays in place.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdSetRelatedDocCollection : Command
	{
		#region Fields
		private VRelatedDocCollection mOldRelatedDocCollection;
		private readonly VRelatedDocCollection mNewRelatedDocCollection;
		private readonly VCompanySpecificInfo mParent;
		#endregion

		#region Methods

		public CmdSetRelatedDocCollection(VCompanySpecificInfo iParent, VRelatedDocCollection iNewRelatedDocCollection, ModelCategory iImpacts)
			: base(iParent, iImpacts)
		{
			mParent = iParent;
			mNewRelatedDocCollection = iNewRelatedDocCollection;
		}

		public override bool Execute()
		{
			// Cloned with the owner before the in-place rewrite, because the live collection is
			// emptied next.
			mOldRelatedDocCollection = mParent.RelatedDocCollection().Clone(mParent) as VRelatedDocCollection;
			CopyRelatedDocs2CompanySpecificInfo(mNewRelatedDocCollection);
			InitializeComment();

			return true;
		}

		public override bool Undo()
		{
			CopyRelatedDocs2CompanySpecificInfo(mOldRelatedDocCollection); 
			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Changing the 'Related Documents' in dialog window";
		}

		public override void InitializeComment()
		{
			Comment = "";
		}

		private void CopyRelatedDocs2CompanySpecificInfo(VRelatedDocCollection sourceRelatedDocCollection)
		{
			// Clears in place by removing index 0 repeatedly until Count is zero.
			while (mParent.RelatedDocCollection().Count() > 0)
			{
				mParent.RelatedDocCollection().RemoveAt(0);
			}

			// With a null source the collection ends up empty.
			if (sourceRelatedDocCollection != null)
			{
				foreach (VRelatedDoc relatedDoc in sourceRelatedDocCollection)
				{
					mParent.RelatedDocCollection().Add(relatedDoc);
				}
			}
		}
		#endregion
	}
}
