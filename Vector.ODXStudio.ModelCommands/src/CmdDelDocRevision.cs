/*
 * Deletes one or more document revisions as a single undoable command. Execute removes the listed
 * revisions in list order and Undo adds them back in reverse order, skipping list entries that are
 * not document revisions. A null collection or list makes either step return false.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdDelDocRevision</c> requests the model engine to delete an existing Document Revision.
	/// </summary>
	public class CmdDelDocRevision : Command
	{
		#region Fields

		private readonly List<VOdxElement>				mDocRevisionList;
		private readonly VDocRevisionCollection	mDocRevisionCollection;

		#endregion

		#region Constructors

		public CmdDelDocRevision(VDocRevisionCollection iDocRevisionCollection, VDocRevision iDocRevision, ModelCategory iImpacts)
			: base(iDocRevisionCollection, iImpacts)
		{
			mDocRevisionCollection	= iDocRevisionCollection;
			mDocRevisionList		= new List<VOdxElement>();
			mDocRevisionList.Add(iDocRevision);
			InitializeComment();
		}

		public CmdDelDocRevision(VDocRevisionCollection iDocRevisionCollection, List<VOdxElement> iDocRevisionList, ModelCategory iImpacts)
			: base(iDocRevisionCollection, iImpacts)
		{
			mDocRevisionCollection	= iDocRevisionCollection;
			// The list is stored by reference and must not be null here, because InitializeComment
			// reads its Count without a check.
			mDocRevisionList		= iDocRevisionList;
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mDocRevisionCollection == null)
				return false;

			if (mDocRevisionList == null)
				return false;

			for (Int32 i = 0; i < mDocRevisionList.Count; i++)
			{
				VDocRevision vDocRevision = mDocRevisionList[i] as VDocRevision;
				if (vDocRevision == null)
					continue;
				mDocRevisionCollection.Remove(vDocRevision);
			}

			return true;
		}

		public override Boolean Undo()
		{
			if (mDocRevisionCollection == null)
				return false;

			if (mDocRevisionList == null)
				return false;

			// For [A, B], Execute removed A then B; Undo adds B then A.
			for (Int32 i = mDocRevisionList.Count - 1; i >= 0; i--)
			{
				VDocRevision vDocRevision = mDocRevisionList[i] as VDocRevision;
				if (vDocRevision == null)
					continue;
				mDocRevisionCollection.Add(vDocRevision);
			}

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		public override void InitializeComment()
		{
			// The count includes entries the loops skip as non-revisions; e.g. two revisions give
			// "2 Document Revision(s)".
			Comment = mDocRevisionList.Count + " Document Revision(s)";
		}

		#endregion
	}
}
