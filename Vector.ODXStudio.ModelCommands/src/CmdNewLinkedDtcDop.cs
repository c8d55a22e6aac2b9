/*
 * Adds one linked DTC DOP entry to its collection as an undoable command. Unlike most of the
 * sibling commands, Undo checks both the collection and the entry for null, just as Execute does.
 * The command name is specific rather than a generic New. The comment is the short name of the DOP
 * that the entry ultimately references, and it is empty when that cannot be reached.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewLinkedDtcDop : Command
  {
    private readonly VLinkedDtcDop mLinkedDtcDop;
    private readonly VLinkedDtcDopCollection mLinkedDtcDopCollection;


    public CmdNewLinkedDtcDop(VLinkedDtcDopCollection iLinkedDtcDopCollection, VLinkedDtcDop iLinkedDtcDop, ModelCategory iImpacts)
      : base(iLinkedDtcDopCollection, iImpacts)
    {
      mLinkedDtcDopCollection = iLinkedDtcDopCollection;
      mLinkedDtcDop = iLinkedDtcDop;

      InitializeComment();
    }

    public override bool Execute()
    {
      if (mLinkedDtcDopCollection == null) return false;
      if (mLinkedDtcDop == null) return false;

      mLinkedDtcDopCollection.Add(mLinkedDtcDop);
      return true;
    }

    public override bool Undo()
    {
      if (mLinkedDtcDopCollection == null) return false;
      if (mLinkedDtcDop == null) return false;

      mLinkedDtcDopCollection.Remove(mLinkedDtcDop);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "Add Linked DTC Dop";
    }

    public override void InitializeComment()
    {
      Comment = string.Empty;
      // Each step in the chain is tested before the next call is made. A null entry, a missing
      // reference or a reference without a target therefore leaves the comment empty instead of
      // throwing. Example: if the reference resolves to a DOP whose short name is D1, the comment
      // becomes D1.
      if (mLinkedDtcDop != null && mLinkedDtcDop.HasDtcDopRef() && mLinkedDtcDop.GetDtcDopRef().HasDtcDop())
        Comment = mLinkedDtcDop.GetDtcDopRef().GetDtcDop().GetShortName();
    }
  }
}
