/*
 * Undoable command that replaces the protocol link on a comparam ref or a logical link. A comparam
 * ref is updated through its short-name accessors and a logical link through its reference
 * accessors. Other element types make Execute and Undo fail without change. Execute keeps the
 * prior link for Undo, and the empty comment is set at construction.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdSetProtocolLink : Command
	{
		#region Fields
		private VProtocolLink mOldProtocolLink;
		private readonly VProtocolLink mNewProtocolLink;
		private readonly VOdxElement mParent;
		#endregion

		#region Methods
		public CmdSetProtocolLink(VOdxElement iParent, VProtocolLink iNewProtocolLink, ModelCategory iImpacts)
			: base(iParent, iImpacts)
		{
			mParent = iParent;
			mNewProtocolLink = iNewProtocolLink;
			InitializeComment();
		}

		public override bool Execute()
		{
			if (mParent is VComparamRef)
			{
				mOldProtocolLink = (mParent as VComparamRef).GetProtocolSnref();
				(mParent as VComparamRef).SetProtocolSnref(mNewProtocolLink);
			}
			else if (mParent is VLogicalLink)
			{
				// Logical links hold the protocol through a reference accessor pair rather than a
				// short-name one.
				mOldProtocolLink = (mParent as VLogicalLink).GetProtocolRef();
				(mParent as VLogicalLink).SetProtocolRef(mNewProtocolLink);
			}
			else
			{
				return false;
			}
			return true;
		}

		public override bool Undo()
		{
			// Must branch the same way as Execute so that the matching setter is used.
			if (mParent is VComparamRef)
			{
				(mParent as VComparamRef).SetProtocolSnref(mOldProtocolLink);
			}
			else if (mParent is VLogicalLink)
			{
				(mParent as VLogicalLink).SetProtocolRef(mOldProtocolLink);
			}
			else
			{
				return false;
			}
			return true;
		}

	    public override void InitializeCommandName()
        {
            CommandName = "Setting of ProtocolLink";
        }

	    public override void InitializeComment()
	    {
	        this.Comment = string.Empty;
	    }
        #endregion
	}
}
