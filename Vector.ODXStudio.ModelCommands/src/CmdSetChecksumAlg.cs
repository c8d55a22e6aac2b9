using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Sets a checksum's algorithm. Undo writes back the value read just before the change.
	/// </summary>
	public class CmdSetChecksumAlg : Command
	{
		private string mOldChecksumAlg;
		private readonly string mNewChecksumAlg;
		private readonly VChecksum mParent = null;

		public CmdSetChecksumAlg(VChecksum iParent, string iNewChecksumAlg, ModelCategory iImpacts) :
			base(iParent, iImpacts)
		{
			mParent = iParent;
			mNewChecksumAlg = iNewChecksumAlg;
		}

		public override bool Execute()
		{
			// Must be read before SetChecksumAlg, or Undo would restore the new value.
			mOldChecksumAlg = mParent.GetChecksumAlg();
			mParent.SetChecksumAlg(mNewChecksumAlg);
			InitializeComment();
			return true;
		}

		public override bool Undo()
		{
			mParent.SetChecksumAlg(mOldChecksumAlg);
			return true;
		}

		public override void InitializeCommandName()
		{
			// Decided by the old value that Execute captured, not by the state after the change.
			CommandName = mOldChecksumAlg != null
				? "Setting of a Checksum's"
				: "New Checksum's";
			CommandName += " Algorithm";
		}

		public override void InitializeComment()
		{
			InitializeCommandName();

			Comment = string.Empty;
			// Shows the old value when there was one. Example: old "A", new "B" gives "A -> B".
			if (mOldChecksumAlg != null)
			{
				Comment = mOldChecksumAlg + " -> ";
			}
			Comment += mNewChecksumAlg;
		}
	}
}
