/*
 * Undoable command that changes the revision label of a document revision or of a company revision
 * info. The element's runtime type picks the accessor pair, and any other type makes Execute and
 * Undo return false without change. Execute saves the old label before writing the new one, and
 * Undo writes the saved label back.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdSetRevisionLabel : Command
	{
		#region Fields
		private string mOldRevisionLabel;
		private readonly string mNewRevisionLabel;
		private readonly VOdxElement mParent;
		#endregion

		#region Methods

		public CmdSetRevisionLabel(VOdxElement iParent, string iNewRevisionLabel, ModelCategory iImpacts)
			: base(iParent, iImpacts)
		{
			mParent = iParent;
			mNewRevisionLabel = iNewRevisionLabel;
			InitializeComment();
		}

		public override bool Execute()
		{
			if (mParent is VDocRevision)
			{
				mOldRevisionLabel = (mParent as VDocRevision).GetRevisionLabel();
				(mParent as VDocRevision).SetRevisionLabel(mNewRevisionLabel);
			}
			else if (mParent is VCompanyRevisionInfo)
			{
				mOldRevisionLabel = (mParent as VCompanyRevisionInfo).GetRevisionLabel();
				(mParent as VCompanyRevisionInfo).SetRevisionLabel(mNewRevisionLabel);
			}
			else
			{
				// Unsupported element type: no label is read or written.
				return false;
			}
			return true;
		}

		public override bool Undo()
		{
			// Branches the same way as Execute so the label is restored through the matching
			// setter.
			if (mParent is VDocRevision)
			{
				(mParent as VDocRevision).SetRevisionLabel(mOldRevisionLabel);
			}
			else if (mParent is VCompanyRevisionInfo)
			{
				(mParent as VCompanyRevisionInfo).SetRevisionLabel(mOldRevisionLabel);
			}
			else
			{
				return false;
			}
			return true;
		}

	    public override void InitializeCommandName()
        {
            CommandName = "Setting of Revision Label";
        }

        public override void InitializeComment()
        {
            // Format is old->new, for example "1.0->1.1"; a null label contributes empty text.
            Comment = mOldRevisionLabel + "->" + mNewRevisionLabel;
        }
		#endregion
	}
}
