/*
 * Turns adding one ident description to an ident description collection into an undoable command.
 * The collection and the description are captured at construction, Execute inserts the description
 * and Undo takes it out again. A missing collection makes both methods return false, and Execute
 * also refuses a null description, so nothing is changed in those cases.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewIdentDesc : Command
  {
    private readonly VIdentDesc mIdentDesc;
    private readonly VIdentDescCollection mIdentDescCollection;

    public CmdNewIdentDesc(VIdentDescCollection iIdentDescCollection, VIdentDesc iIdentDesc, ModelCategory iImpacts)
      : base(iIdentDescCollection, iImpacts)
    {
      mIdentDescCollection = iIdentDescCollection;
      mIdentDesc = iIdentDesc;

      // The comment is set during construction, so it is available before Execute ever runs.
      InitializeComment();
    }


    public override bool Execute()
    {
      if (mIdentDescCollection == null) return false;
      if (mIdentDesc == null) return false;

      mIdentDescCollection.Add(mIdentDesc);
      return true;
    }

    public override bool Undo()
    {
      if (mIdentDescCollection == null) return false;

      mIdentDescCollection.Remove(mIdentDesc);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      Comment = "Ident Desc";
    }
  }
}
