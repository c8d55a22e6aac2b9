/*
 * Reversibly clears the algorithm of one checksum, holding the previous value between Execute and
 * Undo.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Execute removes the checksum's algorithm; Undo writes back the algorithm read in Execute.
	/// </summary>
	public class CmdDelChecksumAlg : Command
	{
		private string mOldChecksumAlg;
		private readonly VChecksum mParent = null;

		public CmdDelChecksumAlg(VChecksum iParent, ModelCategory iImpacts) :
			base(iParent, iImpacts)
		{
			mParent = iParent;
		}

		public override bool Execute()
		{
			// Undo depends on this capture, so Execute must run before Undo; the comment built
			// next shows this removed algorithm text.
			mOldChecksumAlg = mParent.GetChecksumAlg();
			mParent.SetChecksumAlg(null);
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
			CommandName = "Deletion of a Checksum's Algorithm";
		}

		public override void InitializeComment()
		{
			InitializeCommandName();
			Comment = mOldChecksumAlg;
		}
	}
}
