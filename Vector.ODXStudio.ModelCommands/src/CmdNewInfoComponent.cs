/*
 * Records the addition of one info component to an info component collection so it can be applied
 * and reverted. The constructor keeps both references and builds the comment text. Execute adds
 * the component only when both references exist; otherwise it returns false. Undo removes the same
 * component from the same collection, and it depends on the collection alone being non-null.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewInfoComponent : Command
  {
    private readonly VInfoComponent mInfoComponent;
    private readonly VInfoComponentCollection mInfoComponentCollection;

    public CmdNewInfoComponent(VInfoComponentCollection iInfoComponentCollection, VInfoComponent iInfoComponent, ModelCategory impacts)
      : base(iInfoComponentCollection, impacts)
    {
      mInfoComponentCollection = iInfoComponentCollection;
      mInfoComponent = iInfoComponent;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mInfoComponentCollection == null) return false;
      if (mInfoComponent == null) return false;

      mInfoComponentCollection.Add(mInfoComponent);
      return true;
    }

    public override bool Undo()
    {
      // The component itself is not checked before Remove, unlike in Execute.
      if (mInfoComponentCollection == null) return false;

      mInfoComponentCollection.Remove(mInfoComponent);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      Comment = "Info Component";
    }
  }
}
