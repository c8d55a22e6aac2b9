/*
 * Records adding one protocol stack to a protocol stack collection as an undoable command. Execute
 * adds the stack when both the collection and the stack are non-null; otherwise it returns false.
 * Undo removes the stack whenever the collection exists. The comment is fixed text set in the
 * constructor.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewProtStack : Command
  {
    private readonly VProtStack mProtStack;
    private readonly VProtStackCollection mProtStackCollection;

    public CmdNewProtStack(VProtStackCollection iProtStackCollection, VProtStack iProtStack, ModelCategory iImpacts)
      : base(iProtStackCollection, iImpacts)
    {
      mProtStackCollection = iProtStackCollection;
      mProtStack = iProtStack;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mProtStackCollection == null) return false;
      if (mProtStack == null) return false;

      mProtStackCollection.Add(mProtStack);
      return true;
    }

    /// <summary>
    /// The stack itself is not checked before Remove, unlike in Execute.
    /// </summary>
    public override bool Undo()
    {
      if (mProtStackCollection == null) return false;

      mProtStackCollection.Remove(mProtStack);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      Comment = "ProtStack";
    }
  }
}
