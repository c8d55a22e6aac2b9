/*
 * Adds one link to an info component into a link collection, and can remove it again, as an
 * undoable command. The collection also goes to the base command together with the impact
 * category. Execute inserts the link and Undo removes it. A null collection makes both return
 * false, and Execute also returns false for a null link, leaving the collection unchanged.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewInfoComponentLink : Command
  {
    private readonly VInfoComponentLink mInfoComponentLink;
    private readonly VInfoComponentLinkCollection mInfoComponentLinkCollection;

    public CmdNewInfoComponentLink(VInfoComponentLinkCollection iInfoComponentLinkCollection, VInfoComponentLink iInfoComponentLink, ModelCategory iImpacts)
      : base(iInfoComponentLinkCollection, iImpacts)
    {
      mInfoComponentLinkCollection = iInfoComponentLinkCollection;
      mInfoComponentLink = iInfoComponentLink;

      // The comment is fixed text set at construction. Only the command name is left to
      // InitializeCommandName.
      InitializeComment();
    }


    public override bool Execute()
    {
      if (mInfoComponentLinkCollection == null) return false;
      if (mInfoComponentLink == null) return false;

      mInfoComponentLinkCollection.Add(mInfoComponentLink);
      return true;
    }

    public override bool Undo()
    {
      if (mInfoComponentLinkCollection == null) return false;

      mInfoComponentLinkCollection.Remove(mInfoComponentLink);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      Comment = "Referenced Info Component";
    }
  }
}
