/*
 * Undoably adds one not-inherited global negative response to its collection. Execute adds the
 * stored entry and Undo removes that same instance, so each Undo matches the preceding Execute.
 * Execute fails without change on a null collection or entry; Undo guards only the collection. The
 * display text is constant and is set once in the constructor.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdNewNotInheritedGlobalNegResponse : Command
	{
		// attributes //

		private readonly VNotInheritedGlobalNegResponse mNotInheritedGlobalNegResponse;
		private readonly VNotInheritedGlobalNegResponseCollection mNotInheritedGlobalNegResponseCollection;

		// constructors //

		public CmdNewNotInheritedGlobalNegResponse(VNotInheritedGlobalNegResponseCollection iNotInheritedGlobalNegResponseCollection, VNotInheritedGlobalNegResponse iNotInheritedGlobalNegResponse, ModelCategory impacts) :
			base(iNotInheritedGlobalNegResponseCollection, impacts)
		{
			mNotInheritedGlobalNegResponseCollection = iNotInheritedGlobalNegResponseCollection;
			mNotInheritedGlobalNegResponse = iNotInheritedGlobalNegResponse;
			InitializeComment();
		}

		// methods //

		public override bool Execute()
		{
			if (mNotInheritedGlobalNegResponseCollection == null) return false;
			if (mNotInheritedGlobalNegResponse == null) return false;

			// The command does not check whether the entry is already in the collection before
			// adding.
			mNotInheritedGlobalNegResponseCollection.Add(mNotInheritedGlobalNegResponse);

			return true;
		}

		public override bool Undo()
		{
			if (mNotInheritedGlobalNegResponseCollection == null) return false;

			// Reverses Execute by removing the exact object that was added.
			mNotInheritedGlobalNegResponseCollection.Remove(mNotInheritedGlobalNegResponse);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "New";
		}

		public override void InitializeComment()
		{
			Comment = "NotInheritedGlobalNegResponse";
		}
	}
}
