/*
 * Adds one input-parameter interface link to a link collection as a reversible command. The
 * collection and link given to the constructor are kept for the command's life, and the collection
 * is also passed to the base command with the impact category. Execute appends the link and Undo
 * removes it. Either method returns false when the collection is null.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewInParamIfLink : Command
  {
    private readonly VInParamIfLink mInParamIfLink;
    private readonly VInParamIfLinkCollection mInParamIfLinkCollection;


    public CmdNewInParamIfLink(VInParamIfLinkCollection iInParamIfLinkCollection, VInParamIfLink iInParamIfLink, ModelCategory iImpacts)
      : base(iInParamIfLinkCollection, iImpacts)
    {
      mInParamIfLinkCollection = iInParamIfLinkCollection;
      mInParamIfLink = iInParamIfLink;

      InitializeComment();
    }

    public override bool Execute()
    {
      if (mInParamIfLinkCollection == null) return false;
      // A null link is rejected before Add, so Execute never inserts an empty entry and reports
      // false instead.
      if (mInParamIfLink == null) return false;

      mInParamIfLinkCollection.Add(mInParamIfLink);
      return true;
    }

    public override bool Undo()
    {
      if (mInParamIfLinkCollection == null) return false;

      mInParamIfLinkCollection.Remove(mInParamIfLink);
      return true;
    }


    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      Comment = "Referenced InParamIf";
    }
  }
}
