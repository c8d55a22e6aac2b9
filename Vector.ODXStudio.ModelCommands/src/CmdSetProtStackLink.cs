/*
 * Undoable command that replaces the protocol stack short-name reference on an element. Comparam
 * refs, logical links and protocols are handled by matching the element's runtime type. For
 * anything else Execute and Undo return false and change nothing. Execute stores the current
 * reference before writing the new one and Undo writes the stored one back, so Undo depends on a
 * prior Execute; the empty comment is set once in the constructor.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdSetProtStackLink : Command
	{
		#region Fields
		/// <summary>
		/// Filled by Execute from whichever getter matches the element type.
		/// </summary>
		private VProtStackLink mOldProtStackLink;
		private readonly VProtStackLink mNewProtStackLink;
		private readonly VOdxElement mParent;
		#endregion

		#region Methods

		public CmdSetProtStackLink(VOdxElement iParent, VProtStackLink iNewProtStackLink, ModelCategory iImpacts)
			: base(iParent, iImpacts)
		{
			mParent = iParent;
			mNewProtStackLink = iNewProtStackLink;
			InitializeComment();
		}

		public override bool Execute()
		{
			if (mParent is VComparamRef)
			{
				mOldProtStackLink = (mParent as VComparamRef).GetProtStackSnref();
				(mParent as VComparamRef).SetProtStackSnref(mNewProtStackLink);
			}
			else if (mParent is VLogicalLink)
			{
				mOldProtStackLink = (mParent as VLogicalLink).GetProtStackSnref();
				(mParent as VLogicalLink).SetProtStackSnref(mNewProtStackLink);
			}
			else if (mParent is VProtocol)
			{
				mOldProtStackLink = (mParent as VProtocol).GetProtStackSnref();
				(mParent as VProtocol).SetProtStackSnref(mNewProtStackLink);
			}
			else
			{
				// Unsupported element: the command fails and no prior reference is captured.
				return false;
			}
			return true;
		}

		public override bool Undo()
		{
			// The type matching mirrors Execute, so the same setter that changed the value
			// restores it.
			if (mParent is VComparamRef)
			{
				(mParent as VComparamRef).SetProtStackSnref(mOldProtStackLink);
			}
			else if (mParent is VLogicalLink)
			{
				(mParent as VLogicalLink).SetProtStackSnref(mOldProtStackLink);
			}
			else if (mParent is VProtocol)
			{
				(mParent as VProtocol).SetProtStackSnref(mOldProtStackLink);
			}
			else
			{
				return false;
			}
			return true;
		}

	    public override void InitializeCommandName()
        {
            CommandName = "Setting of a ProtStack reference";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
		#endregion
	}
}
