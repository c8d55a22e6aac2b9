/*
 * Undoably adds one not-inherited DOP to its collection: Execute adds it, and Undo removes that
 * same object. Execute returns false without change when the collection or entry is null, while
 * Undo checks only the collection. The fixed display text is set in the constructor.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdNewNotInheritedDop : Command
	{
		// attributes //

		private readonly VNotInheritedDop mNotInheritedDop;
		private readonly VNotInheritedDopCollection mNotInheritedDopCollection;

		// constructors //

		public CmdNewNotInheritedDop(VNotInheritedDopCollection iNotInheritedDopCollection, VNotInheritedDop iNotInheritedDop, ModelCategory impacts) :
			base(iNotInheritedDopCollection, impacts)
		{
			mNotInheritedDopCollection = iNotInheritedDopCollection;
			mNotInheritedDop = iNotInheritedDop;
			InitializeComment();
		}

		// methods //

		public override bool Execute()
		{
			if (mNotInheritedDopCollection == null) return false;
			if (mNotInheritedDop == null) return false;

			// No check for an entry already present in the collection is made here.
			mNotInheritedDopCollection.Add(mNotInheritedDop);

			return true;
		}

		public override bool Undo()
		{
			if (mNotInheritedDopCollection == null) return false;

			mNotInheritedDopCollection.Remove(mNotInheritedDop);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "New";
		}

		public override void InitializeComment()
		{
			Comment = "NotInheritedDop";
		}
	}
}
