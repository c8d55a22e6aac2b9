/*
 * Adds one output-parameter interface link to a link collection as a reversible command. The
 * constructor stores the collection and the link and passes the collection with the impact
 * category to the base command. Execute appends the link and Undo removes it. Both stop with false
 * when the collection is null, and Execute also does so for a null link.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewOutParamIfLink : Command
  {
    private readonly VOutParamIfLink mOutParamIfLink;
    private readonly VOutParamIfLinkCollection mOutParamIfLinkCollection;


    public CmdNewOutParamIfLink(VOutParamIfLinkCollection iOutParamIfLinkCollection, VOutParamIfLink iOutParamIfLink, ModelCategory iImpacts)
      : base(iOutParamIfLinkCollection, iImpacts)
    {
      mOutParamIfLinkCollection = iOutParamIfLinkCollection;
      mOutParamIfLink = iOutParamIfLink;

      InitializeComment();
    }

    public override bool Execute()
    {
      if (mOutParamIfLinkCollection == null) return false;
      if (mOutParamIfLink == null) return false;

      mOutParamIfLinkCollection.Add(mOutParamIfLink);
      return true;
    }

    public override bool Undo()
    {
      // The link is not tested for null here; only the collection must exist for Remove to be
      // called.
      if (mOutParamIfLinkCollection == null) return false;

      mOutParamIfLinkCollection.Remove(mOutParamIfLink);
      return true;
    }


    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      Comment = "Referenced OutParamIf";
    }
  }
}
